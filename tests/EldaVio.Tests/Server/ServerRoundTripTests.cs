extern alias server;

using System;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using EldaVio.Tests.Database;
using EldaVio.Tests.Services;
using server::EldaVio.Server;
using Xunit;
using Task = System.Threading.Tasks.Task;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;

namespace EldaVio.Tests.Server
{
    public class ServerRoundTripTests
    {
        private static readonly Guid WaterFilterTask = Guid.Parse("b040722c-c35b-4b55-8b79-5573c4ad0013");
        private static readonly Guid SiteInspectionForm = Guid.Parse("811ab879-dcf1-4aa7-bd36-529d317afef5");

        [Fact]
        public async Task FreshAppConnectsLoadsItsDataAndItsTaskStatusChangeIsAcknowledged()
        {
            var port = ProviderServer.FreePort();
            ProviderServer.UseProvider(port);
            using var host = new ServerHost(System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "sample-data.json")), port);
            // A fresh install: no device id, no stored settings or entries, never synced.
            Config.UniqueID = Guid.Empty.ToString();
            Config.LastTimeTransactionsUpdated = 0;
            DatabaseFixture.Resolve<IKeyValuePairsRepository>().DeleteAll();
            DatabaseFixture.Resolve<IOutboxRepository>().DeleteAll();
            var configService = DatabaseFixture.Resolve<IConfigService>();
            var transactionsService = DatabaseFixture.Resolve<ITransactionsService>();
            var tasksService = DatabaseFixture.Resolve<ITasksService>();
            var outboxService = DatabaseFixture.Resolve<IOutboxService>();

            await configService.RegisterWithInvitationNumber("SMPL1001");
            await DatabaseFixture.Resolve<IServerProtocolService>().GetAndSetServerProtocolAsync();
            await configService.GetConfigAsync();
            Assert.Equal(("Dana Levi", 34), (Config.EmployeeName, Config.ServerProtocol));

            Assert.True(await transactionsService.GetTransactionsAsync());
            var task = tasksService.GetTask(WaterFilterTask);
            Assert.Equal(("1001", "Install water filter", TaskStatus.New), (task.Number, task.Description, task.Status));
            Assert.Equal("Site inspection", DatabaseFixture.Resolve<IFormsService>().GetForm(SiteInspectionForm).Name);

            // The task list's start of work: the entry goes to the outbox, the status changes here.
            var entry = new OutboxItem(DateTime.Now, EntryType.StartTask, "", "", "", $"<TaskNum>{task.Number}</TaskNum><TaskGuid>{task.Guid}</TaskGuid>", taskNum: task.Number);
            outboxService.Insert(ref entry);
            tasksService.SetTaskStatus(task, EntryType.StartTask);
            Assert.True(await outboxService.SendAllOutboxItemsToServer());
            Assert.Equal("InProgress", BackEnd.Str(host.BackEnd.Find("Tasks", "Guid", WaterFilterTask.ToString()), "Status"));

            Assert.True(await transactionsService.GetTransactionsAsync());
            Assert.Equal(OutboxItemStatus.AckFromServer, outboxService.GetWithoutChildren(entry.Guid).Status);
            Assert.Equal(TaskStatus.InProgress, tasksService.GetTask(WaterFilterTask).Status);
        }
    }
}
