// The stand-in server for tests and local runs: device schedules, group schedules, their entries
// and device connections, and schedule modes. Not the real server.
using System;
using System.Collections.Generic;
using System.Linq;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        /// <summary>
        /// Device schedules and group schedules (GroupSchedule instances) share one table, so their
        /// IDs never collide and an entry's ScheduleId always names one schedule.
        /// </summary>
        private readonly Table<Schedule> _schedules = new Table<Schedule>();
        private readonly Table<ScheduleEntry> _scheduleEntries = new Table<ScheduleEntry>();
        private readonly Table<ScheduleMode> _scheduleModes = new Table<ScheduleMode>();
        /// <summary>Device / schedule connections (device ID, schedule ID), for both kinds of schedule.</summary>
        private readonly HashSet<Tuple<int, int>> _deviceSchedules = new HashSet<Tuple<int, int>>();
        /// <summary>Schedule mode / schedule connections (mode ID, schedule ID); a schedule with none applies in every mode.</summary>
        private readonly HashSet<Tuple<int, int>> _modeSchedules = new HashSet<Tuple<int, int>>();

        // ================== READING ==================

        private Schedule ScheduleForClient(Schedule stored)
        {
            Schedule s = Copy(stored);
            s.Entries = EntriesOf(stored.ID).Select(e => Copy(e)).ToList();
            return s;
        }

        private List<ScheduleEntry> EntriesOf(int scheduleId)
        {
            return this._scheduleEntries.All.Where(e => e.ScheduleId == scheduleId).ToList();
        }

        private IEnumerable<Schedule> DeviceSchedules
        {
            get { return this._schedules.All.Where(s => !(s is GroupSchedule)); }
        }

        private IEnumerable<GroupSchedule> GroupSchedules
        {
            get { return this._schedules.All.OfType<GroupSchedule>(); }
        }

        /// <summary>Every schedule connected to the device, both kinds.</summary>
        private IEnumerable<Schedule> SchedulesOfDevice(int deviceId)
        {
            return this._deviceSchedules.Where(c => c.Item1 == deviceId).Select(c => this._schedules.Get(c.Item2)).Where(s => s != null).ToList();
        }

        private Device[] DevicesOfSchedule(int scheduleId)
        {
            return this._deviceSchedules.Where(c => c.Item2 == scheduleId).Select(c => this._devices.Get(c.Item1))
                .Where(d => d != null).Select(d => DeviceForClient(d)).ToArray();
        }

        public Schedule[] GetSchedules()
        {
            lock (this._lock)
                return DeviceSchedules.Select(s => ScheduleForClient(s)).ToArray();
        }

        public GroupSchedule[] GetGroupSchedules()
        {
            lock (this._lock)
                return GroupSchedules.Select(s => (GroupSchedule)ScheduleForClient(s)).ToArray();
        }

        public Schedule[] GetSchedulesByDeviceId(int id)
        {
            lock (this._lock)
                return SchedulesOfDevice(id).Where(s => !(s is GroupSchedule)).Select(s => ScheduleForClient(s)).ToArray();
        }

        public GroupSchedule[] GetGroupSchedulesByDeviceId(int id)
        {
            lock (this._lock)
                return SchedulesOfDevice(id).OfType<GroupSchedule>().Select(s => (GroupSchedule)ScheduleForClient(s)).ToArray();
        }

        public Schedule[] GetSchedulesByOwnerDeviceId(int id)
        {
            lock (this._lock)
                return DeviceSchedules.Where(s => s.OwnerDevice != null && s.OwnerDevice.ID == id).Select(s => ScheduleForClient(s)).ToArray();
        }

        public Schedule GetScheduleByScheduleId(int id)
        {
            lock (this._lock)
            {
                Schedule s = this._schedules.Get(id);
                return s == null || s is GroupSchedule ? null : ScheduleForClient(s);
            }
        }

        public GroupSchedule GetGroupScheduleByGroupScheduleId(int id)
        {
            lock (this._lock)
            {
                GroupSchedule s = this._schedules.Get(id) as GroupSchedule;
                return s == null ? null : (GroupSchedule)ScheduleForClient(s);
            }
        }

        public Device[] GetDevicesByScheduleId(int id)
        {
            lock (this._lock)
                return DevicesOfSchedule(id);
        }

        public Device[] GetDevicesByGroupScheduleId(int id)
        {
            lock (this._lock)
                return DevicesOfSchedule(id);
        }

        // ================== SAVING ==================

        /// <summary>Stores a schedule of either kind; entries are kept apart and saved on their own.</summary>
        private int PutSchedule(Schedule s)
        {
            s.Entries = null;
            return Store(this._schedules, s);
        }

        public int SaveSchedule(Schedule s)
        {
            lock (this._lock)
                return PutSchedule(s);
        }

        public int SaveGroupSchedule(GroupSchedule g)
        {
            lock (this._lock)
                return PutSchedule(g);
        }

        private bool Connect(int deviceId, int scheduleId, bool group)
        {
            Schedule s = this._schedules.Get(scheduleId);
            if (!this._devices.Contains(deviceId) || s == null || (s is GroupSchedule) != group)
                return false;
            this._deviceSchedules.Add(Tuple.Create(deviceId, scheduleId));
            if (group)
                LogScheduleChanged(scheduleId);
            return true;
        }

        /// <summary>
        /// Logs a schedule as updated when its entries or devices change, so clients read its
        /// events again. The client follows device schedules through their devices, so for those
        /// the connected devices are logged as updated.
        /// </summary>
        private void LogScheduleChanged(int? scheduleId)
        {
            Schedule s = scheduleId.HasValue ? this._schedules.Get(scheduleId.Value) : null;
            if (s == null)
                return;
            Log(s, s.ID, OpUpdate);
            if (!(s is GroupSchedule))
                foreach (Tuple<int, int> c in this._deviceSchedules.Where(c => c.Item2 == s.ID).ToList())
                    Log(this._devices.Get(c.Item1), c.Item1, OpUpdate);
        }

        public bool SaveDeviceScheduleConnection(int deviceId, int scheduleId)
        {
            lock (this._lock)
                return Connect(deviceId, scheduleId, false);
        }

        public bool SaveDeviceGroupScheduleConnection(int deviceId, int groupScheduleId)
        {
            lock (this._lock)
                return Connect(deviceId, groupScheduleId, true);
        }

        public bool DeleteDeviceScheduleConnection(int deviceId, int scheduleId)
        {
            lock (this._lock)
                return this._deviceSchedules.Remove(Tuple.Create(deviceId, scheduleId));
        }

        public bool DeleteDeviceGroupScheduleConnection(int deviceId, int groupScheduleId)
        {
            lock (this._lock)
            {
                if (!this._deviceSchedules.Remove(Tuple.Create(deviceId, groupScheduleId)))
                    return false;
                LogScheduleChanged(groupScheduleId);
                return true;
            }
        }

        private bool DeleteSchedule(int id, bool group)
        {
            Schedule s = this._schedules.Get(id);
            if (s == null || (s is GroupSchedule) != group)
                return false;
            this._schedules.Remove(id);
            this._deviceSchedules.RemoveWhere(c => c.Item2 == id);
            this._modeSchedules.RemoveWhere(c => c.Item2 == id);
            foreach (ScheduleEntry e in EntriesOf(id))
                this._scheduleEntries.Remove(e.ID);
            Log(s, id, OpDelete);
            return true;
        }

        public bool DeleteScheduleById(int id)
        {
            lock (this._lock)
                return DeleteSchedule(id, false);
        }

        public bool DeleteGroupScheduleById(int id)
        {
            lock (this._lock)
                return DeleteSchedule(id, true);
        }

        /// <summary>
        /// Turns a device schedule into a group schedule with the same ID, entries and device
        /// connections, no longer owned by a device.
        /// </summary>
        public GroupSchedule ConvertToGroupSchedule(Schedule s)
        {
            lock (this._lock)
            {
                Schedule stored = this._schedules.Get(s.ID);
                if (stored == null || stored is GroupSchedule)
                    return null;
                GroupSchedule g = new GroupSchedule();
                g.ID = stored.ID;
                g.Name = s.Name;
                g.Enabled = stored.Enabled;
                this._schedules.Put(g);
                Log(stored, stored.ID, OpDelete);
                Log(g, g.ID, OpAdd);
                return (GroupSchedule)ScheduleForClient(g);
            }
        }

        // ================== ENTRIES ==================

        public ScheduleEntry[] GetScheduleEntriesByScheduleId(int scheduleId)
        {
            lock (this._lock)
                return CopyAll(EntriesOf(scheduleId));
        }

        public int SaveScheduleEntry(ScheduleEntry s)
        {
            lock (this._lock)
            {
                int id = Store(this._scheduleEntries, s);
                LogScheduleChanged(s.ScheduleId);
                return id;
            }
        }

        public bool DeleteScheduleEntryById(int id)
        {
            lock (this._lock)
            {
                ScheduleEntry e = this._scheduleEntries.Get(id);
                if (!Delete(this._scheduleEntries, id))
                    return false;
                LogScheduleChanged(e.ScheduleId);
                return true;
            }
        }

        // ================== SCHEDULE MODES ==================

        internal ScheduleMode ActiveScheduleMode
        {
            get { return this._scheduleModes.All.FirstOrDefault(m => m.Active); }
        }

        /// <summary>A schedule applies when it has no mode connections or is connected to the active mode.</summary>
        private bool AppliesInActiveMode(Schedule s)
        {
            if (!this._modeSchedules.Any(c => c.Item2 == s.ID))
                return true;
            ScheduleMode active = ActiveScheduleMode;
            return active != null && this._modeSchedules.Contains(Tuple.Create(active.ID, s.ID));
        }

        public ScheduleMode[] GetScheduleModes()
        {
            lock (this._lock)
                return CopyAll(this._scheduleModes.All);
        }

        /// <summary>Saves a mode; which mode is active only changes through SetScheduleModeActive.</summary>
        public int SaveScheduleMode(ScheduleMode scheduleMode)
        {
            lock (this._lock)
            {
                ScheduleMode stored = this._scheduleModes.Get(scheduleMode.ID);
                scheduleMode.Active = stored != null && stored.Active;
                return Store(this._scheduleModes, scheduleMode);
            }
        }

        /// <summary>Deletes a mode and its schedule connections; the system mode cannot be deleted. When the active mode goes, the first remaining one takes over.</summary>
        public bool DeleteScheduleModeByIdWithOptions(int scheduleModeId, DeletionOption option)
        {
            lock (this._lock)
            {
                ScheduleMode m = this._scheduleModes.Get(scheduleModeId);
                if (m == null || !m.CanBeDeleted)
                    return false;
                this._scheduleModes.Remove(scheduleModeId);
                this._modeSchedules.RemoveWhere(c => c.Item1 == scheduleModeId);
                Log(m, scheduleModeId, OpDelete);
                if (m.Active && this._scheduleModes.All.Any())
                    ActivateScheduleMode(this._scheduleModes.All.First());
                return true;
            }
        }

        public bool SaveScheduleModeScheduleConnection(int scheduleModeId, int scheduleId)
        {
            lock (this._lock)
            {
                if (!this._scheduleModes.Contains(scheduleModeId) || !this._schedules.Contains(scheduleId))
                    return false;
                this._modeSchedules.Add(Tuple.Create(scheduleModeId, scheduleId));
                return true;
            }
        }

        public bool DeleteScheduleModeScheduleConnection(int scheduleModeId, int scheduleId)
        {
            lock (this._lock)
                return this._modeSchedules.Remove(Tuple.Create(scheduleModeId, scheduleId));
        }

        public bool DeleteScheduleModeScheduleConnectionsByScheduleId(int scheduleId)
        {
            lock (this._lock)
            {
                this._modeSchedules.RemoveWhere(c => c.Item2 == scheduleId);
                return true;
            }
        }

        public ScheduleMode[] GetScheduleModesByScheduleId(int scheduleId)
        {
            lock (this._lock)
                return this._modeSchedules.Where(c => c.Item2 == scheduleId).Select(c => this._scheduleModes.Get(c.Item1))
                    .Where(m => m != null).Select(m => Copy(m)).ToArray();
        }

        /// <summary>Makes the mode the active one; automatic devices then take the state their schedules give in it.</summary>
        private void ActivateScheduleMode(ScheduleMode mode)
        {
            foreach (ScheduleMode m in this._scheduleModes.All)
                m.Active = m.ID == mode.ID;
            Log(mode, mode.ID, OpActiveScheduleModeChanged);
            DateTime now = DateTime.Now;
            foreach (Device d in this._devices.All.ToList())
                if (d.Mode.ID == ModeAuto)
                    ApplyScheduledState(d, now);
        }

        public void SetScheduleModeActive(int scheduleModeId)
        {
            lock (this._lock)
            {
                ScheduleMode m = this._scheduleModes.Get(scheduleModeId);
                if (m == null)
                    throw new ArgumentException("No schedule mode with ID " + scheduleModeId);
                if (!m.Active)
                    ActivateScheduleMode(m);
            }
        }
    }
}
