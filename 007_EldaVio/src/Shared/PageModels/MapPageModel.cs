/*
 * Builds the pin set shown on a map page. The constructor loads the icons of one icon set into
 * Icons and rebuilds previously shown items as fresh pins in Pins. Afterwards the page calls
 * AddPinsAsync or AddTasksPins, which only append to Pins and then invoke the afterRefreshPins
 * callback so the page can redraw. Active-device pins use the same Config time filter as the
 * active devices list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.Controls;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using DBer = EldaVio.Shared.DataModels.DatabaseTables;
using Icon = EldaVio.DataModels.DatabaseTables.Icon;

namespace EldaVio.Shared.PageModels
{
    public class MapPageModel : BasePageModel
    {
        private readonly IActiveDevicesService _activeDevicesService;
        private readonly IIconSetService _iconSetService;
        private readonly Action _afterRefreshPins;

        /// <summary>
        /// prevItems must not be null, because it is stored as Items and iterated directly.
        /// </summary>
        public MapPageModel(Action afterRefreshPins, List<ExtendedPin> prevItems, long iconSetId)
        {
            _afterRefreshPins = afterRefreshPins;

            _activeDevicesService = EldaVio.Globals.IOCContainer.Container.Resolve<IActiveDevicesService>();
            _iconSetService = EldaVio.Globals.IOCContainer.Container.Resolve<IIconSetService>();

            SetIcons(iconSetId);

            Pins = new ObservableCollection<ExtendedPin>();

            Items = prevItems;

            Items.ForEach((p) =>
            {
                if (!string.IsNullOrEmpty(p.ID))
                {
                    // An item with an ID gets its icon data from the icon service. An item without
                    // one gets a fixed image ID instead. Labels and addresses are not carried
                    // over.
                    var icon = _iconSetService.GetIcon(p.ID);
                    Pins.Add(new ExtendedPin("", "", new Position(p.Position.Latitude, p.Position.Longitude), icon.ID,icon.Code, icon.Svg));
                }
                else
                {
                    Pins.Add(new ExtendedPin("", "", new Position(p.Position.Latitude, p.Position.Longitude), 125));
                }
            });

        }


        #region Private

        List<ExtendedPin> items;

        public List<ExtendedPin> Items
        {
            get { return items; }
            set
            {
                if (Equals(items, value)) return;
                items = value;
                OnPropertyChanged();
            }
        }


        List<ExtendedPin> icons;

        public List<ExtendedPin> Icons
        {
            get { return icons; }
            set
            {
                if (Equals(icons, value)) return;
                icons = value;
                OnPropertyChanged();
            }
        }

        ObservableCollection<ExtendedPin> pins;

        public ObservableCollection<ExtendedPin> Pins
        {
            get { return pins; }
            set
            {
                if (Equals(pins, value)) return;
                pins = value;
                OnPropertyChanged();
            }
        }


        #endregion

        #region Commands

        ICommand _showDetailCommand;

        /// <summary>
        /// The command is created on first read and reused afterwards. Its parameter is cast to
        /// IMapModel, which becomes null if the cast fails.
        /// </summary>
        public ICommand ShowDetailCommand => _showDetailCommand ?? (_showDetailCommand = new Command((m) => { ShowDetails(m as IMapModel); }));

        #endregion

        //Page logic

        #region Public

        private void ShowDetails(IMapModel selectedItem)
        {
        }

        private void SetIcons(long iconSetId)
        {
            Icons = new List<ExtendedPin>();
            // A null icon list leaves Icons empty. Each entry carries only icon ID, code and SVG,
            // with its position set to (0,0).
            _iconSetService.GetIcons(iconSetId)?.ForEach(icon =>
            {
                Icons.Add(new ExtendedPin("", "", new Position(0, 0), icon.ID,icon.Code, icon.Svg));
            });
        }

        #endregion

        #region Public
        /// <summary>
        /// The manual pin is added only when both coordinates are nonzero, and it uses image ID 0.
        /// The callback then runs either directly or from AddActiveDevicesPinsAsync.
        /// </summary>
        public async Task AddPinsAsync(bool addActiveDevicesPins, Position location, string label = "", string address = "")
        {
            //Add the manual pin, if any
            if ((location.Latitude != 0) && (location.Longitude != 0))
                Pins.Add(new ExtendedPin(label, address, location, 0));

            if (addActiveDevicesPins)
                await AddActiveDevicesPinsAsync();
            else
                _afterRefreshPins();
        }

        /// <summary>
        /// Pins with a zero latitude or longitude are skipped. The callback runs even when the list
        /// is empty.
        /// </summary>
        public void AddTasksPins(List<ExtendedPin> taskPins)
        {
            foreach (var pin in taskPins)
            {
                if (pin.Position.Latitude != 0)
                    if (pin.Position.Longitude != 0)
                        Pins.Add(new ExtendedPin(pin.Label, pin.Address, pin.Position, pin.ImageID));
            }

            _afterRefreshPins();

        }


        private async Task AddActiveDevicesPinsAsync()
        {

            // A null result returns early without calling the callback, so the page gets no redraw
            // signal.
            var activeDevices = await _activeDevicesService.GetActiveDevicesAsync(Config.FilterActiveDevicesByTimeParameter);
            if (activeDevices == null)
                return;
            // DisplayRow1 and DisplayRow2 become the pin label and address, and the device Guid is
            // passed as text.
            activeDevices.ForEach((activeDevice) => Pins.Add(new ExtendedPin(activeDevice.DisplayRow1, activeDevice.DisplayRow2, activeDevice.Location, activeDevice.ImageID, activeDevice.Guid.ToString() )));
            _afterRefreshPins();
        }

        #endregion

    }
}
