using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// True when the value is set; the parameter "!" inverts it.
    /// </summary>
    public class Null2Bool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value != null) != Equals(parameter, "!");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
