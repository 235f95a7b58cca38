/*
 * A sensor reading the receiver intercepted: its protocol, model, address, the kind of quantity
 * measured and the reading as text.
 */
using System;

namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>A sensor reading.</summary>
    [Serializable]
    public class NativeSensorEvent : NativeEntityEvent
    {
        public string Protocol { get; set; }

        public string Model { get; set; }

        /// <summary>The sensor's address, as sent.</summary>
        public string NativeID { get; set; }

        public SensorType Type { get; set; }

        /// <summary>
        /// The reading stays the text that was sent; nothing here parses it.
        /// </summary>
        public string Value { get; set; }
    }
}
