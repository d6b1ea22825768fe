using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    /// <summary>
    /// The underline of a text shows when the text is a web address.
    /// </summary>
    public class HttpText2IsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as string)?.Trim().StartsWith("http", StringComparison.OrdinalIgnoreCase) == true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
