using EldaVio.Shared.Enums;
using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// The type (category) of a task; CategoryId links it to its TaskTypeCategory.
    /// </summary>
    public class TaskType : ITaskTypeAndTypeCategory
    {
        [PrimaryKey]
        public Guid Guid { get; set; }

        /// <summary>
        /// -1 when the server sent no category.
        /// </summary>
        public long CategoryId { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Stands in for the priority of tasks that have none.
        /// </summary>
        public short Importance { get; set; }

        public TaskTypeFlags Flags { get; set; }

        /// <summary>
        /// True when any bit of the mask is set.
        /// </summary>
        public bool CheckFlags(TaskTypeFlags flagToCheck)
        {
            return (Flags & flagToCheck) > 0;
        }
    }
}
