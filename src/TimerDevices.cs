using System;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Stores a device ID together with the time it was loaded.
    /// </summary>
    public class TimerDevices
    {
        /// <summary>
        /// The device's ID
        /// </summary>
        public int devID;

        /// <summary>
        /// The time (and date) that the device was first loaded into here
        /// </summary>
        public DateTime time;

        /// <summary>
        /// Constructor gets called each time a new device is to be stored here.
        /// </summary>
        public TimerDevices(int devID, DateTime time)
        {
            // Both values are stored as given; nothing here checks the ID or takes the time from
            // the clock.
            this.devID = devID;
            this.time = time;
        }
    }
}
