using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells.FormFields.Converters
{
    /// <summary>
    /// The calculator button of a label or header field shows when the field's label is "calc".
    /// </summary>
    public class CalcText2IsVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Equals((value as string)?.Trim(), "calc", StringComparison.OrdinalIgnoreCase);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
