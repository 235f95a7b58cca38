using System;
using System.Collections.Generic;
using System.Globalization;

namespace WelreRel.Common.Entities.DataSources.EventDriven
{
    /// <summary>
    /// Raw events such as "class:sensor;protocol:x;id:5;temp:21.5;", split into key/value sets by
    /// KeyValueSetSeparator and KeyValueSeparator. An event is taken when it holds every pair of
    /// RequiredToMatch; the value is the one under ValueKeyName.
    /// </summary>
    [Serializable]
    public class TelldusRawEventDataSource : TelldusDataSource
    {
        public string KeyValueSeparator
        {
            get { return this.InternalParamStore.GetStringParamValue("KeyValueSeparator", ""); }
            set { this.InternalParamStore.SetStringParamValue("KeyValueSeparator", value); }
        }

        public string KeyValueSetSeparator
        {
            get { return this.InternalParamStore.GetStringParamValue("KeyValueSetSeparator", ""); }
            set { this.InternalParamStore.SetStringParamValue("KeyValueSetSeparator", value); }
        }

        public string ValueKeyName
        {
            get { return this.InternalParamStore.GetStringParamValue("ValueKeyName", ""); }
            set { this.InternalParamStore.SetStringParamValue("ValueKeyName", value); }
        }

        /// <summary>The raw event the source was made from (parameter "RawString").</summary>
        public string RawString
        {
            get { return this.InternalParamStore.GetStringParamValue("RawString", ""); }
        }

        /// <summary>
        /// The pairs an event must hold. The getter returns a new list, so changes take effect
        /// only when the list is assigned.
        /// </summary>
        public List<KeyValuePair<string, string>> RequiredToMatch
        {
            get
            {
                List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
                int count = this.InternalParamStore.GetIntParamValue("RequiredToMatch.Count", 0);
                for (int i = 0; i < count; i++)
                {
                    string prefix = "RequiredToMatch." + i.ToString(CultureInfo.InvariantCulture);
                    pairs.Add(new KeyValuePair<string, string>(
                        this.InternalParamStore.GetStringParamValue(prefix + ".Key", ""),
                        this.InternalParamStore.GetStringParamValue(prefix + ".Value", "")));
                }
                return pairs;
            }
            set
            {
                int count = value.Count;
                this.InternalParamStore.SetIntParamValue("RequiredToMatch.Count", count);
                for (int i = 0; i < count; i++)
                {
                    string prefix = "RequiredToMatch." + i.ToString(CultureInfo.InvariantCulture);
                    this.InternalParamStore.SetStringParamValue(prefix + ".Key", value[i].Key);
                    this.InternalParamStore.SetStringParamValue(prefix + ".Value", value[i].Value);
                }
            }
        }
    }
}
