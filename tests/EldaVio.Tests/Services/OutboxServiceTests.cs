using System;
using System.Linq;
using Task = System.Threading.Tasks.Task;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services;
using EldaVio.Tests.Database;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class OutboxServiceTests
    {
        [Fact]
        public async Task EntryWaitsWhileTheServerIsUnreachableAndIsAcknowledgedAfterItIsSent()
        {
            var port = ProviderServer.FreePort();
            ProviderServer.UseProvider(port);
            var outboxService = DatabaseFixture.Resolve<IOutboxService>();
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var clockIn = new OutboxItem(DateTime.Now, EntryType.ClockIn, "", "", "", "<AdditionalInfo>Gate 3</AdditionalInfo>");

            outboxService.Insert(ref clockIn);
            Assert.False(await outboxService.SendAllOutboxItemsToServer());
            Assert.Equal(OutboxItemStatus.ReadyToSend, outboxService.GetWithoutChildren(clockIn.Guid).Status);

            using var server = new ProviderServer(port);
            Assert.True(await outboxService.SendAllOutboxItemsToServer());
            Assert.Equal(OutboxItemStatus.Sent, outboxService.GetWithoutChildren(clockIn.Guid).Status);
            // ClockIn is 21, 15 in hex; the entry carries the code the server acknowledges it by.
            var line = server.Lines.Single(l => ProviderServer.EntryTypeOf(l) == "15" && ProviderServer.PayloadOf(l).Contains(clockIn.GuidForServer.ToString()));
            Assert.Equal($"<AdditionalInfo>Gate 3</AdditionalInfo><EntryAckGuid>{clockIn.GuidForServer}</EntryAckGuid>", ProviderServer.PayloadOf(line));

            server.Transactions.Add($"<Transaction><TransactionId>1</TransactionId><TransactionOperation>AckEntry</TransactionOperation><Guid>{clockIn.GuidForServer}</Guid></Transaction>");
            await transactionsService.GetTransactionsAsync();
            Assert.Equal(OutboxItemStatus.AckFromServer, outboxService.GetWithoutChildren(clockIn.Guid).Status);
        }
    }
}
