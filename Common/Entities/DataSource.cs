using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// A source of values (a file, a feed, radio events or values pushed to the server). The
    /// generic form travels to and from the server; what a typed kind adds is kept in
    /// InternalParamStore, so TypeName and SourceType are enough to type it again
    /// (see Helpers.ExternalData.DataSourceHelper.GetTypedDataSource).
    /// </summary>
    [Serializable]
    public class DataSource : DescribableEntity<int>
    {
        public DataSource()
        {
            this.InternalParamStore = new ParamStore();
        }

        /// <summary>The kind of source, e.g. "FlatFile_Simple", "XmlFile_Simple", "Telldus".</summary>
        public string TypeName { get; set; }

        /// <summary>The variant within TypeName.</summary>
        public DataSourceType SourceType { get; set; }

        public Uri Address { get; set; }

        public bool Enabled { get; set; }

        public string EngineeringUnit { get; set; }

        public DataSourcePollingConfiguration Polling { get; set; }

        public ImpersonationConfiguration Impersonation { get; set; }

        /// <summary>How long a value stays valid. TimeSpan.MaxValue means it never expires.</summary>
        public TimeSpan ExpirationLimit { get; set; }

        /// <summary>Whether values outside MinValue..MaxValue are rejected.</summary>
        public bool EvaluateMinMaxValues { get; set; }

        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        /// <summary>The value used when a reading is rejected. Empty means none.</summary>
        public string FailureValue { get; set; }

        /// <summary>A larger change between two reads rejects the new value. Null means no limit.</summary>
        public decimal? MaxValueDiffBtwTwoReads { get; set; }

        public bool DeleteWhenRead { get; set; }

        /// <summary>Zero-based row of the value.</summary>
        public int ValueRowIdx { get; set; }

        /// <summary>Zero-based row of the value's timestamp.</summary>
        public int ValueDateRowIdx { get; set; }

        public DataSourceValueDateSourceType ValueDateSrc { get; set; }

        public bool ShowInOtherClients { get; set; }

        public ValueMappingContent ValueMappingContent { get; set; }

        public List<MappingKeyValuePair> ValueStringMappings { get; set; }

        public StorageLimitType StorageLimitType { get; set; }

        /// <summary>An int for MaxCount, a TimeSpan for MaxTime.</summary>
        public object StorageLimitData { get; set; }

        /// <summary>Shortest time between two stored values. Null stores every value.</summary>
        public TimeSpan? MinStorageInterval { get; set; }

        public List<GraphConfiguration> GraphConfigurations { get; set; }

        public ParamStore InternalParamStore { get; set; }

        public DataSourceStatus Status { get; set; }

        public DateTime? NextRun { get; set; }

        /// <summary>The latest value read, valid or not.</summary>
        public DataSourceValue LastValue { get; set; }

        public DataSourceValueStatus LastValueStatus { get; set; }

        /// <summary>The value in use: the latest valid one, or the failure value.</summary>
        public DataSourceValue UsedValue { get; set; }

        public DataSourceValueStatus UsedValueStatus { get; set; }

        /// <summary>
        /// Formats a value with the source's decimal places (parameter "DecimalPlaces", default
        /// 1) and appends a space and the engineering unit. Text that is no number is kept as is.
        /// </summary>
        public string GetFormattedValueAndUnit(string value)
        {
            int decimals = this.InternalParamStore.GetIntParamValue("DecimalPlaces", 1);
            string formatted = value;
            double number;
            NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
            if (double.TryParse(value, styles, CultureInfo.CurrentCulture, out number)
                || double.TryParse(value, styles, CultureInfo.InvariantCulture, out number))
            {
                string format = "#,##0";
                if (decimals > 0)
                {
                    format += "." + new string('0', decimals);
                }
                formatted = number.ToString(format);
            }
            return formatted + " " + this.EngineeringUnit;
        }

        /// <summary>Copies every field of the generic form (its own and its bases') to target.</summary>
        internal void CopyTo(DataSource target)
        {
            for (Type t = typeof(DataSource); t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(target, f.GetValue(this));
                }
            }
        }
    }
}
