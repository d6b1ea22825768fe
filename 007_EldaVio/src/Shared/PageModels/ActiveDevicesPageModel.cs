/*
 * Backs a page that lists active mobile devices, fetched from IActiveDevicesService using a
 * minutes filter kept in Config. The constructor starts InitList and exposes it as Init, so
 * callers can await the first load. Each refresh runs through RefreshActiveDevicesList, which
 * replaces the bound collection's contents on the main thread and then calls the page's callback.
 * A refresh can come from the first load, from the pull-to-refresh command, or from picking a time
 * filter in the sub menu. For devices with coordinates, per-device menu items open a map page or
 * an external navigation app.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows.Input;
using Autofac;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Database;
using Xamarin.Forms;
using KeyValuePair = EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair;

namespace EldaVio.Shared.PageModels
{
    public class ActiveDevicesPageModel : BasePageModel
    {
        private ObservableCollection<MobileDevice> activeDevices;

        public ObservableCollection<MobileDevice> ActiveDevices
        {
            get { return activeDevices; }
            set
            {
                // Static Equals compares the collections themselves, so assigning the same
                // instance raises no change notification.
                if (Equals(activeDevices, value)) return;
                activeDevices = value;
                OnPropertyChanged();
            }
        }

        private string title;

        public string Title
        {
            get { return title; }
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal)) return;
                title = value;
                OnPropertyChanged();
            }
        }

        private readonly IActiveDevicesService _activeDevicesService;
        private readonly IKeyValuePairsRepository _keyValuePairsRepository;
        private readonly INavigation _navigation;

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

        private readonly Action _afterRefreshList;

        /// <summary>
        /// A new Command is built on each read of this property. IsRefreshing is set around the
        /// refresh so the bound refresh indicator shows while the list loads.
        /// </summary>
        public ICommand RefreshCommand =>
            new Command(async () =>
            {
                IsRefreshing = true;
                await RefreshActiveDevicesList();
                IsRefreshing = false;
            });

        #region Ctor
        /// <summary>
        /// The services come from the global Autofac container. afterRefreshList runs after each
        /// refresh that returns devices, and navigation is used to push the map page.
        /// </summary>
        public ActiveDevicesPageModel(Action afterRefreshList, INavigation navigation)
        {
            _afterRefreshList = afterRefreshList;
            _navigation = navigation;

            _activeDevicesService = EldaVio.Globals.IOCContainer.Container.Resolve<IActiveDevicesService>();
            _keyValuePairsRepository = EldaVio.Globals.IOCContainer.Container.Resolve<IKeyValuePairsRepository>();

            // InitList runs synchronously until its first incomplete await, so ActiveDevices and
            // Title are already set when the constructor returns, while loading continues in the
            // background.
            Init = InitList();
        }

        public Task Init { get; }


        #endregion

        #region Private

        private async Task InitList()
        {
            ActiveDevices = new ObservableCollection<MobileDevice>();
            SetTitle();
            await RefreshListWithProgressDialog();
        }

        private async Task RefreshListWithProgressDialog()
        {
            await MyUtils.ExecuteActionWithProgressDialogAsync("ActiveDevicePageModel", async () =>
            {
                await RefreshActiveDevicesList();
            }, true);
        }

        private void SetTitle()
        {
            // A filter of 0 means no time limit. For example, 15 yields the localized
            // "ActiveDevices - 15 Minutes".
            Title = Config.FilterActiveDevicesByTimeParameter == 0 ? $"{Strings.ActiveDevices} - {Strings.All}" : $"{Strings.ActiveDevices} - {Config.FilterActiveDevicesByTimeParameter} {Strings.Minutes}";
        }

        public void OnMapClick(MobileDevice mobileDevice)
        {
            // Only the device's location, first display row and last address are passed to the map
            // page.
            Device.BeginInvokeOnMainThread(() => _navigation.PushModalAsyncSingle(new MapPage(false, mobileDevice.Location, mobileDevice.DisplayRow1, mobileDevice.LastAddress)));
        }

        public ObservableCollection<MyMenuItem> GetActiveDevicesMenuItems(MobileDevice mobileDevice)
        {
            var ret = new ObservableCollection<MyMenuItem>();

            // Both items need the ViewMaps permission and two nonzero coordinates. A device lying
            // exactly on the equator or the prime meridian therefore gets an empty menu.
            if (Config.CheckPermissions(Permissions.ViewMaps))
            {
                if (mobileDevice.Location.Latitude != 0)
                    if (mobileDevice.Location.Longitude != 0)
                    {
                        ret.Add(new MyMenuItem(Strings.Map, StyleKit.Icons.Map, () => { OnMapClick(mobileDevice); }));
                        ret.Add(new MyMenuItem(Strings.Navigate, StyleKit.Icons.Waze, () => { OnNavigationClick(mobileDevice); }));
                    }
            }

            return ret;
        }

        public void OnNavigationClick(MobileDevice mobileDevice)
        {
            try
            {
                // This first tries the navigation app's URI with the device coordinates and
                // navigate=yes. If opening it throws, the code falls back to a store page chosen
                // per platform (iOS first, Android second, empty otherwise). Any failure of the
                // fallback is swallowed.
                Device.OpenUri(new Uri($"waze://?ll={mobileDevice.Location.Latitude},{mobileDevice.Location.Longitude}&z=10&navigate=yes"));
            }
            catch (Exception)
            {
                try
                {
                    Device.OpenUri(new Uri(Device.OnPlatform<string>("https://itunes.apple.com/il/app/waze-gps-navigation-maps-traffic/id323229106?mt=8",
                        "https://play.google.com/store/apps/details?id=com.waze", "")));
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        public ObservableCollection<MyMenuItem> GetMenuItems()
        {
            var ret = new ObservableCollection<MyMenuItem>();

            // This item does not act itself. It broadcasts a message, and whoever handles it can
            // show the list built by ShowFilterByDateSubMenu.
            ret.Add(new MyMenuItem(Strings.FilterByTime, StyleKit.Icons.Filter, () => { MessagingCenter.Send<string>("", Messages.Message_ShowFilterByDateSubMenu); }, true));

            return ret;
        }

        public ObservableCollection<MyMenuItem> ShowFilterByDateSubMenu()
        {
            var ret = new ObservableCollection<MyMenuItem>();

            // Each entry passes its window in minutes, with 0 meaning all devices.
            ret.Add(new MyMenuItem(Strings.All, StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(0)));
            ret.Add(new MyMenuItem($"5 {Strings.Minutes}", StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(5)));
            ret.Add(new MyMenuItem($"15 {Strings.Minutes}", StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(15)));
            ret.Add(new MyMenuItem($"30 {Strings.Minutes}", StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(30)));
            ret.Add(new MyMenuItem($"60 {Strings.Minutes}", StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(60)));
            ret.Add(new MyMenuItem($"180 {Strings.Minutes}", StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(180)));
            ret.Add(new MyMenuItem($"600 {Strings.Minutes}", StyleKit.Icons.Blank, async () => await ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(600)));

            return ret;
        }

        private async Task ChangeFilterActiveDevicesByTimeAndRefreshActiveDevicesList(int minutes)
        {
            // Config is updated first because both SetTitle and the refresh read the filter from
            // it. The value is also stored as text in the key-value repository.
            Config.FilterActiveDevicesByTimeParameter = minutes;
            SetTitle();
            _keyValuePairsRepository.InsertOrReplace(new KeyValuePair { Key = KeyValuePair.Key_FilterActiveDevicesByTimeParameter, Value = $"{minutes}" });
            await RefreshListWithProgressDialog();
        }


        private async Task RefreshActiveDevicesList()
        {
            // The fetch is awaited off the UI path, but the bound collection is changed only
            // inside BeginInvokeOnMainThread.
            var newActiveDevices = await _activeDevicesService.GetActiveDevicesAsync(Config.FilterActiveDevicesByTimeParameter);
            Device.BeginInvokeOnMainThread(() =>
            {
                // The list is cleared before the empty check. A null or empty result leaves the
                // list empty and skips the callback.
                ActiveDevices.Clear();
                if (newActiveDevices == null || newActiveDevices.Count == 0)
                    return;
                // Devices are sorted ascending by DisplayRow1 and added one by one, so the UI
                // receives one add notification per device.
                newActiveDevices = newActiveDevices.OrderBy((ad) => ad.DisplayRow1).ToList();
                newActiveDevices.ForEach((device) => ActiveDevices.Add(device));
                _afterRefreshList();
            });
        }

        #endregion

        #region Commands
        #endregion
    }
}
