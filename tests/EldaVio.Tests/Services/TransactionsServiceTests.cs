using System;
using System.Threading.Tasks;
using EldaVio.Shared.Services;
using EldaVio.Tests.Database;
using EldaVio.Tests.Jobs.Start;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class TransactionsServiceTests
    {
        private static readonly Guid WaterFilterTask = Guid.Parse("b040722c-c35b-4b55-8b79-5573c4ad0013");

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
    }
}
