using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>One value of a data source.</summary>
    [Serializable]
    public class DataSourceValue : IdentifiableEntity<int>
    {
        /// <summary>The ID of the data source the value belongs to.</summary>
        public int DataSourceID { get; set; }

        public DateTime Timestamp { get; set; }

        /// <summary>The value after evaluation and mapping.</summary>
        public string Value { get; set; }

        /// <summary>The value as read, before evaluation and mapping.</summary>
        public string RawValue { get; set; }

        /// <summary>True when the value is the source's failure value standing in for a rejected reading.</summary>
        public bool IsFailureValue { get; set; }
    }
}
