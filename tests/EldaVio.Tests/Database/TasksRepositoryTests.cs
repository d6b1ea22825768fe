using System;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using Xunit;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Tests.Database
{
    public class TasksRepositoryTests
    {
        private readonly ITasksRepository _tasks = DatabaseFixture.Resolve<ITasksRepository>();

        public TasksRepositoryTests()
        {
            _tasks.DeleteAll();
            DatabaseFixture.Resolve<IPoisRepository>().DeleteAll();
        }

        private static Task NewTask(string number, string data1 = "", Guid poiGuid = default)
        {
            return new Task
            {
                Guid = Guid.NewGuid(), Number = number, Description = "Repair " + number, Data1 = data1,
                PointOfInterestGuid = poiGuid, Status = TaskStatus.New, StartDate = DateTime.Today, DueDate = DateTime.Today
            };
        }

        [Fact]
        public void TaskAndItsKeyValueSettingsAreStoredInTheAppDatabaseAndReadBack()
        {
            var settings = DatabaseFixture.Resolve<IKeyValuePairsRepository>();
            var taskType = new TaskType { Guid = Guid.NewGuid(), Name = "Installation", Code = "INS" };
            DatabaseFixture.Resolve<ITaskTypesRepository>().InsertOrReplace(taskType);
            var poi = new Poi { Guid = Guid.NewGuid(), Name = "Harbour Depot", X = 34.8, Y = 32.1 };
            DatabaseFixture.Resolve<IPoisRepository>().InsertOrReplace(poi);
            var workOrder = new WorkOrder { ID = 7, Guid = Guid.NewGuid(), Number = 7001, Description = "Fleet" };
            DatabaseFixture.Resolve<IWorkOrdersRepository>().InsertOrReplace(workOrder);

            var task = new Task(Guid.NewGuid(), 12, "T-12", "Replace meter", 32.1, 34.8, TaskStatus.InProgress,
                "Dana", "Harbour", poi.Guid, taskType.Guid, "", "", "", "", "", "", "d1", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "d40", "Main St 1", new DateTime(2024, 3, 25, 14, 30, 0),
                new DateTime(2024, 3, 25, 8, 0, 0), null, false, "", "", 0, TaskFlags.None, 3, workOrder.ID, 4, null,
                Guid.Empty, "", null, null);
            _tasks.InsertOrReplace(task);
            settings.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_LastTransactionID, Value = "42" });

            var read = _tasks.Find(TaskSpecification.GuidIs(task.Guid));

            Assert.Equal("T-12", read.Number);
            Assert.Equal(TaskStatus.InProgress, read.Status);
            Assert.Equal(new DateTime(2024, 3, 25, 14, 30, 0), read.DueDate);
            Assert.Equal(("d1", "d40", 32.1, 34.8), (read.Data1, read.Data40, read.Latitude, read.Longitude));
            // Find reads the relationships too.
            Assert.Equal("Installation", read.TaskType.Name);
            Assert.Equal("Harbour Depot", read.Poi.Name);
            Assert.Equal(7001, read.WorkOrder.Number);
            Assert.Equal("42", settings.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_LastTransactionID)));
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EldaVio.db")));
        }

        [Fact]
        public void SettingStoredAgainUnderItsKeyReplacesTheValue()
        {
            var settings = DatabaseFixture.Resolve<IKeyValuePairsRepository>();

            settings.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_ProviderURL, Value = "http://127.0.0.1:1" });
            settings.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_ProviderURL, Value = "http://127.0.0.1:2" });

            Assert.Equal("http://127.0.0.1:2", settings.Find(KeyValuePairSpecification.KeyIs(KeyValuePair.Key_ProviderURL)));
            Assert.Single(settings.FindAll(pair => pair.Key == KeyValuePair.Key_ProviderURL));
            Assert.Null(settings.Find(KeyValuePairSpecification.KeyIs("NoSuchKey")));
        }

        [Fact]
        public void ListLeavesHiddenTasksOutAndReadsOnlyTheDisplayColumns()
        {
            Config.TasksForDisplayColumns = "Guid,Number";
            _tasks.InsertOrReplace(NewTask("A-1"));
            var hidden = NewTask("A-2");
            hidden.IsHidden = true;
            _tasks.InsertOrReplace(hidden);

            var list = _tasks.FindAllForList();

            Assert.Equal("A-1", Assert.Single(list).Number);
            Assert.Null(list[0].Description);

            _tasks.UpdateIsHiddenToFalse();
            Assert.Equal(2, _tasks.FindAllForList().Count);
        }

        [Fact]
        public void SearchMatchesTaskColumnsAndTheCustomerNameAndExactSearchNeedsTheWholeValue()
        {
            var poi = new Poi { Guid = Guid.NewGuid(), Name = "Northgate Mall" };
            DatabaseFixture.Resolve<IPoisRepository>().InsertOrReplace(poi);
            _tasks.InsertOrReplace(NewTask("B-1", data1: "meter 4411"));
            _tasks.InsertOrReplace(NewTask("B-2", poiGuid: poi.Guid));
            _tasks.InsertOrReplace(NewTask("B-3"));

            Assert.Equal("B-1", Assert.Single(_tasks.FindAllForList("4411")).Number);
            Assert.Equal("B-2", Assert.Single(_tasks.FindAllForList("gate")).Number);
            // A literal underscore does not match any one character.
            Assert.Empty(_tasks.FindAllForList("meter_4411"));
            Assert.Empty(_tasks.FindAllForList("4411", isExactSearch: true));
            Assert.Equal("B-1", Assert.Single(_tasks.FindAllForList("meter 4411", isExactSearch: true)).Number);
            Assert.Empty(_tasks.FindAllForList("", isExactSearch: true));
        }

        [Fact]
        public void OrderInRouteIsUpdatedByGuid()
        {
            var task = NewTask("C-1");
            _tasks.InsertOrReplace(task);

            _tasks.UpdateOrderInRoute(task.Guid, 5);

            Assert.Equal(5, _tasks.FindWithoutChildren(TaskSpecification.GuidIs(task.Guid)).OrderInRoute);
            Assert.True(_tasks.Exists(TaskSpecification.TaskNumIs("C-1")));
            Assert.Empty(_tasks.FindAll(TaskSpecification.WorkOrderIdIsAndOrderInRouteLessThan(0, 5)));
        }
    }
}
