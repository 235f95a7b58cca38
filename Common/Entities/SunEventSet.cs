using System;

namespace WelreRel.Common.Entities
{
    /// <summary>The sun events of one date at one place.</summary>
    [Serializable]
    public class SunEventSet
    {
    }
}
