/*
 * Builds the filter and group-by menus for the task list, and handles task reordering, text search
 * matching, dashboard counts and single-task lookup. Filter and grouping choices are written to
 * Config and persisted through _keyValuePairsRepository as key/value rows, so they survive a
 * restart. After a change, the list is refreshed either through RefreshListWithProgressDialog or
 * through RefreshTaskListAndPerformNextEntryByPermission. That second path first drains pending
 * transactions, then notifies listeners via MessagingCenter, and finally runs any one-shot entry
 * queued in Config.PerformPermission1EntryAfterSync.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Helpers;
using EldaVio.IosHelpers;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables.Forms;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.IosHelpers;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using XLabs.Ioc;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;
using TaskStatus = EldaVio.Shared.Enums.TaskStatus;
using static EldaVio.Shared.Globals.GroupTaskByString;

namespace EldaVio.Shared.PageModels
{
	public partial class TasksPageModelX1 : BasePageModel
	{
		/// <summary>
		/// Returns six entries: All, Today, Yesterday, Tomorrow, ThisWeek and ThisMonth. Each entry
		/// persists its date filter and reloads the list when tapped.
		/// </summary>
		public ObservableCollection<MyMenuItem> ShowFilterByDateSubMenu()
		{
			var tasksFilterSubMenu = new ObservableCollection<MyMenuItem>();

			tasksFilterSubMenu.Add(new MyMenuItem(Strings.All, StyleKit.Icons.AllDays, async () =>
			{
				await ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate.All);
			}));

			tasksFilterSubMenu.Add(new MyMenuItem(Strings.Today, StyleKit.Icons.Today, async () =>
			{
				await ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate.Today);
			}));

			tasksFilterSubMenu.Add(new MyMenuItem(Strings.Yesterday, StyleKit.Icons.Yesterday, async () =>
			{
				await ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate.Yesterday);
			}));

			tasksFilterSubMenu.Add(new MyMenuItem(Strings.Tomorrow, StyleKit.Icons.Tomorrow, async () =>
			{
				await ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate.Tomorrow);
			}));

			tasksFilterSubMenu.Add(new MyMenuItem(Strings.ThisWeek, StyleKit.Icons.Week, async () =>
			{
				await ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate.ThisWeek);
			}));

			tasksFilterSubMenu.Add(new MyMenuItem(Strings.ThisMonth, StyleKit.Icons.Month, async () =>
			{
				await ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate.ThisMonth);
			}));

			return tasksFilterSubMenu;
		}

		public ObservableCollection<MyMenuItem> ShowGroupBySubMenu(int level)
		{
			// Each level's menu leaves out the choice already made at the other level. Level 2
			// compares against the level 1 setting, and level 1 compares against the level 2
			// setting. Any other level value leaves the string empty, so nothing is excluded.
			string levelGroupBy = "";

			if (level == 2)
			{
				levelGroupBy = Config.GroupTasksByLevel1;
			}
			else if (level == 1)
			{
				levelGroupBy = Config.GroupTasksByLevel2;
			}
			// A null Config value is turned into an empty string so the comparisons below still
			// work.
			levelGroupBy = levelGroupBy ?? "";

			var groupBySubMenu = new ObservableCollection<MyMenuItem>();

			if (Shared.Globals.GroupTaskByString.TaskType != levelGroupBy)
			{
				groupBySubMenu.Add(new MyMenuItem(Strings.TaskType, StyleKit.Icons.GroupBy, async () =>
				{
					await ChangeGroupTasksByAndRefreshTasksList(Shared.Globals.GroupTaskByString.TaskType, true, level);
				}));
			}

			if (Shared.Globals.GroupTaskByString.CustomerName != levelGroupBy)
			{
				groupBySubMenu.Add(new MyMenuItem(Strings.CustomerName, StyleKit.Icons.GroupBy, async () =>
				{
					await ChangeGroupTasksByAndRefreshTasksList(Shared.Globals.GroupTaskByString.CustomerName, true, level);
				}));
			}

			// The work order option is offered only when at least one loaded task has a work
			// order.
			if (AtLeastOneTaskHasWorkOrder && Shared.Globals.GroupTaskByString.WorkOrder != levelGroupBy)
			{
				groupBySubMenu.Add(new MyMenuItem(Strings.WorkOrder, StyleKit.Icons.GroupBy, async () =>
				{
					await ChangeGroupTasksByAndRefreshTasksList(Shared.Globals.GroupTaskByString.WorkOrder, true, level);
				}));
			}

			// Adds one entry per configured user-data field name, skipping empty names and the one
			// chosen at the other level.
			foreach (var currData in Config.TaskUserDataArrayForGroupBy)
			{
				if (!string.IsNullOrEmpty(currData) && currData != levelGroupBy)
				{
					groupBySubMenu.Add(new MyMenuItem(currData, StyleKit.Icons.GroupBy, async () =>
					{
						await ChangeGroupTasksByAndRefreshTasksList(currData, true, level);
					}));
				}
			}

			return groupBySubMenu;
		}

		/// <summary>
		/// Stores the flag as "1" or "0" under its key, then refreshes on a thread-pool thread
		/// without awaiting it.
		/// </summary>
		private void SetIsShowReadyForReview(bool isShowReadyForReview)
		{
			IsShowReadyForReview = isShowReadyForReview;
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_IsShowReadyForReview, Value = isShowReadyForReview ? "1" : "0" });

			System.Threading.Tasks.Task.Run(() =>
			{
				RefreshTaskListAndPerformNextEntryByPermission();
			});
		}

		/// <summary>
		/// Sets the date filter in both the local field and Config, persists the enum's integer
		/// value, and reloads the list.
		/// </summary>
		private async System.Threading.Tasks.Task ChangeFilterTasksByDateAndRefreshTasksList(FilterTasksByDate filter)
		{
			_closedAndNotDoneFilterParameter = filter;
			Config.FilterTasksByDateParameter = filter;
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_FilterTasksByDateParameter, Value = ((int)filter).ToString() });
			await RefreshListWithProgressDialog(false);
		}

		/// <summary>
		/// Same persistence as the method above, but sets the TasksFilterDate property instead of
		/// Config and triggers no reload.
		/// </summary>
		public void ChangeFilterTasksByDate(FilterTasksByDate filter)
		{
			_closedAndNotDoneFilterParameter = filter;
			TasksFilterDate = filter;
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_FilterTasksByDateParameter, Value = ((int)filter).ToString() });
		}

		public void ChangeFilterTasksByPriority(int? priorityNumber)
		{
			TasksFilterPriority = priorityNumber;
		}

		/// <summary>
		/// When isGrouped is false, both grouping levels are cleared in Config and in storage.
		/// Otherwise only the given level is updated. Config holds the value returned by
		/// GetDataToGroupByLabels, while storage keeps the raw groupby string. A level other than 1
		/// or 2 changes no setting but still rebuilds and refreshes.
		/// </summary>
		private async System.Threading.Tasks.Task ChangeGroupTasksByAndRefreshTasksList(string groupby, bool isGrouped = false, int level = 0)
		{
			IsGrouped = isGrouped;

			if (!isGrouped)
			{
				Config.GroupTasksByLevel1 = null;
				Config.GroupTasksByLevel2 = null;

				_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_GroupTasksByLevel1, Value = null });
				_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_GroupTasksByLevel2, Value = null });
			}
			else if (level == 2)
			{
				Config.GroupTasksByLevel2 = groupby.GetDataToGroupByLabels();
				_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_GroupTasksByLevel2, Value = groupby });
			}
			else if (level == 1)
			{
				Config.GroupTasksByLevel1 = groupby.GetDataToGroupByLabels();
				_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_GroupTasksByLevel1, Value = groupby });
			}
			// The displayed columns depend on the grouping, so they are rebuilt before the list
			// reloads.
			Config.BuildTaskColumnsToDisplayInTasksList();
			await RefreshListWithProgressDialog(true);

			// Listeners receive the new IsGrouped value after the reload finishes.
			Xamarin.Forms.MessagingCenter.Send("", Messages.Message_TaskListGroupUngroup, IsGrouped);
		}

		private void ChangeFilterTasksByStatusAndRefreshTasksList(TaskStatus filter)
		{
			// When status filtering is turned off, the stored filter is forced to TaskStatus.None,
			// whatever value was passed in.
			if (!_isFilterByStatus)
			{
				filter = TaskStatus.None;
			}

			Config.FilterTasksByStatusParameter = filter;
			_keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_FilterTasksByStatusParameter, Value = ((int)filter).ToString() });

			RefreshTaskListAndPerformNextEntryByPermission();
		}

		private async System.Threading.Tasks.Task DataSync()
		{
			// Fetches transactions under a progress dialog and reloads the task list only if they
			// changed it.
			await MyUtils.ExecuteAsyncTaskWithProgressDialogAsync(nameof(DataSync) + " in " + nameof(TasksPageModelX1), async () =>
			{
				await _transactionsService.GetTransactionsAsync();
				if (Config.IsTaskListChangedInTransactions)
				{
					RefreshTaskListAndPerformNextEntryByPermission();
				}
			});
		}

		/// <summary>
		/// Editable mode turns on IsEditable; any other mode turns it off.
		/// </summary>
		public void ShowEditableList(TasksPageModelType pageModelType)
		{
			PageModelType = pageModelType;
			IsEditable = pageModelType == TasksPageModelType.Editable;
		}

		/// <summary>
		/// Sends the tasks in their current on-screen order, captured as a list, to the service.
		/// The toast wording depends on offline mode, and the page then returns to normal Tasks
		/// mode.
		/// </summary>
		public void OnReorderDone()
		{
			_tasksService.ReorderTasksAsync(Tasks.ToList());
			MyUtils.Toast(Config.IsOfflineMode ? Strings.EntryWillBeSentLater : Strings.EntryWillBeSentSoon);
			ShowEditableList(TasksPageModelType.Tasks);
		}

		/// <summary>
		/// Leaving edit mode and reloading discards the on-screen order in favor of the stored one.
		/// </summary>
		public async System.Threading.Tasks.Task OnReorderCancel()
		{
			ShowEditableList(TasksPageModelType.Tasks);
			await RefreshListWithProgressDialog(false);
		}

		/// <summary>
		/// Returns true as soon as any searched text field contains the string. The fields checked
		/// are CustomerName, Data1 to Data40, Email, ContactName, Description, Number, the two
		/// phones and Address, with null fields skipped. If none match, the result rests on the
		/// POI: false when Poi is null, otherwise true only if its Address or Name matches.
		/// </summary>
		private bool ValidTaskByTextToSearch(string strToSearch, Task task)
		{
			if (task.CustomerName == null || !task.CustomerName.SafeContains(strToSearch))
				if (task.Data1 == null || !task.Data1.SafeContains(strToSearch))
					if (task.Data2 == null || !task.Data2.SafeContains(strToSearch))
						if (task.Data3 == null || !task.Data3.SafeContains(strToSearch))
							if (task.Data4 == null || !task.Data4.SafeContains(strToSearch))
								if (task.Data5 == null || !task.Data5.SafeContains(strToSearch))
									if (task.Data6 == null || !task.Data6.SafeContains(strToSearch))
										if (task.Data7 == null || !task.Data7.SafeContains(strToSearch))
											if (task.Data8 == null || !task.Data8.SafeContains(strToSearch))
												if (task.Data9 == null || !task.Data9.SafeContains(strToSearch))
													if (task.Data10 == null || !task.Data10.SafeContains(strToSearch))
														if (task.Data11 == null || !task.Data11.SafeContains(strToSearch))
															if (task.Data12 == null || !task.Data12.SafeContains(strToSearch))
																if (task.Data13 == null || !task.Data13.SafeContains(strToSearch))
																	if (task.Data14 == null || !task.Data14.SafeContains(strToSearch))
																		if (task.Data15 == null || !task.Data15.SafeContains(strToSearch))
																			if (task.Data16 == null || !task.Data16.SafeContains(strToSearch))
																				if (task.Data17 == null || !task.Data17.SafeContains(strToSearch))
																					if (task.Data18 == null || !task.Data18.SafeContains(strToSearch))
																						if (task.Data19 == null || !task.Data19.SafeContains(strToSearch))
																							if (task.Data20 == null || !task.Data20.SafeContains(strToSearch))
																								if (task.Data21 == null || !task.Data21.SafeContains(strToSearch))
																									if (task.Data22 == null || !task.Data22.SafeContains(strToSearch))
																										if (task.Data23 == null || !task.Data23.SafeContains(strToSearch))
																											if (task.Data24 == null || !task.Data24.SafeContains(strToSearch))
																												if (task.Data25 == null || !task.Data25.SafeContains(strToSearch))
																													if (task.Data26 == null || !task.Data26.SafeContains(strToSearch))
																														if (task.Data27 == null || !task.Data27.SafeContains(strToSearch))
																															if (task.Data28 == null || !task.Data28.SafeContains(strToSearch))
																																if (task.Data29 == null || !task.Data29.SafeContains(strToSearch))
																																	if (task.Data30 == null || !task.Data30.SafeContains(strToSearch))
																																		if (task.Data31 == null || !task.Data31.SafeContains(strToSearch))
																																			if (task.Data32 == null || !task.Data32.SafeContains(strToSearch))
																																				if (task.Data33 == null || !task.Data33.SafeContains(strToSearch))
																																					if (task.Data34 == null || !task.Data34.SafeContains(strToSearch))
																																						if (task.Data35 == null || !task.Data35.SafeContains(strToSearch))
																																							if (task.Data36 == null || !task.Data36.SafeContains(strToSearch))
																																								if (task.Data37 == null || !task.Data37.SafeContains(strToSearch))
																																									if (task.Data38 == null || !task.Data38.SafeContains(strToSearch))
																																										if (task.Data39 == null || !task.Data39.SafeContains(strToSearch))
																																											if (task.Data40 == null || !task.Data40.SafeContains(strToSearch))
																																												if (task.Email == null || !task.Email.SafeContains(strToSearch))
																																													if (task.ContactName == null || !task.ContactName.SafeContains(strToSearch))
																																														if (task.Description == null || !task.Description.SafeContains(strToSearch))
																																															if (task.Number == null || !task.Number.SafeContains(strToSearch))
																																																if (task.Phone1 == null || !task.Phone1.SafeContains(strToSearch))
																																																	if (task.Phone2 == null || !task.Phone2.SafeContains(strToSearch))
																																																		if (task.Address == null || !task.Address.SafeContains(strToSearch))
																																																			return ((task.Poi != null) && ((task.Poi.Address != null && task.Poi.Address.SafeContains(strToSearch)) || (task.Poi.Name != null && task.Poi.Name.SafeContains(strToSearch))));

			return true;
		}

		/// <summary>
		/// New counts New and SMSSent tasks, and in-progress counts every other status. When
		/// ready-for-review tasks are hidden, ReadyForReview and ReadyForApproval are subtracted.
		/// For example, 10 tasks with 3 new and 2 ready for review give New 3 and in progress 5. A
		/// null list resets both counts to zero.
		/// </summary>
		private void UpdateDashboardOpenTasks(List<Task> tasks)
		{
			if (tasks == null)
			{
				NewTasksCount = 0;
				InProgrTasksCount = 0;
				return;
			}

			NewTasksCount = tasks.Count(t => t.Status == TaskStatus.New || t.Status == TaskStatus.SMSSent);

			InProgrTasksCount = tasks.Count(t => t.Status != TaskStatus.New && t.Status != TaskStatus.SMSSent);
			if (!IsShowReadyForReview)
			{
				var readyForReviewOrApprovalCount = tasks.Count(t => t.Status == TaskStatus.ReadyForReview || t.Status == TaskStatus.ReadyForApproval);
				InProgrTasksCount = InProgrTasksCount - readyForReviewOrApprovalCount;
			}
		}

		/// <summary>
		/// Declared async void, so callers cannot await it or see its exceptions, and everything
		/// inside is caught and logged.
		/// </summary>
		public async void RefreshTaskListAndPerformNextEntryByPermission(bool hideLoading = true)
		{
			try
			{
				// Pending transactions are applied first. If they changed the list, the method
				// calls itself and returns, so the queued entry below runs in that nested call
				// rather than this one.
				if (_transactionsService.IsAnyTransactions())
				{
					await _transactionsService.GetTransactionsAsync();
					if (Config.IsTaskListChangedInTransactions)
					{
						RefreshTaskListAndPerformNextEntryByPermission(hideLoading);
						return;
					}
					else
					{
						// The change message is sent on the main thread because its listeners
						// update the UI.
						Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { Xamarin.Forms.MessagingCenter.Send("", Messages.Message_TaskListChanged, hideLoading); });
					}
				}
				else
				{
					Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { Xamarin.Forms.MessagingCenter.Send("", Messages.Message_TaskListChanged, hideLoading); });
				}

				// Holds a one-shot action queued after sync: false shows the fallback form, and
				// true is passed to DisplayTaskByCode. It is reset to null afterward so it runs
				// only once.
				if (Config.PerformPermission1EntryAfterSync.HasValue)
				{
					if (Config.PerformPermission1EntryAfterSync.Value == false)
					{
						await MyUtils.ExecuteActionWithProgressDialogAsync(nameof(DisplayFormByCode), () => { DisplayFormByCode(); }, true);
					}
					else
					{
						await NavigationActions.DisplayTaskByCode(Config.PerformPermission1EntryAfterSync.Value);
					}
					Config.PerformPermission1EntryAfterSync = null;
				}
			}
			catch (Exception ex)
			{
				MyUtils.Log(ex);
			}
		}

		// Perform FormIfCodeNotFound
		private async void DisplayFormByCode()
		{
			// Display "FormIfCodeNotFound" to User
			if (string.IsNullOrEmpty(Config.DisplayFormIfTaskNotFound))
			{
				// No fallback form is configured, so nothing is shown.
				return;
			}
			var form = _formsService.GetForm(Config.DisplayFormIfTaskNotFound);
			if (form == null)
			{
				return;
			}

			await MyUtils.ExecuteActionWithProgressDialogAsync(nameof(DisplayFormByCode), () =>
			{
				FormFieldsPageX1 pageFormFieldsViewPage;
				// The form opens as a filled-form entry, prefilled with the current search text.
				pageFormFieldsViewPage = new FormFieldsPageX1(EntryType.FormFilled, form, null, null, null, TextToSearch);

				// The modal push is posted to the main thread.
				Device.BeginInvokeOnMainThread(async () => await _navigation.PushModalAsyncSingle(pageFormFieldsViewPage, false));

			});
		}

		public async System.Threading.Tasks.Task RefreshClosedAndNotDoneTasksList()
		{
			await MyUtils.ExecuteAsyncTaskWithProgressDialogAsync(nameof(RefreshClosedAndNotDoneTasksList) + " " + nameof(TasksPageModelX1), async () =>
			{
				// The status argument is null when status filtering is off and Closed when it is
				// on. It is combined with the date filter and the ready-for-review setting.
				Tasks = _tasksService.GetClosedAndNotDoneTasks(!_isFilterByStatus ? (TaskStatus?)null : TaskStatus.Closed, _closedAndNotDoneFilterParameter, IsShowReadyForReview);
				Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { Xamarin.Forms.MessagingCenter.Send("", Messages.Message_TaskListChanged); });
			});
		}

		public Task GetTask(Guid guid)
		{
			// Returns null when the service has no task for the guid; otherwise the returned
			// object is prepared below before use.
			var task = _tasksService.GetTask(guid);
			if (task == null) return null;
			// Parses the task's stored additional-info and external-files XML so those values are
			// available on the object.
			task.ParseAdditionalInfoXml();
			task.ParseExternalFilesXml();

			// The work order type is looked up only when a work order exists and carries a
			// non-empty type guid. The service is resolved from the container at call time.
			if (task.WorkOrder != null && task.WorkOrder.WorkOrderTypeGuid != Guid.Empty)
			{
				var _workOrderTypesService = IOCContainer.Container.Resolve<IWorkOrderTypesService>();
				task.WorkOrder.WorkOrderType = _workOrderTypesService.GetWorkOrderType(task.WorkOrder.WorkOrderTypeGuid);
			}
			// CatalogItems always starts empty on the returned task.
			task.CatalogItems = new ObservableCollection<CatalogItem>();
			return task;
		}

		public async void RemoveSelectedTask()
		{
			// A multi-selection takes precedence; the single selection is removed only when no
			// multi-selection list exists.
			if (_selectedTasks != null)
			{
				foreach (var task in _selectedTasks)
					Tasks.Remove(task);
			}
			else
				Tasks.Remove(_selectedTask);

			await RefreshListWithProgressDialog(false);
		}

		/// <summary>
		/// Keeps only the date part at midnight. The new value is built from its parts, so it has
		/// DateTimeKind.Unspecified.
		/// </summary>
		private DateTime GetStartOfDay(DateTime dateTime)
		{
			return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0, 0);
		}

		/// <summary>
		/// Returns the last millisecond of the same day, 23:59:59.999, also with Unspecified kind.
		/// </summary>
		private DateTime GetEndOfDay(DateTime dateTime)
		{
			return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59, 999);
		}

		public bool IsTaskNotAllowedSendEntryByCluster(Task task)
		{
			// Only normal Tasks mode checks the stored copy of the task. Other modes, or a task
			// missing from the database, give false.
			if (PageModelType == TasksPageModelType.Tasks)
			{
				var taskFromDB = _tasksService.GetTask(task.Guid);
				if (taskFromDB != null)
				{
					return taskFromDB.CheckFlags(TaskFlags.NotAllowedSendEntryByCluster);
				}
			}
			return false;
		}

		/// <summary>
		/// True when the global permission is set, or when the task's type carries the auto-open
		/// flag; a null TaskType counts only the permission.
		/// </summary>
		public bool IsAutoGoToCloseTask(Task task)
		{
			return Config.CheckPermissions3(Permissions3.AutoOpenCloseTaskEntry) ||
				(task.TaskType != null && task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenCloseTaskEntry));
		}

		public async System.Threading.Tasks.Task OnAutoGoToCloseTask(Task task)
		{
			// Runs the Close command for the task through the shared tap handler.
			await OnCommandTapped(TaskCommands.Close, task, false, null);
		}
	}
}
