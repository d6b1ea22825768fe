using System;
using System.Threading.Tasks;
using EldaVio.Shared.Services;
using EldaVio.Tests.Database;
using Xunit;

namespace EldaVio.Tests.Services
{
    public class TransactionsServiceTests
    {
        public static string TaskTransaction(int id, string operation, Guid guid, string description = "") =>
            $"<Transaction><TransactionId>{id}</TransactionId><TransactionOperation>{operation}</TransactionOperation><Guid>{guid}</Guid>" +
            $"<TaskNum>70{id}</TaskNum><Description>{description}</Description><Status>New</Status>" +
            "<DueDate>010120300900</DueDate><StartDate>010120300800</StartDate></Transaction>";

        [Fact]
        public async Task TaskIsCreatedUpdatedAndDeletedAsTheServersTransactionsArrive()
        {
            var port = ProviderServer.FreePort();
            ProviderServer.UseProvider(port);
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var tasksService = DatabaseFixture.Resolve<ITasksService>();
            var taskGuid = Guid.NewGuid();
            using var server = new ProviderServer(port);

            server.Transactions.Add(TaskTransaction(1, "UpdateTask", taskGuid, "Fix the pump"));
            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Equal("Fix the pump", tasksService.GetTask(taskGuid).Description);

            server.Transactions.Add(TaskTransaction(2, "UpdateTask", taskGuid, "Fix the pump and the valve"));
            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Equal("Fix the pump and the valve", tasksService.GetTask(taskGuid).Description);

            server.Transactions.Add(TaskTransaction(3, "DeleteTask", taskGuid));
            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Null(tasksService.GetTask(taskGuid));
        }
    }
}
