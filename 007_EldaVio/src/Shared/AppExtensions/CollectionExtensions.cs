using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EldaVio.Shared.AppExtensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// The items in a new observable collection, for binding; null stays null.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return source == null ? null : new ObservableCollection<T>(source);
        }
    }
}
