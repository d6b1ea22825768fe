using System;
using System.Globalization;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The priority mark of a task: none for no priority, otherwise the flag image.
    /// </summary>
    public class TaskPriorityToImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IConvertible priority && priority.ToInt32(CultureInfo.InvariantCulture) > 0 ? StyleKit.Icons.Exclamation : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
