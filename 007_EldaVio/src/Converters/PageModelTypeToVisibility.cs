using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The search line is shown on the task lists, not on the dashboard pages.
    /// </summary>
    public class PageModelTypeToVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is TasksPageModelType type) || (type != TasksPageModelType.Dashboard && type != TasksPageModelType.DashboardX1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
