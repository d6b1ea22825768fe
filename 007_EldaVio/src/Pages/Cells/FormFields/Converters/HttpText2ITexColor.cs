using System;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    /// <summary>
    /// A web address is written as a link, in blue.
    /// </summary>
    public class HttpText2ITexColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as string)?.Trim().StartsWith("http", StringComparison.OrdinalIgnoreCase) == true ? StyleKit.Colors.BlueFont : StyleKit.Colors.LabelDefaultFontColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
