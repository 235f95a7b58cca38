// The stand-in server for tests and local runs: it hosts the client's FrameworkService contract in
// memory so the client's own code has a host to talk to. It is not the real server and commands no
// radio devices.
using System;
using System.Threading;

namespace WelreRel.StandInServer
{
    public static class Program
    {
        /// <summary>
        /// Starts the stand-in on http://localhost:PORT/WelreRelFrameworkServiceHost (PORT is the
        /// first argument, 8080 by default) and serves until the process is stopped.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8080;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: StandInServer.exe [port]");
                return 2;
            }

            using (StandInHost host = StandInHost.Start(port))
            {
                Console.WriteLine("Stand-in server listening on " + host.Address + " (stop with Ctrl+C)");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
