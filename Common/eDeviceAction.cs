namespace WelreRel.Common
{
    /// <summary>
    /// The IDs of the device actions a schedule entry performs; they match the device state IDs
    /// (1 off, 2 on).
    /// </summary>
    public enum eDeviceAction
    {
        OFF = 1,
        ON = 2
    }
}
