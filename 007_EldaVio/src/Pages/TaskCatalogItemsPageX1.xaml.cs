/*
 * Shows a task's catalog items in a swipeable Syncfusion list whose binding context is a page
 * model built from the task. A swipe past 250 sets a direction flag. When the swipe ends, a right
 * swipe opens AddCatalogItemPage modally for the item and a left swipe passes it to the page
 * model's delete handler. The items are reloaded each time the page appears.
 */
using System;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskCatalogItemsPageX1 : ContentPage {

        private Shared.DataModels.DatabaseTables.Task _task;
        private EntryType _entryType;
        /// <summary>
        /// Set in ListView_OnSwiping and read, then cleared, in ListView_OnSwipeEnded. If both were
        /// set, the right swipe wins.
        /// </summary>
        private bool _isSwipeLeft;
        private bool _isSwipeRight;

        public PageModels.TaskCatalogItemsPageModelX1 PageModel {
            get => BindingContext as PageModels.TaskCatalogItemsPageModelX1;
            // Returns early when the value is unchanged, so no redundant change notification is
            // raised.
            set {
                if (Equals(PageModel, value))
                    return;

                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        public TaskCatalogItemsPageX1(ref Shared.DataModels.DatabaseTables.Task task, EntryType entryType) {
            InitializeComponent();
            _task = task;
            _entryType = entryType;
            Title = Globals.Strings.Items;
            PageModel = new TaskCatalogItemsPageModelX1(Navigation, ref task);
            BindingContext = PageModel;
        }

        private void ListView_OnSwiping(object sender, SwipingEventArgs e) {
            switch (e.SwipeDirection) {
                case Syncfusion.ListView.XForms.SwipeDirection.Left:
                    // Offsets of 250 or less leave the flags untouched, so a short swipe triggers
                    // no action.
                    if (e.SwipeOffSet > 250) {
                        _isSwipeLeft = true;
                        e.Handled = true;
                    }
                    break;
                case Syncfusion.ListView.XForms.SwipeDirection.Right:
                    if (e.SwipeOffSet > 250) {
                        _isSwipeRight = true;
                        e.Handled = true;
                    }
                    break;
            }
        }

        private async void ListView_OnSwipeEnded(object sender, Syncfusion.ListView.XForms.SwipeEndedEventArgs e) {
            if (!(e.ItemData is CatalogItem catalogItem))
                return;

            if (_isSwipeRight) {
                await Navigation.PushModalAsyncSingle(new AddCatalogItemPage(catalogItem, null, _task, null, false, null, true), false);
            }
            else if (_isSwipeLeft) {
                PageModel.OnDeleteClick(catalogItem);
            }

            // The flags are cleared and the row is reset after each handled item, so the next
            // swipe starts from a clean state.
            _isSwipeRight = false;
            _isSwipeLeft = false;
            listView.ResetSwipe(true);
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            // The null check covers a BindingContext that is not this page model type, since the
            // getter then yields null.
            PageModel?.RefreshCatalogItems();
        }
    }
}
