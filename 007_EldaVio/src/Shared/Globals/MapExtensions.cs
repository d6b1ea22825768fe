/*
 * Turns map models into Xamarin.Forms.Maps pins, mapping Location, DisplayRow1 and DisplayRow2 to
 * position, label and address.
 */
using EldaVio.Globals;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Maps;

namespace EldaVio.Shared.Globals
{
    public static class MapExtensions
    {
        public static IList<Pin> ToPins<T>(this IEnumerable<T> items) where T : IMapModel
        {
            // Builds new Pin objects on every call; an empty input gives an empty list.
            return items.Select(i => i.AsPin()).ToList();
        }

        public static Pin AsPin(this IMapModel item)
        {
            var position = item.Location;
            return new Pin()
            {
                Label = item.DisplayRow1,
                Address = item.DisplayRow2,
                Position = position
            };
        }
    }
}
