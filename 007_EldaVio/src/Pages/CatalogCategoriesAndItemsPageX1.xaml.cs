using System;
using System.Collections.Generic;
using System.Linq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using SelectionMode = Syncfusion.ListView.XForms.SelectionMode;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CatalogCategoriesAndItemsPageX1 : ContentPage
    {
        private Shared.DataModels.FormFieldToSend _ffts;
        private readonly string _fftsPrevValue;
        private readonly Shared.DataModels.DatabaseTables.Task _task;
        private bool _allowMultiSelection;
        private int _numOfTaskCatalogItems;
        private bool _needToPop;
        private bool _pageLoaded;
        private Shared.PageModels.CatalogCategoriesAndItemsPageModelX1 _pageModel;

        // PAGE MODEL
        private Shared.PageModels.CatalogCategoriesAndItemsPageModelX1 PageModel
        {
            get => _pageModel;
            set
            {
                // Equals guards the assignment, so reassigning the same page model raises no
                // property-changed notification.
                if (Equals(_pageModel, value)) return;
                _pageModel = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        // CONSTRUCTORS

        // For Catalog Item selection
        public CatalogCategoriesAndItemsPageX1(ref FormFieldToSend ffts, string catalogCategoryCode)
        {
            _ffts = ffts;
            _fftsPrevValue = _ffts?.Value;
            Init(catalogCategoryCode);
        }

        // For Catalog Category selection (a catalog category can be selected from an item or some random page
        public CatalogCategoriesAndItemsPageX1(EldaVio.Shared.DataModels.DatabaseTables.Task task = null, bool hasTaskItems = false, bool allowMultiSelection = false)
        {
            _task = task;
            Init(null, hasTaskItems, allowMultiSelection);
        }

        private bool _pagePopped;
        
        private void OnPopped()
        {
            // OnParentSet can report a null parent more than once for the same page, and rapid
            // back taps can pop it twice. The flag makes sure the page model's OnPopped runs only
            // once.
            if (_pagePopped)
            {
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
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
            if (Parent == null)
            {
                // A null parent means the page was removed from the navigation stack, whichever
                // way it was popped.
                OnPopped(); // This acts as an OnDisappearing. 
            }
        }

        // Common init function for both constructors
        private void Init(string catalogCategoryCode = null, bool hasTaskItems = false, bool allowMultiSelection = false)
        {
            InitializeComponent();

            // The item count is read from _task, so _task must be assigned before Init runs. With
            // no task the count is 0.
            _numOfTaskCatalogItems = _task?.CatalogItems.Count ?? 0;
            _allowMultiSelection = allowMultiSelection;

            // The callback lets the page model ask for a pop. The request is acted on in
            // OnAppearing, once the page is visible again.
            PageModel = new Shared.PageModels.CatalogCategoriesAndItemsPageModelX1(Navigation, ref _ffts, _task, catalogCategoryCode, _ffts?.LimitToCatalogCategoryGuid ?? Guid.Empty, hasTaskItems,
            pop => { _needToPop = pop; });

            BindingContext = PageModel;
        }

        // This is triggered on Android when user presses the native back button (behind the screen)
        protected override bool OnBackButtonPressed()
        {
            // Leaving the page ends any multi-selection first, so the list returns to
            // single-select mode and the add-all button is hidden.
            AddAllButton.IsVisible = false;
            ListViewCatalogCategoriesAndItems.SelectionMode = SelectionMode.SingleDeselect;
            PageModel.BackCommand.Execute(null);
            // Returning true stops the platform's default pop, so BackCommand alone decides where
            // back goes.
            return true;
        }

        // The back bubton (top left, from the list page) was tapped
        private void OnPageBackTapped(object sender, EventArgs e)
        {
            AddAllButton.IsVisible = false;
            ListViewCatalogCategoriesAndItems.SelectionMode = SelectionMode.SingleDeselect;
            PageModel.BackCommand.Execute(null);
        }

        // User tapped on a catalog category or a catalog item on the list
        private async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // In multiple mode a tap only toggles selection. Items are sent through the add-all
            // button instead.
            if (ListViewCatalogCategoriesAndItems.SelectionMode != SelectionMode.Multiple)
            {
                // The list is disabled while the tap is handled, so a second tap can't select
                // another row at the same time.
                ListViewCatalogCategoriesAndItems.IsEnabled = false;
                
                PageModel.OnItemSelected(e.ItemData as DataModels.DatabaseTables.ICatalogCategoryAndItem);
                
                ListViewCatalogCategoriesAndItems.IsEnabled = true;
            }
        }

        private void OnSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (ListViewCatalogCategoriesAndItems.SelectionMode != SelectionMode.Multiple) return;
            
            if (ListViewCatalogCategoriesAndItems.SelectedItems.Any())
                AddAllButton.IsVisible = true;
            else
                AddAllButton.IsVisible = false;
        }

        // User pressed and held on a row (only works on a catalog item)
        private void OnItemHold(object sender, ItemHoldingEventArgs e)
        {
            // Multi-selection only starts on a list of catalog items. The first row decides the
            // type of the whole list, and a category list stays single-select.
            if (PageModel.CatalogCategoriesAndItems.Any() == false) return;
           
            if (ListViewCatalogCategoriesAndItems.SelectionMode == SelectionMode.Multiple) return;
            if (_allowMultiSelection == false) return;
            
            DataModels.DatabaseTables.ICatalogCategoryAndItem firstRow = PageModel.CatalogCategoriesAndItems.First();

            if (firstRow is EldaVio.Shared.DataModels.DatabaseTables.CatalogCategory) return;
            if (firstRow is EldaVio.Shared.DataModels.DatabaseTables.CatalogItem)
            {
                ListViewCatalogCategoriesAndItems.SelectionMode = SelectionMode.Multiple;
                // The held row becomes the first selected item, so the add-all button has
                // something to send straight away.
                ListViewCatalogCategoriesAndItems.SelectedItem = e.ItemData as EldaVio.Shared.DataModels.DatabaseTables.CatalogItem;
                AddAllButton.IsVisible = true;
            }
        }
        
        // User tapped on the add all button (at the bottom)
        private async void OnAddAllClicked(object sender, EventArgs e)
        {
            ListViewCatalogCategoriesAndItems.IsEnabled = false;
            List<EldaVio.Shared.DataModels.DatabaseTables.CatalogItem> catItemsList = new();
            // Every selected row is cast to CatalogItem. Multiple mode is only entered when the
            // first row is a CatalogItem.
            ListViewCatalogCategoriesAndItems.SelectedItems.ForEach(row =>
            {
                catItemsList.Add(row as EldaVio.Shared.DataModels.DatabaseTables.CatalogItem);
            });
            PageModel.OnItemsSelected(catItemsList);
            
            // The list stays disabled for a short moment after the items are handed over, which
            // soaks up a quick second tap on add-all.
            await System.Threading.Tasks.Task.Delay(10);
            ListViewCatalogCategoriesAndItems.IsEnabled = true;
        }

        // When the view is loaded
        protected override void OnAppearing()
        {
            // The barcode scan button is simulated if the autoscan permission IS set, or if the task type
            // has auto scan in cloase task entry flag
            base.OnAppearing();

            // Auto-scan should run only on the first appearance, not each time the page comes back
            // after a pushed page is popped.
            if (_pageLoaded == false)
            {
                _pageLoaded = true;
                if (_task != null) // _task can be null if the page is opened just to choose catalog category or select catitems for an empty task
                {
                    // Scanning starts when either the user permission or the task type flag allows
                    // it.
                    if (Shared.Globals.Config.CheckPermissions3(Shared.Enums.Permissions3.AutoScanInCloseTaskEntry) ||
                        (_task.TaskType != null && _task.TaskType.CheckFlags(Shared.Enums.TaskTypeFlags.AutoOpenScanInCloseTaskEntry)))
                        PageModel.BarcodeScanCommand.Execute(null);
                }
            }
            // Any multi-selection left over from before the page was covered is reset each time
            // the page appears.
            AddAllButton.IsVisible = false; 
            ListViewCatalogCategoriesAndItems.SelectedItems.Clear();
            // The pop requested through the constructor callback happens here, when the page shows
            // again.
            if (_needToPop)
            {
                PageModel.NavigationPopModalAsync(Navigation);
            }
        }

        private void ButtonGlobalSearch_OnClicked(object sender, EventArgs e)
        {
            // The global button searches all items and the private button only private ones.
            PageModel.OnButtonSearchClick(onlyPrivate: false, isClear: false);
        }

        private void ButtonPrivateSearch_OnClicked(object sender, EventArgs e)
        {
            PageModel.OnButtonSearchClick(onlyPrivate: true, isClear: false);
        }
        
        private void ButtonClearSearch_OnClicked(object sender, EventArgs e)
        {
            PageModel.OnButtonSearchClick(onlyPrivate: false, isClear: true);
        }
    }
}
