/*
 * Shows the catalog items of one task with totals, and lets the user add items through
 * CatalogCategoriesAndItemsPageX1 or delete them after confirming. The page model keeps its own
 * copy of the task's item list. A deletion changes the task's collection, and RefreshCatalogItems
 * then builds a fresh list whose assignment raises change notifications for the list and the three
 * totals. The constructor can open the add page straight away.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Globals;
using Xamarin.Forms;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Pages;

namespace EldaVio.PageModels
{
    public class TaskCatalogItemsPageModelX1 : BasePageModel
    {
        private readonly INavigation _navigation;
        /// <summary>
        /// The task's CatalogItems collection is the source the list is copied from; OnDeleteClick
        /// removes items from it directly.
        /// </summary>
        private readonly Task _task;
        private List<CatalogItem> catalogItems;
        private ICommand _addCommand;
        private ICommand _backCommand;

        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, System.StringComparison.Ordinal))
                    return;

                title = value;
                OnPropertyChanged();
            }
        }

        public List<CatalogItem> CatalogItems
        {
            get { return catalogItems; }
            set
            {
                // Because of this reference check, RefreshCatalogItems always builds a new list;
                // assigning the same instance again would raise no notifications.
                if (Equals(catalogItems, value))
                    return;

                catalogItems = value;
                OnPropertyChanged(nameof(TotalQuantity));
                OnPropertyChanged(nameof(TotalPrice));
                OnPropertyChanged(nameof(ItemsCount));
                OnPropertyChanged(nameof(CatalogItems));
            }
        }

        private string title = Strings.Items;

        public string TotalQuantity
        {
            get
            {
                // The sum over a null list is null, which formats as empty text; quantities 2 and
                // 3 give "<Total> <Quantity>: 5".
                return string.Format(
                    string.Format("{0} {1}: {2}",
                    Strings.Total,
                    Strings.Quantity,
                    CatalogItems?.Sum(ci => ci.Quantity)
                    ));
            }
        }

        public string TotalPrice
        {
            get
            {
                // Same pattern for the summed TotalPrice values, formatted through
                // DoubleToStringFormat.
                return string.Format(
                    string.Format("{0} {1}: {2}",
                    Strings.Total,
                    Strings.Price,
                    MyUtils.DoubleToStringFormat(CatalogItems?.Sum(ci => ci.TotalPrice))
                    ));
            }
        }

        public string ItemsCount
        {
            get
            {
                // Like the other totals, this guards against a list that is still null, as
                // before the first refresh or with a null task.
                return string.Format(
                    string.Format("{0}: {1}",
                    Strings.TotalItems,
                    CatalogItems?.Count
                    ));
            }
        }

        /// <summary>
        /// Command for new: go to CatalogCategoriesAndItemsPage
        /// </summary>
        public ICommand AddCommand
        {
            get
            {
                // Created on first access and cached. The push is posted to the main thread, so it
                // also runs there when the constructor executes the command.
                return _addCommand ??
                    (_addCommand = new Command(() =>
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await _navigation.PushModalAsyncSingle(new CatalogCategoriesAndItemsPageX1(_task, false, true), false);
                        });
                    }));
            }
        }

        /// <summary>
        /// Command for back: close this page
        /// </summary>
        public ICommand BackCommand
        {
            get
            {
                // Created on first access and cached; it can run only while CanPopPage allows it.
                return _backCommand ??
                    (_backCommand = new Command(async () =>
                    {
                        await NavigationPopModalAsync(_navigation);
                    }, () => CanPopPage()));
            }
        }

        public TaskCatalogItemsPageModelX1(INavigation navigation, ref Task task)
        {
            _navigation = navigation;
            // Only the reference is kept. The ref parameter is read once, so later reassigning the
            // caller's variable does not change _task.
            _task = task;

            RefreshCatalogItems();

            // && binds tighter than ||, so the add page opens when the permission is set, the list
            // is null or empty, or the task's type carries AutoOpenScanInCloseTaskEntry. For
            // example, a task with three items, no permission and no flag stays on this list.
            if(EldaVio.Shared.Globals.Config.CheckPermissions3(Permissions3.AutoScanInCloseTaskEntry) ||
               (!(CatalogItems?.Count > 0) || _task != null &&
               _task.TaskType != null &&
               _task.TaskType.CheckFlags(TaskTypeFlags.AutoOpenScanInCloseTaskEntry)))

                AddCommand.Execute(null);
        }

        public void RefreshCatalogItems()
        {
            // With a null task the list stays null, and the totals render without a number.
            if (_task != null)
                CatalogItems = new List<CatalogItem>(_task.CatalogItems);
        }

        /// <summary>
        /// A null item is ignored. A confirmed deletion edits the shared task first and then
        /// refreshes the local copy.
        /// </summary>
        public async void OnDeleteClick(CatalogItem catalogItem)
        {
            if (catalogItem == null)
                return;

            if (await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisRecord, Strings.Attention, Strings.Yes, Strings.No))
            {
                _task.CatalogItems.Remove(catalogItem);
                RefreshCatalogItems();
            }
        }
    }
}
