/*
 * Handles the task list page around a refresh. The group-by handlers switch the grouping key and
 * rebuild the list, and small predicates support filtering. OnTasksListRefreshed runs after each
 * rebuild: it hides the loader, re-sorts, and updates today's closed count, the dashboard and the
 * title. It then reverses IEC subgroups and, only for a pending scan result with search text, uses
 * permissions to beep, open the single match's next entry or switch to multi-selection.
 * _isScanResult is a one-shot flag that is set elsewhere and cleared here before any action.
 */
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;

namespace EldaVio.Shared.PageModels
{
	public partial class TasksPageModelX1 : BasePageModel
	{
		#region Group by

		private async void GroupTasksByCustomerName(int level)
		{
			await ChangeGroupTasksByAndRefreshTasksList(GroupTaskByString.CustomerName, true, level);
		}

		/// <summary>
		/// Work orders are attached to each task before regrouping so the grouping key has data to
		/// read; tasks with WorkOrderID 0 are left without one.
		/// </summary>
		private async void GroupTasksByWorkOrder(int level)
		{
			Tasks.ForEach(t =>
			{
				if (t.WorkOrderID != 0) t.WorkOrder = _workOrdersService.GetWorkOrderForDisplay(t.WorkOrderID);
			});

			await ChangeGroupTasksByAndRefreshTasksList(GroupTaskByString.WorkOrder, true, level);
		}

		private async void GroupTasksBy(string currData, int level)
		{
			await ChangeGroupTasksByAndRefreshTasksList(currData, true, level);
		}

		#endregion

		#region Filters

		/// <summary>
		/// Suffix match, e.g. num "00123456" with TextToSearch "3456" gives true.
		/// </summary>
		private bool EndsWithTextToSearch(string num) => num.EndsWith(TextToSearch);

		private bool HasOtherPriorityThanFilter(Task task) => !task.ResolvePriority.Equals(TasksFilterPriority);

		/// <summary>
		/// A null Data40 counts as no match instead of throwing.
		/// </summary>
		private static bool IsTaskOfMeter(Task t, string serialNumber) => t.Data40 != null && t.Data40.EndsWith(serialNumber);

		/// <summary>
		/// Matches by Guid, so selection carries across separate Task instances of the same record;
		/// with no match the list is left unchanged.
		/// </summary>
		private static void CopySelectionToMatchingTask(List<Task> tasksInDates, Task t)
		{
			var task = tasksInDates.Find(x => x.Guid == t.Guid);

			if (task != null)
			{
				task.IsSelected = t.IsSelected;
			}
		}

		#endregion

		#region After refresh

