using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages
{
    /// <summary>
    /// What the icons of the filters popup stand for: a priority by its colour, a date range or a
    /// status by its picture.
    /// </summary>
    public partial class TasksPageX1
    {
        /// <summary>
        /// The priority numbers run from 0 (none) to 6 (urgent), in the order of the colours.
        /// </summary>
        private static int? GetTaskPriorityByColor(Brush fill)
        {
            if (!(fill is SolidColorBrush brush))
            {
                return null;
            }

            var colors = new[]
            {
                StyleKit.TaskPriorityColors.None, StyleKit.TaskPriorityColors.Lowest, StyleKit.TaskPriorityColors.Low,
                StyleKit.TaskPriorityColors.Normal, StyleKit.TaskPriorityColors.High, StyleKit.TaskPriorityColors.Highest,
                StyleKit.TaskPriorityColors.Urgent
            };
            for (var priority = 0; priority < colors.Length; priority++)
            {
                if (colors[priority] == brush.Color)
                {
                    return priority;
                }
            }
            return null;
        }

        private static FilterTasksByDate GetTaskDateByImage(ImageSource image)
        {
            switch ((image as FileImageSource)?.File)
            {
                case "planner.png": return FilterTasksByDate.Today;
                case "yesterday.png": return FilterTasksByDate.Yesterday;
                case "tomorrow.png": return FilterTasksByDate.Tomorrow;
                case "week.png": return FilterTasksByDate.ThisWeek;
                case "month.png": return FilterTasksByDate.ThisMonth;
                default: return FilterTasksByDate.All;
            }
        }

        /// <summary>
        /// The status pictures are those of the entries that lead to the status: confirm (new),
        /// start (in progress) and close (closed).
        /// </summary>
        private static TaskStatus? GetTaskStatusByImage(ImageSource image)
        {
            var file = (image as FileImageSource)?.File;
            if (file == StyleKit.Icons.Confirm.File)
            {
                return TaskStatus.New;
            }
            if (file == StyleKit.Icons.Start.File)
            {
                return TaskStatus.InProgress;
            }
            if (file == StyleKit.Icons.Checkmark.File)
            {
                return TaskStatus.Closed;
            }
            return null;
        }
    }
}
