using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The task filters are offered on the employee's own task list only, not on the lists of
    /// other employees' or unassigned tasks.
    /// </summary>
    public class PageModelTypeToVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TasksPageModelType type && type == TasksPageModelType.Tasks;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
