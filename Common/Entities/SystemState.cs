using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A named state of the server.</summary>
    [Serializable]
    public class SystemState
    {
    }
}
