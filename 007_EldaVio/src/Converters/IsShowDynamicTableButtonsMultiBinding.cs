using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The navigation buttons of a table page: shown for a dynamic table (first value) when any of
    /// the buttons (the other values) can be used.
    /// </summary>
    public class IsShowDynamicTableButtonsMultiBinding : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && values.Length > 0 && values[0] is bool isDynamic && isDynamic && values.Skip(1).Any(v => v is bool b && b);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
