using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.GlobalsX
{
    /// <summary>
    /// False for an empty text, so an empty row line is hidden.
    /// </summary>
    public class EmptyString2False : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
