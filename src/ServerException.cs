using System;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Identifies errors reported by, or met when talking to, the server.
    /// </summary>
    public class ServerException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerException"/> class.
        /// </summary>
        public ServerException(string message)
          : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerException"/> class.
        /// </summary>
        public ServerException(string message, Exception innerException)
          : base(message, innerException) { }
    }
}
