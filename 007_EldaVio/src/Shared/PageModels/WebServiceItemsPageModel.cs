/*
 * Shows a list of string pairs and narrows it by a search text typed by the user or read from a
 * camera barcode scan. The full list stays untouched while the bound observable copy is cleared
 * and refilled by RefreshList. A scan opens a modal scanner page with a cancel overlay. Its first
 * result becomes StrToSearch, the page is closed, and only then is the list filtered again.
 */
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using Button = Xamarin.Forms.Button;
using INavigation = Xamarin.Forms.INavigation;

namespace EldaVio.Shared.PageModels
{
    public class WebServiceItemsPageModel : BasePageModel
    {
        #region Variables

        private ObservableCollection<Tuple<string, string>> _items;
        public ObservableCollection<Tuple<string, string>> Items { get => _items; set { if (Equals(_items, value)) return; _items = value; OnPropertyChanged(); } }

        /// <summary>
        /// The unfiltered source list. Each filter pass starts from it, and it is never changed
        /// here.
        /// </summary>
        private readonly List<Tuple<string, string>> _originalItems;

        private string _strToSearch;
        public string StrToSearch { get => _strToSearch; set { if (string.Equals(_strToSearch, value, StringComparison.Ordinal)) return; _strToSearch = value; OnPropertyChanged(); } }

        private readonly INavigation _navigation;

        /// <summary>
        /// True while a pop caused by the cancel button is being awaited, so repeated taps on that
        /// button do not close the modal twice.
        /// </summary>
        private bool _isOnBarcodeCancelClick;

        /// <summary>
        /// Set once the open scanner page has delivered a result, and reset whenever a new scanner
        /// page is opened.
        /// </summary>
        private bool _isScanResultHandled;

        #endregion

        #region Constructors

        public WebServiceItemsPageModel(List<Tuple<string, string>> items, INavigation navigation)
        {
            _navigation = navigation;
            _originalItems = items;
            // Items is filled with a copy of the elements, so clearing it leaves the source list
            // intact.
            Items = new ObservableCollection<Tuple<string, string>>(items);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps a pair when its first string, or its non-empty second string, contains the search
        /// text, ignoring case. An empty search keeps every pair. With ("A100", "Bolt") and
        /// ("B200", ""), "bolt" keeps only the first pair and "b2" keeps only the second.
        /// </summary>
        public void RefreshList(string strToSearch)
        {
            // Skips the rebuild when there is no search text and the view already holds every
            // original item.
            if (string.IsNullOrEmpty(strToSearch) && Items.Count == _originalItems.Count) return;

            Items.Clear();
            _originalItems.ForEach(item =>
            {
                if (string.IsNullOrEmpty(strToSearch) ||
                    item.Item1.Contains(strToSearch, StringComparison.CurrentCultureIgnoreCase) ||
                    !string.IsNullOrEmpty(item.Item2) && item.Item2.Contains(strToSearch, StringComparison.CurrentCultureIgnoreCase))
                {
                    Items.Add(item);
                }
            });
        }
        public void OnBarCodeScanRequest()
        {
            if (MyUtils.IsIntegratedBarcodeScanner) return;

            Device.BeginInvokeOnMainThread(async () =>
            {
                var stackLayout = new StackLayout
                {
                    Padding = new Thickness(10d),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };

                var buttonCancel = new Button
                {
                    Text = Strings.Cancel,
                    VerticalOptions = LayoutOptions.End,
                };

                buttonCancel.Clicked += async (sender, e) =>
                {
                    if (_isOnBarcodeCancelClick) return;

                    _isOnBarcodeCancelClick = true;
                    await MyUtils.NavigationPopModalAsync(_navigation);
                    _isOnBarcodeCancelClick = false;
                };

                var separatorLineBelowCancelButton = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.Red,
                    VerticalOptions = LayoutOptions.CenterAndExpand,

                };

                stackLayout.Children.Add(separatorLineBelowCancelButton);
                stackLayout.Children.Add(buttonCancel);


                var zXingScannerPage = new ZXingScannerPage(customOverlay: stackLayout);
                zXingScannerPage.OnScanResult += OnScanResult;
                _isScanResultHandled = false;
                await _navigation.PushModalAsyncSingle(zXingScannerPage);
            });
        }
        public void OnScanResult(ZXing.Result result)
        {
            // Results arrive on a background thread, so they are handled on the UI thread, and
            // only the first result for an opened scanner page is used.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The flag is set before the first await, so a second result queued on the UI
                // thread returns here.
                if (_isScanResultHandled) return;
                _isScanResultHandled = true;

                // A null result gives an empty search, which makes RefreshList restore the full
                // list.
                StrToSearch = result != null ? result.Text : "";

                // Awaited, so the list refresh below runs after the scanner page has closed.
                await MyUtils.NavigationPopModalAsync(_navigation);

                // after canceling search page, search refreshes it's items either way
                RefreshList(StrToSearch);
            });
        }

        #endregion
    }
}
