using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Page model of the employee list: each row is (Guid, name, selected, number of tasks). It
    /// reassigns a task or tasks to the employee chosen, and keeps the task counts up to date while
    /// the page is shown.
    /// </summary>
    public class EmployeesPageModel : BasePageModel
    {
        private readonly INavigation _navigation;
        private readonly Action _afterRefreshList;
        private readonly Task _task;
        private readonly List<Task> _tasks;
        private readonly ITasksService _tasksService;
        private readonly IOutboxService _outboxService;
        private CancellationTokenSource _tasksCountsCancellation;

        private List<Tuple<Guid, string, bool, string>> _employees;
        public List<Tuple<Guid, string, bool, string>> Employees
        {
            get => _employees;
            set
            {
                if (Equals(_employees, value))
                {
                    return;
                }
                _employees = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// In multi-selection a tap ticks or unticks the employee.
        /// </summary>
        public ICommand ItemTappedCommand => new Command<ItemTappedEventArgs>(args =>
        {
            if (!(args?.Item is Tuple<Guid, string, bool, string> employee))
            {
                return;
            }
            var index = Employees.IndexOf(employee);
            if (index < 0)
            {
                return;
            }
            Employees[index] = new Tuple<Guid, string, bool, string>(employee.Item1, employee.Item2, !employee.Item3, employee.Item4);
            _afterRefreshList?.Invoke();
        });

        public EmployeesPageModel(INavigation navigation, Action afterRefreshList, List<Tuple<Guid, string, bool, string>> employees, Task task, List<Task> tasks)
        {
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _outboxService = IOCContainer.Container.Resolve<IOutboxService>();
            _navigation = navigation;
            _afterRefreshList = afterRefreshList;
            _task = task;
            _tasks = tasks;
            Employees = employees;
        }

        /// <summary>
        /// Asks the server for each employee's number of tasks, then again every minute, until
        /// stopped.
        /// </summary>
        public void StartUpdatingTasksCounts()
        {
            StopUpdatingTasksCounts();
            var cancellation = _tasksCountsCancellation = new CancellationTokenSource();
            System.Threading.Tasks.Task.Run(async () =>
            {
                while (!cancellation.IsCancellationRequested)
                {
                    foreach (var employee in Employees.ToList())
                    {
                        if (cancellation.IsCancellationRequested)
                        {
                            return;
                        }
                        var count = await _tasksService.GetTasksCountAsync(employee.Item1);
                        if (count == null)
                        {
                            continue;
                        }
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var index = Employees.FindIndex(e => e.Item1 == employee.Item1);
                            if (index < 0 || cancellation.IsCancellationRequested)
                            {
                                return;
                            }
                            var current = Employees[index];
                            Employees[index] = new Tuple<Guid, string, bool, string>(current.Item1, current.Item2, current.Item3, count);
                            _afterRefreshList?.Invoke();
                        });
                    }
                    try
                    {
                        await System.Threading.Tasks.Task.Delay(TimeSpan.FromMinutes(1), cancellation.Token);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                }
            });
        }

        public void StopUpdatingTasksCounts()
        {
            _tasksCountsCancellation?.Cancel();
            _tasksCountsCancellation = null;
        }

        /// <summary>
        /// Once confirmed, a reassign entry is queued for the task (or each task), which leaves the
        /// user's list, and the page closes.
        /// </summary>
        public async System.Threading.Tasks.Task ShowReassignTaskQuestion(Tuple<Guid, string, bool, string> employee)
        {
            var tasks = _tasks ?? new List<Task> { _task };
            var question = tasks.Count == 1
                ? string.Format(Strings.ReassignTaskQuestion, tasks[0].Number, employee.Item2)
                : string.Format(Strings.ReassignTasksQuestion, tasks.Count, employee.Item2);
            if (!await MyUtils.ConfirmAsync(question, Strings.Attention, Strings.Yes, Strings.No))
            {
                return;
            }

            foreach (var task in tasks)
            {
                var outboxItem = new OutboxItem(MyUtils.GetCurrentDateTime(), EntryType.ReassignTask,
                    MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[0], entryType: EntryType.ReassignTask, task: task),
                    MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[1], entryType: EntryType.ReassignTask, task: task),
                    MyUtils.GetDisplayValue(Config.TaskSentEntryDisplayCustomization[2], entryType: EntryType.ReassignTask, task: task),
                    $"<TaskNum>{task.Number}</TaskNum>" +
                    $"<NewEmployeeGuid>{employee.Item1}</NewEmployeeGuid>");
                _outboxService.Insert(ref outboxItem);

                // The task leaves the list until the reassignment is processed.
                var storedTask = _tasksService.GetTask(task.Guid);
                if (storedTask != null)
                {
                    _tasksService.SetTaskHiddenToTrue(storedTask);
                }
            }

            MessagingCenter.Send("", Messages.Message_TaskListChangedInTransactions);
            MyUtils.Toast(Config.IsOfflineMode ? Strings.EntryWillBeSentLater : Strings.EntryWillBeSentSoon);
            await NavigationPopModalAsync(_navigation);
        }

        public override void OnPopped()
        {
            StopUpdatingTasksCounts();
        }
    }
}
