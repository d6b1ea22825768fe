/*
 * Builds the list of points of interest shown on a page. It asks the POI service for matching
 * entries, drops any outside the allowed layers or the radius, gives each its distance from the
 * last known location, and sorts by name or by distance. The constructor, the sort toggle and
 * pull-to-refresh all go through the same reload. Tapping an item re-reads it from the service and
 * checks the radius and the customer number. It then either returns the item to the opening page
 * by message or opens its info page.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Input;
using Xamarin.Forms;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.DataModels;
using EldaVio.Pages;
using EldaVio.Shared.Objects;
using EldaVio.Shared.Services.Database;
using INavigation = Xamarin.Forms.INavigation;

namespace EldaVio.Shared.PageModels
{
    public class PoisPageModel : BasePageModel, INotifyPropertyChanged
    {
        // ==========================================================================================================================================
        // Variables

        private List<Poi> pois;
        /// <summary>
        /// Setters skip equal values so bindings are not notified needlessly. List&lt;T&gt;
        /// compares by reference, so assigning a freshly built list always raises the change.
        /// </summary>
        public List<Poi> Pois
        {
            get => pois;
            set
            {
                if (Equals(pois, value))
                    return;
                pois = value;
                OnPropertyChanged();
            }
        }

        private FileImageSource sortImageSource;
        public FileImageSource SortImageSource
        {
            get => sortImageSource;
            set
            {
                if (Equals(sortImageSource, value))
                    return;
                sortImageSource = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true, so the first load sorts by name; the SortKMWhite icon set in the
        /// constructor matches this state.
        /// </summary>
        private bool _isSortByName = true;
        public bool IsSortByName
        {
            get => _isSortByName;
            set
            {
                if (_isSortByName == value)
                    return;

                _isSortByName = value;
                OnPropertyChanged();

                // Changing the order reloads and refilters the whole list from the service rather
                // than re-sorting the current one.
                Init();
            }
        }

        // Refreshing
        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                if (isRefreshing == value)
                    return;
                isRefreshing = value;
                OnPropertyChanged();
            }
        }

        private readonly ILocationService _locationService;
        private readonly IPoisService _poisService;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly ITransactionsService _transactionsService;
        private readonly double _radius;
        private readonly PoiLayer _poiLayer;
        private readonly IEnumerable<Guid> _allowedPoiLayersGuids;
        private readonly string _stringToSearch;
        private readonly bool _isPrivate;
        private readonly bool _onlyPoisWithLocation;
        private readonly PoiType _typeMask;
        private readonly bool _isInSelectionMode;

        private INavigation _navigation;

        /// <summary>
        /// Each read of this property builds a new Command. The refreshing flag is cleared only
        /// after the sync and the reload finish.
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshing = true;

                    await DataSync();

                    IsRefreshing = false;
                });
            }
        }
        
        public ICommand SortCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // Toggling runs the reload through the setter before the icon is swapped. Name
                    // order shows SortKMWhite and distance order shows SortAZWhite.
                    IsSortByName = !IsSortByName;
                    SortImageSource = IsSortByName ? StyleKit.Icons.SortKMWhite : StyleKit.Icons.SortAZWhite;
                });
            }
        }

        public ICommand BackCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationPopModalAsync(_navigation);

                }, CanPopPage);
            }
        }
        
        // ==========================================================================================================================================
        // Constructor

        public PoisPageModel(INavigation navigation, bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask,  double radius = 0, string stringToSearch = null, PoiLayer poiLayer = null, bool isInSelectionMode = false, IEnumerable<Guid> allowedPoiLayersGuids = null)
        {
            // Dependency injections
            _locationService = IOCContainer.Container.Resolve<ILocationService>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
            _keyValuePairsRepository = IOCContainer.Container.Resolve<IKeyValuePairsRepository>();
            _transactionsService = IOCContainer.Container.Resolve<ITransactionsService>();

            this._navigation = navigation;
            this._isInSelectionMode = isInSelectionMode;
            this.SortImageSource = StyleKit.Icons.SortKMWhite;
            this._isPrivate = isPrivate;
            this._onlyPoisWithLocation = onlyPoisWithLocation;
            this._radius = radius;
            this._poiLayer = poiLayer;
            this._allowedPoiLayersGuids = allowedPoiLayersGuids;
            this._stringToSearch = stringToSearch;
            this._typeMask = typeMask;

            // Runs last because Init reads every filter field assigned above.
            Init();
        }

        private void Init()
        {
            // At least one POI object is required.            
            var poisList = _poisService.GetPoisForDisplay(_isPrivate, _onlyPoisWithLocation, _typeMask, _stringToSearch, _poiLayer);

            // An empty or missing result still yields a bound, empty list, and the location lookup
            // is skipped.
            if (poisList == null || (!poisList.Any()))
            {
                Pois = new();
                return;
            }

            List <Poi> sortedPoisList = new();

            // If allowedLayers has elements then we are in selections mode so display only the allowed layers.
            if (_allowedPoiLayersGuids != null)
            {
                // A non-null but empty set of allowed layer GUIDs removes every POI.
                poisList.RemoveAll(p => !(_allowedPoiLayersGuids.Contains(p.LayerGuid)));
            }

            // Lat , Lon of current position 
            Location lastKnownLocation = _locationService.GetLastKnownLocation();

            // Calculate the distance of each POI from the current position
            poisList.ForEach(poi =>
            {
                // Get distance from current position , in km
                poi.Distance = MyUtils.CalcHaversineDistance(
                    lastKnownLocation.Latitude, lastKnownLocation.Longitude,
                    poi.Y, poi.X);

                // Distance is formatted with up to two decimals, so 3.456 becomes 3.46 followed by
                // the Km string; an exact zero shows no text.
                poi.DistanceStr = poi.Distance != 0 ? $"{poi.Distance:0.##} {Strings.Km}" : "";
            });

            if (_radius > 0)
            {
                // Only strictly farther POIs are removed: with a radius of 5, one at 5.0 stays and
                // one at 5.2 goes. A radius of 0 or less turns the filter off.
                poisList.RemoveAll(p => p.Distance > _radius);
            }

            // OrderBy is stable, so POIs with equal names or equal distances keep the order the
            // service returned.
            sortedPoisList = (IsSortByName
                                ? poisList.OrderBy(p => p.Name)
                                : poisList.OrderBy(p => p.Distance)).ToList();

            Pois = new(sortedPoisList);
        }

        async Task DataSync()
        {
            using (MyUtils.Loading(Strings.Loading))
            {
                // Transactions are fetched before the reload so the list reflects the synced data.
                // The loading indicator stays up until the using block ends.
                await _transactionsService.GetTransactionsAsync();

                // Here Init runs on a thread-pool thread, unlike the constructor and sort paths.
                await Task.Run( () => { Init(); });
            }
        }

        public async Task OnItemTapped(Poi selectedPoi)
        {
            if (CanPopPage())
            {
                // The tapped item is re-read by Guid. Its distance is recomputed from the tapped
                // item's coordinates and the current location, so the radius check and the
                // returned POI use a fresh value.
                var selectedPoiWithDistance = _poisService.GetPoi(selectedPoi.Guid);
                selectedPoiWithDistance.Distance = MyUtils.CalcHaversineDistance(
                    _locationService.GetLastKnownLocation().Latitude, _locationService.GetLastKnownLocation().Longitude,
                    selectedPoi.Y, selectedPoi.X);

                // Uses the same strict comparison as the list filter; the alert shows the radius
                // through its default ToString.
                if ((_radius > 0) && (selectedPoiWithDistance.Distance > _radius))
                {
                    await MyUtils.AlertAsync(string.Format(Strings.MaximalRadiusIsX, _radius.ToString()), Strings.Attention, Strings.OK);
                }
                else if (string.IsNullOrEmpty(selectedPoiWithDistance?.CustomerNumber))
                {
                    await MyUtils.AlertAsync(Strings.CustomerNumIsEmpty, Strings.Attention, Strings.OK);
                }
                else
                {
                    if (_isInSelectionMode) // don't push , doing it in main page and send msg 
                    {
                        // The page is popped before the message is sent, so the receiver handles
                        // the selection after this modal is already gone.
                        StartJob();

                        await NavigationPopModalAsync(_navigation);
                        // MessagingCenter delivers this only to subscribers registered with a
                        // string sender and this POI type as the argument.
                        MessagingCenter.Send("", Messages.Message_AfterPoiSelected, selectedPoiWithDistance);
                        
                        EndJob();
                    }
                    else
                    {
                        await _navigation.PushModalAsyncSingle(new PoiInfoPageX1(selectedPoiWithDistance));
                    }
                }
            }
        }
    }
}
