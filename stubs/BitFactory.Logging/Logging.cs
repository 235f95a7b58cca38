// Replacement for the BitFactory.Logging library (not served by any registry): only the parts the
// client's DebugHandler uses - a Logger base with Log(LogSeverity, string), and a RollingFileLogger
// that appends each entry to a dated file chosen by its RollOverDateStrategy (one file per date).
using System;
using System.Globalization;
using System.IO;

namespace BitFactory.Logging
{
    /// <summary>
    /// Severity of a log entry; it is written in front of the message.
    /// </summary>
    public enum LogSeverity
    {
        Info,
    }

    /// <summary>
    /// Base of the loggers: Log stamps an entry with the time and severity and hands the line on.
    /// </summary>
    public abstract class Logger
    {
        public void Log(LogSeverity severity, string message)
        {
            DateTime now = DateTime.Now;
            string line = now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                + " [" + severity.ToString() + "] " + message;
            WriteLine(now, line);
        }

        protected abstract void WriteLine(DateTime time, string line);
    }

    /// <summary>
    /// Appends each entry to the file its strategy names for the date of the entry, so the log rolls
    /// over to a new file when the date changes.
    /// </summary>
    public class RollingFileLogger : Logger
    {
        private readonly RollOverDateStrategy _strategy;
        private readonly object _writeLock = new object();

        public RollingFileLogger(RollOverDateStrategy strategy)
        {
            _strategy = strategy;
        }

        protected override void WriteLine(DateTime time, string line)
        {
            lock (_writeLock)
            {
                File.AppendAllText(_strategy.GetFilePath(time), line + Environment.NewLine);
            }
        }

        /// <summary>
        /// Names one file per date: "{0}" in the path format is filled with the date written in the
        /// date format, e.g. "Log {0}.txt" with "yyyyMMdd" gives "Log 20240131.txt".
        /// </summary>
        public class RollOverDateStrategy
        {
            private readonly string _pathFormat;
            private readonly string _dateFormat;

            public RollOverDateStrategy(string pathFormat, string dateFormat)
            {
                _pathFormat = pathFormat;
                _dateFormat = dateFormat;
            }

            public string GetFilePath(DateTime date)
            {
                return string.Format(CultureInfo.InvariantCulture, _pathFormat,
                    date.ToString(_dateFormat, CultureInfo.InvariantCulture));
            }
        }
    }
}
