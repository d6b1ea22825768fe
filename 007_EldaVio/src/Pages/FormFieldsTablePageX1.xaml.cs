/*
 * Code-behind for a page where the user fills in the rows of a table form field. The constructor
 * builds the page model from the field, task, form id, navigation, customer point and bid, and
 * binds it to the page. A side drawer lists the rows, and tapping an entry moves the model to that
 * row. While the page is visible it forwards scanner results to the model and scrolls the list
 * when the current row changes. The back button either closes the drawer or runs the model's OK
 * command. Detaching from the parent triggers the model's pop handling once.
 */
using EldaVio.Globals;
using EldaVio.Globals.DropDownPopup;
using EldaVio.GlobalsX;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using Syncfusion.SfNavigationDrawer.XForms;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    /// <summary>
    /// Page used to fill in the rows of a table form field.
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ContentPage" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormFieldsTablePageX1
    {
        /// <summary>
        /// Set from the constructor and cleared on the first OnAppearing, so the drawer opens
        /// automatically only the first time the page shows and not when it reappears.
        /// </summary>
        private bool _openDrawerForFirstTime;

        /// <summary>
        /// Backed by BindingContext, so the getter returns null if the context holds another type;
        /// the setter raises a change notification only when the value really differs.
        /// </summary>
        public FormFieldsTablePageModelX1 PageModel
        {
            get => BindingContext as FormFieldsTablePageModelX1;
            set
            {
                if (Equals(PageModel, value))
                    return;
                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FormFieldsTablePageX1(ref FormFieldToSend formFieldToSend, Shared.DataModels.DatabaseTables.Task task,
            Guid formGuid, INavigation navigation, Poi customerPoi, EntryType entryType = EntryType.None,
            bool openDrawer = false, Bid bid = null)
        {
            InitializeComponent();
            _openDrawerForFirstTime = openDrawer;
            PageModel = new FormFieldsTablePageModelX1(ref formFieldToSend, task, entryType, formGuid, navigation,
                customerPoi, bid);
            BindingContext = PageModel;
        }

        /// <summary>
        /// Guard read and set by OnPopped so the model's pop logic runs at most once per page
        /// instance.
        /// </summary>
        private bool _pagePopped;

        /// <summary>
        /// What to do when the page is popped.
        /// </summary>
        private void OnPopped()
        {
            //sometime double clicking on the back button can fire the code twice.
            //this flag is used to ensure it only runs once.
            if (_pagePopped)
            {
                Logger.GetLogger()
                    .Error<FormFieldsTablePageX1>("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;
            PageModel?.OnPopped();
        }

        /// <summary>
        /// OnParentSet runs both when the page is attached and when it is detached; only a null
        /// parent is treated as a pop.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null)  //page is popped.
                OnPopped();
        }

        /// <summary>
        /// Clearing the selection lets the same item fire ItemSelected again when tapped twice, and
        /// leaves no row shown as selected.
        /// </summary>
        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            (sender as ListView).SelectedItem = null;
        }

        /// <summary>
        /// Returning true in both branches consumes the back press, so the page is never popped
        /// directly here and leaving goes through OKCommand.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (navigationDrawer.IsOpen)
                CloseDrawer();
            else
                PageModel.OKCommand.Execute(null);
            return true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // OnAppearing subscribes on every appearance, so unsubscribing here keeps handlers
            // from stacking up when the page is shown again.
            MessagingCenter.Unsubscribe<string, string>(this, EldaVio.Shared.Globals.Messages.Message_ScannerResult);
            MessagingCenter.Unsubscribe<FormFieldsTablePageModelX1>(this, EldaVio.Shared.Globals.Messages.Message_TableRowChanged);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (_openDrawerForFirstTime)
            {
                OpenDrawer();
                _openDrawerForFirstTime = false;
            }
            MessagingCenter.Subscribe<string, string>(this, EldaVio.Shared.Globals.Messages.Message_ScannerResult, (s, scannerData) =>
            {
                PageModel.OnScanResult(scannerData);
            });
            MessagingCenter.Subscribe<FormFieldsTablePageModelX1>(this, EldaVio.Shared.Globals.Messages.Message_TableRowChanged, (pageModel) =>
            {
                // ScrollTo targets the first visible field and is skipped when the current row has none.
                // Scrolling without animation jumps straight to the top of the new row.
                if (PageModel.CurrentRowVisibleFields.Any())
                    lvTableFFTS.ScrollTo(PageModel.CurrentRowVisibleFields.First(), ScrollToPosition.Start, false);
            });
        }

        /// <summary>
        /// Menu rows are refreshed before opening so the drawer shows the rows' current state.
        /// </summary>
        private void ButtonOpenMenu_OnClicked(object sender, EventArgs e)
        {
            PageModel.UpdateMenuRows();
            OpenDrawer();
        }

        private void OpenDrawer()
        {
            navigationDrawer.IsOpen = true;
        }
        private void CloseDrawer()
        {
            navigationDrawer.IsOpen = false;
        }

        private void MenuListView_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // A null event or an item that is not a TableSideMenuRow is ignored, and the drawer
            // stays open.
            var tsmr = e?.ItemData as DataModels.TableSideMenuRow;
            if (tsmr == null)
                return;

            CloseDrawer();
            // The row is highlighted only when GoToRow reports that the move succeeded.
            if (PageModel.GoToRow(tsmr.RowNumber))
                PageModel.HighlightRow(tsmr.RowNumber);
        }

        private void SetFirstRowBackround()
        {
            // A null MenuRows makes the lifted comparison false, so nothing is touched for a
            // missing or empty list.
            if (PageModel.MenuRows?.Count > 0)
                PageModel.MenuRows[0].IsSelected = true;
        }

    }
}
