/*
 * Builds the option menus shown for a single task and handles a few task actions: reopening a
 * closed task and sorting or unsorting the task list. GetTaskMenuItems is the main entry point. It
 * picks menu items by PageModelType, permissions, server protocol and task status, and wires each
 * item to a click handler. MapInfoEntriesTypes and GetAdditionalInfoMenuItems split
 * additional-info keys on their first '|' into top-level headers and submenu entries.
 * OnReopenClick, SortByPriorityAndDistance and Unsort change the shared Tasks list and the
 * _isSortedTasksList flag, then rely on RefreshListWithProgressDialog to reload it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Network;
using Xamarin.Forms;

// ReSharper disable RedundantIfElseBlock
// ReSharper disable HeuristicUnreachableCode
// ReSharper disable ConditionIsAlwaysTrueOrFalse

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        #region Options Menus

        /// <summary>
        /// Starts from an empty collection and adds items in a fixed order: Info, then either
        /// Reopen or the map, command, form, reassign, additional-info, customer-visit and file
        /// items. The order of Add calls is the order the menu shows, so moving a block reorders
        /// the menu.
        /// </summary>
        public ObservableCollection<MyMenuItem> GetTaskMenuItems(Task task, bool calledFromTaskInfoPage = false)
        {
            // The task is wrapped in a one-element list so the same validity check used for
            // multi-task selections decides which commands this single task offers.
            var commands = GetValidCommands(new List<Task> { task });

            var taskMenuItems = new ObservableCollection<MyMenuItem>();

            // The switch has no default, so any page model type not listed below returns an empty
            // menu.
            switch (PageModelType)
            {
                case TasksPageModelType.Dashboard:
                case TasksPageModelType.DashboardX1:
                case TasksPageModelType.TaskManagement:
                case TasksPageModelType.TaskManagementX1:

                    // Info is added first for every dashboard and task-management type, whatever
                    // the task's status.
                    taskMenuItems.Add(new MyMenuItem(Strings.Info, StyleKit.Icons.Info, async () => await OnInfoClick(task)));

                    // Because && binds tighter than ||, this is true when IsClosedAndNotDone
                    // holds, or when called from the info page while the status filter is Closed.
                    // In that branch at most Info and Reopen are added. Reopen also needs not
                    // being on the info page, server protocol 32 or higher, the ReopenNotDoneTask
                    // permission and a NotDone status.
                    if (IsClosedAndNotDone ||
                        calledFromTaskInfoPage && Config.FilterTasksByStatusParameter == TaskStatus.Closed)
                    {
                        // reopen if "done" tabs in tasks tab are active
                        if (!calledFromTaskInfoPage && Config.ServerProtocol >= 32 &&
                            Config.CheckPermissions(Permissions.ReopenNotDoneTask) &&
                            task.Status == TaskStatus.NotDone)
                        {
                            taskMenuItems.Add(new MyMenuItem(Strings.Reopen, StyleKit.Icons.Reopen,
                                async () =>
                                    await OnReopenClick(task)));
                        }
                    }
                    else
                    {
                        // Map and Navigate come as a pair: both need the ViewMaps permission and a
                        // task location, and neither appears alone.
                        if (Config.CheckPermissions(Permissions.ViewMaps) && task.HasLocation)
                        {
                            taskMenuItems.Add(new MyMenuItem(Strings.Map, StyleKit.Icons.Map,
                                () => {
                                    OnMapClick(task);
                                }));
                            taskMenuItems.Add(new MyMenuItem(Strings.Navigate, StyleKit.Icons.Waze,
                                () => {
                                    MyUtils.OnNavigationClick(task);
                                }));
                        }

                        // add command options
                        foreach (var command in commands)
                        {
                            // One item is added per command, in the order GetValidCommands
                            // returned them. A command value with no case here adds nothing.
                            switch (command)
                            {
                                case TaskCommands.Confirm:
                                    {
                                        // Command titles come from Config.TaskEntries in the
                                        // order ConfigService fills it, not the enum's order.
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[0],
                                            StyleKit.Icons.Confirm, async () => await OnCommandTapped(TaskCommands.Confirm, task)));

                                        break;
                                    }
                                case TaskCommands.TaskLoading:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[1],
                                            StyleKit.Icons.TaskLoading, async () => await OnCommandTapped(TaskCommands.TaskLoading, task)));
                                        break;
                                    }
                                case TaskCommands.EnRoute:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[2],
                                            StyleKit.Icons.EnRoute, async () => await OnCommandTapped(TaskCommands.EnRoute, task)));
                                        break;
                                    }
                                case TaskCommands.Arrived:
                                    {
                                        // The TaskEntries index does not follow the case order.
                                        // Arrived is listed fourth but reads entry 10, while Start
                                        // reads entry 3, so each index must be changed together
                                        // with the ConfigService fill order.
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[10],
                                            StyleKit.Icons.Arrived, async () => await OnCommandTapped(TaskCommands.Arrived, task)));
                                        break;
                                    }
                                case TaskCommands.Start:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[3],
                                            StyleKit.Icons.Start, async () => await OnCommandTapped(TaskCommands.Start, task)));
                                        break;
                                    }
                                case TaskCommands.TaskUnloading:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[4],
                                            StyleKit.Icons.TaskUnloading, async () => await OnCommandTapped(TaskCommands.TaskUnloading, task)));
                                        break;
                                    }
                                case TaskCommands.Suspend:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[5],
                                            StyleKit.Icons.Suspend, async () => await OnCommandTapped(TaskCommands.Suspend, task)));
                                        break;
                                    }
                                case TaskCommands.Close:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[6],
                                            StyleKit.Icons.Checkmark, async () => await OnCommandTapped(TaskCommands.Close, task)));
                                        break;
                                    }
                                case TaskCommands.SuspendAndClose:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[8],
                                            StyleKit.Icons.SuspendAndClose, async () => await OnCommandTapped(TaskCommands.SuspendAndClose, task)));
                                        break;
                                    }
                                case TaskCommands.NotDone:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[7],
                                            StyleKit.Icons.NotDone, async () => await OnCommandTapped(TaskCommands.NotDone, task)));
                                        break;
                                    }
                                case TaskCommands.Decline:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[9],
                                            StyleKit.Icons.Cross, async () => await OnCommandTapped(TaskCommands.Decline, task)));
                                        break;
                                    }
                                case TaskCommands.ReadyForReview:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[11],
                                            StyleKit.Icons.Search, async () => await OnCommandTapped(TaskCommands.ReadyForReview, task)));
                                        break;
                                    }
                                case TaskCommands.RescheduleTaskRequest:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[12],
                                            StyleKit.Icons.TaskClock, async () => await OnCommandTapped(TaskCommands.RescheduleTaskRequest, task)));
                                        break;
                                    }
                                case TaskCommands.Custom1:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[13],
                                            StyleKit.Icons.Checkmark, async () => await OnCommandTapped(TaskCommands.Custom1, task)));
                                        break;
                                    }
                                case TaskCommands.Custom2:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[14],
                                            StyleKit.Icons.Checkmark, async () => await OnCommandTapped(TaskCommands.Custom2, task)));
                                        break;
                                    }
                                case TaskCommands.Custom3:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[15],
                                            StyleKit.Icons.Checkmark, async () => await OnCommandTapped(TaskCommands.Custom3, task)));
                                        break;
                                    }
                                case TaskCommands.Custom4:
                                    {
                                        taskMenuItems.Add(new MyMenuItem(Config.TaskEntries[16],
                                            StyleKit.Icons.Checkmark, async () => await OnCommandTapped(TaskCommands.Custom4, task)));
                                        break;
                                    }
                                case TaskCommands.FormFill:
                                    {
                                        // A FormFill item from the command list is independent of
                                        // the permission and workflow check below, which can add
                                        // its own FormFill item.
                                        taskMenuItems.Add(new MyMenuItem(Strings.FormFill,
                                            StyleKit.Icons.Form, async () => await OnCommandTapped(TaskCommands.FormFill, task)));
                                        break;
                                    }
                            }
                        }

                        // add formFill if client/server supports formFill
                        if (task.Status != TaskStatus.ReadyForReview && task.Status != TaskStatus.ReadyForApproval)
                        {
                            // FormFill is added only when the ViewTaskFormFill permission is
                            // granted and _hasTaskWorkflow is false.
                            if (Config.CheckPermissions2(Permissions2.ViewTaskFormFill) && !_hasTaskWorkflow)
                            {
                                taskMenuItems.Add(new MyMenuItem(Strings.FormFill,
                                    StyleKit.Icons.Form, async () => await OnCommandTapped(TaskCommands.FormFill, task)));
                            }

                            // A task whose Number is exactly the string "0" never gets a Reassign
                            // item here.
                            if (Config.CheckPermissions(Permissions.ReassignTasks) && task.Number.Equals("0") == false)
                            {
                                taskMenuItems.Add(new MyMenuItem(Strings.Reassign,
                                    StyleKit.Icons.Reassign, async () => await OnCommandTapped(TaskCommands.Reassign, task)));
                            }
                        }

                        // Additional Info
                        if (task.AdditionalInfoParsed != null)
                        {
                            // The key map is built once from all keys before the loop. Each key's
                            // item can then see whether the same prefix also appears as a plain
                            // key or as a '|' key elsewhere in the dictionary.
                            var additionalInfoEntriesTypes = MapInfoEntriesTypes(task.AdditionalInfoParsed);

                            foreach (var pair in task.AdditionalInfoParsed)
                            {
                                var key = pair.Key;

                                MyMenuItem subGroupsMenu = null;

                                // if it has the | char, it is a submenu, so we need to manage it differently
                                if (key.Contains("|"))
                                {
                                    // Looks for an existing header with the same prefix, so keys
                                    // "Parts|A" and "Parts|B" yield a single "Parts" header. Only
                                    // the part before the first '|' is compared.
                                    if (taskMenuItems != null && taskMenuItems.Count > 0)
                                    {
                                        subGroupsMenu = taskMenuItems.ToList().Find(g =>
                                            string.Equals(g.Title, key.Substring(0, key.IndexOf('|'))) &&
                                            g.NeedToDisplaySubMenu);
                                    }

                                    if (subGroupsMenu is null)
                                    {
                                        // The header's action is a no-op, and its title is the
                                        // prefix alone. Its entries are produced by
                                        // GetAdditionalInfoMenuItems.
                                        taskMenuItems.Add(new MyMenuItem(key.Substring(0, key.IndexOf('|')),
                                            StyleKit.Icons.Info, () => { }, true));
                                    }
                                }
                                else // else it is a parent menu item, it can has submenus or not
                                {
                                    // here we add a special behavior when there is an item in the top-level menu
                                    // with the same name as a submenu. In that case, we change its name so its
                                    // title becomes "Main". If it is a specialized item with only one group of 
                                    // additional info, it does not open empty menus, it directly opens the info
                                    // collection.
                                    // Else, it opens a menu so the user can select what is desired.
                                    if (additionalInfoEntriesTypes.ContainsKey(key))
                                    {
                                        var additionalInfoEntryType = additionalInfoEntriesTypes[key];

                                        // When a prefix is both a plain key and a '|' prefix, the
                                        // plain item is renamed. For example, with keys "Parts"
                                        // and "Parts|A", the plain item becomes "Parts - Main" and
                                        // the header stays "Parts". The renamed title also stops
                                        // the header search above from matching the plain item, so
                                        // a separate header is still added.
                                        if (additionalInfoEntryType.Item1 && additionalInfoEntryType.Item2)
                                        {
                                            key += $" - {Strings.Main}";
                                        }
                                    }

                                    // The click handler passes pair.Key, not the possibly renamed
                                    // key, so the info view receives the dictionary's original
                                    // key.
                                    taskMenuItems.Add(new MyMenuItem(key, StyleKit.Icons.Info,
                                        async () => await OnAdditionalInfoClick(pair.Key, pair.Value)));
                                }
                            }
                        }

                        // Customer Visit
                        if (task.Poi != null && Config.CheckPermissions4(Permissions4.AllowViewCustomerVisits))
                        {
                            // Customer visits need both a POI on the task and the
                            // AllowViewCustomerVisits permission.
                            taskMenuItems.Add(new MyMenuItem(Strings.CustomerVisits,
                                    StyleKit.Icons.Info, async () => await OnCommandTapped(TaskCommands.CustomerVisits, task)));
                        }
                        // Files
                        if (Config.ServerProtocol >= 27)
                        {
                            var taskFiles = _tasksService.GetTaskFiles(task.Id);

                            taskFiles?.ForEach(tf => taskMenuItems.Add(new MyMenuItem(Path.GetFileNameWithoutExtension(tf.Name),
                                StyleKit.Icons.Document, async () => await OnTaskFileClick(task.Guid, tf))));
                        }
                        else // ExternalFiles
                        {
                            task.ExternalFiles?.ForEach(externalFile
                                => taskMenuItems.Add(new MyMenuItem(Path.GetFileNameWithoutExtension(externalFile.Name),
                                    StyleKit.Icons.Document, async () => await OnExternalFileClick(task.Guid, externalFile))));
                        }
                    }

                    break;
                // Info and detail page types get no commands. They get only Info, which pushes a
                // TaskInfoPageX1 modally with this page model, plus the reassign options below.
                case TasksPageModelType.TaskInfo:
                case TasksPageModelType.TaskInfoX1:
                case TasksPageModelType.TaskDetails:
                case TasksPageModelType.TaskDetailsX1:
                    // info command
                    taskMenuItems.Add(new MyMenuItem(Strings.Info, StyleKit.Icons.Info,
                        // ReSharper disable once AsyncVoidLambda
                        async () => await _navigation.PushModalAsyncSingle(new TaskInfoPageX1(ref task, this)).ConfigureAwait(false)));

                    // reassign
                    if (Config.CheckPermissions(Permissions.ReassignTasks) && task.Number.Equals("0") == false)
                    {
                        taskMenuItems.Add(new MyMenuItem(Strings.Reassign,
                            StyleKit.Icons.Reassign, async () => await OnCommandTapped(TaskCommands.Reassign, task)));
                    }

                    // SelfAssignOfUnassignedTasks is checked separately from ReassignTasks, so
                    // both Reassign and ReassignToMe can appear. As with Reassign, a task with
                    // Number "0" gets neither.
                    if (Config.CheckPermissions3(Permissions3.SelfAssignOfUnassignedTasks) &&
                        task.Number.Equals("0") == false)
                    {
                        taskMenuItems.Add(new MyMenuItem(Strings.ReassignToMe, StyleKit.Icons.Reassign,
                            async () => await OnCommandTapped(TaskCommands.ReassignToMe, task)));
                    }

                    break;
            }

            // Always returns a new, non-null collection, which may be empty.
            return taskMenuItems;
        }

        /// <summary>
        /// To display the menu of additional info entries, we based on their keys format
        /// Key names that contain the "|" char are revert to a menu with submenus, the parent menus contains the prefix text before "|"
        /// When there is a menu item and a menu parent manu item with the same prefix, we change it to "PREFIX - Main"
        /// </summary>
        /// <param name="additionalInfo">Dictionary with keys containing additional info title</param>
        private Dictionary<string, (bool, bool)> MapInfoEntriesTypes(Dictionary<string, List<Tuple<string, string, string>>> additionalInfo)
        {
            // Item1 records that the name appears as a plain key, and Item2 that it appears as the
            // prefix of a '|' key. For keys "Parts", "Parts|A" and "Notes|X", the result is
            // Parts=(true,true) and Notes=(false,true).
            var result = new Dictionary<string, (bool, bool)>();
            string entryName;

            foreach (var pair in additionalInfo)
            {
                entryName = "";

                if(pair.Key.Contains("|"))
                {
                    // The prefix is everything before the first '|'. For "A|B|C" it is "A", and a
                    // key starting with '|' gives an empty prefix.
                    entryName = pair.Key.Substring(0, pair.Key.IndexOf('|'));

                    if(result.ContainsKey(entryName))
                    {
                        // The tuple is a value type, so the read copy is changed and then written
                        // back. Setting Item2 on the indexer result alone would not update the
                        // dictionary.
                        var current = result[entryName];
                        current.Item2 = true;
                        result[entryName] = current;
                    }
                    else
                    {
                        result.Add(entryName, (false, true));
                    }
                }
                else
                {
                    entryName = pair.Key;
                    if(result.ContainsKey(entryName))
                    {
                        var current = result[entryName];
                        current.Item1 = true;
                        result[entryName] = current;
                    }
                    else
                    {
                        result.Add(entryName, (true, false));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the submenu for one header. It keeps only keys containing '|' whose prefix
        /// equals title exactly, in dictionary order. For example, title "Parts" matches "Parts|A"
        /// but neither "Parts" nor "PartsX|A".
        /// </summary>
        public ObservableCollection<MyMenuItem> GetAdditionalInfoMenuItems(string title, Dictionary<string, List<Tuple<string, string, string>>> groupItems)
        {
            var additionalInfoMenuItems = new ObservableCollection<MyMenuItem>();
            var subMenuItems = groupItems.ToList().FindAll(g => g.Key.Contains('|') && g.Key.Substring(0, g.Key.IndexOf('|')).Equals(title));

            foreach (var groupItem in subMenuItems)
            {
                // The entry title is the text after the first '|'. "Parts|A|B" gives "A|B", and a
                // key ending in '|', such as "Parts|", gives an empty title.
                var newTitle = groupItem.Key.IndexOf('|') < groupItem.Key.Length - 1 ? groupItem.Key.Substring(groupItem.Key.IndexOf('|') + 1) : string.Empty;
                // Unlike the top-level items, the click passes the shortened title rather than the
                // full key, together with that key's entry list.
                additionalInfoMenuItems.Add(new MyMenuItem(newTitle, StyleKit.Icons.Info
                    , async () => await OnAdditionalInfoClick(newTitle, groupItem.Value)));
            }

            return additionalInfoMenuItems;
        }

        #endregion

        #region Manage Task Events
        /// <summary>
        /// Sends a ReopenTask message to the server whose payload is the task's Guid inside a
        /// TaskGuid element.
        /// </summary>
        private async System.Threading.Tasks.Task OnReopenClick(Task task)
        {
            var reply = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.ReopenTask, null, 0L, "<TaskGuid>" + task.Guid.ToString() + "</TaskGuid>", null);
            // A null reply, or a reply equal to that exact marker string, counts as failure. The
            // user is alerted, the error is logged and the list is not refreshed.
            if (reply is null || reply == "????????")
            {
                MyUtils.Alert(Strings.ReopenFailed);
                Logger.GetLogger().Error($"In TasksPageModelX1 OnReopenClick, Reopen failed");
            }
            else
            {
                // On success, transactions are fetched first, under a progress dialog, and only
                // then is the list refreshed. The refresh therefore runs after the fetch finishes.
                await MyUtils.ExecuteActionWithProgressDialogAsync("Reopen task", async () => { await _transactionsService.GetTransactionsAsync(); });
                await RefreshListWithProgressDialog();
            }
        }
        #endregion

        #region Tasks Sort
        /// <summary>
        /// Sorts a copy of Tasks and assigns the result back, rather than ordering the existing
        /// list in place. It then sets _isSortedTasksList.
        /// </summary>
        private void SortByPriorityAndDistance()
        {
            var newTasks = new List<Task>(Tasks);

            // Runs the distance update on every task before the ordering below reads each task's
            // Distance.
            newTasks.ForEach(s => s.UpdateDistanceFromCurrentLocationText(false));

            // Higher priority comes first, and ties go to the smaller distance. For example,
            // priorities 1, 2, 2 with distances 5, 9, 3 sort to (2,3), (2,9), (1,5).
            Tasks = newTasks.OrderByDescending(t => t.Priority).ThenBy(t => t.Distance).ToList();

            _isSortedTasksList = true;
        }

        /// <summary>
        /// Clears the sort flag before reloading the list through RefreshListWithProgressDialog. No
        /// ordering is applied here.
        /// </summary>
        private async System.Threading.Tasks.Task Unsort()
        {
            _isSortedTasksList = false;

            await RefreshListWithProgressDialog();
        }
        #endregion
    }
}
