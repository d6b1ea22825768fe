using System;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Tests.Database;
using EldaVio.Tests.Jobs.Start;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class TransactionsServiceTests
    {
        private static readonly Guid WaterFilterTask = Guid.Parse("b040722c-c35b-4b55-8b79-5573c4ad0013");
        private static readonly Guid ValveTask = Guid.Parse("14e4f2fe-292d-4b0f-9cc7-5356be50613f");
        private const string LibraryBid = "bdd201f1-8d03-4ccd-8c4a-3510dbd51ffd";
        private const string Dana = "d68e678f-b542-4557-9471-8b107af7803a";

        [Fact]
        public async Task TaskIsCreatedUpdatedAndDeletedAsTheServersTransactionsArrive()
        {
            using var server = DeviceProcess.StartServer();
            ServiceFixture.UseProvider(new Uri(server.Url).Port);
            await DatabaseFixture.Resolve<IConfigService>().RegisterWithInvitationNumber("SMPL1001");
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var tasksService = DatabaseFixture.Resolve<ITasksService>();
            var task = server.BackEnd.Find("Tasks", "Guid", WaterFilterTask.ToString());

            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Equal("Install water filter", tasksService.GetTask(WaterFilterTask).Description);

            lock (server.BackEnd.Lock)
            {
                task["Description"] = "Install water filter and valve";
                server.BackEnd.Changed("Tasks", task);
            }
            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Equal("Install water filter and valve", tasksService.GetTask(WaterFilterTask).Description);

            lock (server.BackEnd.Lock)
            {
                server.BackEnd.Col("Tasks").Remove(task);
                server.BackEnd.Changed("Tasks", task, true);
            }
            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Null(tasksService.GetTask(WaterFilterTask));
        }

        /// <summary>
        /// A task record that changes the list marks it changed for the whole download: a later
        /// unchanged task, or the deletion of a task the device does not hold, leaves the mark.
        /// </summary>
        [Fact]
        public async Task ATaskChangedInABatchMarksTheListChangedWhateverTheRecordsAfterIt()
        {
            using var server = DeviceProcess.StartServer();
            ServiceFixture.UseProvider(new Uri(server.Url).Port);
            await DatabaseFixture.Resolve<IConfigService>().RegisterWithInvitationNumber("SMPL1001");
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var filter = server.BackEnd.Find("Tasks", "Guid", WaterFilterTask.ToString());
            var valve = server.BackEnd.Find("Tasks", "Guid", ValveTask.ToString());
            await transactionsService.GetTransactionsAsync();

            lock (server.BackEnd.Lock)
            {
                filter["OrderInRoute"] = 2;
                server.BackEnd.Changed("Tasks", filter);
                server.BackEnd.Changed("Tasks", valve);
            }
            await transactionsService.GetTransactionsAsync();
            Assert.True(Config.IsTaskListChangedInTransactions);

            lock (server.BackEnd.Lock)
            {
                valve["OrderInRoute"] = 0;
                server.BackEnd.Changed("Tasks", valve);
                server.BackEnd.Changed("Tasks", new JsonObject { ["Guid"] = Guid.NewGuid().ToString(), ["EmployeeGuid"] = Dana }, true);
            }
            await transactionsService.GetTransactionsAsync();
            Assert.True(Config.IsTaskListChangedInTransactions);
        }

        /// <summary>
        /// A bid whose last reply is a canceled job, while the bid itself is not canceled, is still
        /// a change of the bid list, a plain bid and a shared one alike.
        /// </summary>
        [Fact]
        public async Task ABidAnsweredByACanceledJobStillChangesTheBidList()
        {
            using var server = DeviceProcess.StartServer();
            ServiceFixture.UseProvider(new Uri(server.Url).Port);
            await DatabaseFixture.Resolve<IConfigService>().RegisterWithInvitationNumber("SMPL1001");
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var bid = server.BackEnd.Find("Bids", "Guid", LibraryBid);
            await transactionsService.GetTransactionsAsync();

            lock (server.BackEnd.Lock)
            {
                bid["Resources"] = new JsonObject { [Dana] = new JsonObject { ["LastEntryType"] = "JobCanceled", ["IsWinner"] = "false" } };
                server.BackEnd.Changed("Bids", bid);
            }
            await transactionsService.GetTransactionsAsync();
            Assert.True(Config.IsBidListChangedInTransactions);

            lock (server.BackEnd.Lock)
            {
                bid["Type"] = 2;
                server.BackEnd.Changed("Bids", bid);
            }
            await transactionsService.GetTransactionsAsync();
            Assert.True(Config.IsBidListChangedInTransactions);
        }

        /// <summary>
        /// A task west of the prime meridian and south of the equator keeps its negative
        /// coordinates.
        /// </summary>
        [Fact]
        public async Task ATaskWithNegativeCoordinatesKeepsTheirSigns()
        {
            using var server = DeviceProcess.StartServer();
            ServiceFixture.UseProvider(new Uri(server.Url).Port);
            await DatabaseFixture.Resolve<IConfigService>().RegisterWithInvitationNumber("SMPL1001");
            var task = server.BackEnd.Find("Tasks", "Guid", WaterFilterTask.ToString());
            lock (server.BackEnd.Lock)
            {
                task["X"] = "-43.1729";
                task["Y"] = "-22.9068";
            }

            Assert.True(await DatabaseFixture.Resolve<ITransactionsService>().GetTransactionsAsync());
            var stored = DatabaseFixture.Resolve<ITasksService>().GetTask(WaterFilterTask);
            Assert.Equal(-43.1729, stored.Longitude);
            Assert.Equal(-22.9068, stored.Latitude);
        }

        /// <summary>
        /// A first batch that does not say how many records the server holds is still applied,
        /// with a total of 0.
        /// </summary>
        [Fact]
        public void AFirstBatchWithoutATotalIsAppliedWithATotalOfZero()
        {
            ServiceFixture.UseProvider(DeviceProcess.FreePort());
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var parse = transactionsService.GetType().GetMethod("ParseTransactions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Config.TransactionsToDownloadTotal = Config.DEFAULT_TransactionsToDownload;

            Assert.True((bool)parse.Invoke(transactionsService, new object[] { "<Transactions><BusyStatus>Free</BusyStatus></Transactions>" }));
            Assert.Equal(0, Config.TransactionsToDownloadTotal);
        }
    }
}
