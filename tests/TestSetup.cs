using System.Reflection;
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
}
