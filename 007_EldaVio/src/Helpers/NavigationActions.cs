using System;
using System.Linq;
using System.Threading.Tasks;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.Helpers
{
    /// <summary>
    /// Navigation asked for from outside the page it acts on.
    /// </summary>
    public static class NavigationActions
    {
        /// <summary>
        /// After a sync started by a searched or scanned code, shows the task whose number is that
        /// code in the task list in front: with openEntry its automatic entry opens, otherwise its
        /// details. Nothing happens when no task list is in front or no task has that number.
        /// </summary>
        public static async Task DisplayTaskByCode(bool openEntry)
        {
            var mainPage = Application.Current.MainPage;
            var tasksPageModel = (mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage).BindingContext as TasksPageModelX1;
            var task = tasksPageModel?.Tasks?.FirstOrDefault(t => string.Equals(t.Number, tasksPageModel.TextToSearch, StringComparison.OrdinalIgnoreCase));
            if (task == null)
            {
                return;
            }

            if (openEntry)
            {
                await tasksPageModel.OnAutoGoToTaskEntry(task);
            }
            else
            {
                await tasksPageModel.OnInfoClick(task);
            }
        }
    }
}
