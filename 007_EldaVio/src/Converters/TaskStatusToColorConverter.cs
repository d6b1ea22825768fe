using System;
using System.Globalization;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Converters
{
    /// <summary>
    /// The colour of a task status.
    /// </summary>
    public class TaskStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value is TaskStatus status ? status : TaskStatus.New)
            {
                case TaskStatus.NotDone:
                    return StyleKit.TaskStatusColors.NotDone;
                case TaskStatus.Decline:
                    return StyleKit.TaskStatusColors.Decline;
                case TaskStatus.Closed:
                    return StyleKit.TaskStatusColors.Closed;
                case TaskStatus.ReadyForReview:
                    return StyleKit.TaskStatusColors.ReadyForReview;
                case TaskStatus.ReadyForApproval:
                    return StyleKit.TaskStatusColors.ReadyForApproval;
                case TaskStatus.InProgress:
                    return StyleKit.TaskStatusColors.InProgress;
                case TaskStatus.Acknowledged:
                    return StyleKit.TaskStatusColors.Acknowledged;
                case TaskStatus.SMSSent:
                    return StyleKit.TaskStatusColors.SMSSent;
                case TaskStatus.Suspended:
                    return StyleKit.TaskStatusColors.Suspended;
                case TaskStatus.EnRoute:
                    return StyleKit.TaskStatusColors.EnRoute;
                case TaskStatus.Arrived:
                    return StyleKit.TaskStatusColors.Arrived;
                case TaskStatus.Loading:
                    return StyleKit.TaskStatusColors.Loading;
                case TaskStatus.Unloading:
                    return StyleKit.TaskStatusColors.Unloading;
                case TaskStatus.Custom1:
                case TaskStatus.Custom2:
                case TaskStatus.Custom3:
                case TaskStatus.Custom4:
                    return StyleKit.TaskStatusColors.Custom;
                default:
                    return StyleKit.TaskStatusColors.New;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
