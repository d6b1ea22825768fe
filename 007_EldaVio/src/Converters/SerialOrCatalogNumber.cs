using System;
using System.Globalization;
using EldaVio.Shared.DataModels.DatabaseTables;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// A catalog item's serial number, or its catalog number when it has none.
    /// </summary>
    public class SerialOrCatalogNumber : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is CatalogItem item ? (string.IsNullOrEmpty(item.SerialNumber) ? item.CatalogNumber : item.SerialNumber) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
