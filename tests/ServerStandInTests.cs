using WelreRel.Client.GUI;
using WelreRel.Common.Entities;
using WelreRel.StandInServer;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// The client's own Server class, used as the program uses it, against the stand-in server
    /// hosted in the test on a free port.
    /// </summary>
    public class ServerStandInTests
    {
        [Fact]
        public void SavedDeviceComesBackAndItsStateChangesAfterAnAction()
        {
            ServerSingleton.Reset();
            using (StandInHost host = StandInHost.Start(FreePort()))
            {
                Server server = Server.Instance;
                server.ConnectionString = new AvailableServer(0, "Stand-in", "localhost", host.Address.Port).ConnectionString;
                server.Connect();
                try
                {
                    Assert.True(WaitFor(() => server.ServerStatus == eServerStatus.Connected, 30), "not connected: " + server.ServerStatus);
                    // The first log poll (2 s after connecting) sets the connection speed and the time
                    // from which the client reads the log; changes made before it are not replayed.
                    Assert.True(WaitFor(() => server.ServerConnectionSpeed != eServerConnectionSpeed.Unknown, 30), "no log poll");
                    Assert.True(server.PopulateAllSystemSettings() > 0);
                    Assert.True(Helper.VersionOK(server.ServerVersion, "3.2.0.1"));

                    // A device saved the way the add-device dialog saves it comes back from the server.
                    Device d = server.GetDefaultDevice();
                    d.Name = "Hall lamp";
                    server.AddDeviceAndDeviceSchedule(d, true);
                    server.RefreshDeviceList();
                    Device saved = server.GetDeviceByID(d.ID);
                    Assert.NotNull(saved);
                    Assert.Equal("Hall lamp", saved.Name);
                    Assert.Equal((int)eDeviceState.Off, saved.CurrentState.ID);

                    // Switching it on reaches the client through its own 2-second log poll.
                    server.ServiceClient.PerformActionByDeviceId(d.ID, true, (int)eDeviceState.On, 100, 5);
                    Assert.True(WaitFor(() => server.GetDeviceByID(d.ID).CurrentState.ID == (int)eDeviceState.On, 30), "state not changed");
                    Assert.Equal(100, server.GetDeviceByID(d.ID).CurrentDimLevel);
                }
                finally
                {
                    server.Disconnect();
                }
            }
        }
    }
}
