using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// True when any of the bound values is true.
    /// </summary>
    public class IsAnyTrueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && values.Any(v => v is bool b && b);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
