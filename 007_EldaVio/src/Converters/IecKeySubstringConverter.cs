using System;
using System.Globalization;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// A metering group key shows its name only; the totals after the line break are left out.
    /// </summary>
    public class IecKeySubstringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = value?.ToString();
            int lineBreak = key?.IndexOf('\n') ?? -1;
            return lineBreak == -1 ? key : key.Substring(0, lineBreak);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
