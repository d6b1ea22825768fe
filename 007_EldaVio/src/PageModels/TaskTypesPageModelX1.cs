/*
 * Drives a two-level task type picker with a search filter. On creation it loads the data through
 * a progress dialog. If categories exist, the page first shows them, plus a synthetic "no
 * category" entry; after a category is chosen it shows that category's types. Otherwise it shows
 * every task type as one flat list. The typeCategories flag records which level is showing, so the
 * filter setter and the back command know whether to act on categories or types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Linq;
using Autofac;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.DataModels.DatabaseTables;
using System.Windows.Input;
using Xamarin.Forms;
using EldaVio.Shared.Globals;
using EldaVio.Globals;
using EldaVio.Shared.Globals.Services;

namespace EldaVio.PageModels
{
    public class TaskTypesPageModelX1 : BasePageModel
    {
        private string _filterString = "";
        public string FilterString
        {
            get => _filterString;
            set
            {

                // The ordinal check skips the re-filter when the text is unchanged.
                if (String.Equals(_filterString, value, StringComparison.Ordinal))
                    return;
                _filterString = value;
                NotifyPropertyChanged(nameof(FilterString));

                if (typeCategories)
                    CreateList(allTaskTypeCategories, _filterString);
                else
                    CreateList(allTaskTypes, _filterString);
            }
        }
        private string selectTaskTypeHeader;
        public string SelectTaskTypeHeader
        {
            get => selectTaskTypeHeader;
            set
            {
                if (String.Equals(selectTaskTypeHeader, value, StringComparison.Ordinal))
                    return;
                selectTaskTypeHeader = value;
                NotifyPropertyChanged(nameof(SelectTaskTypeHeader));
            }
        }
        private string title = Strings.TaskType;
        public string Title
        {
            get => title;
            set
            {
                if (String.Equals(title, value, StringComparison.Ordinal))
                    return;
                title = value;
                NotifyPropertyChanged(nameof(Title));
            }
        }
        /// <summary>
        /// Bound list shown to the user, holding either categories or types through their shared
        /// interface.
        /// </summary>
        private List<ITaskTypeAndTypeCategory> displayTaskTypesOrTypeCategories;
        public List<ITaskTypeAndTypeCategory> DisplayTaskTypesOrTypeCategories
        {
            get => displayTaskTypesOrTypeCategories;
            set
            {
                // Object.Equals compares list references, and CreateList always builds a new list,
                // so every re-filter raises PropertyChanged.
                if (Object.Equals(displayTaskTypesOrTypeCategories, value))
                    return;
                displayTaskTypesOrTypeCategories = value;
                NotifyPropertyChanged(nameof(DisplayTaskTypesOrTypeCategories));
            }
        }
        /// <summary>
        /// Unfiltered source lists; they are cleared and refilled in place, and the display list is
        /// always derived from them.
        /// </summary>
        private List<TaskTypeCategory> allTaskTypeCategories = new List<TaskTypeCategory>();
        private List<TaskType> allTaskTypes = new List<TaskType>();

        private TaskType selectedTaskType;
        public TaskType SelectedTaskType
        {
            get => selectedTaskType;
            set
            {
                if (Object.Equals(selectedTaskType, value))
                    return;
                selectedTaskType = value;
                NotifyPropertyChanged(nameof(SelectedTaskType));
            }
        }

        /// <summary>
        /// Task of the initial load started by the constructor; awaiting it shows when loading ends
        /// and surfaces any exception from it.
        /// </summary>
        public Task Init { get; }

        private readonly INavigation _navigation;
        private readonly ITasksService _tasksService;

        /// <summary>
        /// True while categories are showing, false while types are showing.
        /// </summary>
        private bool typeCategories = true;

        public TaskTypesPageModelX1(INavigation navigation)
        {
            _tasksService = IOCContainer.Container.Resolve<ITasksService>();
            _navigation = navigation;
            Init = InitList();
        }

        private async Task InitList()
        {
            await RefreshListWithProgressDialog();
        }

        private async Task RefreshListWithProgressDialog()
        {
            await Shared.Globals.MyUtils.ExecuteActionWithProgressDialogAsync("RefreshListWithProgressDialog in TaskTypesPageModel", RefreshFormsList, true);
        }

        /// <summary>
        /// Any category at all selects the categories level; with none, every task type is listed
        /// flat. The service must return a list, not null.
        /// </summary>
        private void RefreshFormsList()
        {
            List<TaskTypeCategory> taskTypeCategories = _tasksService.GetTaskTypeCategories();
            if (taskTypeCategories.Count()>0)
            {//display the categories
                SelectTaskTypeHeader = Strings.SelectTaskTypeCategoryLabel;
                SetTaskTypeCategoryList(taskTypeCategories);

                // ShowList is posted to the main thread because it sets a bound property and may
                // show an alert.
                Device.BeginInvokeOnMainThread(()=>ShowList(allTaskTypeCategories, FilterString));
            }
            else
            {//display the types
                SelectTaskTypeHeader = Strings.SelectTaskTypeLabel;
                SetTaskTypeList(_tasksService.GetTaskTypes());

                Device.BeginInvokeOnMainThread(()=>ShowList(allTaskTypes, FilterString));
            }
        }

        /// <summary>
        /// Switches to the types level and shows only types whose CategoryId equals categoryId.
        /// With clearFilter false, the existing search text stays and is applied, because ShowList
        /// filters with FilterString.
        /// </summary>
        public void SetTaskTypeList(long categoryId, bool clearFilter = true)
        {
            typeCategories = false;
            // The list is cleared before the filter is reset, so the setter's re-filter runs on an
            // empty list and briefly empties the display until ShowList runs.
            allTaskTypes.Clear();
            if (clearFilter)
                FilterString = string.Empty;

            foreach (var taskType in (_tasksService.GetTaskTypes().Where(taskType => taskType.CategoryId.Equals(categoryId))))
            {
                allTaskTypes.Add(taskType);
            }

            SelectTaskTypeHeader = Strings.SelectTaskTypeLabel;

            Device.BeginInvokeOnMainThread(() => ShowList(allTaskTypes, ""));
        }


        /// <summary>
        /// A new Command is created on each read, and its enablement comes from CanPopPage. From
        /// the types level, when categories exist, it returns to the categories list instead of
        /// closing the page; in every other case it pops the modal.
        /// </summary>
        public ICommand BackCommand => new Command(async () =>
        {
            if (!typeCategories && _tasksService.GetTaskTypeCategories().Count() > 0)
            {
                //if it's task types, first go back to the list of categories
                FilterString = string.Empty;
                RefreshFormsList();
            }
            else
            {
                await NavigationPopModalAsync(_navigation);
            }
        }, () => CanPopPage());

        /// <summary>
        /// Replaces the types list and marks the types level, but does not refresh the display; the
        /// caller posts ShowList.
        /// </summary>
        private void SetTaskTypeList(List<TaskType> taskTypes)
        {
            typeCategories = false;
            allTaskTypes.Clear();
            foreach (var taskType in taskTypes)
            {
                allTaskTypes.Add(taskType);
            }
        }
        private void SetTaskTypeCategoryList(List<TaskTypeCategory> taskTypeCtegories)
        {
            typeCategories = true;
            allTaskTypeCategories.Clear();

            // The synthetic entry with Id -1 is always first, so after this call the categories
            // list is never empty and its ShowList takes the display branch.
            allTaskTypeCategories.Add
                (      
                    new TaskTypeCategory()
                    {
                        Id = -1,
                        Name = Strings.NoCategory,
                        Code = Strings.NoCategory
                    }
                );

            foreach (var taskType in taskTypeCtegories)
            {
                allTaskTypeCategories.Add(taskType);
            }
        }

        /// <summary>
        /// With items, fills the display through the current filter. With none, it clears the
        /// display, alerts the user, and then runs BackCommand.
        /// </summary>
        private async void ShowList(List<TaskTypeCategory> taskTypeCategories, string search = "")
        {
            if (allTaskTypeCategories != null && allTaskTypeCategories.Count > 0)
            {
                CreateList(allTaskTypeCategories, FilterString);
            }
            else
            {
                DisplayTaskTypesOrTypeCategories = null;
                await Shared.Globals.MyUtils.AlertAsync(Strings.ThereAreNoTaskTypes, Strings.Attention, Strings.OK);
                //if there are no types, go back
                BackCommand.Execute(null);
            }
        }

        /// <summary>
        /// For example, a category with no types clears the display, shows the alert, and
        /// BackCommand returns to the categories list.
        /// </summary>
        private async void ShowList(List<TaskType> taskTypes, string search = "")
        {
            if (allTaskTypes != null && allTaskTypes.Count > 0)
            {
                CreateList(allTaskTypes, FilterString);
            }
            else
            {
                DisplayTaskTypesOrTypeCategories = null;
                await Shared.Globals.MyUtils.AlertAsync(Strings.ThereAreNoTaskTypes, Strings.Attention, Strings.OK);
                //if there are no types, go back
                BackCommand.Execute(null);
            }
        }

        private void CreateList(List<TaskTypeCategory> taskTypeCategories, string search)
        {
            // Empty search matches everything; otherwise the search is a case-insensitive
            // substring match on Name, so "rep" matches "Repair" and "Report".
            var list = taskTypeCategories.Where(x => ((string.IsNullOrEmpty(search) || x.Name.ToLower().Contains(search.ToLower()))));
                // Entries with a null or empty Code are dropped even when their name matches.
                DisplayTaskTypesOrTypeCategories = list.Where(x=>!string.IsNullOrEmpty(x.Code)).ToList<ITaskTypeAndTypeCategory>();
        }

        private void CreateList(List<TaskType> taskTypes, string search)
        {
            var list = taskTypes.Where(x => ((string.IsNullOrEmpty(search) || x.Name.ToLower().Contains(search.ToLower()))));   
            // Same rule as for categories: entries without a Code are never shown.
            DisplayTaskTypesOrTypeCategories = list.Where(x=>!string.IsNullOrEmpty(x.Code)).ToList<ITaskTypeAndTypeCategory>();
        }
    }
}