		private async void OnTasksListRefreshed(bool hideLoading, TaskStatus configFilterTasksByStatusParameter, List<Task> tasks, List<Task> openTasks, bool isDisplayMessage)
		{
			// The loader is hidden here only for grouped lists whose caller asked for it.
			if (IsGrouped && hideLoading)
			{
				MyUtils.HideLoading();
			}

			if (_isSortedTasksList)
			{
				SortByPriorityAndDistance();
			}

			TodaysCompTasksCount = PageModelType == TasksPageModelType.Tasks ? MyUtils.GetValidTodaysClosedTaskDayCount().Item2 : 0;
			// The own task list filtered to closed tasks reports the open-task list to the dashboard;
			// every other case uses the full task list.
			UpdateDashboardOpenTasks(PageModelType != TasksPageModelType.Tasks || configFilterTasksByStatusParameter != TaskStatus.Closed ? tasks : openTasks);
			SetTitle(Tasks.Count, tasks.Count, configFilterTasksByStatusParameter);

			// Each reversed subgroup key is a pair of level-1 and level-2 group keys, and only
			// tasks matching both are passed to TasksReverse.
			if (Config.IsIec && IsGrouped && ReversedSubGroups != null && ReversedSubGroups.Any())
			{
				foreach (var subGroup in ReversedSubGroups.Keys)
				{
					var subGroupTasks = Tasks.FindAll(t => string.Equals(t.GetKeyToGroupBy(Config.GroupTasksByLevel1), subGroup.Item1)
					                                       && string.Equals(t.GetKeyToGroupBy(Config.GroupTasksByLevel2), subGroup.Item2));
					TasksReverse(subGroupTasks, false);
				}
			}

			// Everything below applies only to a refresh caused by a scan with non-empty search
			// text.
			if (!_isScanResult || string.IsNullOrEmpty(TextToSearch))
			{
				return;
			}

			// Cleared before any await, so a later refresh does not repeat the scan handling.
			_isScanResult = false;

			var autoOpenByWorkflow = false;

			// Auto-open by workflow needs exactly one task with a workflow step that is not
			// blocked and carries the automatic barcode scanner flag; a null step list yields
			// false.
			if (Tasks.Count == 1 && _taskWorkflowsService.HasTaskWorkflow())
			{
				var task = Tasks[0];
				autoOpenByWorkflow = _taskWorkflowsService.GetTaskWorkflowSteps(task, null)?
					.Find(step => !step.IsBlockedByOtherTask && step.CheckConditionFlags(ConditionFlags.AutomaticallyBarcodeScannerEntry)) != null;
			}

			// The non-short-circuit | evaluates both sides. The branches below are exclusive, and
			// the first permission set that matches decides the action.
			if ((Config.CheckPermissions2(Permissions2.DisplayTaskEntryOptionsInOrder) && Config.CheckPermissions4(Permissions4.AutoOpenNextTaskEntry)) | autoOpenByWorkflow)
			{
				// A scan that found nothing and showed no message gets a bad beep, and the form is
				// then looked up by code.
				if (Tasks.Count == 0 && !isDisplayMessage)
				{
					DependencyService.Get<IBeepSound>().PlayBadBeepSound();
					DisplayFormByCode();
				}
				else if (Tasks.Count == 1)
				{
					DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
					await OnNextEntryClick(Tasks[0], true);
					TextToSearch = "";
				}
				else if (Tasks.Count > 1)
				{
					var commands = GetValidCommands(Tasks, null, true);

					if (commands != null && commands.Any())
					{
						var entryType = TaskCommandToEntryType(commands.First());

						// With multi-entry permission any count is allowed; otherwise the count
						// must fit the entry's limit, e.g. a limit of 5 with 6 tasks shows the
						// alert.
						if (Config.CheckPermissions4(Permissions4.AllowTasksMultiEntries)
						    || (Config.CheckPermissions5(Permissions5.LimitMultipleTaskSelectionByEntry) && Tasks.Count <= GetEntryTasksMultiselectLimit(entryType)))
						{
							DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
							IsMultiSelectionMode = true;
							Tasks.ForEach(t => t.IsSelected = true);
							await FindFormAndDisplayForMultipleTasks(Tasks, entryType, false);
						}
						else
						{
							await MyUtils.AlertAsync(Strings.TooManyTasks);
						}
					}
				}
			}
			else if (Config.CheckPermissions4(Permissions4.AllowTasksMultiEntries))
			{
				// These checks are not else-chained, but a count of 0 cannot also be 1.
				if (Tasks.Count == 0 && !isDisplayMessage)
				{
					DependencyService.Get<IBeepSound>().PlayBadBeepSound();
					DisplayFormByCode();
				}

				if (Tasks.Count == 1)
				{
					DependencyService.Get<IBeepSound>().PlayGoodBeepSound();

					if (Config.CheckPermissions4(Permissions4.AutoOpenNextTaskEntry))
					{
						await OnNextEntryClick(Tasks[0], true);
						TextToSearch = "";
					}
				}
				else if (Tasks.Count > 1)
				{
					DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
					IsMultiSelectionMode = true;
					Tasks.ForEach(t => t.IsSelected = true);
				}
			}
			else if (Config.CheckPermissions5(Permissions5.LimitMultipleTaskSelectionByEntry))
			{
				if (Tasks.Count == 1)
				{
					DependencyService.Get<IBeepSound>().PlayGoodBeepSound();

					if (Config.CheckPermissions4(Permissions4.AutoOpenNextTaskEntry))
					{
						await OnNextEntryClick(Tasks[0], true);
						TextToSearch = "";
					}
				}
				else if (Tasks.Count > 1)
				{
					var commands = GetValidCommands(Tasks, null, false);

					if (commands != null && commands.Any())
					{
						var entryType = TaskCommandToEntryType(commands.First());

						if (Tasks.Count <= GetEntryTasksMultiselectLimit(entryType))
						{
							DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
							IsMultiSelectionMode = true;
							Tasks.ForEach(t => t.IsSelected = true);
						}
						else
						{
							await MyUtils.AlertAsync(Strings.TooManyTasks);
						}
					}
				}
			}
			else if (Tasks.Count == 0 && !isDisplayMessage)
			{
				DependencyService.Get<IBeepSound>().PlayBadBeepSound();
				DisplayFormByCode();
			}

			// Any non-empty result beeps here as well, so a matched scan can beep twice.
			if (Tasks.Count > 0)
			{
				DependencyService.Get<IBeepSound>().PlayGoodBeepSound();
			}
		}

		#endregion
	}
}
