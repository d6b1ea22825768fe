using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// Progress of a group of catalog items: how many were counted out of how many, as "3/5".
    /// </summary>
    public class CatItemsToScannedStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = (value as IEnumerable)?.OfType<CatalogItem>().ToList();
            if (items == null)
            {
                return string.Empty;
            }
            return $"{items.Count(i => i.Quantity > 0)}/{items.Count}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
