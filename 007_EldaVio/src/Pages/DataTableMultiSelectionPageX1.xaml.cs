/*
 * Lets the user pick several items from a data table tied to a FormFieldToSend, with a page model
 * holding the state and commands. On first appearance, if the field has no value yet, a modal
 * FormDataTablePage opens for the field, and every appearance re-parses the table items. Removal
 * from the parent forwards one popped notification to the page model.
 */
using System;
using EldaVio.Globals;
using EldaVio.Pages.Views;
using EldaVio.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EldaVio.Shared.DataModels;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataTableMultiSelectionPageX1
    {

        /// <summary>
        /// Stays true until the first appearance that finds no value, so the modal table page opens
        /// at most once.
        /// </summary>
        private bool _isInit;

        private FormFieldToSend _ffts;

        public DataTableMultiSelectionPageX1(ref FormFieldToSend ffts)
        {

            InitializeComponent();
            _ffts = ffts;

            _isInit = true;
            Title = Strings.Items;
            PageModel = new DataTableMultiSelectionPageModelX1(Navigation, ref ffts);
            BindingContext = PageModel;
        }

        private DataTableMultiSelectionPageModelX1 PageModel { get; }

        private bool _pagePopped;

        private void OnPopped()
        {
            if (_pagePopped)
            {
                // sometimes it gets popped twice and the FormDataPage gets no
                // "PoppedViewModel" callback
                Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            // Set before notifying so a second removal is only logged.
            _pagePopped = true;

            if (PageModel != null)
            {
                PageModel.OnPopped();
            }
        }

        // for a nested modal page, the page does not get popped; we need this extra check
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null Parent means the page was removed, including when it sits inside a modal and
            // is never popped itself.
            if (Parent == null)
            {
                OnPopped();
            }
        }


        /// <summary>
        /// Clearing the selection lets the same row be tapped again, since taps are handled in
        /// OnItemTapped.
        /// </summary>
        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            (sender as ListViewWithoutSeparators).SelectedItem = null;
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.OkCommand.Execute(null);
            // Returning true blocks default back navigation, so leaving goes through OkCommand.
            return true;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // dialog was canceled and current pages is now active: get selected item
            PageModel.ParseDataTableItems();

            // A field that already has a value shows the list directly, without opening the modal
            // page.
            if (!_isInit || _ffts.Value != null)
                return;
            _isInit = false;

            // Queued on the main thread so the push runs after OnAppearing returns.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PushModalAsyncSingle(new FormDataTablePage(ref _ffts), false);
            });
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A non-string item becomes null and is still passed to the page model.
            var item = e.Item as string;

            PageModel.OnItemTapped(item);
        }

    }
}
