/*
 * Code-behind for a Xamarin.Forms page that shows tasks in a Syncfusion list view, grouped one or
 * two levels deep or not at all, with a navigation drawer menu, popups, pull-to-refresh and
 * scanner input. The constructor only builds the page model. The first OnAppearing runs PreLoad,
 * which loads the model behind a progress dialog and then sets up view settings, the menu, group
 * descriptors and a task-list-changed subscription. Each appearance adds scanner, group/ungroup
 * and submenu subscriptions, which OnDisappearing removes. Group keys come from the Config
 * level-1/level-2 settings. When ItemsSource changes, the page restores collapsed groups and
 * scrolls back to the stored row.
 */
using CarouselView.FormsPlugin.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.Data.Extensions;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Pages.Dialogs;
using EldaVio.Persistence;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.MSSQL;
using EldaVio.Shared.Dialogs;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static EldaVio.Shared.PageModels.TasksPageModelX1;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TasksPageX1
    {
        /// <summary>
        /// The page model lives in BindingContext, not in a field. Setting an equal model does
        /// nothing. A new model raises change notifications for the two command properties and for
        /// PageModel itself, so XAML bindings re-read them against the new context.
        /// </summary>
        public TasksPageModelX1 PageModel
        {
            // Gives null while BindingContext is unset or holds another type, which is why
            // OnPopped checks for null.
            get => BindingContext as TasksPageModelX1;
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged(nameof(GroupSendEntryCommand));
                OnPropertyChanged(nameof(GroupItemsReverse));
                OnPropertyChanged(nameof(PageModel));
            }
        }

        /// <summary>
        /// Chooses the list flavour (own, editable, others', unassigned). It is fixed at
        /// construction and drives the menu and the task-list-changed handler.
        /// </summary>
        private TasksPageModelType _pageModelType;
        /// <summary>
        /// Only Item1 is used here, as the employee id handed to the page model, or Guid.Empty when
        /// no employee is given.
        /// </summary>
        private Tuple<Guid, string, bool, string> _employee;
        private bool _isSwipeLeft;
        private bool _isSwipeRight;
        /// <summary>
        /// Row index for ScrollToIndex to restore; -1 means there is nothing to scroll to.
        /// </summary>
        private int _selectedIndex;
        /// <summary>
        /// Groups to re-collapse by Key after the list's ItemsSource is replaced. It is created in
        /// PreLoad, so it is reset on first load only.
        /// </summary>
        private HashSet<GroupResult> _collapsedGroups;
        /// <summary>
        /// Raised while the code itself expands and collapses groups, so other handlers can tell
        /// these changes from user taps.
        /// </summary>
        private bool _isInitiatedByCode;
        /// <summary>
        /// One-shot flag: on the first grouped ItemsSource with more than one group, everything is
        /// collapsed once, then the flag is cleared.
        /// </summary>
        private bool _isNeedToCollapseAllOnFirstAppearing;
        /// <summary>
        /// Row count (headers plus items) computed by SetHeadersItemsCount; it is the upper bound
        /// that ScrollToIndex accepts.
        /// </summary>
        private int _headersItemsCount;
        private Shared.DataModels.DatabaseTables.Task _currentlyClickedTask;
        private bool _pagePopped;
        private bool _preLoaded;
        private ICommand _groupSendEntryCommand;
        private DateTime _lastDashboardUpdate;
        private ICommand _groupItemsReverse;

        /// <summary>
        /// Detaches this page from its model when the page leaves the navigation tree. The
        /// _pagePopped flag makes a second call a logged no-op, so the model's OnPopped and
        /// unregistration run at most once per page.
        /// </summary>
        private void OnPopped()
        {
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;

            if (PageModel != null)
            {
                // Removes the handler added in InitializePageModel, so the model's popup event
                // stops calling into this page.
                PageModel.ShowMeterSelectPopup -= MeterSelectShowPopup;

                PageModel.UnRegisterMessagingCenter();

                PageModel.OnPopped();
            }
        }

        /// <summary>
        /// A null Parent is taken as the page having been removed from its navigation stack, and
        /// that is what triggers OnPopped.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            if (Parent == null)
            {
                OnPopped();
            }
        }

        /// <summary>
        /// Only cheap setup runs here. The model is created at once, so bindings have a context,
        /// but its data load waits for PreLoad on the first OnAppearing.
        /// </summary>
        public TasksPageX1(TasksPageModelType pageModelType,
            Tuple<Guid, string, bool, string> employee = null)
        {
            InitializeComponent();
            RegisterNames();

            _isNeedToCollapseAllOnFirstAppearing = true;
            _pageModelType = pageModelType;
            _employee = employee;

            InitializePageModel();
        }

        /// <summary>
        /// Runs once per page instance, guarded by _preLoaded. The model's PreLoad must finish
        /// first, because the menu and grouping setup read GetMenuItems, IsGrouped and GroupLevel2
        /// from the loaded model. _preLoaded is set only after every step has completed.
        /// </summary>
        private async Task PreLoad()
        {
            if (_preLoaded) return;
            _collapsedGroups = new HashSet<GroupResult>();

            await MyUtils.ExecuteActionWithProgressDialogAsync("TasksPage PreLoad", async () => { await PageModel.PreLoad(); });

            InitializeOthers();

            InitializeMenu();

            InitializeGroupHeader();

            InitializeTaskListChanged();

            _preLoaded = true;
        }

        #region Initializations
        private void InitializePageModel()
        {
            // Navigation is passed so the model can push and pop pages itself.
            PageModel = new TasksPageModelX1(Navigation,
                _pageModelType, _employee?.Item1 ?? Guid.Empty);
            BindingContext = PageModel;

            // Paired with the unsubscribe in OnPopped.
            PageModel.ShowMeterSelectPopup += MeterSelectShowPopup;
        }

        private void InitializeOthers()
        {
            //init
            _selectedIndex = -1;

            _isSwipeRight = false;
            _isSwipeLeft = false;

            BackgroundColor = StyleKit.Colors.WhiteGrey;

            Title = Strings.Tasks;

            // With UpdateSource on, a drag-and-drop reorder also reorders the underlying
            // collection instead of only the displayed rows.
            listView.DragDropController.UpdateSource = true;

            // Swiping is turned off only for this one configured device value. The null check
            // keeps Equals from being called on a null Config.Device.
            if (Config.Device != null && Config.Device.Equals("daisy_sprout"))
            {
                listView.AllowSwiping = false;
            }
        }

        /// <summary>
        /// Editable lists always get the right menu. TasksOthers and TasksUnassigned get it only
        /// with the AllowTaskListGrouping permission. Every other type leaves DisplayRightMenu as
        /// the model set it.
        /// </summary>
        private void InitializeMenu()
        {
            MenuListView.ItemsSource = PageModel.GetMenuItems();
            if (_pageModelType == TasksPageModelType.Editable || (_pageModelType == TasksPageModelType.TasksOthers
                    && Config.CheckPermissions2(Permissions2.AllowTaskListGrouping)) ||
                (_pageModelType == TasksPageModelType.TasksUnassigned && Config.CheckPermissions2(
                    Permissions2.AllowTaskListGrouping)))
            {
                PageModel.DisplayRightMenu = true;
            }
        }

        /// <summary>
        /// The order of Add sets the nesting: the first descriptor makes the outer groups and the
        /// second the subgroups. PropertyName only labels each level; the real key is computed per
        /// item by KeySelector. The `as` cast turns any non-Task item into null, which yields the
        /// General group.
        /// </summary>
        private void InitializeGroupHeader()
        {
            if (PageModel.IsGrouped)
            {
                listView.DataSource.GroupDescriptors.Add(new GroupDescriptor()
                {
                    PropertyName = GetPropertyNameByGroupTasksByParameter(1),
                    KeySelector = (task) =>
                    {
                        Shared.DataModels.DatabaseTables.Task taskToGroup =
                            task as Shared.DataModels.DatabaseTables.Task;
                        return GetKeySelectorByGroupTasksByParameter(taskToGroup, 1);
                    },
                    Comparer = new GroupHeaderComparer()
                });

                if (PageModel.GroupLevel2)
                {
                    listView.DataSource.GroupDescriptors.Add(new GroupDescriptor()
                    {
                        PropertyName = GetPropertyNameByGroupTasksByParameter(2),
                        KeySelector = (task) =>
                        {
                            Shared.DataModels.DatabaseTables.Task taskToGroup =
                                task as Shared.DataModels.DatabaseTables.Task;
                            return GetKeySelectorByGroupTasksByParameter(taskToGroup, 2);
                        },
                        Comparer = new GroupHeaderComparer()
                    });
                }
            }
        }

        /// <summary>
        /// Reacts to task-list changes reported from transactions. Own and editable lists refresh,
        /// unless entries are currently being sent. The TasksOthers and TasksUnassigned lists just
        /// drop the selected task. Other page types ignore the message.
        /// </summary>
        private void InitializeTaskListChanged()
        {
            MessagingCenter.Subscribe<string>(this, Messages.Message_TaskListChangedInTransactions, async (sender) =>
            {
                switch (_pageModelType)
                {
                    case TasksPageModelType.Tasks:
                    case TasksPageModelType.Editable:
                        if (Config.IsSendingEntriesInTasks) break;
                        // A sender of "APP" pushes the refresh onto a thread-pool thread with
                        // Task.Run; any other sender refreshes on the thread that delivered the
                        // message.
                        if (sender == "APP")
                        {
                            if (PageModel.IsClosedAndNotDone)
                            {
                                await Task.Run(() => PageModel.RefreshClosedAndNotDoneTasksList());
                            }
                            else
                            {
                                await Task.Run(() => PageModel.RefreshTaskListAndPerformNextEntryByPermission(false));
                            }
                        }
                        else
                        {
                            if (PageModel.IsClosedAndNotDone)
                            {
                                await PageModel.RefreshClosedAndNotDoneTasksList();
                            }
                            else
                            {
                                PageModel.RefreshTaskListAndPerformNextEntryByPermission(false);
                            }
                        }
                        break;
                    case TasksPageModelType.TasksOthers:
                    case TasksPageModelType.TasksUnassigned:
                        PageModel.RemoveSelectedTask();
                        break;
                }
            });
        }
        #endregion

        /// <summary>
        /// The model may raise this event off the UI thread, so showing the popup is marshalled to
        /// the main thread. The null-conditional covers a popup that is not there.
        /// </summary>
        private void MeterSelectShowPopup()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                MeterSelectPopup?.Show();
            });
        }

        /// <summary>
        /// Multi-selection mode or a report-all request gives the menu for every selected task;
        /// otherwise the ordinary menu. The non-short-circuit | has the same result here because
        /// both operands are plain bools.
        /// </summary>
        private IEnumerable<MyMenuItem> GetSubMenuItems(bool fromReportAll = false)
        {
            if (PageModel.IsMultiSelectionMode | fromReportAll)
            {
                return PageModel.GetMultipleTasksMenuItems(PageModel.Tasks.Where(t => t.IsSelected));
            }

            return PageModel.GetMenuItems();
        }

        /// <summary>
        /// Gives the position of the group's first task within DisplayItems, or -1 for a null or
        /// empty group or a task not found there.
        /// </summary>
        private int GetGroupFirstTaskIndex(GroupResult groupResult)
        {
            int groupFirstTaskIndex = -1;
            if (groupResult != null && groupResult.Items.GetCount() > 0)
            {
                var task = groupResult.Items.GetItem(0);
                if (task != null)
                {
                    groupFirstTaskIndex = listView.DataSource.DisplayItems.IndexOf(task);
                }
            }

            return groupFirstTaskIndex;
        }

        /// <summary>
        /// Counts displayed rows: one per top-level group, plus its item count, plus one per
        /// subgroup when level 2 is on. Example: groups of 3 and 2 tasks without level 2 give
        /// 1+3+1+2 = 7. Ungrouped lists use the task count. On an exception, the count stays at
        /// whatever was reached after the reset to 0.
        /// </summary>
        private void SetHeadersItemsCount()
        {
            try
            {
                _headersItemsCount = 0;
                if (PageModel.IsGrouped)
                {
                    foreach (GroupResult item in listView.DataSource.Groups)
                    {
                        _headersItemsCount++;
                        if (item.Items != null)
                        {
                            _headersItemsCount += item.Items.GetCount();
                        }

                        if (PageModel.GroupLevel2 && item.SubGroups != null)
                        {
                            foreach (GroupResult subItem in item.SubGroups)
                            {
                                _headersItemsCount++;
                            }
                        }
                    }
                }
                else
                {
                    _headersItemsCount = PageModel.Tasks.Count;
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, $"In {nameof(SetHeadersItemsCount)}");
            }
        }

        /// <summary>
        /// Scrolls only when the stored index lies in 0.._headersItemsCount inclusive. The scroll
        /// is queued on the main thread so it runs after layout work queued before it.
        /// </summary>
        private void ScrollToIndex()
        {
            try
            {
                if (_selectedIndex >= 0 && _selectedIndex <= _headersItemsCount)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        listView.LayoutManager.ScrollToRowIndex(_selectedIndex);
                    });
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, $"In {nameof(ScrollToIndex)}");
            }
        }

        /// <summary>
        /// Level 2 reads the level-2 setting and any other level reads level 1. The setting is then
        /// mapped to a property-name label.
        /// </summary>
        private string GetPropertyNameByGroupTasksByParameter(int level)
        {
            string groupTasksBy = "";
            if (level == 2)
            {
                groupTasksBy = Config.GroupTasksByLevel2;
            }
            else
            {
                groupTasksBy = Config.GroupTasksByLevel1;
            }

            return MyUtils.GetDataToGroupByLabels(groupTasksBy);
        }

        /// <summary>
        /// Builds the group key string for one task at one level. A null task, an empty setting or
        /// any exception gives Strings.General. In IEC mode the two configured user-data labels are
        /// tried first, then the standard types, and the key gets a second line with totals.
        /// Otherwise only the standard types apply, with no totals.
        /// </summary>
        private string GetKeySelectorByGroupTasksByParameter(Shared.DataModels.DatabaseTables.Task task, int level)
        {
            string groupTasksBy = "";
            if (level == 2)
            {
                groupTasksBy = Config.GroupTasksByLevel2;
            }
            else
            {
                groupTasksBy = Config.GroupTasksByLevel1;
            }

            try
            {
                if (task == null || string.IsNullOrEmpty(groupTasksBy))
                {
                    return Strings.General;
                }

                string taskGroupBy;
                if (Config.IsIec && Config.TaskUserDataArrayForGroupBy != null)
                {
                    string groupName = "";
                    // Matching is by prefix: the setting must start with the configured label for
                    // Data23. A blank label skips this branch.
                    if (!string.IsNullOrWhiteSpace(Config.TaskUserDataArrayForGroupBy[(int)UserData.Data23]) &&
                        groupTasksBy.StartsWith(Config.TaskUserDataArrayForGroupBy[(int)UserData.Data23]))
                    {
                        // Uses both fields only when Data24 is non-blank. Data23 "A" with Data24
                        // "B" gives "A|B"; a blank Data24 gives General whatever Data23 holds.
                        groupName = !string.IsNullOrWhiteSpace(task.Data24)
                            ? string.Concat(task.Data23, "|", task.Data24)
                            : Strings.General;
                    }
                    else if (!string.IsNullOrWhiteSpace(Config.TaskUserDataArrayForGroupBy[(int)UserData.Data6]) &&
                             groupTasksBy.StartsWith(Config.TaskUserDataArrayForGroupBy[(int)UserData.Data6]))
                    {
                        // Data6, a bar, then Data13 and a space-prefixed Data14 when non-blank.
                        // Data6 "10", Data13 "North", Data14 "2" gives "10|North 2"; with both
                        // blank it gives "10|".
                        groupName = task.Data6 + "|";
                        groupName += !string.IsNullOrWhiteSpace(task.Data13) ? task.Data13 : "";
                        groupName += !string.IsNullOrWhiteSpace(task.Data14) ? $" {task.Data14}" : "";
                    }
                    else if (groupTasksBy.StartsWith(GroupTaskByString.TaskType))
                    {
                        groupName = task.TaskType != null ? task.TaskType.Name : Strings.General;
                    }
                    else if (groupTasksBy.StartsWith(GroupTaskByString.CustomerName))
                    {
                        // Prefers the POI name, then the customer name, then General.
                        groupName = !string.IsNullOrEmpty(task.Poi?.Name)
                            ? task.Poi.Name
                            : !string.IsNullOrEmpty(task.CustomerName)
                                ? task.CustomerName
                                : Strings.General;
                    }
                    else if (groupTasksBy.StartsWith(GroupTaskByString.WorkOrder))
                    {
                        // Description and number joined by " - ", only when the description is
                        // non-empty.
                        groupName = !string.IsNullOrEmpty(task.WorkOrder?.Description)
                            ? $"{task.WorkOrder.Description} - {task.WorkOrder.Number}"
                            : Strings.General;
                    }
                    else
                    {
                        groupName = task.GetDataToGroupBy(groupTasksBy);
                        groupName = string.IsNullOrEmpty(groupName) ? Strings.General : groupName;
                    }

                    //Get sum
                    int taskLinesForGroupSum = 0;
                    int taskAmountForGroupSum = 0;
                    int taskPriceForGroupSum = 0;
                    // The totals cover every loaded task whose level-1 key matches this task's
                    // key, and at level 2 also whose level-2 key matches. The keys come from
                    // GetKeyToGroupBy, not from the display name built above.
                    var taskKeyLevel1 = task.GetKeyToGroupBy(Config.GroupTasksByLevel1);
                    var taskKeyLevel2 = task.GetKeyToGroupBy(Config.GroupTasksByLevel2);
                    foreach (var taskToSum in PageModel.Tasks.Where(t =>
                    {
                        return t.GetKeyToGroupBy(Config.GroupTasksByLevel1) == taskKeyLevel1 &&
                               (level == 1 || t.GetKeyToGroupBy(Config.GroupTasksByLevel2) == taskKeyLevel2);
                    }))
                    {
                        // Data37 is split on single spaces, and only exactly three parts count.
                        // Each part has its first two characters dropped and the rest parsed as an
                        // int; parts that fail to parse are skipped. "ab4 cd10 ef250" adds 4, 10
                        // and 250. A null Data37, or a part shorter than two characters, throws,
                        // and the catch then returns General for this task.
                        var valueSumArray = taskToSum.Data37.Split(" ", StringSplitOptions.None);
                        if (valueSumArray.Count() == 3)
                        {
                            if (int.TryParse(valueSumArray[0].Substring(2), out int value))
                                taskLinesForGroupSum += value;
                            if (int.TryParse(valueSumArray[1].Substring(2), out value))
                                taskAmountForGroupSum += value;
                            if (int.TryParse(valueSumArray[2].Substring(2), out value))
                                taskPriceForGroupSum += value;
                        }
                    }

                    // The key carries the group name, a newline, and the three totals after short
                    // labels. Tasks of one group share these totals, so they share one key string.
                    return
                        $"{groupName}\nנ:{taskLinesForGroupSum} א:{taskAmountForGroupSum} פ:{taskPriceForGroupSum}";
                }

                // Outside IEC mode the same standard types apply, without totals.
                if (groupTasksBy.StartsWith(GroupTaskByString.TaskType))
                {
                    return task.TaskType != null ? task.TaskType.Name : Strings.General;
                }

                if (groupTasksBy.StartsWith(GroupTaskByString.CustomerName))
                {
                    return !string.IsNullOrEmpty(task.Poi?.Name)
                        ? task.Poi.Name
                        : !string.IsNullOrEmpty(task.CustomerName)
                            ? task.CustomerName
                            : Strings.General;
                }

                if (groupTasksBy.StartsWith(GroupTaskByString.WorkOrder))
                {
                    return !string.IsNullOrEmpty(task.WorkOrder?.Description)
                        ? $"{task.WorkOrder.Description} - {task.WorkOrder.Number}"
                        : Strings.General;
                }

                // Any other setting reads the task's matching field; an empty value falls back to
                // General.
                taskGroupBy = task.GetDataToGroupBy(groupTasksBy);
                return !string.IsNullOrEmpty(taskGroupBy) ? taskGroupBy : Strings.General;
            }
            catch (Exception e)
            {
                Logger.GetLogger().Error(e, $"In {nameof(GetKeySelectorByGroupTasksByParameter)}");
                return Strings.General;
            }
        }

        #region menu stuffs
        /// <summary>
        /// Closing the drawer also clears the submenu back stack and empties the menu list.
        /// </summary>
        private void HideDrawer()
        {
            PageModel.MenuItemsListsStack.Clear();
            navigationDrawer.IsOpen = false;
            MenuListView.ItemsSource = new ObservableCollection<MyMenuItem>();
        }

        /// <summary>
        /// Opening clears the back stack but keeps the current menu items.
        /// </summary>
        private void DisplayDrawer()
        {
            PageModel.MenuItemsListsStack.Clear();
            navigationDrawer.IsOpen = true;
        }

        private void ToggleDrawer()
        {
            if (navigationDrawer.IsOpen)
            {
                HideDrawer();
            }
            else
            {
                DisplayDrawer();
            }
        }
        #endregion menu stuffs

        #region page lifecycle
        /// <summary>
        /// async void, so exceptions past this point are not seen by the caller. PreLoad is awaited
        /// before subscribing, so handlers meet a loaded model. The subscriptions are added on
        /// every appearance and removed with matching type arguments in OnDisappearing, which keeps
        /// them from piling up.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await PreLoad();

            MessagingCenter.Subscribe<string, string>(this, Messages.Message_ScannerResult, (s, scannerData) =>
            {
                PageModel.OnScanResult(scannerData);
            });

            // Clears every descriptor and, when grouping, rebuilds them the same way as
            // InitializeGroupHeader. When more than one group results, all of them are collapsed.
            // Ungrouping leaves no descriptors.
            MessagingCenter.Subscribe<string, bool>(this, Messages.Message_TaskListGroupUngroup, (s, isGrouped) =>
            {
                listView.DataSource.GroupDescriptors.Clear();
                if (isGrouped)
                {
                    listView.DataSource.GroupDescriptors.Add(
                        new GroupDescriptor()
                        {
                            PropertyName = GetPropertyNameByGroupTasksByParameter(1),
                            KeySelector = (task) =>
                            {
                                Shared.DataModels.DatabaseTables.Task taskToGroup =
                                    task as Shared.DataModels.DatabaseTables.Task;
                                return GetKeySelectorByGroupTasksByParameter(taskToGroup, 1);
                            },
                            Comparer = new GroupHeaderComparer()
                        });
                    if (PageModel.GroupLevel2)
                    {
                        listView.DataSource.GroupDescriptors.Add(new GroupDescriptor()
                        {
                            PropertyName = GetPropertyNameByGroupTasksByParameter(2),
                            KeySelector = (task) =>
                            {
                                Shared.DataModels.DatabaseTables.Task taskToGroup =
                                    task as Shared.DataModels.DatabaseTables.Task;
                                return GetKeySelectorByGroupTasksByParameter(taskToGroup, 2);
                            },
                            Comparer = new GroupHeaderComparer()
                        });
                    }

                    if (listView.DataSource.Groups?.Count > 1)
                    {
                        listView.CollapseAll();
                    }
                }
            });

            //subscribe show subMenu
            MessagingCenter.Subscribe<string>("", Messages.Message_ShowFilterByDateSubMenu, s =>
            {
                MenuListView.ItemsSource = PageModel.ShowFilterByDateSubMenu();
            });

            MessagingCenter.Subscribe<string, int>("", Messages.Message_ShowGroupBySubMenu, (s, level) =>
            {
                MenuListView.ItemsSource = PageModel.ShowGroupBySubMenu(level);
            });

            // Choosing a status filter clears the first-row selection and closes the drawer.
            MessagingCenter.Subscribe<string>("", Messages.Message_ShowFilterByStatusSubMenu, s =>
            {
                PageModel.SelectedTaskFirstRow = null;
                HideDrawer();
            });

            PageModel.OpenScanner();

            // Detached in OnDisappearing, so each appearance attaches exactly one handler.
            pullToRefresh.Refreshing += PullToRefresh_Refreshing;
        }

        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<string, bool>(this, Messages.Message_TaskListGroupUngroup);
            MessagingCenter.Unsubscribe<string, string>(this, Messages.Message_ScannerResult);

            MessagingCenter.Unsubscribe<string>("", Messages.Message_ShowFilterByDateSubMenu);
            MessagingCenter.Unsubscribe<string, int>("", Messages.Message_ShowGroupBySubMenu);
            MessagingCenter.Unsubscribe<string>("", Messages.Message_ShowFilterByStatusSubMenu);

            pullToRefresh.Refreshing -= PullToRefresh_Refreshing;
            base.OnDisappearing();
        }
        #endregion page lifecycle

        /// <summary>
        /// Handles back in this order: close the popup layout, go up one submenu level or close the
        /// drawer, close the meter popup, leave multi-selection, then run the model's back command
        /// unless a job is running. Every path returns true, so the system's own back navigation
        /// never runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (popupLayout.IsOpen)
            {
                popupLayout.IsOpen = false;
                return true;
            }

            if (navigationDrawer.IsOpen)
            {
                if (PageModel.MenuItemsListsStack.Count != 0)
                {
                    MenuListView.ItemsSource = PageModel.MenuItemsListsStack.Pop();
                }
                else
                {
                    HideDrawer();
                }

                return true;
            }

            if (MeterSelectPopup.IsOpen)
            {
                MeterSelectPopup.IsOpen = false;
                return true;
            }

            if (PageModel.IsMultiSelectionMode)
            {
                PageModel.IsMultiSelectionMode = false;
                return true;
            }

            if (!PageModel.InJob())
            {
                // StartJob is called before BackCommand, so further back presses are ignored while
                // it runs.
                PageModel.StartJob();
                PageModel.BackCommand.Execute(null);
            }

            return true;
        }

        #region page events
        /// <summary>
        /// Clears the scroll target, so a refresh does not jump back to an old row. Editable lists
        /// are not refreshed here. The spinner flag is set and cleared in the same call.
        /// </summary>
        private void PullToRefresh_Refreshing(object sender, EventArgs e)
        {
            _selectedIndex = -1;

            pullToRefresh.IsRefreshing = true;
            if (PageModel.PageModelType != TasksPageModelType.Editable)
            {
                PageModel.RefreshCommand.Execute(null);
            }

            pullToRefresh.IsRefreshing = false;
        }

        /// <summary>
        /// Only an ItemsSource change is acted on. The collapse work is queued to the main thread.
        /// Row counting and the scroll run right away, and ScrollToIndex queues its own scroll
        /// behind the collapse block.
        /// </summary>
        private void ListView_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ItemsSource")

            {
                try
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            if (PageModel.IsGrouped)
                            {
                                // Nullable count: when Groups is null, both the > 1 and == 1
                                // comparisons are false, and nothing changes.
                                var listGroupCount = listView.DataSource.Groups?.Count;
                                //collapse concluded if needed
                                if (_collapsedGroups.Count > 0)
                                {
                                    // Restores remembered collapsed groups. Everything is expanded
                                    // first, then each saved group is matched to a new group by
                                    // Key and collapsed. Groups with no match stay expanded.
                                    _isInitiatedByCode = true;
                                    listView.ExpandAll();
                                    _collapsedGroups.ForEach(
                                        g =>
                                        {
                                            var newListGroupToCollapse = listView.DataSource.Groups.Find(g2 => g.Key.Equals(g2.Key));
                                            if (newListGroupToCollapse != null)
                                            {
                                                listView.CollapseGroup(newListGroupToCollapse);
                                            }
                                        });
                                    _isInitiatedByCode = false;
                                }
                                else if (listGroupCount > 1 && _isNeedToCollapseAllOnFirstAppearing)
                                {
                                    // Clears the flag first, so the collapse-all happens only on
                                    // the first multi-group load.
                                    _isNeedToCollapseAllOnFirstAppearing = false;
                                    listView.CollapseAll();
                                }
                                else if (listGroupCount == 1)
                                {
                                    // A lone group is always shown expanded.
                                    listView.ExpandAll();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            var groupLevelChar = (PageModel.GroupLevel2) ? "Level 2 Grouping" :
                                (PageModel.IsGrouped) ? "Level 1 Grouping" : "No Grouping";
                            Logger.GetLogger().Error(ex, "With {GroupLevel}", groupLevelChar);
                        }
                    });


                    SetHeadersItemsCount();
                    ScrollToIndex();
                }
                catch (Exception ex)
                {
                    var groupLevelChar = (PageModel.GroupLevel2) ? "Level 2 Grouping" :
                        (PageModel.IsGrouped) ? "Level 1 Grouping" : "No Grouping";
                    Logger.GetLogger().Error(ex, "With {GroupLevel}", groupLevelChar);
                }
            }
        }
        #endregion page events
    }
}
