/*
 * Delegate and event arguments that carry a device's ID and name; DeviceControl raises
 * OnSyncDevice with them after a sync request. The ID defaults to -1 and the name to empty.
 */
using System;

namespace WelreRel.Client.GUI.UserControls
{
    public delegate void DeviceIDNameHandler(object sender, DeviceIDNameEventArgs ea);

    public class DeviceIDNameEventArgs : EventArgs
    {
        private int _id = -1;
        private string _name = "";

        public DeviceIDNameEventArgs(int id, string name)
        {
            this._id = id;
            this._name = name;
        }

        public int ID
        {
            get
            {
                return _id;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }
    }
}
