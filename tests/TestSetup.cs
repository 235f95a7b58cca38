using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.SKSrv;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DataSources.ValueInjected;
using WelreRel.StandInServer;
using Xunit;

// Windows Forms and GDI+ under Mono are not safe to use from several threads at once: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreRel.Tests
{
    internal static class ServerSingleton
    {
        /// <summary>
        /// Drops the client's Server singleton, so a test does not meet the event handlers that an
        /// earlier test's forms left on it.
        /// </summary>
        public static void Reset()
        {
            typeof(Server).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
    }

    /// <summary>Helpers the tests share: a free local port, waiting for a condition, and a form's private members.</summary>
    internal static class TestHelpers
    {
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Waits on a UI thread, letting it handle its messages (timers, server events) meanwhile.</summary>
        public static bool Pump(Func<bool> condition, int seconds)
        {
            return WaitFor(() =>
            {
                Application.DoEvents();
                return condition();
            }, seconds);
        }

        /// <summary>Saves a value-injected source with frmDataSource's defaults (a graph of the last 48 hours) and returns its ID.</summary>
        public static int SaveDataSource(FrameworkService service, string name, string unit = null)
        {
            ValueInjectedDataSource ds = new ValueInjectedDataSource();
            ds.Name = name;
            ds.Description = "";
            ds.Enabled = true;
            ds.EngineeringUnit = unit;
            ds.TypeName = "ValueInjected";
            ds.SourceType = DataSourceType.ValueInjected;
            ds.ExpirationLimit = TimeSpan.FromMinutes(30);
            ds.Polling = new DataSourcePollingConfiguration();
            ds.Polling.Type = DataSourcePollScheduleType.WhenFileModified;
            ds.StorageLimitType = StorageLimitType.MaxTime;
            ds.StorageLimitData = TimeSpan.FromDays(7);
            GraphConfiguration graph = new GraphConfiguration();
            graph.Name = "(default)";
            graph.AutoScale = true;
            graph.MinValue = 0;
            graph.MaxValue = 100;
            graph.Limitation = new DataLimitation();
            graph.Limitation.LimitationType = DataLimitationType.ByTime;
            graph.Limitation.LimitationData = TimeSpan.FromHours(48);
            ds.GraphConfigurations = new List<GraphConfiguration> { graph };
            return service.SaveDataSource(ds.GetGenericDataSource());
        }

        /// <summary>Saves a source into the stand-in and reads the client's list again, as a poll would.</summary>
        public static int SaveListedSource(Server server)
        {
            int id = SaveDataSource(server.ServiceClient, "Outdoor temperature", "°C");
            server.RefreshDataSourceList();
            return id;
        }

        /// <summary>Saves a value of a source, as the server stores what it reads.</summary>
        public static void SaveValue(FrameworkService service, int dataSourceID, DateTime timestamp, string value)
        {
            DataSourceValue v = new DataSourceValue();
            v.DataSourceID = dataSourceID;
            v.Timestamp = timestamp;
            v.Value = value;
            v.RawValue = value;
            service.SaveDataSourceValue(v);
        }

        /// <summary>Adds devices as the add-device dialog does: the default device, named, changed by set, with its own schedule.</summary>
        public static Device[] AddDevices(Server server, Action<Device> set, params string[] names)
        {
            return names.Select(name =>
            {
                Device d = server.GetDefaultDevice();
                d.Name = name;
                set?.Invoke(d);
                server.AddDeviceAndDeviceSchedule(d, true);
                return server.GetDeviceByID(d.ID);
            }).ToArray();
        }

        /// <summary>Fills the stand-in through the client's Server class before the main window starts.</summary>
        public static void Seed(StandInHost host, Action<Server> seed)
        {
            Server server = Server.Instance;
            server.ConnectionString = new AvailableServer(0, "Stand-in", "localhost", host.Address.Port).ConnectionString;
            server.Connect();
            try
            {
                Assert.True(WaitFor(() => server.ServerStatus == eServerStatus.Connected, 30), "not connected: " + server.ServerStatus);
                server.PopulateAllSystemSettings();
                seed(server);
            }
            finally
            {
                server.Disconnect();
            }
        }

        /// <summary>Answers the next window of type T once it is shown, from a timer on this thread's message loop.</summary>
        public static void AnswerNext<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                T window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (window == null)
                    return;
                timer.Dispose();
                answer(window);
            };
            timer.Start();
        }

        /// <summary>Answers every message box that opens on this thread while action runs, and returns their texts.</summary>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            using (MessageBoxes boxes = new MessageBoxes(answer))
            {
                action();
                return boxes.Texts;
            }
        }

        public static DeviceGroup SaveGroup(StandInHost host, string name)
        {
            DeviceGroup g = new DeviceGroup { Name = name };
            g.ID = host.Service.SaveDeviceGroup(g);
            return g;
        }

        /// <summary>A control and all the controls inside it, at any depth.</summary>
        public static IEnumerable<Control> AllControls(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>A private field that a base class of the object declares.</summary>
        public static T Field<T>(object o, Type declaring, string name)
        {
            return (T)declaring.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }
    }

    /// <summary>
    /// Answers every message box that opens on this thread with the given button, from a timer on
    /// its message loop, until disposed, and keeps their texts; with ready, only once it holds.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        public MessageBoxes(DialogResult answer, Func<bool> ready = null)
        {
            this._timer.Interval = 200;
            this._timer.Tick += (s, e) =>
            {
                if (ready != null && !ready())
                    return;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    this.Texts.Add(f.Text);
                    f.DialogResult = answer;
                }
            };
            this._timer.Start();
        }

        public List<string> Texts { get; } = new List<string>();

        public void Dispose()
        {
            this._timer.Dispose();
        }
    }

    /// <summary>
    /// A stand-in server hosted on a free port with the client's Server singleton connected to it,
    /// its first log poll done and its system settings read, as the program has them after its start.
    /// </summary>
    internal sealed class ConnectedServer : IDisposable
    {
        public ConnectedServer()
        {
            ServerSingleton.Reset();
            this.Host = StandInHost.Start(TestHelpers.FreePort(), TestHelpers.FreePort());
            this.Server = Server.Instance;
            this.Server.ConnectionString = new AvailableServer(0, "Stand-in", "localhost", this.Host.Address.Port).ConnectionString;
            this.Server.Connect();
            Assert.True(TestHelpers.WaitFor(() => this.Server.ServerStatus == eServerStatus.Connected, 30), "not connected: " + this.Server.ServerStatus);
            Assert.True(TestHelpers.WaitFor(() => this.Server.ServerConnectionSpeed != eServerConnectionSpeed.Unknown, 30), "no log poll");
            this.Server.PopulateAllSystemSettings();
        }

        public StandInHost Host { get; }

        public Server Server { get; }

        public void Dispose()
        {
            this.Server.Disconnect();
            this.Host.Dispose();
        }
    }

    /// <summary>
    /// Runs the main window as Program.Main runs it, on a UI thread of its own, against a stand-in
    /// hosted on a free port: the settings file names that stand-in, message boxes are answered with
    /// OK (their captions are kept in Messages), and the user's settings file is put back afterwards.
    /// </summary>
    internal static class MainWindow
    {
        public static void Run(Action<StandInHost> prepare, Action<frmMain, StandInHost, List<string>> use)
        {
            // Under Mono, WCF's client fills an operation's serializer cache without a lock at its first
            // call, so the main window's first history call and the server poll's first log call can
            // meet there and end the start (the debug log then shows a NullReferenceException in
            // DataContractMessagesFormatter.GetSerializer). The start's warning is therefore answered
            // only after the first poll, so the two calls cannot meet; a start that still fails is
            // tried once more, and one that fails twice fails the test with what the log gained.
            string first = RunOnce(prepare, use);
            if (first != null)
            {
                string second = RunOnce(prepare, use);
                Assert.True(second == null, "the start failed twice:\n" + first + "\n" + second);
            }
        }

        /// <summary>Returns null once the main window has started, else what the debug log gained meanwhile.</summary>
        private static string RunOnce(Action<StandInHost> prepare, Action<frmMain, StandInHost, List<string>> use)
        {
            bool started = false;
            ServerSingleton.Reset();
            string settingsPath = Helper.GetWelreRelApplicationDataSubfolderPath() + Path.DirectorySeparatorChar + "ClientSettings.xml";
            string[] kept = { settingsPath, settingsPath + ".bak" };
            Dictionary<string, byte[]> saved = kept.Where(File.Exists).ToDictionary(p => p, File.ReadAllBytes);
            ClientSettings previous = ClientSettings.Instance;
            bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            Exception failure = null;
            string log = Helper.GetWelreRelApplicationDataSubfolderPath() + Path.DirectorySeparatorChar
                + string.Format("WelreRel Client Debug Log {0}.txt", DateTime.Now.ToString("yyyyMMdd"));
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;

            using (StandInHost host = StandInHost.Start(TestHelpers.FreePort(), TestHelpers.FreePort()))
            {
                // A settings file as an earlier run leaves it: language chosen, the stand-in selected.
                ClientSettings settings = new ClientSettings();
                settings.ServerID = settings.SaveServer(new AvailableServer(0, "Stand-in", "localhost", host.Address.Port));
                settings.LanguageHasBeenSelected = true;
                settings.ShowGettingStartedOnStartup = false;
                Helper.CreateWelreRelApplicationDataSubfolder();
                using (StreamWriter w = new StreamWriter(settingsPath))
                    new XmlSerializer(typeof(ClientSettings)).Serialize(w, settings);
                File.Delete(settingsPath + ".bak");

                Thread ui = new Thread(() =>
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    frmMain frm = null;
                    // The stand-in has no TellStick, so the start warns once; warnings are
                    // answered with OK as a user would, after the first poll (see Run).
                    DateTime pollDeadline = DateTime.Now.AddSeconds(10);
                    MessageBoxes answer = new MessageBoxes(DialogResult.OK,
                        () => Server.Instance.ServerConnectionSpeed != eServerConnectionSpeed.Unknown || DateTime.Now >= pollDeadline);
                    try
                    {
                        prepare?.Invoke(host);

                        frm = new frmMain();
                        frm.Show();
                        started = !frm.IsDisposed;
                        if (started)
                            use(frm, host, answer.Texts);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    finally
                    {
                        if (frm != null && !frm.IsDisposed)
                            frm.Close();
                        answer.Dispose();
                    }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                bool ended = ui.Join(TimeSpan.FromMinutes(3));

                WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
                previous.ForceThisToBeInstance();
                foreach (string p in kept)
                {
                    if (saved.ContainsKey(p))
                        File.WriteAllBytes(p, saved[p]);
                    else
                        File.Delete(p);
                }
                Assert.True(ended, "the main window did not end");
            }
            if (failure != null)
                throw new Exception("main window run failed", failure);
            if (started)
                return null;
            using (FileStream f = new FileStream(log, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
            {
                f.Seek(Math.Min(logLength, f.Length), SeekOrigin.Begin);
                string added = new StreamReader(f).ReadToEnd();
                return added.Substring(0, Math.Min(added.Length, 3000));
            }
        }
    }

    /// <summary>
    /// Base of the test classes that make forms on the test thread: as in Program.Main, the thread has
    /// no synchronization context and the forms put no Windows Forms one on it, since under Mono a server call made from
    /// it would then wait for the very thread that waits for it. Put back after each test, with the thread's culture.
    /// </summary>
    public abstract class FormsOnTestThread : IDisposable
    {
        private readonly bool _autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        protected FormsOnTestThread()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public virtual void Dispose()
        {
            WindowsFormsSynchronizationContext.AutoInstall = this._autoInstall;
            SynchronizationContext.SetSynchronizationContext(this._context);
            CultureInfo.CurrentCulture = this._culture;
        }
    }
}
