namespace WelreRel.Common.Entities
{
    /// <summary>The radio protocol a device type speaks.</summary>
    public enum DeviceTypeProtocol
    {
        Arctech,
        Brateck,
        Everflourish,
        Fuhaote,
        Hasta,
        Ikea,
        RisingSun,
        Sartano,
        Silvanchip,
        UPM,
        Waveman,
        X10,
        Yidong
    }
}
