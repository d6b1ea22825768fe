using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter TaskFiles.
    /// </summary>
    public class TaskFileSpecification
    {
        /// <summary>
        /// taskId is the server id of the task (Task.Id), not its Guid.
        /// </summary>
        public static Expression<Func<TaskFile, bool>> TaskIdIs(long taskId)
        {
            return taskFile => taskFile.TaskId == taskId;
        }
    }
}
