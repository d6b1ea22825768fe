using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.PageModels
{
    /// <summary>
    /// Page model of the POI search: it lists the layers (parent POIs) that hold POIs of the chosen
    /// types, global or private, and opens a layer's POIs for choosing. A radius limits the POIs
    /// to those around the user.
    /// </summary>
    public class PoiSearchPageModel : BasePageModel
    {
        private readonly IPoisService _poisService;
        private readonly ITransactionsService _transactionsService;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly INavigation _navigation;
        private readonly bool _onlyPoisWithLocation;
        private readonly string _limitToPoiCustomerNumber;
        private readonly double _radius;
        private readonly bool _filterByRequireParentPois;
        private readonly bool _isAttendance;
        private readonly Action _messagingCenterUnsubscribe;
        private PoiType _typeMask;
        private bool _isPrivate;

        private List<PoiLayer> _displayPoiLayers;
        public List<PoiLayer> DisplayPoiLayers
        {
            get => _displayPoiLayers;
            set
            {
                if (Equals(_displayPoiLayers, value))
                {
                    return;
                }
                _displayPoiLayers = value;
                OnPropertyChanged();
            }
        }

        private string _textToSearch = "";
        public string TextToSearch
        {
            get => _textToSearch;
            set
            {
                if (string.Equals(_textToSearch, value, StringComparison.Ordinal))
                {
                    return;
                }
                _textToSearch = value;
                OnPropertyChanged();
                Refresh();
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value)
                {
                    return;
                }
                _isRefreshing = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The types shown can be changed only when the caller allows it.
        /// </summary>
        public bool CanChangeFilter { get; }

        private bool _isVisiblePoiTypeSelector;
        public bool IsVisiblePoiTypeSelector
        {
            get => _isVisiblePoiTypeSelector;
            set
            {
                if (_isVisiblePoiTypeSelector == value)
                {
                    return;
                }
                _isVisiblePoiTypeSelector = value;
                OnPropertyChanged();
            }
        }

        public bool IsSwitchTypePOIToggled { get; set; }
        public bool IsSwitchTypeCustomerToggled { get; set; }
        public bool IsSwitchTypeDistributionCenterToggled { get; set; }

        public bool CanAddPoi => !_isAttendance && Config.CheckPermissions(Permissions.CreatePoi);

        public bool CanSearchInGlobalPois => _isPrivate;

        public bool CanSearchInPrivatePois => !_isPrivate && _poisService.HasPrivatePois();

        public ICommand BackCommand => new Command(async () =>
        {
            _messagingCenterUnsubscribe?.Invoke();
            await NavigationPopModalAsync(_navigation);
        }, CanPopPage);

        public ICommand FilterCommand => new Command(() => IsVisiblePoiTypeSelector = !IsVisiblePoiTypeSelector);

        public ICommand AddCommand => new Command(async () => await _navigation.PushModalAsyncSingle(new PoiAddNewPageX1(DisplayPoiLayers ?? new List<PoiLayer>())));

        public ICommand RefreshCommand => new Command(async () =>
        {
            IsRefreshing = true;
            await MyUtils.ExecuteAsyncTaskWithProgressDialogAsync(nameof(PoiSearchPageModel), async () => await _transactionsService.GetTransactionsAsync());
            Refresh();
            IsRefreshing = false;
        });

        public ICommand TextToSearchClearCommand => new Command(() => TextToSearch = "");

        public ICommand BarcodeScanCommand => new Command(async () =>
        {
            if (MyUtils.IsIntegratedBarcodeScanner)
            {
                return;
            }
            var scannerPage = await ScannerUtils.GetScannerPage((s, e) => Device.BeginInvokeOnMainThread(async () => await MyUtils.NavigationPopModalAsync(_navigation)));
            if (scannerPage == null)
            {
                return;
            }
            scannerPage.OnScanResult += result =>
            {
                scannerPage.IsScanning = false;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await MyUtils.NavigationPopModalAsync(_navigation);
                    TextToSearch = result?.Text ?? "";
                });
            };
            await _navigation.PushModalAsyncSingle(scannerPage);
        });

        public PoiSearchPageModel(bool onlyPoisWithLocation, INavigation navigation, PoiType typeMask, string limitToPoiCustomerNumber, double radius,
            bool canChangeFilter, Action messagingCenterUnsubscribe, bool filterByRequireParentPois, bool isAttendance)
        {
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            _navigation = navigation;
            _onlyPoisWithLocation = onlyPoisWithLocation || radius > 0;
            _limitToPoiCustomerNumber = limitToPoiCustomerNumber;
            _radius = radius;
            _filterByRequireParentPois = filterByRequireParentPois;
            _isAttendance = isAttendance;
            _messagingCenterUnsubscribe = messagingCenterUnsubscribe;
            _typeMask = typeMask;
            CanChangeFilter = canChangeFilter;

            IsSwitchTypePOIToggled = typeMask.HasFlag(PoiType.POI);
            IsSwitchTypeCustomerToggled = typeMask.HasFlag(PoiType.Customer);
            IsSwitchTypeDistributionCenterToggled = typeMask.HasFlag(PoiType.DistributionCenter);

            Refresh();
        }

        /// <summary>
        /// The layers holding POIs of the chosen types; a customer number keeps only that
        /// customer's layer, and the search text keeps the layers holding POIs whose fields hold it.
        /// </summary>
        private void Refresh()
        {
            var layers = _poisService.GetPoiLayers(_isPrivate, _onlyPoisWithLocation, _typeMask, _limitToPoiCustomerNumber, _filterByRequireParentPois) ?? new List<PoiLayer>();
            if (!string.IsNullOrWhiteSpace(TextToSearch))
            {
                var layerGuids = _poisService.GetPoisForDisplay(_isPrivate, _onlyPoisWithLocation, _typeMask, TextToSearch.Trim()).Select(p => p.LayerGuid).ToList();
                layers = layers.Where(l => layerGuids.Contains(l.Guid)).ToList();
            }
            DisplayPoiLayers = layers;
        }

        /// <summary>
        /// Global or private POIs; the button of the other kind is the one enabled.
        /// </summary>
        public void OnButtonSearchClick(bool isPrivate)
        {
            _isPrivate = isPrivate;
            OnPropertyChanged(nameof(CanSearchInGlobalPois));
            OnPropertyChanged(nameof(CanSearchInPrivatePois));
            Refresh();
        }

        /// <summary>
        /// Opens the layer's POIs, within the radius when there is one. Only the POIs tile lets the
        /// filter change: there a POI opens its info; elsewhere it is chosen for the caller.
        /// </summary>
        public async Task OnItemTapped(PoiLayer poiLayer)
        {
            if (poiLayer == null)
            {
                return;
            }
            await _navigation.PushModalAsyncSingle(new PoisPageX1(_isPrivate, _onlyPoisWithLocation, _typeMask, _radius,
                string.IsNullOrWhiteSpace(TextToSearch) ? null : TextToSearch.Trim(), poiLayer, !CanChangeFilter));
        }

        /// <summary>
        /// The types switched on become the filter and are kept for the next search.
        /// </summary>
        public void SaveLastPoiSearchPageSelectedTypes()
        {
            var types = PoiType.None;
            if (IsSwitchTypePOIToggled)
            {
                types |= PoiType.POI;
            }
            if (IsSwitchTypeCustomerToggled)
            {
                types |= PoiType.Customer;
            }
            if (IsSwitchTypeDistributionCenterToggled)
            {
                types |= PoiType.DistributionCenter;
            }

            _typeMask = types;
            Config.LastPoiSearchPageSelectedTypes = types;
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_LastPoiSearchPageSelectedTypes, Value = ((int)types).ToString() });
            Refresh();
        }
    }
}
