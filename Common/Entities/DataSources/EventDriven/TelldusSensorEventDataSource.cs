/*
 * Exposes a sensor source's matching settings as typed properties. Each getter reads and each
 * setter writes the inherited InternalParamStore, so the values travel inside the generic
 * DataSource.
 */
using System;
using WelreRel.Common.Entities.Monitoring;

namespace WelreRel.Common.Entities.DataSources.EventDriven
{
    /// <summary>Readings of a sensor, matched by protocol, model, address and sensor type.</summary>
    [Serializable]
    public class TelldusSensorEventDataSource : TelldusDataSource
    {
        public string Protocol
        {
            get { return this.InternalParamStore.GetStringParamValue("Protocol", ""); }
            set { this.InternalParamStore.SetStringParamValue("Protocol", value); }
        }

        public string Model
        {
            get { return this.InternalParamStore.GetStringParamValue("Model", ""); }
            set { this.InternalParamStore.SetStringParamValue("Model", value); }
        }

        /// <summary>The sensor's address.</summary>
        public int NativeID
        {
            // -1 is the fallback when the parameter is unset, so an unset address differs from
            // address 0.
            get { return this.InternalParamStore.GetIntParamValue("NativeID", -1); }
            set { this.InternalParamStore.SetIntParamValue("NativeID", value); }
        }

        public SensorType Type
        {
            // The enum is stored as its int. An unset parameter reads as SensorType.Unknown.
            get { return (SensorType)this.InternalParamStore.GetIntParamValue("Type", (int)SensorType.Unknown); }
            set { this.InternalParamStore.SetIntParamValue("Type", (int)value); }
        }
    }
}
