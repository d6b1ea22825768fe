extern alias server;

using System;
using System.Linq;
using Task = System.Threading.Tasks.Task;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using EldaVio.Tests.Database;
using EldaVio.Tests.Jobs.Start;
using server::EldaVio.Server;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class OutboxServiceTests
    {
        [Fact]
        public async Task EntryWaitsWhileTheServerIsUnreachableAndIsAcknowledgedAfterItIsSent()
        {
            var port = DeviceProcess.FreePort();
            ServiceFixture.UseProvider(port);
            var outboxService = DatabaseFixture.Resolve<IOutboxService>();
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var clockIn = new OutboxItem(DateTime.Now, EntryType.ClockIn, "", "", "", "<AdditionalInfo>Gate 3</AdditionalInfo>");

            outboxService.Insert(ref clockIn);
            Assert.False(await outboxService.SendAllOutboxItemsToServer());
            Assert.Equal(OutboxItemStatus.ReadyToSend, outboxService.GetWithoutChildren(clockIn.Guid).Status);

            using var server = new ServerHost(System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "sample-data.json")), port);
            await DatabaseFixture.Resolve<IConfigService>().RegisterWithInvitationNumber("SMPL1001");
            // The app downloads once it is registered; a new device's first download marks where
            // the acknowledgements it takes begin.
            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.True(await outboxService.SendAllOutboxItemsToServer());
            Assert.Equal(OutboxItemStatus.Sent, outboxService.GetWithoutChildren(clockIn.Guid).Status);
            // The entry carries the code the server acknowledges it by.
            Assert.Equal($"<AdditionalInfo>Gate 3</AdditionalInfo><EntryAckGuid>{clockIn.GuidForServer}</EntryAckGuid>", server.BackEnd.Entries.Single(e => e.Type == "ClockIn").Payload);

            await transactionsService.GetTransactionsAsync();
            Assert.Equal(OutboxItemStatus.AckFromServer, outboxService.GetWithoutChildren(clockIn.Guid).Status);
        }
    }
}
