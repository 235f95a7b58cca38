namespace WelreRel.Common.ServiceBehavior
{
    /// <summary>
    /// The action the service performs on a device or device group; the values are the device
    /// state IDs (1 off, 2 on).
    /// </summary>
    public enum eActionType
    {
        Off = 1,
        On = 2
    }
}
