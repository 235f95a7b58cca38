/*
 * Describes one server the client can connect to: an ID, a display description, a host address and
 * port, and read-only and deletable flags. The settings class keeps a list of these and finds,
 * updates and removes them by ID. ConnectionString, IsDemoServer and Name derive values from the
 * address, port and description.
 */
using System;

namespace WelreRel.Client.GUI
{
    [Serializable()]
    public class AvailableServer
    {
        private int _id = 0;
        private bool _readOnly = false;
        private string _description = "";
        private string _address = "";
        private int _port = 8080;
        private bool _canBeDeleted = true;

        public AvailableServer()
        { }

        /// <summary>
        /// The shorter constructors fill the missing values with port 8080, not read-only and
        /// deletable, which are the same defaults the fields start with.
        /// </summary>
        public AvailableServer(int id, string description, string address)
            : this(id, description, address, 8080, false, true)
        { }

        public AvailableServer(int id, string description, string address, int port)
            : this(id, description, address, port, false, true)
        { }

        public AvailableServer(int id, string description, string address, bool readOnly, bool canBeDeleted)
            : this(id, description, address, 8080, readOnly, canBeDeleted)
        { }

        public AvailableServer(int id, string description, string address, int port, bool readOnly, bool canBeDeleted)
        {
            _id = id;
            _description = description;
            _address = address;
            _port = port;
            _readOnly = readOnly;
            _canBeDeleted = canBeDeleted;
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }        

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        public bool CanBeDeleted
        {
            get { return _canBeDeleted; }
            set { _canBeDeleted = value; }
        }

        public string ConnectionString
        {
            get {
                string cs;
                // Built from http, the address, a colon, the port and a fixed service path in that
                // order. The address and port are not checked here.
                cs = "http://" + _address + ":" + _port.ToString() + "/WelreRelFrameworkServiceHost";
                return cs;
            }
        }


        public bool IsDemoServer
        {
            get
            {
                bool demoServer = false;
                // A case-insensitive substring match against one fixed demo host name, so any
                // address that contains that name counts.
                if (this._address.ToLower().Contains("demo.homecontrol.example"))
                {
                    demoServer = true;
                }

                return demoServer;
            }
        }

        public string Name
        {
            get
            {
                // An empty description falls back to the address in square brackets, e.g.
                // description "" with address "srv1" gives "[srv1]".
                if (this._description.Length == 0)
                {
                    return "[" + this._address + "]";
                }
                else
                {
                    return this._description;
                }
            }
        }
    }
}
