// The stand-in server for tests and local runs: device events computed plainly from the schedule
// entries it holds, the sun (through WelreRel.Common's SunTimes) and rule sets over saved data
// source values; and the once-a-second invoker that performs what is due. Not the real server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelreRel.Common.Entities;
using WelreRel.Common.SunCalc.Engines;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        /// <summary>How far back events are computed to know the state at the start of a period.</summary>
        private static readonly TimeSpan LookBack = TimeSpan.FromDays(8);

        /// <summary>A computed switching event before it becomes a DeviceEvent.</summary>
        private sealed class Switch
        {
            public DateTime Time;
            public bool On;
            public int? DimLevel;
            public bool Forced;
            public Schedule Schedule;
        }

        // ================== SCHEDULE ENTRIES ==================

        private bool IsHoliday(DateTime day)
        {
            return this._calendarDates.All.Any(c => (!c.IsStaticDate || c.Year == day.Year) && c.Month == day.Month && c.Day == day.Day);
        }

        private static DateTime? ParseEntryDate(object value)
        {
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s))
                return null;
            DateTime d;
            // The client writes "MM/dd/yyyy" in the invariant culture.
            if (DateTime.TryParseExact(s, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                return d.Date;
            return null;
        }

        /// <summary>Whether the entry triggers on the day: its weekdays (a holiday counts as Saturday under the Saturday rule) and, for a one-time entry, its date range.</summary>
        private bool TriggersOn(ScheduleEntry e, DateTime day, Device d)
        {
            DayOfWeek dow = day.DayOfWeek;
            if (d.DayRule == DayRule.SaturdayRule && IsHoliday(day))
                dow = DayOfWeek.Saturday;
            if (e.DaysOfWeek == null || !e.DaysOfWeek.Contains(dow))
                return false;
            if (e.OnTimeSched == 1)
            {
                DateTime? start = ParseEntryDate(e.Start);
                DateTime? stop = ParseEntryDate(e.Stop);
                if (start.HasValue && day < start.Value)
                    return false;
                if (stop.HasValue && day > stop.Value)
                    return false;
            }
            return true;
        }

        /// <summary>The events the device's enabled schedules (those that apply in the active schedule mode) give in [from, to], in time order.</summary>
        private List<Switch> ScheduleSwitches(Device d, DateTime from, DateTime to)
        {
            List<Switch> list = new List<Switch>();
            foreach (Schedule s in SchedulesOfDevice(d.ID))
            {
                if (!s.Enabled || !AppliesInActiveMode(s))
                    continue;
                foreach (ScheduleEntry e in EntriesOf(s.ID))
                {
                    if (!e.Enabled || !e.TimeTriggered.HasValue || e.Action == null)
                        continue;
                    for (DateTime day = from.Date; day <= to.Date; day = day.AddDays(1))
                    {
                        DateTime t = day + e.TimeTriggered.Value.TimeOfDay;
                        if (t < from || t > to || !TriggersOn(e, day, d))
                            continue;
                        Switch sw = new Switch();
                        sw.Time = t;
                        sw.On = e.Action.ID == ActionOn;
                        sw.DimLevel = sw.On ? e.DimLevel : 0;
                        sw.Forced = e.Forced;
                        sw.Schedule = s;
                        list.Add(sw);
                    }
                }
            }
            return list.OrderBy(x => x.Time).ToList();
        }

        // ================== SUN ==================

        internal CoordinateSet Location
        {
            get
            {
                SystemSetting s = this._settings.All.FirstOrDefault(x => x.Name == "CurrentLocationCoord");
                return s == null ? null : new CoordinateSet((string)s.Value);
            }
        }

        /// <summary>Sunrise and sunset by place and day, as SunTimes gives them: (rise, set) with MinValue for none, or null when the place is off the globe.</summary>
        private readonly Dictionary<string, Tuple<DateTime, DateTime, bool>> _sunCache = new Dictionary<string, Tuple<DateTime, DateTime, bool>>();

        /// <summary>
        /// Sunrise and sunset of the day with the device's offsets. In midnight sun the whole day is
        /// light, in polar night the whole day is dark.
        /// </summary>
        private void DaylightOf(Device d, DateTime day, CoordinateSet location, out DateTime lightFrom, out DateTime lightTo)
        {
            string key = location + "|" + day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Tuple<DateTime, DateTime, bool> sun;
            if (!this._sunCache.TryGetValue(key, out sun))
            {
                DateTime rise, set;
                bool hasRise, hasSet, sun24, night24;
                if (SunTimes.Instance.CalculateSunRiseSetTimes(location.Latitude, location.Longitude, day,
                    out rise, out set, out hasRise, out hasSet, out sun24, out night24))
                    sun = Tuple.Create(hasRise ? rise : DateTime.MinValue, hasSet ? set : DateTime.MinValue, sun24);
                if (this._sunCache.Count > 1000)
                    this._sunCache.Clear();
                this._sunCache[key] = sun;
            }

            lightFrom = lightTo = day;
            if (sun == null)
                return;
            bool hasRiseTime = sun.Item1 != DateTime.MinValue, hasSetTime = sun.Item2 != DateTime.MinValue;
            if (!hasRiseTime && !hasSetTime)
            {
                // Midnight sun: light all day; polar night: dark all day.
                if (sun.Item3)
                    lightTo = day.AddDays(1);
                return;
            }
            lightFrom = hasRiseTime ? sun.Item1.AddMinutes(d.SunriseOffset ?? 0) : day;
            lightTo = hasSetTime ? sun.Item2.AddMinutes(d.SunsetOffset ?? 0) : day.AddDays(1);
        }

        /// <summary>
        /// Applies the device's sun settings to its schedule events: with TurnOnAtSunset an on event
        /// in daylight waits until sunset, with TurnOffAtSunrise a device that is on goes off at
        /// sunrise. Forced events are never moved.
        /// </summary>
        private List<Switch> ApplySun(Device d, List<Switch> schedule, DateTime from, DateTime to)
        {
            CoordinateSet location = Location;
            if ((!d.TurnOnAtSunset && !d.TurnOffAtSunrise) || location == null)
                return schedule;

            List<Tuple<DateTime, bool>> sun = new List<Tuple<DateTime, bool>>(); // (time, isSunrise)
            Dictionary<DateTime, Tuple<DateTime, DateTime>> days = new Dictionary<DateTime, Tuple<DateTime, DateTime>>();
            for (DateTime day = from.Date; day <= to.Date; day = day.AddDays(1))
            {
                DateTime lightFrom, lightTo;
                DaylightOf(d, day, location, out lightFrom, out lightTo);
                days[day] = Tuple.Create(lightFrom, lightTo);
                if (lightTo > lightFrom)
                {
                    sun.Add(Tuple.Create(lightFrom, true));
                    sun.Add(Tuple.Create(lightTo, false));
                }
            }

            List<Switch> result = new List<Switch>();
            bool baseOn = false, effOn = false;
            Switch lastOn = null;
            int i = 0, j = 0;
            sun = sun.OrderBy(x => x.Item1).ToList();
            while (i < schedule.Count || j < sun.Count)
            {
                if (j >= sun.Count || (i < schedule.Count && schedule[i].Time <= sun[j].Item1))
                {
                    Switch sw = schedule[i++];
                    baseOn = sw.On;
                    if (sw.On)
                        lastOn = sw;
                    Tuple<DateTime, DateTime> light = days[sw.Time.Date];
                    bool inDaylight = sw.Time >= light.Item1 && sw.Time < light.Item2;
                    if (sw.On && !sw.Forced && d.TurnOnAtSunset && inDaylight)
                        continue;
                    result.Add(sw);
                    effOn = sw.On;
                }
                else
                {
                    Tuple<DateTime, bool> s = sun[j++];
                    if (s.Item2 && d.TurnOffAtSunrise && effOn)
                    {
                        result.Add(new Switch { Time = s.Item1, On = false, DimLevel = 0, Schedule = lastOn == null ? null : lastOn.Schedule });
                        effOn = false;
                    }
                    else if (!s.Item2 && d.TurnOnAtSunset && baseOn && !effOn && lastOn != null)
                    {
                        result.Add(new Switch { Time = s.Item1, On = true, DimLevel = lastOn.DimLevel, Schedule = lastOn.Schedule });
                        effOn = true;
                    }
                }
            }
            return result;
        }

        // ================== RULES ==================

        private IEnumerable<EntityRuleSet> RuleSetsOf(Schedule s)
        {
            string typeName = s is GroupSchedule ? typeof(GroupSchedule).FullName : typeof(Schedule).FullName;
            return this._ruleSets.All.Where(r => r.EntityTypeName == typeName && r.EntityId == s.ID).ToList();
        }

        private static bool TryParseNumber(string value, out double d)
        {
            return double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d)
                || double.TryParse(value, NumberStyles.Number, CultureInfo.GetCultureInfo("sv-SE"), out d);
        }

        /// <summary>Compares one saved value of a data source with the rule's value.</summary>
        private static bool Fulfils(EntityRule r, string value)
        {
            string target = r.Values != null && r.Values.Count > 0 ? r.Values[0] : null;
            if (value == null || target == null)
                return false;
            double v, t;
            bool numbers = TryParseNumber(value, out v) & TryParseNumber(target, out t);
            switch (r.Operator)
            {
                case EntityRuleOperator.GreaterThan:
                    return numbers && v > t;
                case EntityRuleOperator.BinaryValueEqual:
                    return numbers ? v == t : value.Trim() == target.Trim();
                case EntityRuleOperator.BinaryValueNotEqual:
                    // The client's rule dialog offers this operator as "is less than".
                    return numbers && v < t;
                case EntityRuleOperator.ValueNotBinaryEqualOrString:
                    return value.Trim() != target.Trim();
                default:
                    return false;
            }
        }

        /// <summary>
        /// A rule on a data source is fulfilled when its latest saved value fulfils it and, with a
        /// minimum duration, every value saved during that time did too.
        /// </summary>
        internal bool Evaluate(EntityRule r, DateTime at)
        {
            int dsId;
            if (r.EntityTypeName != typeof(DataSource).FullName || !int.TryParse(r.EntityId, out dsId))
                return false;
            List<DataSourceValue> values = ValuesOf(dsId).Where(v => v.Timestamp <= at).ToList();
            if (values.Count == 0 || !Fulfils(r, values[values.Count - 1].Value))
                return false;
            DateTime since = at - r.MinFulfilledDuration;
            if (r.MinFulfilledDuration > TimeSpan.Zero && values[0].Timestamp > since)
                return false;
            return values.Where(v => v.Timestamp >= since).All(v => Fulfils(r, v.Value));
        }

        internal bool Evaluate(EntityRuleSet rs, DateTime at)
        {
            List<bool> results = new List<bool>();
            if (rs.Rules != null)
                results.AddRange(rs.Rules.Select(r => Evaluate(r, at)));
            if (rs.RuleSets != null)
                results.AddRange(rs.RuleSets.Select(s => Evaluate(s, at)));
            if (rs.Operation == LogicalOperation.Or)
                return results.Count == 0 || results.Any(b => b);
            return results.All(b => b);
        }

        /// <summary>Null when the schedule has no rule sets, else whether all of them are fulfilled now.</summary>
        private bool? RulesFulfilled(Schedule s, DateTime at)
        {
            List<EntityRuleSet> sets = RuleSetsOf(s).ToList();
            if (sets.Count == 0)
                return null;
            return sets.All(rs => Evaluate(rs, at));
        }

        // ================== DEVICE EVENTS ==================

        /// <summary>The device's effective switching events in [from, to], computed from LookBack before from so the sun rules know the state.</summary>
        private List<Switch> Switches(Device d, DateTime from, DateTime to)
        {
            DateTime start = from - LookBack;
            return ApplySun(d, ScheduleSwitches(d, start, to), start, to).Where(s => s.Time <= to).ToList();
        }

        private DeviceEvent ToDeviceEvent(Switch s, IEnumerable<Device> devices, DateTime now)
        {
            DeviceEvent e = new DeviceEvent();
            e.Date = s.Time;
            e.Action = Copy(ActionById(s.On ? ActionOn : ActionOff));
            e.DimLevel = s.DimLevel;
            e.Forced = s.Forced;
            e.DebugInfo = "";
            e.Devices = devices.Select(d => DeviceForClient(d)).ToList();
            e.GeneratedBy = new List<EntityMetadataContainer>();
            if (s.Schedule != null)
            {
                EntityMetadataContainer c = new EntityMetadataContainer();
                c.EntityTypeName = s.Schedule.GetType().Name;
                c.EntityId = s.Schedule.ID;
                c.EntityRuleSets = RuleSetsOf(s.Schedule).Select(r => Copy(r)).ToList();
                e.GeneratedBy.Add(c);
                e.RulesFulfilled = RulesFulfilled(s.Schedule, now);
            }
            return e;
        }

        private DeviceEvent[] CalculatedEvents(Device d, DateTime from, DateTime to, bool includeMostPreviousEvent)
        {
            DateTime now = DateTime.Now;
            List<Switch> all = Switches(d, from, to);
            List<Switch> list = all.Where(s => s.Time >= from).ToList();
            Switch previous = all.LastOrDefault(s => s.Time < from);
            if (includeMostPreviousEvent && previous != null)
                list.Insert(0, previous);
            return list.Select(s => ToDeviceEvent(s, new[] { d }, now)).ToArray();
        }

        /// <summary>The device's events from its schedules; ManualSparing (the only mode) gives none for a device in manual mode.</summary>
        public DeviceEvent[] GetCalculatedDeviceEventsByDeviceIdExtended(int deviceId, DateTime from, DateTime to, ScheduleCalculationMode calculationMode, bool includeMostPreviousEvent)
        {
            lock (this._lock)
            {
                Device d = this._devices.Get(deviceId);
                if (d == null || (calculationMode == ScheduleCalculationMode.ManualSparing && d.Mode.ID == ModeManual))
                    return new DeviceEvent[0];
                return CalculatedEvents(d, from, to, includeMostPreviousEvent);
            }
        }

        /// <summary>The events of every device the licence runs and schedules may switch, in the period; devices switched alike at the same time share one event.</summary>
        public DeviceEvent[] GetScheduledDeviceEventsByPeriod(DateTime fromDate, DateTime toDate)
        {
            lock (this._lock)
            {
                DateTime now = DateTime.Now;
                List<Tuple<Switch, Device>> all = new List<Tuple<Switch, Device>>();
                foreach (Device d in this._devices.All.Where(x => CanAct(x, DeviceStateControllerType.Schedule)))
                    all.AddRange(Switches(d, fromDate, toDate).Where(s => s.Time >= fromDate).Select(s => Tuple.Create(s, d)));
                return all.GroupBy(x => new { x.Item1.Time, x.Item1.On, x.Item1.DimLevel })
                    .OrderBy(g => g.Key.Time)
                    .Select(g => ToDeviceEvent(g.First().Item1, g.Select(x => x.Item2), now))
                    .ToArray();
            }
        }

        // ================== INVOKING ==================

        /// <summary>Switches a device to what an event says; an on event whose rules are not fulfilled switches it off.</summary>
        private void Perform(Device d, Switch s, DateTime at)
        {
            bool on = s.On;
            if (on && s.Schedule != null && RulesFulfilled(s.Schedule, at) == false)
                on = false;
            SetState(d, on ? StateOn : StateOff, on ? s.DimLevel : null);
        }

        /// <summary>
        /// Gives an automatic device the state it should have now: the active scenario's state for it,
        /// else the last event of its schedules. False when there is nothing to take.
        /// </summary>
        internal bool ApplyScheduledState(Device d, DateTime now)
        {
            if (!CanAct(d))
                return false;
            DeviceStateContainer? c = ScenarioStateOf(d);
            if (c.HasValue)
            {
                // A device the scenario leaves "not affected" keeps the state it has.
                if (c.Value.State.ID == StateNotDefined)
                    return false;
                SetState(d, c.Value.State.ID, c.Value.DimLevel);
                return true;
            }
            if (ActiveScenario.ID == ScenarioAllManual || !CanAct(d, DeviceStateControllerType.Schedule))
                return false;
            Switch last = Switches(d, now, now).LastOrDefault();
            if (last == null)
                return false;
            Perform(d, last, now);
            return true;
        }

        /// <summary>Performs what fell due in (from, to]: ended timers, an ended scenario, and the schedule events of automatic devices.</summary>
        private void InvokeDue(DateTime from, DateTime to)
        {
            EndDueTimers(to);
            EndDueScenario(to);
            StartScenariosByRules(to);
            if (ActiveScenario.ID == ScenarioAllManual)
                return;
            foreach (Device d in this._devices.All.ToList())
            {
                if (d.Mode.ID != ModeAuto || !CanAct(d, DeviceStateControllerType.Schedule) || ScenarioStateOf(d).HasValue || !SchedulesOfDevice(d.ID).Any())
                    continue;
                Switch due = Switches(d, to, to).LastOrDefault(s => s.Time > from);
                if (due != null)
                    Perform(d, due, to);
            }
        }
    }
}
