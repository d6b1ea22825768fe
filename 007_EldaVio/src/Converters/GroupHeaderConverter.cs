using System;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// Look of a task group header by its level: a second-level header is indented and paler.
    /// </summary>
    public class GroupHeaderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int level = value is int i ? i : 1;
            if (targetType == typeof(Thickness))
            {
                return new Thickness(level > 1 ? 20 : 5, 0, 5, 0);
            }
            return level > 1 ? StyleKit.Colors.WhiteGrey : StyleKit.Colors.LightGray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
