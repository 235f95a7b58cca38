using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>How a data source's values are drawn.</summary>
    [Serializable]
    public class GraphConfiguration : DescribableEntity<int>
    {
        /// <summary>When true, the graph scales itself and MinValue/MaxValue are not used.</summary>
        public bool AutoScale { get; set; }

        public DataLimitation Limitation { get; set; }

        public double? MinValue { get; set; }

        public double? MaxValue { get; set; }
    }
}
