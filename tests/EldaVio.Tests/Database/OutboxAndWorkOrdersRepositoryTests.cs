using System;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using Xunit;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Tests.Database
{
    public class OutboxAndWorkOrdersRepositoryTests
    {
        [Fact]
        public void SentEntriesLeaveOutSavedEntriesAndTheLocationAndAppStateReports()
        {
            var outbox = DatabaseFixture.Resolve<IOutboxRepository>();
            outbox.DeleteAll();
            var closed = new OutboxItem(DateTime.Now, EntryType.CloseTask, "", "", "", "<TaskNum>7</TaskNum>", taskNum: "7");
            outbox.Insert(closed);
            outbox.Insert(new OutboxItem(DateTime.Now, EntryType.LocationResponse, "", "", "", ""));
            outbox.Insert(new OutboxItem(DateTime.Now, EntryType.TurnAppOff, "", "", "", ""));
            outbox.Insert(new OutboxItem(DateTime.Now, EntryType.FormFilled, "", "", "", "", status: OutboxItemStatus.InProgress));

            Assert.Equal(closed.Guid, Assert.Single(outbox.FindAll(OutboxSpecification.SentItems())).Guid);
            Assert.Single(outbox.FindAll(OutboxSpecification.SavedForms()));

            // The server acknowledges an entry by the Guid it was sent with.
            var acked = outbox.FindWithoutChildren(OutboxSpecification.GuidForServerIs(closed.GuidForServer));
            acked.Status = OutboxItemStatus.AckFromServer;
            outbox.Update(acked);
            Assert.Equal(OutboxItemStatus.AckFromServer, outbox.FindWithoutChildren(OutboxSpecification.GuidIs(closed.Guid)).Status);
        }

        [Fact]
        public void WorkOrderIsKeyedByItsServerIdAndReadWithItsTasks()
        {
            var workOrders = DatabaseFixture.Resolve<IWorkOrdersRepository>();
            var tasks = DatabaseFixture.Resolve<ITasksRepository>();
            workOrders.DeleteAll();
            tasks.DeleteAll();
            var workOrder = new WorkOrder { ID = 31, Guid = Guid.NewGuid(), Number = 3100, Description = "Street lights", Notes = "n" };
            workOrders.InsertOrReplace(workOrder);
            tasks.InsertOrReplace(new Task { Guid = Guid.NewGuid(), Number = "L-1", WorkOrderID = 31 });

            var forList = workOrders.FindForList(31);
            var full = workOrders.Find(WorkOrderSpecification.GuidIs(workOrder.Guid));
            workOrders.Delete(full.ID);

            Assert.Equal(("Street lights", 3100L, null), (forList.Description, forList.Number, forList.Notes));
            Assert.Equal("L-1", Assert.Single(full.Tasks).Number);
            Assert.Null(workOrders.FindWithoutChildren(WorkOrderSpecification.GuidIs(workOrder.Guid)));
        }
    }
}
