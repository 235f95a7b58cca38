using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Power management of the computer the client runs on: decides when the computer may be
    /// suspended and when it must wake up for the next event, suspends it, and tells when it is
    /// awake again. All times are in minutes as set in the client settings.
    /// </summary>
    /// <remarks>
    /// The suspend call and the wake-up timer exist only on Windows. Elsewhere no call is made: the
    /// computer keeps running while the client counts as suspended (it does not poll the server)
    /// until the wake-up time comes or the suspension is cancelled.
    /// </remarks>
    public class SuspendWakeUp : IDisposable
    {
        public delegate void SysWakeUpHandler();

        /// <summary>
        /// Raised when the computer is awake again after a suspension; it may come on a thread other
        /// than the UI thread.
        /// </summary>
        public event SysWakeUpHandler OnSysWakeUpCompleted;

        private readonly object _lock = new object();
        private ClientSettings _clientSettings = ClientSettings.Instance;
        private DateTime _nextEventTime = DateTime.MinValue;
        private DateTime _scheduledWakeUpTime = DateTime.MinValue;
        private DateTime _awakeSince;
        private bool _wokenByTimer = false;
        private bool _forcedSuspend = false;
        private bool _systemSuspended = false;
        private ManualResetEvent _cancelSuspend = null;

        /// <summary>
        /// Works with the client settings in use when created (ClientSettings.Instance).
        /// </summary>
        public SuspendWakeUp()
        {
            // The client starting counts as the computer being turned on by the user.
            this._awakeSince = DateTime.Now;
        }

        /// <summary>
        /// The time of the next event the computer must be awake for; DateTime.MinValue when there
        /// is none.
        /// </summary>
        public DateTime NextEventTime
        {
            get { lock (_lock) { return this._nextEventTime; } }
            set { lock (_lock) { this._nextEventTime = value; } }
        }

        /// <summary>
        /// When the computer is to wake up: TimeBeforeEventToWakeUp minutes before the next event, or
        /// while suspended, the time the running suspension wakes up at. DateTime.MinValue when no
        /// next event is known.
        /// </summary>
        public DateTime WakeUpTime
        {
            get
            {
                lock (_lock)
                {
                    if (this._systemSuspended) { return this._scheduledWakeUpTime; }
                    return GetWakeUpTime(this._clientSettings, this._nextEventTime);
                }
            }
        }

        public bool SystemSuspended
        {
            get { lock (_lock) { return this._systemSuspended; } }
        }

        /// <summary>
        /// Whether the computer may be suspended now (see MaySuspend). A forced suspension that is
        /// refused ends there.
        /// </summary>
        public bool SuspendSystem()
        {
            lock (_lock)
            {
                bool allowed = !this._systemSuspended
                    && MaySuspend(this._clientSettings, DateTime.Now, this._awakeSince, this._nextEventTime, this._forcedSuspend, this._wokenByTimer);
                if (!allowed) { this._forcedSuspend = false; }
                return allowed;
            }
        }

        /// <summary>
        /// The next time the keep-awake hours begin, which the computer must be awake for (see the
        /// overload taking the time).
        /// </summary>
        public DateTime GetNextKeepAwakeTime()
        {
            return GetNextKeepAwakeTime(this._clientSettings, DateTime.Now);
        }

        /// <summary>
        /// The decision: never with power management off or with no next event known (nothing would
        /// tell when to wake up). Otherwise the computer must have been awake MinAwakeTime minutes,
        /// would sleep at least MinSuspendTime minutes before its wake-up time, and must be outside
        /// the keep-awake hours. A forced suspension (Suspend now) needs only a wake-up time ahead.
        /// </summary>
        internal static bool MaySuspend(ClientSettings cs, DateTime now, DateTime awakeSince, DateTime nextEventTime, bool forced, bool wokenByTimer)
        {
            if (cs.SuspensionType == eSuspensionType.None || nextEventTime == DateTime.MinValue) { return false; }

            TimeSpan suspendTime = GetWakeUpTime(cs, nextEventTime) - now;
            if (forced) { return suspendTime > TimeSpan.Zero; }

            return (now - awakeSince).TotalMinutes >= cs.MinAwakeTime
                && suspendTime.TotalMinutes >= cs.MinSuspendTime
                && !IsWithinKeepAwakeHours(cs, now, wokenByTimer);
        }

        internal static DateTime GetWakeUpTime(ClientSettings cs, DateTime nextEventTime)
        {
            if (nextEventTime == DateTime.MinValue) { return DateTime.MinValue; }
            return nextEventTime.AddMinutes(-cs.TimeBeforeEventToWakeUp);
        }

        /// <summary>
        /// The first start of the keep-awake hours after now; DateTime.MaxValue when the computer need
        /// not wake for them (suspension always allowed, no hours, or hours that apply only when the
        /// user turned the computer on).
        /// </summary>
        internal static DateTime GetNextKeepAwakeTime(ClientSettings cs, DateTime now)
        {
            TimeSpan from = cs.KeepAwakeFrom.TimeOfDay;
            if (cs.SuspensionAllowType != eSuspensionAllowType.KeepAwakeBetweenHours
                || cs.KeepAwakeBetweenHoursOnlyIfUserTurnedOnComputer
                || from == cs.KeepAwakeTo.TimeOfDay)
            {
                return DateTime.MaxValue;
            }

            DateTime next = now.Date + from;
            if (next <= now) { next = next.AddDays(1); }
            return next;
        }

        /// <summary>
        /// Lets the next check suspend the computer whatever the awake time, suspend time and
        /// keep-awake hours.
        /// </summary>
        public void UseForcedSuspend()
        {
            lock (_lock) { this._forcedSuspend = true; }
        }

        /// <summary>
        /// Suspends the computer as the settings say, to wake up at WakeUpTime.
        /// </summary>
        public void DoSuspendSystem()
        {
            Suspend(this._clientSettings.SuspensionType, this.WakeUpTime);
        }

        /// <summary>
        /// Suspends the computer the given way to wake up again the given number of minutes from now.
        /// </summary>
        public void DoSuspendSystemTest(eSuspensionType suspensionType, int minutesToWakeUp)
        {
            Suspend(suspensionType, DateTime.Now.AddMinutes(minutesToWakeUp));
        }

        /// <summary>
        /// Called while suspended whenever the client runs: once the wake-up time has come, the
        /// computer is awake again.
        /// </summary>
        public void SignalSystemAwake()
        {
            ManualResetEvent suspension;
            lock (_lock)
            {
                if (!this._systemSuspended || DateTime.Now < this._scheduledWakeUpTime) { return; }
                suspension = this._cancelSuspend;
            }
            CompleteWakeUp(suspension);
        }

        /// <summary>
        /// Stops a running suspension: the user is using the computer again.
        /// </summary>
        public void CancelSuspend()
        {
            lock (_lock)
            {
                if (!this._systemSuspended) { return; }
                this._systemSuspended = false;
                this._cancelSuspend.Set();
                this._awakeSince = DateTime.Now;
                this._wokenByTimer = false;
                this._forcedSuspend = false;
            }
            Server.Instance.SystemSuspended = false;
        }

        public void Dispose()
        {
            CancelSuspend();
        }

        private static bool IsWithinKeepAwakeHours(ClientSettings cs, DateTime now, bool wokenByTimer)
        {
            if (cs.SuspensionAllowType != eSuspensionAllowType.KeepAwakeBetweenHours) { return false; }
            // Hours kept only for a user who turned the computer on do not hold after a timer wake-up.
            if (cs.KeepAwakeBetweenHoursOnlyIfUserTurnedOnComputer && wokenByTimer) { return false; }

            TimeSpan from = cs.KeepAwakeFrom.TimeOfDay;
            TimeSpan to = cs.KeepAwakeTo.TimeOfDay;
            TimeSpan t = now.TimeOfDay;
            if (from <= to) { return t >= from && t < to; }
            // The hours run over midnight, e.g. 22:00 to 06:00.
            return t >= from || t < to;
        }

        private void Suspend(eSuspensionType suspensionType, DateTime wakeUpTime)
        {
            ManualResetEvent suspension = new ManualResetEvent(false);
            lock (_lock)
            {
                if (this._systemSuspended) { return; }
                this._systemSuspended = true;
                this._scheduledWakeUpTime = wakeUpTime;
                this._cancelSuspend = suspension;
            }
            // The server is not polled while the computer sleeps.
            Server.Instance.SystemSuspended = true;

            Thread t = new Thread(() => RunSuspension(suspensionType, wakeUpTime, suspension));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// On Windows: sets a wake-up timer and suspends; the suspend call returns when the computer
        /// runs again, woken by the timer or by the user. Elsewhere: waits for the wake-up time.
        /// </summary>
        private void RunSuspension(eSuspensionType suspensionType, DateTime wakeUpTime, ManualResetEvent suspension)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr timer = CreateWaitableTimer(IntPtr.Zero, true, null);
                try
                {
                    long dueTime = wakeUpTime.ToFileTime();
                    SetWaitableTimer(timer, ref dueTime, 0, IntPtr.Zero, IntPtr.Zero, true);
                    Application.SetSuspendState(suspensionType == eSuspensionType.Hibernate ? PowerState.Hibernate : PowerState.Suspend, false, false);
                    CancelWaitableTimer(timer);
                }
                finally
                {
                    CloseHandle(timer);
                }
            }
            else
            {
                while (DateTime.Now < wakeUpTime)
                {
                    double ms = Math.Min((wakeUpTime - DateTime.Now).TotalMilliseconds, 60000);
                    if (suspension.WaitOne(TimeSpan.FromMilliseconds(Math.Max(ms, 0)))) { return; }
                }
            }
            CompleteWakeUp(suspension);
        }

        private void CompleteWakeUp(ManualResetEvent suspension)
        {
            lock (_lock)
            {
                // Only once per suspension, and not after it was cancelled.
                if (!this._systemSuspended || this._cancelSuspend != suspension) { return; }
                this._systemSuspended = false;
                DateTime now = DateTime.Now;
                this._wokenByTimer = now >= this._scheduledWakeUpTime;
                this._awakeSince = now;
                this._forcedSuspend = false;
            }
            Server.Instance.SystemSuspended = false;

            SysWakeUpHandler handler = OnSysWakeUpCompleted;
            if (handler != null) { handler(); }
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateWaitableTimer(IntPtr lpTimerAttributes, bool bManualReset, string lpTimerName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetWaitableTimer(IntPtr hTimer, [In] ref long pDueTime, int lPeriod, IntPtr pfnCompletionRoutine, IntPtr lpArgToCompletionRoutine, bool fResume);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CancelWaitableTimer(IntPtr hTimer);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);
    }
}
