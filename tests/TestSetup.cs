using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using WelreRel.Client.GUI;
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

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }
    }
}
