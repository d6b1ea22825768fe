/*
 * Builds the context menu shown when several tasks are selected on the tasks page, as part of the
 * partial page model class. The selected tasks are reloaded from the tasks service by Guid, and
 * the commands valid for that refreshed list are chosen. Each command becomes a menu item with a
 * caption, an icon and an async action. Every action passes its command and the same refreshed
 * list to OnMultipleTasksCommandTapped. Which items appear depends on the page type and on the
 * ReassignTasks permission.
 */
using EldaVio.Globals;
using EldaVio.Shared.Controls.AutoFilterCustomFilterPage;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Common;
using EldaVio.Shared.Services.PageModels;
using EldaVio.Shared.Services.Printer;
using Syncfusion.SfDataGrid.XForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Exception = System.Exception;
using Permissions = EldaVio.Shared.Enums.Permissions;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
	public partial class TasksPageModelX1 : BasePageModel
	{
		#region Task Commands GetMultipleTasksMenuItems method

        /// <summary>
        /// Returns a new collection on each call, so callers can bind it directly. Items are added
        /// in the order GetValidCommands yields them, followed by Reassign when it applies.
        /// </summary>
        public ObservableCollection<MyMenuItem> GetMultipleTasksMenuItems(IEnumerable<Task> enumerableTasks)
        {
            var collection = new ObservableCollection<MyMenuItem>();

            // The input is copied into a list so its entries can be replaced in place without
            // touching the caller's sequence.
            var tasks = enumerableTasks.ToList();
            for (var i = 0; i < tasks.Count; i++)
            {
                // Each selected task is swapped for the copy returned by _tasksService.GetTask for
                // its Guid. Valid commands and the tapped actions then work on the service's
                // current state rather than on the objects passed in. The lambdas below capture
                // this refreshed list.
                tasks[i] = _tasksService.GetTask(tasks[i].Guid);
            }

            // An empty selection yields an empty menu. Returning here also keeps the tasks[0]
            // lookups further down from running on an empty list.
            if (tasks?.Count == 0)
                return collection;

            // GetValidCommands gets the whole refreshed list, so the set of commands it returns
            // decides which status items the open-tasks case can show.
            var commands = GetValidCommands(tasks);
            // Only open tasks get status commands. The assigned views get Reassign at most, and
            // any other page type gets an empty menu.
            switch (PageModelType)
            {
                case TasksPageModelType.OpenTasks:
                    foreach (var command in commands)
                    {
                        // Captions come from Config.TaskEntries by fixed index, and the index does
                        // not follow the case order. Arrived uses entry 10, NotDone 7 and
                        // SuspendAndClose 8, so changing the entries list means checking every
                        // index here. Commands without a case add nothing.
                        switch (command)
                        {
                            case TaskCommands.Confirm:
                                // Each item's lambda captures its own TaskCommands constant plus
                                // the shared list. A tap re-enters the page model with exactly
                                // that command and selection.
                                collection.Add(new MyMenuItem(Config.TaskEntries[0], StyleKit.Icons.Confirm,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Confirm, tasks); }));
                                break;
                            case TaskCommands.TaskLoading:
                                collection.Add(new MyMenuItem(Config.TaskEntries[1], StyleKit.Icons.TaskLoading,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.TaskLoading, tasks); }));
                                break;
                            case TaskCommands.EnRoute:
                                collection.Add(new MyMenuItem(Config.TaskEntries[2], StyleKit.Icons.EnRoute,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.EnRoute, tasks); }));
                                break;
                            case TaskCommands.Arrived:
                                collection.Add(new MyMenuItem(Config.TaskEntries[10], StyleKit.Icons.Arrived,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Arrived, tasks); }));
                                break;
                            case TaskCommands.Start:
                                collection.Add(new MyMenuItem(Config.TaskEntries[3], StyleKit.Icons.Start,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Start, tasks); }));
                                break;
                            case TaskCommands.TaskUnloading:
                                collection.Add(new MyMenuItem(Config.TaskEntries[4], StyleKit.Icons.TaskUnloading,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.TaskUnloading, tasks); }));
                                break;
                            case TaskCommands.Suspend:
                                collection.Add(new MyMenuItem(Config.TaskEntries[5], StyleKit.Icons.Suspend,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Suspend, tasks); }));
                                break;
                            case TaskCommands.Close:
                                collection.Add(new MyMenuItem(Config.TaskEntries[6], StyleKit.Icons.Checkmark,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Close, tasks); }));
                                break;
                            case TaskCommands.SuspendAndClose:
                                collection.Add(new MyMenuItem(Config.TaskEntries[8], StyleKit.Icons.SuspendAndClose,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.SuspendAndClose, tasks); }));
                                break;
                            case TaskCommands.NotDone:
                                collection.Add(new MyMenuItem(Config.TaskEntries[7], StyleKit.Icons.NotDone,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.NotDone, tasks); }));
                                break;
                            case TaskCommands.Decline:
                                collection.Add(new MyMenuItem(Config.TaskEntries[9], StyleKit.Icons.Cross,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Decline, tasks); }));
                                break;
                            case TaskCommands.ReadyForReview:
                                collection.Add(new MyMenuItem(Config.TaskEntries[11], StyleKit.Icons.Search,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.ReadyForReview, tasks); }));
                                break;
                            // The four custom commands read entries 13 to 16 and all reuse the
                            // checkmark icon, so only their captions tell them apart.
                            case TaskCommands.Custom1:
                                collection.Add(new MyMenuItem(Config.TaskEntries[13], StyleKit.Icons.Checkmark,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Custom1, tasks); }));
                                break;
                            case TaskCommands.Custom2:
                                collection.Add(new MyMenuItem(Config.TaskEntries[14], StyleKit.Icons.Checkmark,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Custom2, tasks); }));
                                break;
                            case TaskCommands.Custom3:
                                collection.Add(new MyMenuItem(Config.TaskEntries[15], StyleKit.Icons.Checkmark,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Custom3, tasks); }));
                                break;
                            case TaskCommands.Custom4:
                                collection.Add(new MyMenuItem(Config.TaskEntries[16], StyleKit.Icons.Checkmark,
                                                              async () => { await OnMultipleTasksCommandTapped(TaskCommands.Custom4, tasks); }));
                                break;
                        }
                    }


                    // Reassign for open tasks needs the permission, and the first selected task's
                    // Number must be neither empty nor "0". Only tasks[0] is inspected. For
                    // example, a selection whose first task has Number "0" gets no Reassign item,
                    // even if the other tasks have real numbers.
                    if (Config.CheckPermissions(Permissions.ReassignTasks) && !String.IsNullOrEmpty(tasks[0].Number) && !string.Equals(tasks[0].Number, "0", StringComparison.Ordinal))
                    {
                        // The caption comes from Strings rather than Config.TaskEntries, because
                        // Reassign is not part of the command set returned by GetValidCommands.
                        collection.Add(new MyMenuItem(Strings.Reassign, StyleKit.Icons.Reassign,
                                                      async () => { await OnMultipleTasksCommandTapped(TaskCommands.Reassign, tasks); }));
                    }
                    break;
                // Both assigned views share one branch and skip GetValidCommands' result entirely.
                // That result is computed above but not used here.
                case TasksPageModelType.AssignedTasks:
                case TasksPageModelType.AssignedClosedTasks:
                    // Unlike the open-tasks case, there is no Number check here, so permission
                    // alone decides whether Reassign is offered.
                    if (Config.CheckPermissions(Permissions.ReassignTasks))
                    {
                        collection.Add(new MyMenuItem(Strings.Reassign, StyleKit.Icons.Reassign,
                                                      async () => { await OnMultipleTasksCommandTapped(TaskCommands.Reassign, tasks); }));
                    }
                    break;
                // Any other page type falls through with the empty collection created at the
                // start.
                default:
                    break;
            }

            // The collection may be empty, for example on an unhandled page type or when neither
            // the status commands nor the permission apply. Callers should be ready for an empty
            // menu.
            return collection;
        }

        #endregion
    }
}
