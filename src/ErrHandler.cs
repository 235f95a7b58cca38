using System;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Handles errors caught anywhere in the client: each one is written as an entry to the debug log
    /// (DebugHandler: debug window and dated log file), and shown to the user unless silent.
    /// </summary>
    public class ErrHandler
    {
        #region "Singleton pattern"

        private static ErrHandler _instance = null;
        private static readonly object _padlock = new object();

        public static ErrHandler Instance
        {
            get
            {
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new ErrHandler();
                    }

                    return _instance;
                }
            }
        }

        #endregion

        /// <summary>
        /// Logs an error met while doing something for the user and shows it in a message box, the
        /// header saying what failed.
        /// </summary>
        public void LogError(string header, Exception ex)
        {
            LogError(eSeverity.Error, header, ex, false, true);
        }

        /// <summary>
        /// Logs an error without a header; see the long overload for the flags.
        /// </summary>
        public void LogError(Exception ex, bool silent, bool handled)
        {
            LogError(eSeverity.Error, "", ex, silent, handled);
        }

        /// <summary>
        /// Logs an entry with the severity, the header and the error with its inner errors and stack
        /// trace. A silent entry is only logged, otherwise a message box shows it too. An error that is
        /// not handled is thrown again to the caller after logging.
        /// </summary>
        public void LogError(eSeverity severity, string header, Exception ex, bool silent, bool handled)
        {
            DebugHandler.Instance.Log(BuildEntry(severity, header, ex));

            if (!silent)
            {
                string msg = string.IsNullOrEmpty(header) ? "" : header + "\n\n";
                if (ex != null) { msg += ex.Message; }

                MessageBoxIcon icon = MessageBoxIcon.Error;
                if (severity == eSeverity.Warning) { icon = MessageBoxIcon.Warning; }
                else if (severity == eSeverity.Info) { icon = MessageBoxIcon.Information; }

                MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, icon);
            }

            if (!handled && ex != null)
            {
                ExceptionDispatchInfo.Capture(ex).Throw();
            }
        }

        /// <summary>
        /// One log entry: "Severity: header: Type: message", then each inner error on its own line,
        /// then the stack trace.
        /// </summary>
        private static string BuildEntry(eSeverity severity, string header, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(severity.ToString()).Append(": ");
            if (!string.IsNullOrEmpty(header)) { sb.Append(header).Append(": "); }

            if (ex != null)
            {
                sb.Append(ex.GetType().Name).Append(": ").Append(ex.Message);
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    sb.Append(Environment.NewLine).Append("  Inner ").Append(inner.GetType().Name).Append(": ").Append(inner.Message);
                }
                if (ex.StackTrace != null)
                {
                    sb.Append(Environment.NewLine).Append(ex.StackTrace);
                }
            }

            return sb.ToString();
        }
    }
}
