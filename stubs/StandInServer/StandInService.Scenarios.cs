// The stand-in server for tests and local runs: scenarios, their device connections, the active
// scenario, its successors and the scenarios their rules start. Not the real server.
using System;
using System.Collections.Generic;
using System.Linq;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        private readonly Table<Scenario> _scenarios = new Table<Scenario>();
        /// <summary>The state each device takes in a scenario, keyed by (device ID, scenario ID).</summary>
        private readonly Dictionary<Tuple<int, int>, DeviceStateContainer> _deviceScenarios = new Dictionary<Tuple<int, int>, DeviceStateContainer>();
        private DateTime _scenarioActivated = DateTime.Now;
        private int _previousScenarioId = ScenarioAllAuto;
        /// <summary>Whether each scenario rule set was fulfilled at the last invocation, keyed by rule set ID.</summary>
        private readonly Dictionary<int, bool> _scenarioRulesFulfilled = new Dictionary<int, bool>();

        /// <summary>The state ID the client saves for a device a scenario leaves as it is ("not affected").</summary>
        internal const int StateNotDefined = -1;

        internal Scenario ActiveScenario
        {
            get { return this._scenarios.All.FirstOrDefault(s => s.Active) ?? this._scenarios.Get(ScenarioAllAuto); }
        }

        /// <summary>The state the active scenario holds the device in, if it names the device and scenarios may switch it.</summary>
        internal DeviceStateContainer? ScenarioStateOf(Device d)
        {
            if (!d.CanBeControlledBy(DeviceStateControllerType.Scenario))
                return null;
            DeviceStateContainer c;
            if (this._deviceScenarios.TryGetValue(Tuple.Create(d.ID, ActiveScenario.ID), out c))
                return c;
            return null;
        }

        public Scenario[] GetScenarios()
        {
            lock (this._lock)
                return CopyAll(this._scenarios.All);
        }

        /// <summary>Saves a scenario; which one is active only changes through SetScenarioActive.</summary>
        public int SaveScenario(Scenario s)
        {
            lock (this._lock)
            {
                Scenario stored = this._scenarios.Get(s.ID);
                s.Active = stored != null && stored.Active;
                return Store(this._scenarios, s);
            }
        }

        /// <summary>Deletes a scenario and its device connections; the system scenarios cannot be deleted.</summary>
        public bool DeleteScenarioById(int id)
        {
            lock (this._lock)
            {
                Scenario s = this._scenarios.Get(id);
                if (s == null || !s.CanBeDeleted)
                    return false;
                bool wasActive = s.Active;
                this._scenarios.Remove(id);
                foreach (var key in this._deviceScenarios.Keys.Where(k => k.Item2 == id).ToList())
                    this._deviceScenarios.Remove(key);
                Log(s, id, OpDelete);
                if (wasActive)
                    ActivateScenario(this._scenarios.Get(ScenarioAllAuto));
                return true;
            }
        }

        /// <summary>
        /// Makes the scenario the active one and switches the automatic devices it names to their
        /// scenario state.
        /// </summary>
        private void ActivateScenario(Scenario scenario)
        {
            Scenario previous = ActiveScenario;
            if (previous != null && previous.ID != scenario.ID && this._scenarios.Contains(previous.ID))
                this._previousScenarioId = previous.ID;
            foreach (Scenario s in this._scenarios.All)
                s.Active = s.ID == scenario.ID;
            this._scenarioActivated = DateTime.Now;
            Log(scenario, scenario.ID, OpActiveScenarioChanged);
            SetModesOfSystemScenario(scenario);

            DateTime now = DateTime.Now;
            foreach (Device d in this._devices.All.ToList())
            {
                if (d.Mode.ID != ModeAuto || !CanAct(d))
                    continue;
                DeviceStateContainer? c = ScenarioStateOf(d);
                if (!c.HasValue)
                    ApplyScheduledState(d, now);
                else if (c.Value.State.ID != StateNotDefined)
                    SetState(d, c.Value.State.ID, c.Value.DimLevel);
            }
        }

        /// <summary>
        /// All manual puts every device in manual mode, so no schedule switches it; All automatic
        /// puts every device back in automatic mode, ending manual, semi-automatic and timer modes.
        /// </summary>
        private void SetModesOfSystemScenario(Scenario scenario)
        {
            if (scenario.ID != ScenarioAllAuto && scenario.ID != ScenarioAllManual)
                return;
            foreach (Device d in this._devices.All.ToList())
                SetMode(d, scenario.ID == ScenarioAllManual ? ModeManual : ModeAuto, false);
        }

        public void SetScenarioActive(int id)
        {
            lock (this._lock)
            {
                Scenario s = this._scenarios.Get(id);
                if (s == null)
                    throw new ArgumentException("No scenario with ID " + id);
                ActivateScenario(s);
            }
        }

        public bool SaveDeviceScenarioConnection(int deviceId, int scenarioId, int deviceStateId, int? dimLvl)
        {
            lock (this._lock)
            {
                Device d = this._devices.Get(deviceId);
                bool notAffected = deviceStateId == StateNotDefined;
                if (d == null || !this._scenarios.Contains(scenarioId) || (!notAffected && StateById(deviceStateId) == null))
                    return false;
                DeviceStateContainer c = new DeviceStateContainer();
                c.State = notAffected ? NewState(StateNotDefined, "NotDefined") : StateById(deviceStateId);
                c.DimLevel = dimLvl;
                this._deviceScenarios[Tuple.Create(deviceId, scenarioId)] = c;
                if (!notAffected && scenarioId == ActiveScenario.ID && d.Mode.ID == ModeAuto && CanAct(d, DeviceStateControllerType.Scenario))
                    SetState(d, deviceStateId, dimLvl);
                return true;
            }
        }

        public bool DeleteDeviceScenarioConnection(int deviceId, int scenarioId)
        {
            lock (this._lock)
                return this._deviceScenarios.Remove(Tuple.Create(deviceId, scenarioId));
        }

        public bool DeleteDeviceScenarioConnectionsByDeviceId(int deviceId)
        {
            lock (this._lock)
            {
                foreach (var key in this._deviceScenarios.Keys.Where(k => k.Item1 == deviceId).ToList())
                    this._deviceScenarios.Remove(key);
                return true;
            }
        }

        public bool DeleteDeviceScenarioConnectionsByScenarioId(int scenarioId)
        {
            lock (this._lock)
            {
                foreach (var key in this._deviceScenarios.Keys.Where(k => k.Item2 == scenarioId).ToList())
                    this._deviceScenarios.Remove(key);
                return true;
            }
        }

        public Device[] GetDevicesByScenarioId(int scenarioId)
        {
            lock (this._lock)
                return this._deviceScenarios.Keys.Where(k => k.Item2 == scenarioId).Select(k => this._devices.Get(k.Item1))
                    .Where(d => d != null).Select(d => DeviceForClient(d)).ToArray();
        }

        public DeviceStateContainer? GetDeviceStateContainerByDeviceIdAndScenarioId(int deviceId, int scenarioId)
        {
            lock (this._lock)
            {
                DeviceStateContainer c;
                if (this._deviceScenarios.TryGetValue(Tuple.Create(deviceId, scenarioId), out c))
                    return Copy(c);
                return null;
            }
        }

        // ================== DURATIONS AND SUCCESSORS ==================

        /// <summary>When a scenario activated at the given time ends; DateTime.MaxValue when it runs until changed.</summary>
        private static DateTime EndOf(Scenario s, DateTime activated)
        {
            switch (s.DurationType)
            {
                case ScenarioDuration.EndAfter:
                    return activated + (TimeSpan)s.DurationData;
                case ScenarioDuration.EndAtTime:
                    DateTime end = activated.Date + ((DateTime)s.DurationData).TimeOfDay;
                    return end > activated ? end : end.AddDays(1);
                default:
                    return DateTime.MaxValue;
            }
        }

        /// <summary>The scenario that follows when the given one ends.</summary>
        private Scenario SuccessorOf(Scenario s, int previousId)
        {
            switch (s.NextScenarioType)
            {
                case ScenarioSuccessor.All_Manual:
                    return this._scenarios.Get(ScenarioAllManual);
                case ScenarioSuccessor.Prev:
                    return this._scenarios.Get(previousId) ?? this._scenarios.Get(ScenarioAllAuto);
                case ScenarioSuccessor.Scenario:
                    return (s.NextScenario == null ? null : this._scenarios.Get(s.NextScenario.ID)) ?? this._scenarios.Get(ScenarioAllAuto);
                default:
                    return this._scenarios.Get(ScenarioAllAuto);
            }
        }

        /// <summary>Ends the active scenario when its time is up and activates its successor.</summary>
        private void EndDueScenario(DateTime now)
        {
            Scenario active = ActiveScenario;
            if (EndOf(active, this._scenarioActivated) <= now)
                ActivateScenario(SuccessorOf(active, this._previousScenarioId));
        }

        /// <summary>
        /// Activates a scenario whose rule set has just become fulfilled. A set that stays fulfilled
        /// does not activate its scenario again, so another scenario can still be chosen meanwhile.
        /// </summary>
        private void StartScenariosByRules(DateTime now)
        {
            foreach (EntityRuleSet rs in this._ruleSets.All.Where(r => r.EntityTypeName == typeof(Scenario).FullName).ToList())
            {
                bool fulfilled = Evaluate(rs, now);
                bool wasFulfilled;
                this._scenarioRulesFulfilled.TryGetValue(rs.ID, out wasFulfilled);
                this._scenarioRulesFulfilled[rs.ID] = fulfilled;
                Scenario s = rs.EntityId.HasValue ? this._scenarios.Get(rs.EntityId.Value) : null;
                if (fulfilled && !wasFulfilled && s != null && !s.Active)
                    ActivateScenario(s);
            }
        }

        /// <summary>The active scenario and the ones that follow it, each with the time it ends.</summary>
        public ScheduledScenario[] GetScheduledScenarios(int maxCountReturned)
        {
            lock (this._lock)
            {
                List<ScheduledScenario> list = new List<ScheduledScenario>();
                Scenario s = ActiveScenario;
                DateTime starts = this._scenarioActivated;
                int previousId = this._previousScenarioId;
                while (s != null && list.Count < maxCountReturned)
                {
                    ScheduledScenario ss = new ScheduledScenario();
                    ss.Scenario = Copy(s);
                    ss.Ends = EndOf(s, starts);
                    list.Add(ss);
                    if (ss.Ends == DateTime.MaxValue)
                        break;
                    Scenario next = SuccessorOf(s, previousId);
                    previousId = s.ID;
                    s = next;
                    starts = ss.Ends;
                }
                return list.ToArray();
            }
        }
    }
}
