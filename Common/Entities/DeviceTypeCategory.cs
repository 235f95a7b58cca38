namespace WelreRel.Common.Entities
{
    /// <summary>The kind of receiver a device type is; its features come from ExtensionMethods.GetFeatures.</summary>
    public enum DeviceTypeCategory
    {
        /// <summary>A door bell: rings, has no on/off state.</summary>
        Bell,
        /// <summary>A receiver set by code wheels or switches: on/off.</summary>
        CodeSwitch,
        /// <summary>A receiver that learns the remote's code: on/off.</summary>
        SelfLearningRelay,
        /// <summary>A self-learning dimmer stepping up or down from its level.</summary>
        SelfLearningDimmer,
        /// <summary>A self-learning dimmer that goes straight to a given level.</summary>
        AbsoluteDimmer
    }
}
