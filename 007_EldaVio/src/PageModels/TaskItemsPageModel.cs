/*
 * Loads the task items of one task and entry type through services resolved from the container,
 * gathers their catalog item GUIDs and fetches the matching catalog items into a cached full list.
 * The bound TaskCatalogItems list shows either that cache or a filtered copy, recomputed each time
 * TextToSearch is assigned. Selecting a catalog item looks up its task item by GUID and pushes a
 * modal page with the item, the task and the form field.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class TaskItemsPageModel : BasePageModel
    {
        private ICommand backCommand;
        public ICommand BackCommand { get => backCommand; private set { if (Equals(backCommand, value)) { return; } backCommand = value; OnPropertyChanged(); } }

        /// <summary>
        /// Backing field for the displayed list; the unfiltered source is kept separately in
        /// taskCatalogItems.
        /// </summary>
        private List<CatalogItem> catalogItems;
        [PropertyChanged.DoNotCheckEquality]
        public List<CatalogItem> TaskCatalogItems { get => catalogItems; private set { if (Equals(catalogItems, value)) { return; } catalogItems = value; OnPropertyChanged(); } }

        private bool noTaskItems;
        public bool NoTaskItems { get => noTaskItems; set { if (noTaskItems == value) { return; } noTaskItems = value; OnPropertyChanged(); } }

        /// <summary>
        /// Write-only: each assignment refilters the displayed list, and null or empty text
        /// restores the full list.
        /// </summary>
        public string TextToSearch { set => SetTaskCatalogItems(searchText: value); }

        public string Title => Strings.TaskItems;

        private readonly INavigation navigation;
        private readonly Task task;
        private readonly FormFieldToSend field;
        private List<CatalogItem> taskCatalogItems;
        private List<TaskItem> taskItems;

        private List<TaskItem> TaskItems { get => taskItems; set { if (Equals(taskItems, value)) { return; } taskItems = value; OnPropertyChanged(); } }

        public TaskItemsPageModel(INavigation navigation, ref FormFieldToSend ffts, Task task, Shared.Enums.EntryType entryType)
        {
            this.navigation = navigation;
            this.task = task;
            this.field = ffts;
            InitTaskItems(taskGuid: task.Guid, entryType: entryType);
            InitCommands();
        }

        public async void OnItemSelected(CatalogItem item, Action<bool> popPrevious)
        {
            // Matches by catalog item GUID; a selected item with no matching task item opens
            // nothing.
            var taskItem = TaskItems.Find(taskItem => taskItem.CatalogItemGuid.Equals(item.Guid));

            if (taskItem != null)
            {
                await navigation.PushModalAsyncSingle(new AddCatalogItemPage(catalogItem: item, taskItem: taskItem,
                    task: task, formFieldToSend: field, popPrevious: popPrevious), false);
            }
        }

        public void ClearSearch() => TextToSearch = string.Empty;

        private void InitTaskItems(Guid taskGuid, Shared.Enums.EntryType entryType)
        {
            var taskItemsService = IOCContainer.Container.Resolve<ITaskItemsService>();
            var taskItems = taskItemsService.GetTaskItems(taskGuid: taskGuid, entryType: entryType);
            bool itemsExist = taskItems.Any();
            // When the service returns no items, both lists stay unset and only this flag changes.
            NoTaskItems = !itemsExist;

            if (itemsExist)
            {
                TaskItems = taskItems;

                List<Guid> catalogItemsGuids = new List<Guid>();

                // One GUID per task item, in order; duplicate GUIDs are passed on unchanged.
                TaskItems.ForEach(taskItem =>
                {
                    catalogItemsGuids.Add(taskItem.CatalogItemGuid);
                });

                var catalogItemsService = IOCContainer.Container.Resolve<ICatalogItemsService>();
                taskCatalogItems = catalogItemsService.GetCatalogItems(guids: catalogItemsGuids);

                // Called without search text, so the full cached list is shown first.
                SetTaskCatalogItems();
            }
        }

        private void InitCommands()
        {
            // The back command is enabled only while CanPopPage returns true.
            BackCommand = new Command(async () => await NavigationPopModalAsync(navigation), () => CanPopPage());
        }

        private void SetTaskCatalogItems(string searchText = null)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                TaskCatalogItems = taskCatalogItems;
            }
            else
            {
                // Case-insensitive substring match on name, catalog number or description; for
                // example "BOLT" matches the name "Hex bolt". A null cache leaves the displayed
                // list null.
                TaskCatalogItems = taskCatalogItems?.Where(item => item.Name.ToLower().Contains(searchText.ToLower()) ||
                    item.CatalogNumber.ToLower().Contains(searchText.ToLower()) ||
                    item.Description.ToLower().Contains(searchText.ToLower())).ToList();
            }
        }
    }
}
