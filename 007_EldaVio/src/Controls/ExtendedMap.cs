using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms.Maps;

namespace EldaVio.Controls
{
    /// <summary>
    /// Map of a page: shows the given pins and, when placing is allowed, lets the user put points
    /// on it. A tap shows a pin with the selected icon and raises Tapped with its position; the
    /// placed points themselves are kept by the page in Items.
    /// </summary>
    public class ExtendedMap : Map
    {
        private readonly bool _canPlacePins;
        private ExtendedPin _selectedIcon;

        public ExtendedMap(MapSpan region, List<ExtendedPin> items, bool canPlacePins) : base(region)
        {
            Items = items;
            _canPlacePins = canPlacePins;
        }

        public class MapTapEventArgs : EventArgs
        {
            public MapTapEventArgs(Position position)
            {
                Position = position;
            }

            public Position Position { get; }
        }

        public event EventHandler<MapTapEventArgs> Tapped;

        public List<ExtendedPin> Items { get; }

        /// <summary>
        /// Run with the pin's object when a pin's details are asked for.
        /// </summary>
        public ICommand ShowDetailCommand { get; set; }

        public void SetSelectedIcon(ExtendedPin icon)
        {
            _selectedIcon = icon;
        }

        /// <summary>
        /// Shows exactly the given pins.
        /// </summary>
        public void UpdatePins(IEnumerable<ExtendedPin> pins)
        {
            Pins.Clear();
            foreach (var pin in pins)
            {
                Pins.Add(pin);
            }
        }

        /// <summary>
        /// Takes a placed point back: it leaves Items and its pin leaves the map.
        /// </summary>
        public void RemovePosition(ExtendedPin position)
        {
            Items.Remove(position);
            var pin = Pins.LastOrDefault(p => p.Position == position.Position);
            if (pin != null)
            {
                Pins.Remove(pin);
            }
        }

        /// <summary>
        /// The user tapped the map at the position (the platform's map reports taps here).
        /// </summary>
        public void SendTapped(Position position)
        {
            if (!_canPlacePins)
            {
                return;
            }

            Pins.Add(new ExtendedPin(string.Empty, string.Empty, position, _selectedIcon?.ImageID ?? 0, _selectedIcon?.ID, _selectedIcon?.Svg));
            Tapped?.Invoke(this, new MapTapEventArgs(position));
        }
    }
}
