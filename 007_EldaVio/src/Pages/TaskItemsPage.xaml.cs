/*
 * Code-behind for a page that lists catalog items for a task and hands taps and search clearing to
 * a TaskItemsPageModel used as its binding context. A tap asks the model to handle the item, and
 * the model's callback sets a flag that makes the page close itself as a modal the next time it
 * appears. Removal from its parent is detected once and forwarded to the model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.Managers;
using EldaVio.Controllers;
using EldaVio.Pages.Views;
using EldaVio.LocalSearch;
using Serilog;
using EldaVio.PageModels;
using Syncfusion.SfDataGrid.XForms;
using EldaVio.Shared.Managers;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Globals;
using EldaVio.Shared.ViewModels;
using EldaVio.Shared.Globals;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskItemsPage : ContentPage
    {
        private TaskItemsPageModel _pageModel;
        private FormFieldToSend field;
        /// <summary>
        /// Set only by the OnItemSelected callback and read in OnAppearing, so a true value closes
        /// the page on a later appearance rather than at once.
        /// </summary>
        bool needPop = false;
        public TaskItemsPage(ref FormFieldToSend ffts, Task task, EntryType entryType)
        {
            InitializeComponent();
            field = ffts;
            PageModel = new TaskItemsPageModel(Navigation, ref ffts, task, entryType);
            BindingContext = PageModel;
        }

        private TaskItemsPageModel PageModel
        {
            get => _pageModel;
            set
            {
                // Assigning the same model again raises no change notification.
                if (Equals(_pageModel, value))
                    return;
                _pageModel = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        private bool _pagePopped;

        void OnPopped()
        {
            // A null parent can be reported more than once, so this flag lets the model's OnPopped
            // run at most once per page.
            if (_pagePopped)
            {
                EldaVio.Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;

            if (PageModel != null)
            {
                PageModel.OnPopped();
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null parent means the page was taken off the navigation stack, which counts as the
            // pop.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (needPop)
            {
                EldaVio.Shared.Globals.MyUtils.NavigationPopModalAsync(Navigation);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection lets the same row be tapped again, and disabling the list
            // blocks further taps while the model handles this one.
            taskItemsListView.SelectedItem = null;
            taskItemsListView.IsEnabled = false;

            PageModel.OnItemSelected(e.Item as CatalogItem, (pop) =>
            {
                needPop = pop;
            });

            taskItemsListView.IsEnabled = true;
        }

        void ClearSearchClicked(object sender, EventArgs e)
        {
            PageModel.ClearSearch();
            searchEntry.Text = string.Empty;
        }
    }
}
