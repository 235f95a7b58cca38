/*
 * Builds and paints one device's on/off timeline for a single day of the server's schedule. Server
 * events and a one-minute timer lead into RefreshControl and UpdateEvents. Those fetch the
 * computed device events and sunrise/sunset times, turn them into an ordered list of LocalEvent
 * blocks, then have PaintControl draw a complete frame into a back buffer. The Paint handler only
 * copies that buffer to the screen. Painting is held back until the first UpdateEvents has run,
 * unless an error is set. DisposeControl must be called to detach the handlers from the shared
 * Server instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Displays a timeline control.
    /// </summary>
    public partial class TimeLineControl : UserControl
    {
        /// <summary>
        /// Marks LocalEvents that did not come from a schedule with rule sets, such as the start
        /// placeholder, the closing event and the synthetic on events. IsScheduleIDAlreadyOff
        /// treats values at or below zero as never off.
        /// </summary>
        private const int UNKNOWN_SCHEDULEID = -1;

        /// <summary>
        /// While true, PaintControl draws only _errorString, and painting is allowed even before
        /// initialization finishes. ClearError keeps it set for at least ten seconds after the last
        /// SetError.
        /// </summary>
        private bool _errorSet;
        private int _deviceID = -1;
        /// <summary>
        /// Snapshot of ServerNow taken on each RefreshControl. PaintControl uses it for the
        /// current-time marker and to decide whether to show the day label.
        /// </summary>
        private DateTime _time = DateTime.MinValue;
        /// <summary>
        /// The day the caller asked for, with no time part. _showDate can differ from it by one day
        /// in the 03-to-03 style modes.
        /// </summary>
        private DateTime _setDate = DateTime.MinValue;
        /// <summary>
        /// The day the drawn window is based on. BreakTimeLeft, BreakTimeRight, DrawScale and the
        /// sunrise/sunset lookups all build their times from it.
        /// </summary>
        private DateTime _showDate = DateTime.MinValue;
        private eTimeLineControlMode _presentationMode = eTimeLineControlMode.Mode03to03;
        /// <summary>
        /// Index 0 holds the day before _showDate, 1 holds _showDate and 2 holds the day after. A
        /// value of DateTime.MaxValue stops DrawSunriseSunset from drawing that day's band, because
        /// MaxValue is never before BreakTimeRight.
        /// </summary>
        private DateTime[] _sunrise = new DateTime[3];
        private DateTime[] _sunset = new DateTime[3];
        /// <summary>
        /// Placeholder buffer so the Paint handler has something to draw before the first
        /// PaintControl. PaintControl replaces it with a bitmap sized to the control.
        /// </summary>
        private Bitmap _bmpBuff = new Bitmap(10, 10);
        /// <summary>
        /// Shared brushes and pen whose Color is set again before each use. Any drawing step that
        /// skips setting the color inherits whatever the previous step left.
        /// </summary>
        private SolidBrush _b = new SolidBrush(SystemColors.Control);
        private SolidBrush _b2 = new SolidBrush(SystemColors.Control);
        private Pen _p = new Pen(SystemColors.Control);
        /// <summary>
        /// Image attributes used to draw icons for blocks whose rules are not fulfilled when fading
        /// is on. They are set up once in the constructor.
        /// </summary>
        private ImageAttributes _ia = new ImageAttributes();
        /// <summary>
        /// Becomes false after the first full UpdateEvents. Until then PaintControl returns at once
        /// unless an error is set, so no half-built timeline is drawn.
        /// </summary>
        private bool _initializing = true;
        private string _errorString = "";
        private DateTime _errorTime = DateTime.MinValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeLineControl"/> class.
        /// </summary>
        /// <param name="deviceID">The device ID</param>
        /// <param name="timeLineViewMode">The time line view mode.</param>
        public TimeLineControl(int deviceID, eTimeLineControlMode timeLineViewMode)
        {
            // InitializeComponent must run first because it creates tmrRefreshControl, which is
            // started at the end of the constructor.
            InitializeComponent();
            _server = Server.Instance;
            _deviceID = deviceID;
            // The device is read here so SetError can name it. UpdateEvents reads it again on
            // every rebuild so edited device settings are picked up.
            _device = _server.GetDeviceByID(_deviceID);

            // Wire up some events
            _server.OnDeviceModified += new ServerGeneralHandler(_server_OnDeviceModified);
            _server.OnDeviceStateChange += new ServerLogEntryHandler(_server_OnDeviceStateChange);
            _server.OnLocationChange += new ServerGeneralHandler(_server_OnLocationChange);
            _server.OnHolidaysChange += new ServerGeneralHandler(_server_OnHolidaysChange);
            _server.OnGroupScheduleModified += new ServerIDHandler(_server_OnGroupScheduleModified);
            _server.OnScheduleModeActiveChange += new ServerLogEntryHandler(_server_OnScheduleModeActiveChange);
            // Records that the handlers are attached, so DisposeControl removes them only once.
            _eventHandlersWired = true;

            _presentationMode = timeLineViewMode;

            // The first three rows give each output channel the same weighted sum of 0.3 red, 0.59
            // green and 0.11 blue, which turns the image to grayscale. The fourth row passes alpha
            // through.
            ColorMatrix cm = new ColorMatrix(new float[][]{
                                             new float[]{0.3f,0.3f,0.3f,0,0},
                                             new float[]{0.59f,0.59f,0.59f,0,0},
                                             new float[]{0.11f,0.11f,0.11f,0,0},
                                             new float[]{0,0,0,1,0},
                                             new float[]{0,0,0,0,1}});
            // Matrix33 scales alpha, so faded icons are drawn at 75 percent of their opacity as
            // well as in gray.
            cm.Matrix33 = (float)(0.75f); //change opacity here
            _ia.SetColorMatrix(cm);

            // From here on, a tick every 60000 ms calls RefreshControl while the server is
            // connected. No events appear until Date is set, because RefreshControl returns early
            // while Date is MinValue.
            tmrRefreshControl.Start();
        }
        
        /// <summary>
        /// Handles the OnHolidaysChange event of the _server control.
        /// </summary>
        private void _server_OnHolidaysChange()
        {
            // A holiday change can alter the computed schedule, so it takes the same full rebuild
            // path as a device change.
            _server_OnDeviceModified();
        }

        /// <summary>
        /// Handles the OnLocationChange event of the _server control.
        /// </summary>
        private void _server_OnLocationChange()
        {
            // A location change alters sunrise and sunset times, so the full rebuild is needed
            // here too.
            _server_OnDeviceModified();
        }

        /// <summary>
        /// Handles the OnDeviceModificfied event of the _server control.
        /// </summary>
        private void _server_OnDeviceModified()
        {
            // Returns once DisposeControl has started, so a late notification does not rebuild a
            // control being torn down.
            if (_isDisposing){return;}
            // Server notifications may arrive on another thread. Invoke runs UpdateEvents
            // synchronously on the UI thread that owns the control and its lists.
            if (this.InvokeRequired)
                this.Invoke(new ServerGeneralHandler(UpdateEvents));
            else
                UpdateEvents();
        }

        /// <summary>
        /// Handles the OnGroupScheduleModified event of the _server control.
        /// </summary>
        private void _server_OnGroupScheduleModified(object sender, ServerIDEventArgs ea)
        {
            if (this.InvokeRequired)
                this.Invoke(new ServerGeneralHandler(UpdateEvents));
            else
                UpdateEvents();
        }

        /// <summary>
        /// Handles the OnDeviceStateChange event of the _server control.
        /// </summary>
        private void _server_OnDeviceStateChange(object sender, ServerLogEntryEventArgs ea)
        {
            // Only state changes logged for this control's device matter. Other devices' entries
            // are ignored.
            if (_deviceID == ea.LogEntry.EntityID)
            {
                // Rule fulfilment affects the drawing only when fading is on. With fading off, a
                // state change leaves the control as it is.
                if (_fadeOutBlocksWhereRulesAreNotFulfilled)
                    _server_OnDeviceModified();
            }
        }

        /// <summary>
        /// Handles the OnScheduleModeActiveChange event of the _server control.
        /// </summary>
        private void _server_OnScheduleModeActiveChange(object sender, ServerLogEntryEventArgs ea)
        {
            // Schedule mode changes can switch which events are produced, so the list is rebuilt
            // on the UI thread.
            if (this.InvokeRequired)
                this.Invoke(new ServerGeneralHandler(UpdateEvents));
            else
                UpdateEvents();
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date
        {
            get { return _setDate; }
            set
            {
                // Force to date value only
                DateTime d = new DateTime(value.Year, value.Month, value.Day);
                // Comparing after the time part is stripped means that setting a new time on the
                // same day does not trigger a refresh.
                if (d != _setDate)
                {
                    _setDate = d;
                    // RefreshControl derives ShowDate from this value. When the shown day changes,
                    // the ShowDate setter reloads the events.
                    RefreshControl();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [fade out blocks where rules are not fulfilled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [fade out blocks where rules are not fulfilled]; otherwise, <c>false</c>.
        /// </value>
        public bool FadeOutBlocksWhereRulesAreNotFulfilled
        {
            get { return _fadeOutBlocksWhereRulesAreNotFulfilled; }
            set
            {
                if (_fadeOutBlocksWhereRulesAreNotFulfilled != value)
                {
                    _fadeOutBlocksWhereRulesAreNotFulfilled = value;
                    // Only a repaint is needed here, because RulesFulfilled is already stored on
                    // each LocalEvent and PaintControl reads the flag when it chooses a brush.
                    RefreshControl();
                }
            }
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public eTimeLineControlMode PresentationMode
        {
            get { return _presentationMode; }
            set
            {
                if (value != _presentationMode)
                {
                    _presentationMode = value;
                    // The break times depend on the mode, so events are fetched again for the new
                    // window without waiting for a refresh.
                    UpdateEvents();
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the display date.
        /// </summary>
        /// <value>The display date.</value>
        private DateTime ShowDate
        {
            get { return _showDate; }
            set
            {
                // Force to date value only
                DateTime d = new DateTime(value.Year, value.Month, value.Day);
                // This setter is the path by which RefreshControl triggers UpdateEvents. The
                // reload happens only when the shown day actually changes, so plain timer ticks
                // just repaint.
                if (d != _showDate)
                {
                    _showDate = d;
                    // The cached _time from the caller's RefreshControl is used during this
                    // rebuild, so RefreshControl must update _time before it sets ShowDate.
                    UpdateEvents();
                }
            }
        }

        #endregion Public properties

        #region Producing the local results

        /// <summary>
        /// Gets the time of break on the left.
        /// </summary>
        /// <value>The time of break on the left.</value>
        private DateTime BreakTimeLeft
        {
            get
            {
                // Start of the drawn window. Mode03to03 starts at 03:00 on _showDate. Both 00
                // modes and any other value start at midnight.
                switch (_presentationMode)
                {
                    case eTimeLineControlMode.Mode03to03:
                        return new DateTime(_showDate.Year, _showDate.Month, _showDate.Day, 3, 0, 0, 0);
                    case eTimeLineControlMode.Mode00to24:
                    case eTimeLineControlMode.Mode00to24to03:
                        return new DateTime(_showDate.Year, _showDate.Month, _showDate.Day, 0, 0, 0, 0);
                    default:
                        return new DateTime(_showDate.Year, _showDate.Month, _showDate.Day, 0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Gets the time of break on the right.
        /// </summary>
        /// <value>The time of break on the right.</value>
        private DateTime BreakTimeRight
        {
            get
            {
                // End of the window, one millisecond before the next period starts. Example:
                // _showDate = 10 March in Mode03to03 gives 10 March 03:00 to 11 March
                // 02:59:59.999, so about 24 hours.
                switch (_presentationMode)
                {
                    case eTimeLineControlMode.Mode00to24:
                        return new DateTime(_showDate.Year, _showDate.Month, _showDate.Day, 23, 59, 59, 999);
                    case eTimeLineControlMode.Mode03to03:
                    case eTimeLineControlMode.Mode00to24to03:
                        DateTime nextDay = _showDate.AddDays(1);
                        // Mode00to24to03 starts at midnight but also ends at 02:59:59.999 the next
                        // day. Its window is therefore about 27 hours wide.
                        return new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 2, 59, 59, 999);
                    default:
                        return new DateTime(_showDate.Year, _showDate.Month, _showDate.Day, 23, 59, 59, 999);
                }
            }
        }

        /// <summary>
        /// Gets how many hours to draw.
        /// </summary>
        /// <value>How many hours to draw.</value>
        private int NumHours
        {
            get
            {
                // Must agree with the span between the break times, because PaintControl uses it
                // to decide how many hour ticks to draw.
                switch (_presentationMode)
                {
                    case eTimeLineControlMode.Mode00to24:
                    case eTimeLineControlMode.Mode03to03:
                        return 24;
                    case eTimeLineControlMode.Mode00to24to03:
                        return 27;
                    default:
                        return 24;
                }
            }
        }

        /// <summary>
        /// Refreshes the internal variables of the control, so the control can repaint itself even if no pending changes
        /// have been saved to the database.
        /// </summary>
        private void RefreshControl()
        {
            try
            {
                // Nothing is shown until a caller sets Date. An early return here also leaves the
                // timer running.
                if (this.Date == DateTime.MinValue) { return; }

                // The timer is stopped during the refresh and started again afterwards, which
                // resets the one-minute interval from the end of this refresh.
                tmrRefreshControl.Stop();
                _time = _server.ServerNow;  // Referenced by paint function.

                switch (_presentationMode)
                {
                    case eTimeLineControlMode.Mode00to24:
                        ShowDate = this.Date;
                        break;
                    case eTimeLineControlMode.Mode03to03:
                    case eTimeLineControlMode.Mode00to24to03:
                        // In the modes whose period starts at 03:00, a server time before 03:00
                        // still belongs to the period that began the previous day. Example: at
                        // 01:30 with Date = 10 March, ShowDate becomes 9 March and the window runs
                        // until 10 March 02:59:59.999.
                        if (_time.Hour < 3)
                            ShowDate = this.Date.AddDays(-1);
                        else
                            ShowDate = this.Date;
                        break;
                    default:
                        ShowDate = this.Date;
                        break;
                }

                // PaintControl runs on every refresh even when the day did not change, so the
                // current-time marker moves each minute.
                PaintControl();
                this.Invalidate();

                tmrRefreshControl.Interval = 60000;
                tmrRefreshControl.Start();

                // A successful refresh clears an error only after it has been shown for ten
                // seconds. The error frame painted earlier stays on screen until the next
                // PaintControl.
                ClearError();
            }
            catch (Exception ex) { SetError(ex); }
        }

        /// <summary>
        /// Updates the local deviceevent array.
        /// </summary>
        private void UpdateEvents()
        {
            try
            {
                this._device = _server.GetDeviceByID(_deviceID);
                // A missing offset counts as zero minutes. The offsets are passed to the server's
                // sunrise and sunset calculations.
                int sunriseOffset = (!this._device.SunriseOffset.HasValue) ? 0 : this._device.SunriseOffset.Value;
                int sunsetOffset = (!this._device.SunsetOffset.HasValue) ? 0 : this._device.SunsetOffset.Value;

                // Store upper two days also, because we allow midnight - 3am crossover thing,
                // so we might need it for the "tomorrow" calculations
                _sunrise[0] = _server.GetSunrise(_showDate.AddDays(-1), sunriseOffset);
                // Times for three days are kept because a window that ends at 02:59 of the next
                // day can contain that day's sunrise.
                _sunrise[1] = _server.GetSunrise(_showDate, sunriseOffset);
                _sunrise[2] = _server.GetSunrise(_showDate.AddDays(1), sunriseOffset);
                _sunset[0] = _server.GetSunset(_showDate.AddDays(-1), sunsetOffset);
                _sunset[1] = _server.GetSunset(_showDate, sunsetOffset);
                _sunset[2] = _server.GetSunset(_showDate.AddDays(1), sunsetOffset);

                // If the shown day's sunrise comes before the previous day's sunset, the sunrise
                // is moved to the left edge of the window.
                if (_sunrise[1] < _sunset[0])
                    _sunrise[1] = BreakTimeLeft;
                // When the shown day's sunset falls after the window's right edge, the next day's
                // sunrise is set to MaxValue so no second band is drawn for it.
                if (_sunset[1] > BreakTimeRight)
                    _sunrise[2] = DateTime.MaxValue;

                // Hack for polar circles
                for (int i = 0; i < 3; i++)
                {
                    // A day is dropped when its sunrise is not before its sunset and the two
                    // differ by less than an hour, provided the shown day's sunrise hour is after
                    // 6. Setting that sunrise to MaxValue suppresses the band.
                    if ( ( (_sunset[i] - _sunrise[i]).TotalMinutes < 60 )
                      && (_sunrise[i]>=_sunset[i]) && (_sunrise[1].Hour>6) )
                    {
                        _sunrise[i] = DateTime.MaxValue;
                    }
                }
                // Identical sunrises on the shown and the next day would draw the same band twice,
                // so the second one is dropped.
                if (_sunrise[1] == _sunrise[2]) { _sunrise[2] = DateTime.MaxValue; }

                // All three collections are rebuilt from scratch on every update. The schedule
                // lists track on/off state only while the sorted events are walked below.
                _localEvents.Clear();
                _schedulesWithRulesOn.Clear();
                _schedulesWithRulesAlreadyOff.Clear();
                DateTime d;
                DateTime endTime;
                LocalEvent ev;
                bool added;
                bool isOn;
                bool isOverride;


                // Transfer events into local class
                d = BreakTimeLeft;
                endTime = BreakTimeRight;

                // Placeholder off event at the left edge. It is inserted only if the first real
                // event comes later than the left edge, so the timeline always starts at the left
                // break time.
                ev = new LocalEvent(d, false, 0, eEventType.Normal, false, UNKNOWN_SCHEDULEID, true);

                added = false;
                isOn = false;
                isOverride = false;

                // Events are requested for exactly the drawn window, d to endTime. Times outside
                // the window still map safely because DateToX clamps them to the border pixels.
                DeviceEvent[] events = _server.ServiceClient.GetCalculatedDeviceEventsByDeviceIdExtended(_deviceID, d, endTime, ScheduleCalculationMode.ManualSparing, true);

                if (events != null)
                {
                    // Processing runs in time order. The on/off lists and the equality check
                    // against the previous inserted event depend on that order.
                    var newEvents =
                        from e in events
                        orderby e.Date
                        select e;

                    LocalEvent last = null;
                    eEventType lastCallerType = eEventType.Normal;
                    foreach (DeviceEvent e in newEvents)
                    {
                        // Set when any schedule-type generator has no rule sets. The event then
                        // counts as Normal. Otherwise, including an event with no schedule
                        // generator at all, it counts as Rule.
                        bool employeesPresent = false;

                        var generatorsList =
                            from g in e.GeneratedBy
                            where g.EntityTypeName.Trim().ToLower() == "schedule" || g.EntityTypeName.Trim().ToLower() == "groupschedule"
                            select g;

                        int fromSchedule = -1;
                        foreach (EntityMetadataContainer container in generatorsList)
                        {
                            if (string.Compare(container.EntityTypeName.Trim(), "Schedule", true) == 0 || 
                                string.Compare(container.EntityTypeName.Trim(), "GroupSchedule", true) == 0)
                            {
                                // Only generators that have rule sets update fromSchedule and the
                                // on/off lists. When several qualify, the last one checked wins
                                // fromSchedule.
                                if (container.EntityRuleSets.Count == 0) { employeesPresent = true; }
                                else
                                {
                                    fromSchedule = container.EntityId;
                                    // Action ID 1 takes the schedule off the on list, or marks it
                                    // already off if it was never on. Any other action adds it to
                                    // the on list.
                                    if (e.Action.ID == 1)
                                        DeleteScheduleIDForOffFromList(container.EntityId);
                                    else
                                        AddScheduleIDForOnToList(container.EntityId);
                                }
                            }
                        }

                        if (employeesPresent)
                            lastCallerType =  eEventType.Normal;
                        else
                            lastCallerType =  eEventType.Rule;

                        // An event at or before the left edge is moved onto the edge. The
                        // placeholder is then dropped (ev = null, added = true), so this event
                        // becomes the start state.
                        if (e.Date <= d)
                        {
                            if (e.Date < d)
                            {
                                // For an action ID 1 event that began before the window, the type
                                // is forced to Normal and the forced flag is cleared, so the start
                                // block is drawn plainly.
                                if (e.Action.ID == 1)
                                {
                                    lastCallerType = eEventType.Normal;
                                    e.Forced = false;
                                }
                            }
                            e.Date = d;
                            ev = null;
                            added = true;
                        }

                        // Runs only for the first event when it falls inside the window. The off
                        // placeholder is inserted ahead of it, and added stays true for the rest
                        // of the loop.
                        if (!added) 
                        {
                            _localEvents.Add(ev);
                            added = true;
                        }

                        // A missing dim level counts as full (100), and missing rule fulfilment
                        // counts as fulfilled. LocalEvent sets the dim level to 0 for any off
                        // event.
                        int dimLevel = (e.DimLevel.HasValue) ? e.DimLevel.Value : 100;
                        bool rulesFulfilled = (e.RulesFulfilled.HasValue) ? e.RulesFulfilled.Value : true;
                        last = new LocalEvent(e.Date, e.Action, dimLevel, lastCallerType, e.Forced, fromSchedule, rulesFulfilled);
                        
                        // isOn follows only Normal events. It later decides whether a Rule off
                        // event needs a synthetic Normal on event.
                        if (last.EventType == eEventType.Normal)
                            isOn = last.TurnOn;

                        // Forced events are always inserted, even if they match the previous
                        // event.
                        if (e.Forced)
                            isOverride = true;
                        else
                        {
                            // An event equal to the previous inserted one in type, on state, dim
                            // level, schedule and rule fulfilment adds no new block and is
                            // skipped. A null ev never compares equal, so the first event after
                            // clamping is always inserted.
                            if (!IsActionAndTypeEqual(ev, last))  // Do not insert if equal to prev
                            {
                                // A rule based off event is only shown when the schedule
                                // was not already off before.
                                if ( (last.EventType==eEventType.Rule) &&
                                     (last.TurnOn==false) )
                                {
                                    // A Rule off event is inserted only if its schedule has not
                                    // already been marked off. Its schedule ID must be above zero
                                    // to count.
                                    if (IsScheduleIDAlreadyOff(fromSchedule))
                                    {
                                        // The event already was off before the rule, and thus no need to
                                        // alert about this.
                                        isOverride = false;
                                    }
                                    else
                                        isOverride = true;
                                }
                                else
                                    isOverride = true;
                            }
                            else        // Otherwise not
                                isOverride = false;
                        }

                        // isOverride is reset right away because it is reused for the synthetic
                        // event decision below.
                        if (isOverride)
                        {
                            isOverride = false;
                            _localEvents.Add(last);
                            ev = last;
                            // Add a fake event to signalize "ON" where needed
                            if (!last.TurnOn)
                            {
                                // When a Rule off event follows a Normal on state, a full-level
                                // Normal on event is added at the same time. The zero-width off
                                // block before it draws nothing, so the bar stays on.
                                if (isOn)
                                {
                                    isOverride = true;
                                    last = new LocalEvent(e.Date, true, 100, eEventType.Normal, false, UNKNOWN_SCHEDULEID, true);
                                }
                                else
                                {
                                    // With no Normal on state, a synthetic Rule on event is added
                                    // only while some schedule with rules is still on. Its
                                    // fulfilment is true if any listed event from such a schedule
                                    // has fulfilled rules.
                                    if (_schedulesWithRulesOn.Count > 0)
                                    {
                                        // Ok, this is the fake event for going from prev off to current off
                                        // we see if there's a prior on event from a schedule that has rules (and hence is displayed in orange)
                                        // and in that case, the fake event is going to be in orange too, to make the graphics aligned.
                                        bool ruleFulfilled = false;
                                        foreach(LocalEvent lEvtInList in _localEvents)
                                        {
                                            if (_schedulesWithRulesOn.Contains(lEvtInList.GeneratedByScheduleID) && lEvtInList.RulesFulfilled == true)
                                            {
                                                ruleFulfilled = true;
                                                break;
                                            }
                                        }
                                        // The synthetic event gets UNKNOWN_SCHEDULEID, so it never
                                        // compares equal to a schedule-generated event in
                                        // IsActionAndTypeEqual.
                                        isOverride = true; last = new LocalEvent(e.Date, true, 100, eEventType.Rule, false, UNKNOWN_SCHEDULEID, ruleFulfilled);
                                    }
                                }
                                if (isOverride)
                                {
                                    isOverride = false;
                                    _localEvents.Add(last);
                                    ev = last;
                                }
                            }
                        }
                    }
                }

                // Covers a null or empty event result. The timeline then holds only the off
                // placeholder at the left edge.
                if (!added) { _localEvents.Add(ev); }

                // Close the last block at the right break time
                if (endTime > ev.Time) 
                    _localEvents.Add(new LocalEvent(endTime, ev.TurnOn, 100, eEventType.Normal, false, UNKNOWN_SCHEDULEID, true));

                
                // The first completed rebuild allows PaintControl to draw normally from now on.
                if (_initializing) { _initializing = false; }

                PaintControl();
                this.Invalidate();

                ClearError();
            }
            catch (Exception ex) { SetError(ex); }
        }

        /// <summary>
        /// Adds a schedule with a positive ID to the on list and takes it off the already-off list,
        /// so a schedule is never on both lists through this method.
        /// </summary>
        private void AddScheduleIDForOnToList(int scheduleID)
        {
            if (!_schedulesWithRulesOn.Contains(scheduleID) && scheduleID > 0)
            {
                _schedulesWithRulesOn.Add(scheduleID);
                if (this._schedulesWithRulesAlreadyOff.Contains(scheduleID))
                    _schedulesWithRulesAlreadyOff.Remove(scheduleID);
            }
        }

        /// <summary>
        /// An off event for a schedule that is on just removes it. An off event for a schedule that
        /// was never seen on marks it already off, as long as the ID is positive and not listed
        /// yet.
        /// </summary>
        private void DeleteScheduleIDForOffFromList(int scheduleID)
        {
            if (_schedulesWithRulesOn.Contains(scheduleID))
            {
                _schedulesWithRulesOn.Remove(scheduleID);
            }
            else
            {
                if (!this._schedulesWithRulesAlreadyOff.Contains(scheduleID) && scheduleID > 0)
                    this._schedulesWithRulesAlreadyOff.Add(scheduleID);
            }
        }
        
        /// <summary>
        /// Only positive IDs can be already off, so events tagged UNKNOWN_SCHEDULEID always return
        /// false here.
        /// </summary>
        private bool IsScheduleIDAlreadyOff(int scheduleID)
        {
            if (scheduleID <= 0) return false;
            if (this._schedulesWithRulesAlreadyOff.Contains(scheduleID))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Forced and Time are not compared. Two events that differ only in time or forced flag
        /// count as equal.
        /// </summary>
        private bool IsActionAndTypeEqual(LocalEvent a, LocalEvent b)
        {
            if (a == null || b == null) return false;
            if (a.EventType == b.EventType &&
                a.TurnOn == b.TurnOn &&
                a.DimLevel == b.DimLevel &&
                a.GeneratedByScheduleID == b.GeneratedByScheduleID &&
                a.RulesFulfilled == b.RulesFulfilled)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Normal marks events from schedules without rule sets and synthetic events. Rule marks
        /// the rest. PaintControl picks the Rule icons by this value.
        /// </summary>
        private enum eEventType
        {
            Normal,
            Rule
        }

        /// <summary>
        /// Describes a local event shown on the time line.
        /// </summary>
        private class LocalEvent
        {
            private bool _turnOn;
            private int _dimLevel;
            private bool _forced;
            private eEventType _type;
            private DateTime _time = DateTime.MinValue;
            private int _generatedByScheduleID = -1;
            private bool _rulesFulfilled = true;

            /// <summary>
            /// Initializes a new instance of the <see cref="LocalEvent"/> class.
            /// </summary>
            /// <param name="time">The time.</param>
            /// <param name="turnOn">if set to <c>true</c> [turn on].</param>
            /// <param name="dimLevel">The dim level.</param>
            public LocalEvent(DateTime time, bool turnOn, int dimLevel, eEventType type, bool forced, int generatedByScheduleID, bool rulesFulfilled)
            {
                // Every constructor sets the dim level to 0 for off events. Off events compared in
                // IsActionAndTypeEqual therefore never differ by dim level.
                _time = time;
                _dimLevel = dimLevel;
                _turnOn = turnOn;
                if (!_turnOn) { _dimLevel = 0; }
                _type = type;
                _forced = forced;
                _generatedByScheduleID = generatedByScheduleID;
                _rulesFulfilled = rulesFulfilled;
            }

            public LocalEvent(DateTime time, DeviceState s, int dimLevel, eEventType type, bool forced, int generatedByScheduleID, bool rulesFulfilled)
            {
                _time = time;
                _dimLevel = dimLevel;
                // Only ID 2 means on. Every other state ID builds an off event.
                if (s.ID == 2){_turnOn = true;}
                else {_turnOn = false;}
                if (!_turnOn) { _dimLevel = 0; }
                _type = type;
                _forced = forced;
                _generatedByScheduleID = generatedByScheduleID;
                _rulesFulfilled = rulesFulfilled;
            }

            public LocalEvent(DateTime time, DeviceAction a, int dimLevel, eEventType type, bool forced, int generatedByScheduleID, bool rulesFulfilled)
            {
                _time = time;
                _dimLevel = dimLevel;
                // Same mapping as for device states: action ID 2 turns on, any other ID turns off.
                if (a.ID == 2) { _turnOn = true; }
                else { _turnOn = false; }
                if (!_turnOn) { _dimLevel = 0; }
                _type = type;
                _forced = forced;
                _generatedByScheduleID = generatedByScheduleID;
                _rulesFulfilled = rulesFulfilled;
            }
            /// <summary>
            /// Gets the time.
            /// </summary>
            /// <value>The time.</value>
            public DateTime Time { get { return _time; } }

            /// <summary>
            /// Gets a value indicating whether [turn on].
            /// </summary>
            /// <value><c>true</c> if [turn on]; otherwise, <c>false</c>.</value>
            public bool TurnOn { get { return _turnOn; } }

            /// <summary>
            /// Gets the dim level.
            /// </summary>
            /// <value>The dim level.</value>
            public int DimLevel { get { return _dimLevel; } }

            /// <summary>
            /// Gets the event type.
            /// </summary>
            /// <value>The event type.</value>
            public eEventType EventType { get { return _type; } }

            /// <summary>
            /// Gets a value indicating whether this <see cref="LocalEvent"/> is forced.
            /// </summary>
            /// <value><c>true</c> if forced; otherwise, <c>false</c>.</value>
            public bool Forced { get { return _forced; } }

            /// <summary>
            /// Gets a value indicating from which schedule ID this event came from.
            /// </summary>
            public int GeneratedByScheduleID { get { return _generatedByScheduleID; } }

            /// <summary>
            /// Gets a value indicating whether rules are fulfilled.
            /// </summary>
            /// <value><c>true</c> if [rules fulfilled]; otherwise, <c>false</c>.</value>
            public bool RulesFulfilled { get { return _rulesFulfilled; } }
        }

        #region Local event list

        /// <summary>
        /// Events in time order, starting at the left break time and ending at the right break
        /// time. PaintControl reads neighboring pairs of this list.
        /// </summary>
        private List<LocalEvent> _localEvents = new List<LocalEvent>();
        /// <summary>
        /// IDs of rule schedules whose latest event in the walk turned them on. Filled and emptied
        /// by the Add and Delete helpers during UpdateEvents.
        /// </summary>
        private List<int> _schedulesWithRulesOn = new List<int>();
        /// <summary>
        /// IDs of rule schedules that had an off event without a prior on event in the window. A
        /// Rule off event from such a schedule is not inserted.
        /// </summary>
        private List<int> _schedulesWithRulesAlreadyOff = new List<int>();

        #endregion Local event list

   
        #endregion Producing the local results

        #region Painting the result

        /// <summary>
        /// Handles the OnPaintBackground event of the TimeLineControl control.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            // Do nothing, to avoid flicker. Flicker is a really messy behavior.
        }

        /// <summary>
        /// Handles the Paint event of the TimeLineControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void TimeLineControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Only the finished buffer is drawn. All composition happens in PaintControl.
            e.Graphics.DrawImage(_bmpBuff, 0, 0);
        }

        private void PaintControl()
        {
            // Before the first UpdateEvents nothing is drawn, unless an error has to be shown.
            if (_initializing && !_errorSet) { return; }
            // A control narrower or shorter than 2 pixels has no inner area, so no bitmap is
            // built.
            if (this.Width < 2 || this.Height < 2) { return; }

            // The image is drawn off-screen and only swapped into _bmpBuff at the end, so Paint
            // always blits a complete frame. The earlier buffer is disposed when it is replaced.
            Bitmap b = new Bitmap(this.Width, this.Height);
            // A new bitmap of the current size is built each time, so a resize gets a buffer that
            // matches the control.
            Graphics g = Graphics.FromImage(b);
            Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            // background
            _b.Color = SystemColors.Window;
            g.FillRectangle(_b, r);

            // border
            _p.Color = SystemColors.ControlDarkDark;
            g.DrawRectangle(_p, r);

            // The error frame has only the background, border and message. Because it returns
            // before the try block, it disposes and swaps the buffer itself.
            if (_errorSet)
            {
                _b.Color = SystemColors.ControlText;
                g.DrawString(_errorString, new Font("Tahoma", 8), _b, 1, 1);
                // Error path: the buffer is replaced here, so the error text is
                // what gets painted.
                g.Dispose();
                _bmpBuff.Dispose();
                _bmpBuff = b;

                return;
            }

            try
            {
                // Draw scales
                int startHour = BreakTimeLeft.Hour;
                // The loop starts one hour after the left edge and stops before the last hour, so
                // no tick falls on the border. Example: Mode03to03 draws hours 4 to 26, and
                // Mode00to24to03 draws 1 to 26.
                int numHours = startHour + NumHours;
                for (int i = startHour + 1; i < numHours; i++) { DrawScale(g, i); }

                // draw day number, when showing previous day
                if (!Helper.IsSameDay(_time, _setDate))
                {
                    // The date label appears in the lower left when _time and _setDate are on
                    // different days according to Helper.IsSameDay, such as between 00:00 and
                    // 03:00 in the 03-to-03 style modes.
                    _b.Color = SystemColors.ControlDarkDark;
                    string day = _showDate.Day.ToString() + "/" + _showDate.Month.ToString();
                    g.DrawString(day, new Font("Tahoma", 7), _b, 1, this.Height - 12);
                }

                // Draw current time
                if (_time > BreakTimeLeft && _time < BreakTimeRight)
                {
                    // The marker is drawn only when the server time lies strictly inside the
                    // window. It is a dashed line with small solid triangles at the top and
                    // bottom.
                    int x = DateToX(_time);
                    _p.Color = SystemColors.ControlDark;
                    _p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawLine(_p, x, 0, x, this.Height - 1);
                    _p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    _p.Color = SystemColors.ControlDarkDark;
                    g.DrawLine(_p, x, this.Height - 1, x, this.Height - 4);
                    g.DrawLine(_p, x - 3, this.Height - 1, x + 3, this.Height - 1);
                    g.DrawLine(_p, x - 2, this.Height - 2, x + 2, this.Height - 2);
                    g.DrawLine(_p, x - 1, this.Height - 3, x + 1, this.Height - 3);

                    g.DrawLine(_p, x, 0, x, 3);
                    g.DrawLine(_p, x - 3, 0, x + 3, 0);
                    g.DrawLine(_p, x - 2, 1, x + 2, 1);
                    g.DrawLine(_p, x - 1, 2, x + 1, 2);
                }

                // Partly transparent colors: highlight for normal on blocks, gray for faded ones,
                // and a darker highlight for block edges.
                _b.Color = Color.FromArgb(75, SystemColors.Highlight);
                _b2.Color = Color.FromArgb(50, SystemColors.ControlDark);
                _p.Color = Color.FromArgb(75, ControlPaint.Dark(SystemColors.Highlight));
                // Each block runs from one event to the next. Two events at the same time give a
                // block of zero width.
                for (int i = 0; i < _localEvents.Count - 1; i++)
                {
                    int from = DateToX(_localEvents[i].Time);
                    int to = DateToX(_localEvents[i + 1].Time);

                    // On blocks are filled and get edge lines on both sides.
                    if (_localEvents[i].TurnOn)
                    {
                        Rectangle re = new Rectangle(from, 1, to - from, this.Height - 2);

                        // The gray brush is used only when fading is enabled and this event's
                        // rules were not fulfilled.
                        if (_localEvents[i].RulesFulfilled || !_fadeOutBlocksWhereRulesAreNotFulfilled)
                            g.FillRectangle(_b, re);
                        else
                            g.FillRectangle(_b2, re);

                        g.DrawLine(_p, from, 1, from, this.Height - 1);
                        g.DrawLine(_p, to, 1, to, this.Height - 1);
                    }
                    else
                    {
                        // An off block after another off block gets a separating line at its
                        // start. Off blocks next to on blocks already have the on block's edge
                        // line.
                        if (i > 0)
                        {
                            if (!_localEvents[i - 1].TurnOn) { g.DrawLine(_p, from, 1, from, this.Height - 1); }
                        }
                    }

                    // Icons need a control taller than 31 pixels and a block wider than 18 pixels,
                    // so they fit above the 16-pixel sun strip.
                    if (this.Height > 31 && (to - from) > 18)
                    {
                        Image img = null;

                        if (_localEvents[i].TurnOn)
                        {
                            // A dim level of exactly 100 selects the full-on icons. Any other on
                            // level selects the dim icons. The forced flag comes before the event
                            // type.
                            if (_localEvents[i].DimLevel == 100)
                            {
                                if (_localEvents[i].Forced) { img = Properties.Resources.DeviceOnForced_16; }
                                else
                                {
                                    switch (_localEvents[i].EventType)
                                    {
                                        case eEventType.Rule:
                                            img = Properties.Resources.DeviceOnRule_16;
                                            break;
                                        default:
                                            img = Properties.Resources.DeviceOn_16;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                if (_localEvents[i].Forced) { img = Properties.Resources.DeviceDimForced_16; }
                                else
                                {
                                    switch (_localEvents[i].EventType)
                                    {
                                        case eEventType.Rule:
                                            img = Properties.Resources.DeviceDimRule_16;
                                            break;
                                        default:
                                            img = Properties.Resources.DeviceDim_16;
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (_localEvents[i].Forced) { img = Properties.Resources.DeviceOffForced_16; }
                            else
                            {
                                switch (_localEvents[i].EventType)
                                {
                                    case eEventType.Rule:
                                        img = Properties.Resources.DeviceOffRule_16;
                                        break;
                                    default:
                                        img = Properties.Resources.DeviceOff_16;
                                        break;
                                }
                            }
                        }

                        // Draw image
                        if (_localEvents[i].RulesFulfilled || !_fadeOutBlocksWhereRulesAreNotFulfilled)
                        {
                            // A plain draw at full opacity. The overload below applies the
                            // grayscale, 75-percent-alpha attributes from _ia.
                            g.DrawImage(img, from + 1, 3);
                        }
                        else
                        { 
                            g.DrawImage(img,
                                        new Rectangle(from + 1, 3, img.Width, img.Height),
                                        0,
                                        0,
                                        img.Width,
                                        img.Height,
                                        GraphicsUnit.Pixel,
                                        _ia);
                        }
                    }
                }

                // Draw sunrise, sunset
                DrawSunriseSunset(g, _sunrise[1], _sunset[1]);
                // The following day's band is drawn only in the modes whose window reaches into
                // the next morning.
                switch (_presentationMode)
                {
                    case eTimeLineControlMode.Mode03to03:
                    case eTimeLineControlMode.Mode00to24to03:
                        DrawSunriseSunset(g, _sunrise[2], _sunset[2]);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message is drawn on the partly painted frame. The return still runs the
                // finally block, which swaps this frame into the buffer, so the message is what
                // gets painted.
                _b.Color = SystemColors.ControlText;
                g.DrawString("ERROR (PaintControl): " + ex.ToString(), new Font("Tahoma", 7), _b, 1, 1);
                return;
            }
            finally
            {
                g.Dispose();

                // The old buffer is disposed before it is replaced, so only one bitmap is kept
                // between frames.
                if (b != null) { _bmpBuff.Dispose(); _bmpBuff = b; }
            }
        }

        /// <summary>
        /// Draws one day's sun marking in a strip. A control taller than 31 pixels gets a 16-pixel
        /// strip at the bottom. A shorter control uses the whole inner height.
        /// </summary>
        private void DrawSunriseSunset(Graphics g, DateTime sunrise, DateTime sunset)
        {
            bool drawSunrise = false;
            bool drawSunset = false;

            int from = 0;
            int to = 0;

            int y = 0;
            int height = 0;
            if (this.Height > 31)
            {
                y = this.Height - 17; height = 16;
            }
            else
            {
                y = 1; height = this.Height - 2;
            }

            _p.Color = SystemColors.ControlDark;
            _b.Color = Color.FromArgb(75, Color.Yellow);

            // When the device both turns off at sunrise and on at sunset, the band fills sunrise
            // to sunset. A sunrise of MaxValue fails the next test and suppresses it.
            if (_device.TurnOffAtSunrise && _device.TurnOnAtSunset)
            {
                if (sunrise < BreakTimeRight)
                {
                    from = DateToX(sunrise);
                    to = DateToX(sunset);

                    if (to > from)
                    {
                        Rectangle r = new Rectangle(from, y, to - from, height);
                        g.FillRectangle(_b, r);
                        drawSunrise = true;
                        drawSunset = true;
                    }
                    
                    // Calculate when raster is overlapping this day (no need for showing next day here)
                    else
                    {
                        // When sunset maps at or left of sunrise, the band is drawn in two parts:
                        // from the sunset day's midnight to sunset, and from sunrise to the end of
                        // the sunrise day. DateToX clamps both parts to the window.
                        int middleleft = DateToX(new DateTime(sunset.Year, sunset.Month, sunset.Day, 0, 0, 0));
                        int middleright = DateToX(new DateTime(sunrise.Year, sunrise.Month, sunrise.Day, 23, 59, 59, 999));
                        
                        Rectangle r = new Rectangle(middleleft, y, to - middleleft, height);
                        g.FillRectangle(_b, r);

                        r = new Rectangle(from, y, middleright - from, height);
                        g.FillRectangle(_b, r);

                        drawSunrise = true;
                        drawSunset = true;
                    }
                }
            }
            else if (_device.TurnOffAtSunrise)
            {
                // With only turn-off-at-sunrise, a four-hour gradient fades from yellow at sunrise
                // to transparent. It is drawn only when the sunrise lies strictly inside the
                // window.
                if (sunrise > BreakTimeLeft && sunrise < BreakTimeRight)
                {
                    from = DateToX(sunrise);
                    to = DateToX(sunrise.AddHours(4));

                    if (to > from)
                    {
                        Rectangle r = new Rectangle(from, y, to - from, height);
                        System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(r, _b.Color, Color.FromArgb(0, Color.Yellow), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                        g.FillRectangle(lgb, r);
                    }

                    drawSunrise = true;
                }
            }
            else if (_device.TurnOnAtSunset)
            {
                if (sunset > BreakTimeLeft && sunset < BreakTimeRight)
                {
                    // With only turn-on-at-sunset, a four-hour gradient rises from transparent to
                    // yellow at sunset.
                    from = DateToX(sunset.AddHours(-4));
                    to = DateToX(sunset);

                    if (to > from)
                    {
                        Rectangle r = new Rectangle(from, y, to - from, height);
                        System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.FromArgb(0, Color.Yellow), _b.Color, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                        g.FillRectangle(lgb, r);
                    }

                    drawSunset = true;
                }
            }

            if (this.Height > 31)
            {
                // Sun icons are centered on the band edge and drawn only in tall controls, more
                // than 20 pixels from the nearest side edge.
                if (from > 20 & drawSunrise) { g.DrawImage(Properties.Resources.sun_up_16, from - 8, this.Height - 17); }
                if (to < (this.Width - 20) & drawSunset) { g.DrawImage(Properties.Resources.sun_down_16, to - 8, this.Height - 17); }
            }

            //Reset DashStyle
            _p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        }

        /// <summary>
        /// The hour is added to midnight of _showDate, so values above 23 fall on the next day.
        /// Example: hour 26 maps to 02:00 of the following day.
        /// </summary>
        private void DrawScale(Graphics g, int hour)
        {
            // Draw from 0, to 23 or 'numHours', incluse both variables
            DateTime d = new DateTime(_showDate.Year, _showDate.Month, _showDate.Day);
            int x = DateToX(d.AddHours(hour));
            int lineHeight = 10;
            bool drawHour = false;
            _p.Color = SystemColors.ControlDarkDark;
            _b.Color = SystemColors.ControlDarkDark;

            // Multiples of three get a 15-pixel tick and a label. Other hours get a 5-pixel tick.
            switch (hour)
            {
                case 0:
                case 3:
                case 6:
                case 9:
                case 12:
                case 15:
                case 18:
                case 21:
                case 24:
                case 27:
                case 30:
                    lineHeight = 15; drawHour = true;
                    break;
                default:
                    lineHeight = 5; drawHour = false;
                    break;
            }

            g.DrawLine(_p, x, this.Height - lineHeight, x, this.Height - 2);
            if (drawHour)
            {
                int hh = hour;
                // Labels past midnight start again from 0. Example: hour 27 is labeled 3.
                if (hour > 24) { hh = hour - 24; }
                g.DrawString(hh.ToString(), new Font("Tahoma", 7), _b, x + 1, this.Height - 12);
            }
        }

        /// <summary>
        /// Maps a time linearly onto the pixels from 1 to Width-1. Example: Width 242 in Mode00to24
        /// puts 12:00 at 1 + 240 * 0.5 = 121.
        /// </summary>
        private int DateToX(DateTime time)
        {
            // Returns "pixel x" that represents 'time' in 'Mode' mode (by coordinates).

            // Calc break times of day
            DateTime timeLeft = this.BreakTimeLeft;
            DateTime timeRight = this.BreakTimeRight;

            // If outside, use border pixels
            if (time > timeRight) { return (this.Width - 1); }
            // Times outside the window clamp to the border pixels, so blocks reaching past either
            // edge stop at the frame.
            if (time < timeLeft) { return 1; }

            TimeSpan range = timeRight - timeLeft;
            TimeSpan t = time - timeLeft;
            int x = this.Width - 2;
            // Milliseconds keep the result precise. Because the right break is 1 ms before the
            // next period, the right edge maps to Width-1.
            x = 1 + (int)(x * t.TotalMilliseconds / range.TotalMilliseconds);
            return x;
        }

        #endregion Painting the result

        #region Error handling

        /// <summary>
        /// Sets an error string to be painted.
        /// </summary>
        /// <param name="ex">Expcetion.</param>
        private void SetError(Exception ex)
        {
            // The message names the device and its ID. The device name is left out when _device is
            // null.
            _errorString = "An error has occured in the TimeLineControl. Check the WelreRel Client Log File for details. Device: ";
            if (_device != null)
                _errorString += _device.Name;
            else
                _errorString += "NULL";

            _errorString += " (ID " + _deviceID.ToString() + ")";
            _errorTime = DateTime.Now;
            // Setting the flag before PaintControl makes it draw the error frame, even during
            // initialization.
            _errorSet = true;
            ErrHandler.Instance.LogError(eSeverity.Error, this._errorString, ex, true, true);
            PaintControl();
            this.Invalidate();
        }

        /// <summary>
        /// Clears an error, if it has expired.
        /// </summary>
        private void ClearError()
        {
            // An error stays at least ten seconds. Example: an error at 12:00:00 survives a
            // successful update at 12:00:05 and is cleared by a later refresh after 12:00:10.
            if (_errorSet)
            {
                if ((DateTime.Now - _errorTime).TotalSeconds < 10) { return; }
            }
            _errorSet = false;
        }

        #endregion Error handling

        /// <summary>
        /// Rebuilds the buffer at the new size. If Width or Height is below 2, the old buffer is
        /// kept.
        /// </summary>
        private void TimeLineControl_Resize(object sender, EventArgs e)
        {
            PaintControl();
        }

        private void tmrRefreshControl_Tick(object sender, EventArgs e)
        {
            try
            {
                // While the server is not connected, ticks do nothing. Because RefreshControl is
                // not reached, the timer is not stopped either.
                if (this._server.ServerStatus == eServerStatus.Connected)
                    RefreshControl();
            }
            catch (Exception ex)
            {
                // RefreshControl already turns its own failures into SetError. This catch logs
                // anything that escapes the tick.
                ErrHandler.Instance.LogError(eSeverity.Error, "Error when trying to run RefreshControl in TimeLineControl", ex, true, true);
            }
        }

        #region Dispose code

        /// <summary>
        /// Whether the server event handlers are wired
        /// </summary>
        private bool _eventHandlersWired;

        /// <summary>
        /// _device
        /// </summary>
        private Device _device;

        /// <summary>
        /// _server
        /// </summary>
        private Server _server;

        /// <summary>
        /// _fadeOutBlocksWhereRulesAreNotFulfilled
        /// </summary>
        private bool _fadeOutBlocksWhereRulesAreNotFulfilled;

        /// <summary>
        /// Call to make the control tear-down all it's event handler friendship.
        /// </summary>
        public void DisposeControl()
        {
            // Set before unwiring so the device-modified path returns at once for notifications
            // still being delivered.
            this._isDisposing = true;
            if (_eventHandlersWired)
            {
                // Unwire events
                _server.OnDeviceModified -= new ServerGeneralHandler(_server_OnDeviceModified);
                // Removing a new delegate works because delegates built from the same target and
                // method are equal, so the handler attached in the constructor is removed.
                _server.OnDeviceStateChange -= new ServerLogEntryHandler(_server_OnDeviceStateChange);
                _server.OnLocationChange -= new ServerGeneralHandler(_server_OnLocationChange);
                _server.OnHolidaysChange -= new ServerGeneralHandler(_server_OnHolidaysChange);
                _server.OnGroupScheduleModified -= new ServerIDHandler(_server_OnGroupScheduleModified);
                _server.OnScheduleModeActiveChange -= new ServerLogEntryHandler(_server_OnScheduleModeActiveChange);
                _eventHandlersWired = false;
            }
        }

        /// <summary>
        /// If true, disposal is going on
        /// </summary>
        private bool _isDisposing;

        #endregion Dispose code
    }
}
