using System;

namespace WelreRel.Common.Entities
{
    /// <summary>One entry of a data source's value mapping: a read value and what it shows as.</summary>
    [Serializable]
    public class MappingKeyValuePair
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
