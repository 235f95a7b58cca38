using System;

namespace WelreRel.Common.Entities
{
    /// <summary>Hardware connected to the server, such as a radio transmitter.</summary>
    [Serializable]
    public class PeripheralDevice
    {
        public string Name { get; set; }
    }

    /// <summary>A port on the server that peripherals connect to.</summary>
    [Serializable]
    public class PeripheralPort
    {
    }

    /// <summary>The kind of interface a peripheral is connected through.</summary>
    public enum PeripheralInterfaceType
    {
    }
}
