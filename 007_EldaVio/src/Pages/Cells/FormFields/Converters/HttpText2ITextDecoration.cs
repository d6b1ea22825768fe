using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    /// <summary>
    /// A web address is underlined.
    /// </summary>
    public class HttpText2ITextDecoration : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as string)?.Trim().StartsWith("http", StringComparison.OrdinalIgnoreCase) == true ? TextDecorations.Underline : TextDecorations.None;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
