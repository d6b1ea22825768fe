/*
 * Task-menu handlers for a page model, each acting on the shared task field. Most pass a fixed
 * task command plus that task to OnCommandTapped. Others open the info view or the reopen flow,
 * push a modal task page, or add a file entry to taskMenuItems. They are async void, so an
 * exception thrown after an await does not reach the code that raised the tap.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using EldaVio.Globals;
using EldaVio.Pages;
using Syncfusion.XForms.ListView;
using System.IO;

namespace EldaVio.Shared.PageModels
{
    public partial class TasksPageModelX1 : BasePageModel
    {
        async void taskMenuClicked()
        {
            await OnInfoClick(task);
        }

        /// <summary>
        /// Labels the entry with the file name minus its extension, so report.pdf shows as report.
        /// </summary>
        void addTaskMenuItem(EldaVio.Shared.DataModels.DatabaseTables.TaskFile tf)
        {
            // The tap downloads and opens the file of the current task.
            taskMenuItems.Add(new EldaVio.Shared.DataModels.MyMenuItem(Path.GetFileNameWithoutExtension(tf.Name), (string)EldaVio.Shared.Globals.StyleKit.Icons.Document, async () => await OnTaskFileClick(task.Guid, tf), false));
        }

        async void menuJob_Tapped()
        {
            // The task is passed by ref, so the page's constructor can replace the reference held
            // here. ConfigureAwait(false) lets execution continue off the UI thread, though
            // nothing follows the await.
            await _navigation.PushModalAsyncSingle(new TaskInfoPageX1(ref task, this), false).ConfigureAwait(false);
        }

        async void menuConfirm_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.Confirm, task);
        }

        /// <summary>
        /// Ahead maps to the TaskLoading command.
        /// </summary>
        async void menuAhead_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.TaskLoading, task);
        }

        async void menuEnRoute_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.EnRoute, task);
        }

        async void menuArrived_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.Arrived, task);
        }

        async void menuStart_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.Start, task);
        }

        /// <summary>
        /// Despite the handler's name, this sends TaskUnloading.
        /// </summary>
        async void back_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.TaskUnloading, task);
        }

        async void menuSuspend_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.Suspend, task);
        }

        async void menuClose_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.Close, task);
        }

        async void menuNotDone_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.NotDone, task);
        }

        async void menuReopen_Tapped()
        {
            // Reopen goes through OnReopenClick rather than OnCommandTapped.
            await OnReopenClick(task);
        }

        async void decline_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.Decline, task);
        }

        async void reviewing_Tapped()
        {
            await OnCommandTapped(Shared.Enums.TaskCommands.ReadyForReview, task);
        }

        async void singleCloseTask_Tapped()
        {
            // Sends the single combined SuspendAndClose command, not Suspend followed by Close.
            await OnCommandTapped(Shared.Enums.TaskCommands.SuspendAndClose, task);
        }
    }
}
