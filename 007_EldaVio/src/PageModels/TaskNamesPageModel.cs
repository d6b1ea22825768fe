/*
 * Loads all tasks from the task service when created and exposes a separate list for display.
 * Changing FilterString re-filters the loaded tasks by description, ignoring case, and the back
 * command closes the modal page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using System.Collections.Generic;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class TaskNamesPageModel : BasePageModel
    {
        readonly INavigation navigation;
        readonly ITasksService tasksService;

        string title = Strings.Tasks;
        public String Title
        {
            get { return title; }
            set { if (String.Equals(title, value)) { return; } title = value; OnPropertyChanged(); }
        }

        List<Shared.DataModels.DatabaseTables.Task> _allTaskList;
        public List<Shared.DataModels.DatabaseTables.Task> AllTaskList { get => _allTaskList; set { if (Equals(_allTaskList, value)) return; _allTaskList = value; OnPropertyChanged(); } }

        private List<Shared.DataModels.DatabaseTables.Task> _displayTaskList;
        public List<Shared.DataModels.DatabaseTables.Task> DisplayTaskList { get => _displayTaskList; set {if (Equals(_displayTaskList, value)) return; _displayTaskList=value; OnPropertyChanged(); } }

        string filterString = "";
        public String FilterString
        {
            get { return filterString; }
            set
            {
                // Re-filters only once tasks have been loaded; before that, the new text is just
                // stored.
                if (String.Equals(filterString, value)) { return; } filterString = value; OnPropertyChanged();
                if (AllTaskList != null)
                {
                    CreateTaskList(AllTaskList, filterString);
                }
            }
        }

        public TaskNamesPageModel(INavigation navigation)
        {
            tasksService = IOCContainer.Container.Resolve<ITasksService>();
            this.navigation = navigation;
            // SetTaskList is async void, so the constructor returns before the tasks are loaded.
            SetTaskList();
        }

        private async void SetTaskList()
        {
            await MyUtils.ExecuteActionWithProgressDialogAsync("SetTaskList in taskItemsPage", () =>
            {
                
                AllTaskList = tasksService.GetTasks();
                // With a null or empty result, the display list is cleared and an alert is shown.
                if (AllTaskList != null && AllTaskList.Count > 0)
                {
                    AllTaskList = tasksService.GetTasks();
                    // The display list starts as the full list, including tasks without a number,
                    // until FilterString changes.
                    DisplayTaskList = AllTaskList;
                }
                else
                {
                    DisplayTaskList = null;
                    MyUtils.Alert(Strings.ThereAreNoTasks, Strings.Attention, Strings.OK);
                }
            }
            , true);
        }

        private void CreateTaskList(List<Shared.DataModels.DatabaseTables.Task> tasks, String search)
        {

            // Keeps tasks whose lower-cased description contains the lower-cased search text and
            // whose Number is not empty. An empty search matches every description, so it only
            // drops tasks without a number.
            var q = tasks.Where(x => x.Description.ToLower().Contains(search.ToLower()) && !string.IsNullOrEmpty(x.Number));
           DisplayTaskList =  q.Select(task => task).ToList();
           
        }

        /// <summary>
        /// Expression-bodied, so each read of BackCommand creates a new Command.
        /// </summary>
        public ICommand BackCommand => new Command(
            execute: async () =>
            {
                await NavigationPopModalAsync(navigation);
            },
            canExecute: () => CanPopPage()
        );
    }
}
