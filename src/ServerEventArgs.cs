using System;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Carries the new connection status. The GUI is locked whenever the client is not connected,
    /// so nothing is sent to a server that cannot take it.
    /// </summary>
    public class ServerStatusEventArgs : EventArgs
    {
        private eServerStatus _serverStatus;

        public ServerStatusEventArgs(eServerStatus serverStatus)
        {
            this._serverStatus = serverStatus;
        }

        public eServerStatus ServerStatus
        {
            get { return this._serverStatus; }
        }

        public bool LockGUI
        {
            get { return this._serverStatus != eServerStatus.Connected; }
        }
    }

    /// <summary>
    /// Carries the ID of the entity an event is about.
    /// </summary>
    public class ServerIDEventArgs : EventArgs
    {
        private int _id;

        public ServerIDEventArgs(int id)
        {
            this._id = id;
        }

        public int ID
        {
            get { return this._id; }
        }
    }

    /// <summary>
    /// Carries an error met while talking to the server, with a header the screens show above it.
    /// </summary>
    public class ServerExceptionEventArgs : EventArgs
    {
        private string _header;
        private Exception _serverException;

        public ServerExceptionEventArgs(string header, Exception serverException)
        {
            this._header = header;
            this._serverException = serverException;
        }

        public string Header
        {
            get { return this._header; }
        }

        public Exception ServerException
        {
            get { return this._serverException; }
        }
    }

    /// <summary>
    /// Carries the server log entry behind a state or active-scenario change.
    /// </summary>
    public class ServerLogEntryEventArgs : EventArgs
    {
        private EntityLogEntry _logEntry;

        public ServerLogEntryEventArgs(EntityLogEntry logEntry)
        {
            this._logEntry = logEntry;
        }

        public EntityLogEntry LogEntry
        {
            get { return this._logEntry; }
        }
    }
}
