using System;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// A check mark for an item counted at least once.
    /// </summary>
    public class QuantityToCheckmark : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && System.Convert.ToDouble(value, CultureInfo.InvariantCulture) > 0 ? StyleKit.Icons.Checkmark : StyleKit.Icons.Blank;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
