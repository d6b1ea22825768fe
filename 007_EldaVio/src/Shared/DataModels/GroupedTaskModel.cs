using System;
using System.Collections.ObjectModel;

namespace EldaVio.Shared.DataModels
{
    /// <summary>
    /// A named group of tasks in a grouped task list; tapping the group's header passes its name
    /// to OnTap.
    /// </summary>
    public class GroupedTaskModel : ObservableCollection<DatabaseTables.Task>
    {
        public string Name { get; set; }
        public Action<string> OnTap { get; set; }
    }
}
