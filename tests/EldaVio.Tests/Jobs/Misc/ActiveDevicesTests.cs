using Xunit;

namespace EldaVio.Tests.Jobs.Misc
{
    public class ActiveDevicesTests
    {
        /// <summary>
        /// The manager's active devices come from the server with each device's employee and last
        /// position, and a device's menu shows it on the map where it is.
        /// </summary>
        [Fact]
        public void TheManagerSeesTheActiveDevicesAndMapsOne()
        {
            using (var session = new DeviceSession(employee: 1))
            {
                var screens = session.Run("type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap _btnOK",
                    "location 32.8000 35.0000", "wait 1", "tap LOCATION", "tap \"Active devices\"", "select _list 0", "select _listView Map");

                Assert.Contains("0   Omer Cohen |", screens[7]);
                Assert.Contains("0   Omer Cohen | No location | 32.8,35", screens[9]);
            }
        }

        /// <summary>
        /// Active devices chosen as the startup screen opens on the next start with the devices
        /// listed.
        /// </summary>
        [Fact]
        public void TheActiveDevicesStartupScreenOpensFilled()
        {
            using (var session = new DeviceSession(employee: 1))
            {
                session.Run("type _entryEmployeeNumber 102", "type _entryEmployeePassword 5678", "tap _btnOK",
                    "tap SETTINGS", "tap 2/2", "select _list \"Active devices\"", "tap _imgSend", "wait 1");
                var next = session.Run("wait 1");

                Assert.Contains("== ActiveDevicesPage", next[1]);
                Assert.Contains("0   Omer Cohen |", next[1]);
            }
        }
    }
}
