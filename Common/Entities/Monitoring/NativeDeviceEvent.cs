using System;

namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>A command for a device (e.g. from a remote), with the device it addresses.</summary>
    [Serializable]
    public class NativeDeviceEvent : NativeEntityEvent
    {
        /// <summary>The device addressed; a stored device, or one built from type and code.</summary>
        public Device Device { get; set; }

        /// <summary>True when Device is a device the server stores.</summary>
        public bool ExistingDevice { get; set; }

        public EntityOperationType Operation { get; set; }

        /// <summary>The dim level commanded, if any.</summary>
        public int? FeaturedDimLevel { get; set; }

        /// <summary>The feature commanded (e.g. on or off), if any.</summary>
        public DeviceFeature? FeaturedEvent { get; set; }

        /// <summary>The receiver's own identification of the event.</summary>
        public string NativeID { get; set; }
    }
}
