using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter TaskTypes.
    /// </summary>
    public class TaskTypeSpecification
    {
        public static Expression<Func<TaskType, bool>> GuidIs(Guid guid)
        {
            return taskType => taskType.Guid.Equals(guid);
        }
    }
}
