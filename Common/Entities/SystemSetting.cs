/*
 * A server setting known by number and name, whose value can be of any type.
 */
using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A named server setting.</summary>
    [Serializable]
    public class SystemSetting : IdentifiableEntity<int>
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
