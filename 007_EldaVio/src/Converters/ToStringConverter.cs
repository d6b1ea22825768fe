using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The value's text; nothing gives an empty text.
    /// </summary>
    public class ToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
