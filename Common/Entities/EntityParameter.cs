using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A parameter stored with an entity.</summary>
    [Serializable]
    public class EntityParameter
    {
    }
}
