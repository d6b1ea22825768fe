using System;
using System.Collections.Generic;
using EldaVio.DataModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Network;
using EldaVio.Tests.Jobs.Start;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class MessageBuilderServiceTests
    {
        private static readonly Guid EmployeeGuid = new Guid("6f1c2d3e-0000-4000-8000-000000000001");

        /// <summary>
        /// {0} is the employee guid. "ZGV2aWNlLTc=" is the unique id "device-7" in Base64 and 64 the
        /// battery's 100 % in hex.
        /// </summary>
        [Theory]
        [InlineData(34, EntryType.CloseTask, true, "9,ZGV2aWNlLTc=,1A,0,1,32.1000000,34.8000000,3.50,90.00,1000,1234,64,{0},T;AC01;2.9;21.5;-60,PFRhc2tOdW0+NzwvVGFza051bT4=")]
        [InlineData(26, EntryType.CloseTask, true, "8,ZGV2aWNlLTc=,1A,0,1,32.1000000,34.8000000,3.50,90.00,1000,1234,64,{0},PFRhc2tOdW0+NzwvVGFza051bT4=")]
        [InlineData(13, EntryType.RequestConfig, false, "7,ZGV2aWNlLTc=,1,0,0,0,0,0,0,0,1234,64,PFRhc2tOdW0+NzwvVGFza051bT4=")]
        [InlineData(34, EntryType.VerifyInvitationNumber, false, "9,,6,0,0,0,0,0,0,0,1234,64,{0},,PFRhc2tOdW0+NzwvVGFza051bT4=")]
        [InlineData(34, EntryType.AddTemporaryFile, false, "9,ZGV2aWNlLTc=,E7,0,0,0,0,0,0,0,1234,64,{0},,<TaskNum>7</TaskNum>")]
        public void RequestLineFollowsTheProtocolVersion(int serverProtocol, EntryType entryType, bool withLocationAndBeacon, string expected)
        {
            ServiceFixture.UseProvider(DeviceProcess.FreePort());
            Config.ServerProtocol = serverProtocol;
            Config.EmployeeGuid = EmployeeGuid;
            var location = withLocationAndBeacon ? new Location(LocationType.GPS, 32.1, 34.8, 90, 3.5, 1000, true) : null;
            var beacons = withLocationAndBeacon
                ? new List<BluetoothDevice> { new BluetoothDevice { Type = "T", Id = "AC01", BatteryVoltage = 2.9f, Temperature = 21.5, Signal = -60 } }
                : null;

            var line = new MessageBuilderService().BuildMessageToServer(entryType, location, "<TaskNum>7</TaskNum>", 1234, null, beacons);

            Assert.Equal(string.Format(expected, EmployeeGuid), line);
        }
    }
}
