// The stand-in server for tests and local runs: the reference data it starts with (settings,
// device types, states, modes, actions, the system scenarios and schedule mode). Not the real
// server.
using System;
using System.Collections.Generic;
using System.Linq;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        /// <summary>The version the stand-in reports; the client accepts 3.2.0.1 and up and enables its 3.7.0 features.</summary>
        internal const string ServerVersion = "3.7.0.0";
        /// <summary>The client's own version (1.0.0) and up.</summary>
        internal const string MinRequiredClientVersion = "1.0.0";
        /// <summary>How many devices the free licence runs; devices after these are disabled by the server.</summary>
        internal const int MaxFreeDevices = 5;

        // Device state, mode and action IDs as the client numbers them (eDeviceState, eDeviceMode).
        internal const int StateOff = 1;
        internal const int StateOn = 2;
        internal const int ModeManual = 1;
        internal const int ModeAuto = 2;
        internal const int ModeSemiAuto = 3;
        internal const int ModeTimer = 4;
        internal const int ActionOff = 1;
        internal const int ActionOn = 2;
        // The system scenarios (eSystemScenarioID).
        internal const int ScenarioAllAuto = 1;
        internal const int ScenarioAllManual = 2;

        private readonly Table<SystemSetting> _settings = new Table<SystemSetting>();
        private readonly List<DeviceType> _deviceTypes = new List<DeviceType>();
        private readonly List<DeviceState> _deviceStates = new List<DeviceState>();
        private readonly List<DeviceMode> _deviceModes = new List<DeviceMode>();
        private readonly List<DeviceAction> _deviceActions = new List<DeviceAction>();

        private void InitReferenceData()
        {
            // The location is Göteborg, the client's own fallback location.
            CoordinateSet location = new CoordinateSet(new LatitudeCoords(57, 43, 0, LatitudeDirection.North), new LongitudeCoords(11, 58, 0, LongitudeDirection.East));
            PutSetting("ServerVersion", ServerVersion);
            PutSetting("CurDbVersion", "in memory");
            PutSetting("MinReqClientVersion", MinRequiredClientVersion);
            PutSetting("MinReqTelldusDriverVersion", "*");
            PutSetting("MaxAllowedTelldusDriverVersion", "*");
            PutSetting("CurrentLocationCoord", location.ToString());
            PutSetting("CurrentLocationName", "Göteborg");
            PutSetting("GenericSendCount", "2");
            PutSetting("GenericStateLockPeriod", TimeSpan.Zero.ToString());
            PutSetting("AutoSyncEnabled", "False");
            PutSetting("AutoSyncIntervalMinutes", "60");
            PutSetting("AutoSyncAtServerStartup", "False");
            PutSetting("MinMonitorQueueProcessingDelay", "250");
            PutSetting("PostTransmissionDelay", "100");
            PutSetting("CentralHubCommunicationAllowed", "False");
            // The REST interface that value-injected data sources are fed through; the port is a
            // number, as the client reads it.
            PutSetting("RESTUser", "rest");
            PutSetting("RESTPass", "");
            PutSetting("RESTServicePort", 8800);

            this._deviceStates.Add(NewState(StateOff, "Off"));
            this._deviceStates.Add(NewState(StateOn, "On"));
            this._deviceModes.Add(NewMode(ModeManual, "Manual"));
            this._deviceModes.Add(NewMode(ModeAuto, "Auto"));
            this._deviceModes.Add(NewMode(ModeSemiAuto, "SemiAuto"));
            this._deviceModes.Add(NewMode(ModeTimer, "Timer"));
            this._deviceActions.Add(NewAction(ActionOff, "Off"));
            this._deviceActions.Add(NewAction(ActionOn, "On"));

            InitDeviceTypes();

            this._scenarios.Put(NewSystemScenario(ScenarioAllAuto, "All automatic", "AUTO", true));
            this._scenarios.Put(NewSystemScenario(ScenarioAllManual, "All manual", "MAN", false));

            ScheduleMode normal = new ScheduleMode();
            normal.Name = "Normal";
            normal.Abbreviation = "N";
            normal.Active = true;
            normal.Enabled = true;
            normal.ReadOnly = true;
            normal.CanBeDeleted = false;
            normal.Priority = 5;
            normal.ShowInOtherClients = true;
            this._scheduleModes.Put(normal);
        }

        private void PutSetting(string name, object value)
        {
            SystemSetting s = new SystemSetting();
            s.Name = name;
            s.Value = value;
            this._settings.Put(s);
        }

        private static DeviceState NewState(int id, string name)
        {
            DeviceState s = new DeviceState();
            s.ID = id;
            s.Name = name;
            return s;
        }

        private static DeviceMode NewMode(int id, string name)
        {
            DeviceMode m = new DeviceMode();
            m.ID = id;
            m.Name = name;
            return m;
        }

        private static DeviceAction NewAction(int id, string name)
        {
            DeviceAction a = new DeviceAction();
            a.ID = id;
            a.Name = name;
            return a;
        }

        private static Scenario NewSystemScenario(int id, string name, string abbreviation, bool active)
        {
            Scenario s = new Scenario();
            s.ID = id;
            s.Name = name;
            s.Abbreviation = abbreviation;
            s.Active = active;
            s.Enabled = true;
            s.ReadOnly = true;
            s.CanBeDeleted = false;
            s.DurationType = ScenarioDuration.Infinite;
            s.NextScenarioType = ScenarioSuccessor.None;
            s.Priority = 5;
            s.ShowInOtherClients = true;
            return s;
        }

        /// <summary>
        /// The device types, one per protocol and kind of receiver that WelreRel.Common's device
        /// type families read (DeviceTypeFactory); ID 1 is the Arctech code switch, the client's
        /// default type. The maker shown is the protocol's name.
        /// </summary>
        private void InitDeviceTypes()
        {
            AddType(DeviceTypeProtocol.Arctech, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.Arctech, DeviceTypeCategory.SelfLearningRelay);
            AddType(DeviceTypeProtocol.Arctech, DeviceTypeCategory.AbsoluteDimmer);
            AddType(DeviceTypeProtocol.Arctech, DeviceTypeCategory.Bell);
            AddType(DeviceTypeProtocol.RisingSun, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.RisingSun, DeviceTypeCategory.SelfLearningRelay);
            AddType(DeviceTypeProtocol.Everflourish, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.Everflourish, DeviceTypeCategory.SelfLearningRelay);
            AddType(DeviceTypeProtocol.Sartano, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.Fuhaote, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.UPM, DeviceTypeCategory.SelfLearningRelay);
            AddType(DeviceTypeProtocol.Waveman, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.X10, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.Brateck, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.Yidong, DeviceTypeCategory.CodeSwitch);
            AddType(DeviceTypeProtocol.Hasta, DeviceTypeCategory.SelfLearningRelay);
            AddType(DeviceTypeProtocol.Ikea, DeviceTypeCategory.SelfLearningDimmer);
            AddType(DeviceTypeProtocol.Silvanchip, DeviceTypeCategory.SelfLearningRelay);
        }

        private void AddType(DeviceTypeProtocol protocol, DeviceTypeCategory category)
        {
            DeviceType t = new DeviceType();
            t.ID = this._deviceTypes.Count + 1;
            t.Manufacturer = protocol.ToString();
            t.Category = category;
            t.Protocol = protocol;
            t.Name = protocol + " " + category;
            t.Description = "";
            t.IsLightweight = false;
            this._deviceTypes.Add(t);
        }

        internal DeviceState StateById(int id)
        {
            return this._deviceStates.FirstOrDefault(s => s.ID == id);
        }

        internal DeviceMode ModeById(int id)
        {
            return this._deviceModes.FirstOrDefault(m => m.ID == id);
        }

        internal DeviceAction ActionById(int id)
        {
            return this._deviceActions.FirstOrDefault(a => a.ID == id);
        }

        internal DeviceType TypeById(int id)
        {
            return this._deviceTypes.FirstOrDefault(t => t.ID == id);
        }

        public DeviceType[] GetDeviceTypes()
        {
            lock (this._lock)
                return CopyAll(this._deviceTypes);
        }
    }
}
