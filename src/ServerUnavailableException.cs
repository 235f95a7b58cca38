using System;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Identifies errors that are due to WelreRel not being connected to the server.
    /// </summary>
    public class ServerUnavailableException : ServerException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerUnavailableException"/> class.
        /// </summary>
        public ServerUnavailableException()
          : base("The server is not available. WelreRel is disconnected from the server.") { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerUnavailableException"/> class.
        /// </summary>
        public ServerUnavailableException(string message)
          : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerUnavailableException"/> class.
        /// </summary>
        public ServerUnavailableException(string message, Exception innerException)
          : base(message, innerException) { }
    }
}
