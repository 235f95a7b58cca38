/*
 * A debug log that writes each message to a daily rolling file and also shows it in a small
 * window. Log can be called from any thread. It queues the line under a lock and enables the timer
 * on the UI thread; a later timer tick shows the window and moves the queued lines into the list
 * box. Roughly once a day, a Log call also deletes log files not written to for more than 14 days.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BitFactory.Logging;
using System.IO;

namespace WelreRel.Client.GUI
{
    public partial class DebugHandler : Form
    {
        private Logger _fileLogger;

        #region "Singleton pattern"

        private static DebugHandler _instance = null;
        private static readonly object _padlock = new object();

        public static DebugHandler Instance
        {
            get
            {
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        // The form is constructed on whichever thread first reads Instance.
                        _instance = new DebugHandler();
                    }

                    return _instance;
                }
            }
        }

        public DebugHandler()
        {
            InitializeComponent();

            // The {0} placeholder in the file name is passed to the rolling date strategy together
            // with the yyyyMMdd format.
            string logFilePath = Helper.GetWelreRelApplicationDataSubfolderPath()
                + System.IO.Path.DirectorySeparatorChar.ToString()
                + "WelreRel Client Debug Log {0}.txt";

            RollingFileLogger.RollOverDateStrategy rollOverStrategy =
                new RollingFileLogger.RollOverDateStrategy(logFilePath, "yyyyMMdd");  // http://msdn.microsoft.com/en-us/library/8kb3ddd4(v=VS.71).aspx
                
            this._fileLogger = new RollingFileLogger(rollOverStrategy);
        }
        #endregion



        //////////////////////////////
        List<string> _log = new List<string>();
        private static readonly object _logLock = new object(); 


        public void Log(string msg)
        {
            // The timestamp is added only to the line shown in the window; the file logger
            // receives the raw message.
            string strToLog = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ": " + msg;
            
            lock(_logLock)
            {
                this._log.Add(strToLog);
                // The timer is enabled on the UI thread, so it takes effect whichever thread calls Log.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(delegate { tmrProcessQueue.Enabled = true; }));
                }
                else
                {
                    tmrProcessQueue.Enabled = true;
                }
            }

            // The cleanup check runs outside the queue lock.
            if (TimeToCleanOldLogFiles)
            {
                CleanOldLogFiles();
            }

            this._fileLogger.Log(LogSeverity.Info, msg);
        }

        DateTime _lastCleanOfLogFiles = DateTime.MinValue;

        /// <summary>
        /// True when more than one day has passed since the last cleanup. The field starts at
        /// MinValue, so the first Log call always cleans.
        /// </summary>
        bool TimeToCleanOldLogFiles
        {
            get
            {
                long elapsedTicks = DateTime.Now.Ticks - this._lastCleanOfLogFiles.Ticks;
                TimeSpan ts = new TimeSpan(elapsedTicks);
                return ts.TotalDays > 1.0;
            }
        }

        void CleanOldLogFiles()
        {
            this._lastCleanOfLogFiles = DateTime.Now;

            // Delete older log files

            string[] logFilePaths = Directory.GetFiles( Helper.GetWelreRelApplicationDataSubfolderPath(), "WelreRel Client Debug Log*.txt" );

            foreach (string filePath in logFilePaths)
            {
               FileInfo fi = new FileInfo(filePath);

               DateTime lastWriteTime = fi.LastWriteTime;
               // Deletes files whose last write is more than 14 days before now. The search
               // pattern matches every file built from the name used in the constructor.
               int result = lastWriteTime.CompareTo(DateTime.Now.AddDays(-14));
               if(result < 0)
               {
                  fi.Delete();
               }
            }

        }

        private void tmrProcessQueue_Tick(object sender, EventArgs e)
        {
            
            // The timer is disabled first, so each tick handles one batch and the timer stays off
            // until Log enables it again.
            this.tmrProcessQueue.Enabled = false;

            if (!this.Visible)
            {
                base.Show();
            }

            lock (_logLock)
            {
                // Walks the queue from its end, so within one batch the newest line is added to
                // the list box first. The queue is then emptied under the same lock.
                for (int n = this._log.Count - 1; n > -1; n--)
                {
                    string str = this._log[n];
                    this.listBox1.Items.Add(str);
                }

                this._log.Clear();
            }
        }

    }
}
