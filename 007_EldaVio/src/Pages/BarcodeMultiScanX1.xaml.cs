/*
 * Code-behind for a multi-scan page that passes scanner results and list swipes to its page model
 * and tells the page model once when the page is removed. The page model is built from the form
 * field passed by reference and kept as the BindingContext. The page subscribes to scanner-result
 * messages each time it appears and forwards each payload to OnScanResult, then unsubscribes when
 * it disappears. A swiped list row is deleted as a string barcode when the page model allows
 * deletion.
 */
using Syncfusion.ListView.XForms;
using System;
using EldaVio.Globals;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarcodeMultiScanX1
    {
        /// <summary>
        /// Stored in BindingContext; setting a value equal to the current one returns early, so no
        /// change notification is raised.
        /// </summary>
        public BarcodeMultiScanPageModelX1 PageModel
        {
            get => BindingContext as BarcodeMultiScanPageModelX1;
            set
            {
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged(nameof(PageModel));
            }
        }

        /// <summary>
        /// Set by the first OnPopped call so the page model's OnPopped runs at most once, even if
        /// the parent is cleared again.
        /// </summary>
        private bool _pagePopped = false;

        public BarcodeMultiScanX1(ref FormFieldToSend formFieldToSend)
        {
            InitializeComponent();
            PageModel = new BarcodeMultiScanPageModelX1(this.Navigation, ref formFieldToSend);
            BindingContext = PageModel;
        }

        private void OnPopped()
        {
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
            // A null Parent is treated as the page having been removed.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        void ListView_OnSwiping(object sender, SwipingEventArgs e)
        {
            if (!PageModel.CanDelete)
                return;
            
            // A swipe offset above 250 is marked handled; when deletion is not allowed the swipe
            // is left unhandled.
            if (e.SwipeOffSet > 250)
            {
                e.Handled = true;
            }
        }

        void ListView_OnSwipeEnded(object sender, Syncfusion.ListView.XForms.SwipeEndedEventArgs e)
        {
            if (PageModel.CanDelete)
            {
                var barcode = e.ItemData as string;
                if (barcode == null)
                    return;
                
                PageModel.OnDeleteClick(barcode);
            }
            // Reached whether or not deletion is allowed, but not for a deletable item that isn't
            // a string, because that case returns first.
            listView.ResetSwipe(true);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                MessagingCenter.Subscribe<string, string>(this, Shared.Globals.Messages.Message_ScannerResult, (s, scannerData) =>
                {
                    PageModel.OnScanResult(scannerData);
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected override void OnDisappearing()
        {
            // Matches the subscription in OnAppearing, so a hidden page receives no scans and
            // showing the page again does not stack a second handler.
            MessagingCenter.Unsubscribe<string, string>(this, Shared.Globals.Messages.Message_ScannerResult);
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            if (PageModel != null && PageModel.BackCommand != null && PageModel.BackCommand.CanExecute(null))
            {
                PageModel.BackCommand.Execute(null);
            }

            // Returning true always consumes the back press, so going back is left to BackCommand.
            return true;
        }
    }
}
