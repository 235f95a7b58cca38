namespace WelreRel.Common.Entities
{
    /// <summary>The store that holds the devices known to the radio platform.</summary>
    public enum PlatformStoreProvider
    {
        /// <summary>The local TellStick registry.</summary>
        TellStick,
        /// <summary>The online Telldus Live store.</summary>
        TelldusLive
    }
}
