using System;
using System.Globalization;

namespace WelreRel.Common.Entities.DataSources.EventDriven
{
    /// <summary>Events sent by a remote or switch, matched by device type and device code.</summary>
    [Serializable]
    public class TelldusDeviceEventDataSource : TelldusDataSource
    {
        /// <summary>The ID of the device type; null when not set.</summary>
        public int? DeviceTypeId
        {
            get
            {
                int id;
                if (int.TryParse(this.InternalParamStore.GetStringParamValue("DeviceTypeId", ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    return id;
                }
                return null;
            }
            set { this.InternalParamStore.SetStringParamValue("DeviceTypeId", value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : ""); }
        }

        public string DeviceCode
        {
            get { return this.InternalParamStore.GetStringParamValue("DeviceCode", ""); }
            set { this.InternalParamStore.SetStringParamValue("DeviceCode", value); }
        }
    }
}
