// The stand-in server for tests and local runs: devices, device groups, device actions, timers and
// the free licence. There is no radio hardware; an action changes the stored state. Not the real
// server.
using System;
using System.Collections.Generic;
using System.Linq;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        private readonly Table<Device> _devices = new Table<Device>();
        private readonly Table<DeviceGroup> _deviceGroups = new Table<DeviceGroup>();

        /// <summary>Devices in timer mode and when their timer ends.</summary>
        private readonly Dictionary<int, DateTime> _timerEnds = new Dictionary<int, DateTime>();

        // ================== READING ==================

        /// <summary>
        /// A copy of a stored device as the client gets it: the full device type, the current group,
        /// state and mode names, what drives it now, and whether the free licence covers it.
        /// </summary>
        internal Device DeviceForClient(Device stored)
        {
            Device d = Copy(stored);
            DeviceType t = stored.Type == null ? null : TypeById(stored.Type.ID);
            if (t != null)
                d.Type = Copy(t);
            if (stored.Group != null)
                d.Group = Copy(this._deviceGroups.Get(stored.Group.ID));
            d.CurrentState = Copy(StateById(stored.CurrentState.ID)) ?? d.CurrentState;
            d.Mode = Copy(ModeById(stored.Mode.ID)) ?? d.Mode;
            d.ModeType = ModeTypeOf(stored);
            d.DisabledByServer = IsDisabledByServer(stored);
            d.ExistsInRegistry = true;
            return d;
        }

        /// <summary>The free licence runs the first MaxFreeDevices devices (lowest IDs); the rest are disabled.</summary>
        internal bool IsDisabledByServer(Device d)
        {
            int index = 0;
            foreach (Device x in this._devices.All)
            {
                if (x.ID == d.ID)
                    return index >= MaxFreeDevices;
                index++;
            }
            return false;
        }

        /// <summary>What drives the device now, from its mode.</summary>
        internal DeviceModeType ModeTypeOf(Device d)
        {
            switch (d.Mode.ID)
            {
                case ModeManual:
                    return DeviceModeType.Manual;
                case ModeSemiAuto:
                    return DeviceModeType.SemiAuto;
                case ModeTimer:
                    return DeviceModeType.ManualWithTimer;
                default:
                    return DeviceModeType.Auto;
            }
        }

        public Device[] GetDevices()
        {
            lock (this._lock)
                return this._devices.All.Select(d => DeviceForClient(d)).ToArray();
        }

        public Device GetDeviceById(int id)
        {
            lock (this._lock)
            {
                Device d = this._devices.Get(id);
                return d == null ? null : DeviceForClient(d);
            }
        }

        // ================== SAVING ==================

        /// <summary>
        /// Saves a device. A new one (ID below 1) gets an ID; for a known one the stored state is kept,
        /// since the state only changes through actions, and a changed mode is logged.
        /// </summary>
        public int SaveDevice(Device d, bool modifyRegistryAccordingly)
        {
            lock (this._lock)
            {
                Device stored = d.ID > 0 ? this._devices.Get(d.ID) : null;
                if (stored == null)
                {
                    d.ID = 0;
                    if (d.CurrentState == null)
                        d.CurrentState = StateById(StateOff);
                    if (d.Mode == null)
                        d.Mode = ModeById(ModeAuto);
                    if (d.ManualTargetState == null)
                        d.ManualTargetState = StateById(StateOff);
                    // A new device may be switched by its schedules, its scenarios and by hand.
                    if (d.StateControllers == 0)
                        d.StateControllers = DeviceStateControllerType.Schedule | DeviceStateControllerType.Scenario | DeviceStateControllerType.Manual;
                    d.ExistsInRegistry = true;
                    this._devices.Put(d);
                    Log(d, d.ID, OpAdd);
                    return d.ID;
                }

                int newMode = d.Mode.ID;
                d.CurrentState = stored.CurrentState;
                d.CurrentDimLevel = stored.CurrentDimLevel;
                d.Mode = stored.Mode;
                d.ExistsInRegistry = true;
                this._devices.Put(d);
                Log(d, d.ID, OpUpdate);
                SetMode(d, newMode);
                return d.ID;
            }
        }

        public bool DeleteDeviceById(int id, bool removeFromRegistry)
        {
            lock (this._lock)
            {
                Device d = this._devices.Get(id);
                if (d == null)
                    return false;
                this._devices.Remove(id);
                this._timerEnds.Remove(id);
                this._deviceSchedules.RemoveWhere(c => c.Item1 == id);
                foreach (var key in this._deviceScenarios.Keys.Where(k => k.Item1 == id).ToList())
                    this._deviceScenarios.Remove(key);
                Log(d, id, OpDelete);
                return true;
            }
        }

        // ================== STATE AND MODE ==================

        /// <summary>Sends the command for a state (the only radio traffic there is) and stores the state; a change is logged.</summary>
        internal void SetState(Device d, int stateId, int? dimLevel)
        {
            int dim = stateId == StateOn ? (dimLevel ?? 100) : 0;
            DeviceFeature feature = stateId == StateOn ? DeviceFeature.StateOn : DeviceFeature.StateOff;
            Intercept(d, feature, stateId == StateOn && dim < 100 ? (int?)dim : null);

            if (d.CurrentState.ID == stateId && (d.CurrentDimLevel ?? 100) == dim)
                return;
            d.CurrentState = StateById(stateId);
            d.CurrentDimLevel = dim;
            Log(d.GetType().Name, d.ID, OpStateChanged, stateId.ToString(), dim.ToString());
        }

        /// <summary>Stores a mode; a change is logged. Back in auto mode the device takes the state its schedules give now, unless the caller has already set it.</summary>
        internal void SetMode(Device d, int modeId, bool applySchedule = true)
        {
            if (d.Mode.ID == modeId)
                return;
            d.Mode = ModeById(modeId);
            if (modeId != ModeTimer)
                this._timerEnds.Remove(d.ID);
            Log(d.GetType().Name, d.ID, OpModeChanged, modeId.ToString());
            if (modeId == ModeAuto && applySchedule)
                ApplyScheduledState(d, DateTime.Now);
        }

        /// <summary>Whether the device is switched at all: enabled, run by the licence, and (when given) the controller may switch it.</summary>
        private bool CanAct(Device d, DeviceStateControllerType? controller = null)
        {
            return d != null && d.Enabled && !IsDisabledByServer(d) && (!controller.HasValue || d.CanBeControlledBy(controller.Value));
        }

        /// <summary>
        /// Switches a device. With switchToSemiAuto an automatic device goes semi-automatic; without
        /// it and with a time (ms) the device goes into timer mode and returns to its schedule when
        /// the time has passed.
        /// </summary>
        private void PerformAction(Device d, bool switchToSemiAuto, int actionId, int? dimLvl, double time)
        {
            if (!CanAct(d, DeviceStateControllerType.Manual))
                return;
            int stateId = actionId == ActionOn ? StateOn : StateOff;
            if (switchToSemiAuto)
            {
                if (d.Mode.ID == ModeAuto || d.Mode.ID == ModeTimer)
                    SetMode(d, ModeSemiAuto);
            }
            else if (time > 0)
            {
                SetMode(d, ModeTimer);
                this._timerEnds[d.ID] = DateTime.Now.AddMilliseconds(time);
            }
            SetState(d, stateId, dimLvl);
        }

        public void PerformActionByDeviceId(int deviceId, bool switchToSemiAuto, int actionId, int? dimLvl, double time)
        {
            lock (this._lock)
                PerformAction(this._devices.Get(deviceId), switchToSemiAuto, actionId, dimLvl, time);
        }

        public void CancelSemiAutoModeByDeviceId(int deviceId)
        {
            lock (this._lock)
            {
                Device d = this._devices.Get(deviceId);
                if (d != null && (d.Mode.ID == ModeSemiAuto || d.Mode.ID == ModeTimer))
                    SetMode(d, ModeAuto);
            }
        }

        public DateTime getTimerDate(int devId)
        {
            lock (this._lock)
            {
                DateTime end;
                return this._timerEnds.TryGetValue(devId, out end) ? end : DateTime.MinValue;
            }
        }

        /// <summary>Ends the timers that are due: the device goes back to its schedule (off when the schedule says nothing).</summary>
        private void EndDueTimers(DateTime now)
        {
            foreach (KeyValuePair<int, DateTime> t in this._timerEnds.Where(t => t.Value <= now).ToList())
            {
                this._timerEnds.Remove(t.Key);
                Device d = this._devices.Get(t.Key);
                if (d == null)
                    continue;
                if (!ApplyScheduledState(d, now) && CanAct(d))
                    SetState(d, StateOff, null);
                SetMode(d, ModeAuto, false);
            }
        }

        /// <summary>Sends the stored state again.</summary>
        private void Sync(Device d)
        {
            if (CanAct(d))
                Intercept(d, d.CurrentState.ID == StateOn ? DeviceFeature.StateOn : DeviceFeature.StateOff,
                    d.CurrentState.ID == StateOn && (d.CurrentDimLevel ?? 100) < 100 ? d.CurrentDimLevel : null);
        }

        public void SyncAllDevicesNow()
        {
            lock (this._lock)
                foreach (Device d in this._devices.All)
                    Sync(d);
        }

        public void SyncDeviceByDeviceId(int id)
        {
            lock (this._lock)
                Sync(this._devices.Get(id));
        }

        public void SyncDeviceGroupByDeviceGroupId(int id)
        {
            lock (this._lock)
                foreach (Device d in DevicesInGroup(id))
                    Sync(d);
        }

        /// <summary>Self-learning receivers learn from a command; nothing listens here, so it only needs the device.</summary>
        public bool Learn(int deviceId)
        {
            lock (this._lock)
                return CanAct(this._devices.Get(deviceId));
        }

        // ================== GROUPS ==================

        /// <summary>The devices of a group; -1, the client's header of the devices without a group, gives those.</summary>
        private IEnumerable<Device> DevicesInGroup(int groupId)
        {
            return this._devices.All.Where(d => (d.Group == null ? -1 : d.Group.ID) == groupId).ToList();
        }

        public DeviceGroup[] GetDeviceGroups()
        {
            lock (this._lock)
                return CopyAll(this._deviceGroups.All);
        }

        public int SaveDeviceGroup(DeviceGroup d)
        {
            lock (this._lock)
            {
                return Store(this._deviceGroups, d);
            }
        }

        public bool DeleteDeviceGroupById(int id)
        {
            lock (this._lock)
            {
                DeviceGroup g = this._deviceGroups.Get(id);
                if (g == null)
                    return false;
                foreach (Device d in DevicesInGroup(id))
                {
                    d.Group = null;
                    Log(d, d.ID, OpUpdate);
                }
                this._deviceGroups.Remove(id);
                Log(g, id, OpDelete);
                return true;
            }
        }

        public void PerformActionByDeviceGroupId(int deviceGroupId, bool switchToSemiAuto, int actionId, int? dimLvl)
        {
            lock (this._lock)
                foreach (Device d in DevicesInGroup(deviceGroupId))
                    PerformAction(d, switchToSemiAuto, actionId, dimLvl, 0);
        }

        public void CancelSemiAutoModeByDeviceGroupId(int deviceGroupId)
        {
            lock (this._lock)
                foreach (Device d in DevicesInGroup(deviceGroupId))
                    if (d.Mode.ID == ModeSemiAuto || d.Mode.ID == ModeTimer)
                        SetMode(d, ModeAuto);
        }

        // ================== PLATFORM STORE (no hardware) ==================
        // Without a TellStick there is no device registry of its own: the stand-in's device list is
        // the store, so no device is missing from it and none is new in it.

        public Device[] GetDevicesFromPlatformStore(PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams)
        {
            return GetDevices();
        }

        public Device[] GetDevicesNotFoundInPlatformStore(PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams)
        {
            return new Device[0];
        }

        public int SynchronizeStoredDevicesWithPlatformStore(PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams)
        {
            return 0;
        }

        public void SynchronizeDevicePropertiesWithPlatformStore(PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams)
        {
        }

        /// <summary>No TellStick is attached.</summary>
        public bool CheckForTellstick()
        {
            return false;
        }

        /// <summary>The stand-in sends its commands itself and needs no driver; what it lacks is the TellStick.</summary>
        public bool CheckForTellstickDriver()
        {
            return true;
        }

        /// <summary>No Telldus service runs; the empty version reads as "not installed" in the client.</summary>
        public string GetTelldusVersion()
        {
            return "";
        }

        public string GetTelldusVersionMinRequired()
        {
            return "*";
        }

        public string GetTelldusVersionMaxAllowed()
        {
            return "*";
        }

        /// <summary>Nothing to start: the stand-in has no separate device service.</summary>
        public void startTelldusService()
        {
        }

        public PeripheralDevice[] GetPeripheralDevices()
        {
            return new PeripheralDevice[0];
        }

        // ================== LICENCE ==================
        // Always the free licence; every name and key is refused.

        public string GetLicenseKey()
        {
            return "";
        }

        public string GetLicenseName()
        {
            return "";
        }

        public LicenseStatus GetLicenseStatus()
        {
            return LicenseStatus.Free;
        }

        public LicenseStatus SaveLicenseData(string name, string key)
        {
            return LicenseStatus.NotValid;
        }

        public int GetMaxFreeDevices()
        {
            return MaxFreeDevices;
        }
    }
}
