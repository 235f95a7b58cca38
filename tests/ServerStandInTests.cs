using WelreRel.Client.GUI;
using WelreRel.Common.Entities;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// The client's own Server class, used as the program uses it, against the stand-in server
    /// hosted in the test on a free port.
    /// </summary>
    [Collection("UI")]
    public class ServerStandInTests
    {
        [Fact]
        public void SavedDeviceComesBackAndItsStateChangesAfterAnAction()
        {
            using (ConnectedServer connected = new ConnectedServer())
            {
                Server server = connected.Server;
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
        }
    }
}
