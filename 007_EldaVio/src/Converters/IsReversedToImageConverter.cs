using System;
using System.Collections;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The order arrow of a group: up when the group's items (the value) are in the reversed groups
    /// (the parameter), down otherwise.
    /// </summary>
    public class IsReversedToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return parameter is IList reversed && value != null && reversed.Contains(value) ? StyleKit.Icons.ArrowUp : StyleKit.Icons.ArrowDown;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
