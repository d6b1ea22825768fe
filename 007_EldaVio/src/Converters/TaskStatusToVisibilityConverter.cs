using System;
using System.Globalization;
using EldaVio.Pages;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// A task is listed unless the company hides or removes its status from the app
    /// (Config.DisplayInMobileRules). The task list page passes itself: its closed and not done
    /// lists, which the user asks for, show their tasks whatever the rules say.
    /// </summary>
    public class TaskStatusToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is TasksPageX1 page && (page.PageModel?.IsClosedAndNotDone == true || Config.FilterTasksByStatusParameter == TaskStatus.Closed))
            {
                return true;
            }
            if (value is TaskStatus status && Config.DisplayInMobileRules != null && Config.DisplayInMobileRules.TryGetValue(status, out var rule))
            {
                return rule != DisplayInMobile.Hide && rule != DisplayInMobile.Remove;
            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
