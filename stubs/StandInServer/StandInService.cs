// The stand-in server for tests and local runs: an in-memory implementation of the client's
// FrameworkService contract. It keeps what the client saves, returns it, and writes the entity log
// the client polls. It is not the real server and commands no radio devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Threading;
using WelreRel.Client.GUI.SKSrv;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;
using WelreRel.Common.Entities.Monitoring;

namespace WelreRel.StandInServer
{
    /// <summary>
    /// One instance serves every call; all state is guarded by <see cref="_lock"/>.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class StandInService : FrameworkService
    {
        /// <summary>Operation names the client's poll (Server.CheckServerState) switches on.</summary>
        internal const string OpAdd = "Add";
        internal const string OpUpdate = "Update";
        internal const string OpDelete = "Delete";
        internal const string OpStateChanged = "StateChanged";
        internal const string OpModeChanged = "ModeChanged";
        internal const string OpActiveScenarioChanged = "ActiveScenarioChanged";
        internal const string OpActiveScheduleModeChanged = "ActiveScheduleModeChanged";

        /// <summary>Log entries older than this are dropped; the client reads at most 48 hours back.</summary>
        private static readonly TimeSpan LogKeepTime = TimeSpan.FromDays(3);

        private readonly object _lock = new object();
        private readonly DateTime _started = DateTime.Now;

        private readonly List<EntityLogEntry> _log = new List<EntityLogEntry>();
        private DateTime _lastLogDate = DateTime.MinValue;

        private readonly List<NativeEntityEvent> _intercepted = new List<NativeEntityEvent>();

        public StandInService()
        {
            InitReferenceData();
        }

        /// <summary>A table of entities keyed by ID; IDs are handed out from 1 upwards.</summary>
        internal sealed class Table<T> where T : IdentifiableEntity<int>
        {
            private readonly SortedDictionary<int, T> _items = new SortedDictionary<int, T>();
            private int _nextId = 1;

            public IEnumerable<T> All
            {
                get { return this._items.Values; }
            }

            public T Get(int id)
            {
                T item;
                this._items.TryGetValue(id, out item);
                return item;
            }

            public bool Contains(int id)
            {
                return this._items.ContainsKey(id);
            }

            /// <summary>Stores the item; an ID below 1 gets a new one. True when it was new.</summary>
            public bool Put(T item)
            {
                bool isNew = false;
                if (item.ID < 1 || !this._items.ContainsKey(item.ID))
                {
                    isNew = true;
                    if (item.ID < 1)
                        item.ID = this._nextId;
                }
                if (item.ID >= this._nextId)
                    this._nextId = item.ID + 1;
                this._items[item.ID] = item;
                return isNew;
            }

            public bool Remove(int id)
            {
                return this._items.Remove(id);
            }
        }

        /// <summary>A deep copy, so what is handed out or taken in never shares objects with the store.</summary>
        internal static T Copy<T>(T item)
        {
            if (item == null)
                return item;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, item);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }

        internal static T[] CopyAll<T>(IEnumerable<T> items)
        {
            return items.Select(i => Copy(i)).ToArray();
        }

        // ================== ENTITY LOG ==================

        /// <summary>
        /// Writes a log entry. The type name is the entity's class name, which the client looks up
        /// in the assembly that holds DataSource. Dates strictly increase, so a poll asking for
        /// entries newer than the last date it saw never misses one.
        /// </summary>
        internal void Log(string entityType, int entityId, string operation, string relatedId, params string[] relatedValues)
        {
            DateTime now = DateTime.Now;
            if (now <= this._lastLogDate)
                now = this._lastLogDate.AddTicks(1);
            this._lastLogDate = now;

            EntityLogEntry e = new EntityLogEntry();
            e.Date = now;
            e.EntityType = entityType;
            e.EntityID = entityId;
            e.Operation = operation;
            e.OperationRelatedID = relatedId;
            e.OperationRelatedValues = relatedValues ?? new string[0];
            this._log.Add(e);

            DateTime oldest = now - LogKeepTime;
            if (this._log.Count > 0 && this._log[0].Date < oldest)
                this._log.RemoveAll(l => l.Date < oldest);
        }

        internal void Log(object entity, int entityId, string operation)
        {
            Log(entity.GetType().Name, entityId, operation, null);
        }

        /// <summary>Stores an entity, logs it as added or updated and returns its ID.</summary>
        private int Store<T>(Table<T> table, T item) where T : IdentifiableEntity<int>
        {
            bool isNew = table.Put(item);
            Log(item, item.ID, isNew ? OpAdd : OpUpdate);
            return item.ID;
        }

        /// <summary>Removes an entity and logs the deletion; false when there is none with the ID.</summary>
        private bool Delete<T>(Table<T> table, int id) where T : IdentifiableEntity<int>
        {
            T item = table.Get(id);
            if (item == null)
                return false;
            table.Remove(id);
            Log(item, id, OpDelete);
            return true;
        }

        public EntityLogEntry[] GetEntityLogEntriesRegisteredNewerThan(DateTime d)
        {
            lock (this._lock)
                return CopyAll(this._log.Where(e => e.Date > d));
        }

        // ================== INTERCEPTED RADIO EVENTS ==================

        /// <summary>
        /// Records a command the stand-in itself sends to a device. There is no receiver, so these
        /// are the only intercepted events.
        /// </summary>
        internal void Intercept(Device d, DeviceFeature? featuredEvent, int? featuredDimLevel)
        {
            NativeDeviceEvent e = new NativeDeviceEvent();
            e.Timestamp = DateTime.Now;
            e.NativeID = d.DeviceCode;
            e.Device = DeviceForClient(d);
            e.ExistingDevice = true;
            e.Operation = EntityOperationType.Execute;
            e.FeaturedEvent = featuredEvent;
            e.FeaturedDimLevel = featuredDimLevel;
            this._intercepted.Add(e);

            DateTime oldest = e.Timestamp - LogKeepTime;
            if (this._intercepted[0].Timestamp < oldest)
                this._intercepted.RemoveAll(i => i.Timestamp < oldest);
        }

        public NativeEntityEvent[] GetInterceptedEventsNewerThan(DateTime d)
        {
            lock (this._lock)
                return CopyAll(this._intercepted.Where(e => e.Timestamp > d));
        }

        // ================== INVOKER ==================

        private Timer _invoker;
        private DateTime _postponedUntil = DateTime.MinValue;
        private DateTime _lastInvocation = DateTime.MinValue;

        /// <summary>Starts the once-a-second run that performs what is due (timers, schedules, scenario ends).</summary>
        internal void StartInvoker()
        {
            lock (this._lock)
                this._lastInvocation = DateTime.Now;
            this._invoker = new Timer(o => Invoke(), null, 1000, 1000);
        }

        internal void StopInvoker()
        {
            if (this._invoker != null)
            {
                this._invoker.Dispose();
                this._invoker = null;
            }
        }

        private void Invoke()
        {
            lock (this._lock)
            {
                DateTime now = DateTime.Now;
                // While a client has postponed invocation, due work waits and is done afterwards.
                if (now < this._postponedUntil)
                    return;
                InvokeDue(this._lastInvocation, now);
                this._lastInvocation = now;
            }
        }

        public void PostponeInvocationForMs(double ms)
        {
            lock (this._lock)
                this._postponedUntil = DateTime.Now.AddMilliseconds(ms);
        }

        public void ResumeInvocation()
        {
            lock (this._lock)
                this._postponedUntil = DateTime.MinValue;
        }
    }
}
