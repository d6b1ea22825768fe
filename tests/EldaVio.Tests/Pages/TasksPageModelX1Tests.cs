using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services.Database;
using EldaVio.Tests.Database;
using Xunit;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Tests.Pages
{
    /// <summary>
    /// The user's own task list as its page model loads it from the tasks on the device: the
    /// status, day, priority and review filters, and the grouped list whose groups the user can
    /// turn around.
    /// </summary>
    public class TasksPageModelX1Tests
    {
        private readonly ITasksRepository _tasks = DatabaseFixture.Resolve<ITasksRepository>();
        private readonly IKeyValuePairsRepository _settings = DatabaseFixture.Resolve<IKeyValuePairsRepository>();
        private readonly Xamarin.Forms.INavigation _navigation = PageModelFixture.Start();

        public TasksPageModelX1Tests()
        {
            _tasks.DeleteAll();
            Config.DisplayInMobileRules = Enum.GetValues(typeof(TaskStatus)).Cast<TaskStatus>().Distinct().ToDictionary(s => s, s => DisplayInMobile.Display);
            Config.TasksOrderBy = "ResolvePriority,OrderInRoute,DueDate,Number";
            Config.NumberOfTasksToDisplay = -1;
            Config.FilterTasksByStatusParameter = TaskStatus.None;
            Config.FilterTasksByDateParameter = FilterTasksByDate.None;
            Config.GroupTasksByLevel1 = null;
            Config.GroupTasksByLevel2 = null;
            Config.TaskDisplayRows = new List<string>(3) { "[Description]", "[CustomerName]", "[DueDate]" };
        }

        private void AddTask(string number, TaskStatus status, int dayFromToday = 0, int priority = 0, string customer = "")
        {
            _tasks.InsertOrReplace(new Task
            {
                Guid = Guid.NewGuid(), Number = number, Status = status, Priority = priority, CustomerName = customer,
                StartDate = DateTime.Today.AddDays(dayFromToday).AddHours(10), DueDate = DateTime.Today.AddDays(dayFromToday).AddHours(12)
            });
        }

        private TasksPageModelX1 OpenOwnTasks(int? priority = null)
        {
            Config.BuildTaskColumnsToDisplayInTasksList();
            var pageModel = new TasksPageModelX1(_navigation, TasksPageModelType.Tasks, Guid.Empty) { TasksFilterPriority = priority };
            var load = pageModel.PreLoad();
            PageModelFixture.RunUntil(() => load.IsCompleted && pageModel.Tasks?.Count > 0);
            return pageModel;
        }

        private static string[] Numbers(IEnumerable<Task> tasks) => tasks.Select(t => t.Number).ToArray();

        [Fact]
        public void TheListKeepsTheChosenStatusDayAndPriorityAndHidesTasksInReview()
        {
            AddTask("1", TaskStatus.New, priority: 2);
            AddTask("2", TaskStatus.SMSSent, priority: 2);
            AddTask("3", TaskStatus.InProgress, priority: 2);
            AddTask("4", TaskStatus.New, dayFromToday: 1, priority: 2);
            AddTask("5", TaskStatus.New, priority: 1);
            AddTask("6", TaskStatus.ReadyForReview, priority: 2);
            _settings.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_IsShowReadyForReview, Value = "0" });
            Config.FilterTasksByStatusParameter = TaskStatus.New;
            Config.FilterTasksByDateParameter = FilterTasksByDate.Today;

            var pageModel = OpenOwnTasks(priority: 2);

            Assert.Equal(new[] { "1", "2" }, Numbers(pageModel.Tasks).OrderBy(n => n));
        }

        [Fact]
        public void UnassignedTasksThatDoNotArriveWithAPriorityChosenLeaveTheListAsItWas()
        {
            var errors = Xamarin.Forms.Platform.Android.HeadlessPlatform.Queue.Errors.Count;
            Config.Provider = null;
            var pageModel = new TasksPageModelX1(_navigation, TasksPageModelType.TasksUnassigned, Guid.Empty) { TasksFilterPriority = 2 };

            var load = pageModel.PreLoad();
            PageModelFixture.RunUntil(() => load.IsCompleted);
            Xamarin.Forms.Platform.Android.HeadlessPlatform.Queue.RunUntilIdle(TimeSpan.FromMilliseconds(500), TimeSpan.FromSeconds(10));

            Assert.Equal(errors, Xamarin.Forms.Platform.Android.HeadlessPlatform.Queue.Errors.Count);
            Assert.Null(pageModel.Tasks);
        }

        [Fact]
        public void AGroupTurnedAroundKeepsItsPlaceAndIsRememberedUntilTurnedBack()
        {
            AddTask("1", TaskStatus.New, customer: "Alder");
            AddTask("2", TaskStatus.New, customer: "Birch");
            AddTask("3", TaskStatus.New, customer: "Birch");
            AddTask("4", TaskStatus.New, customer: "Cedar");
            Config.Permissions2 |= Permissions2.AllowTaskListGrouping;
            Config.GroupTasksByLevel1 = GroupTaskByString.CustomerName;

            var pageModel = OpenOwnTasks();
            var birch = pageModel.Tasks.Where(t => t.CustomerName == "Birch").ToList();

            Assert.True(pageModel.IsGrouped);
            Assert.Equal(new[] { "1", "2", "3", "4" }, Numbers(pageModel.Tasks));

            pageModel.TasksReverse(birch, true);
            Assert.Equal(new[] { "1", "3", "2", "4" }, Numbers(pageModel.Tasks));
            Assert.True(pageModel.ReversedSubGroups.ContainsKey(("Birch", "")));

            pageModel.TasksReverse(pageModel.Tasks.Where(t => t.CustomerName == "Birch").ToList(), true);
            Assert.Equal(new[] { "1", "2", "3", "4" }, Numbers(pageModel.Tasks));
            Assert.Empty(pageModel.ReversedSubGroups);
        }
    }
}
