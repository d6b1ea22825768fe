using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter WorkOrderTypes.
    /// </summary>
    public class WorkOrderTypeSpecification
    {
        public static Expression<Func<WorkOrderType, bool>> GuidIs(Guid guid)
        {
            return workOrderType => workOrderType.Guid.Equals(guid);
        }
    }
}
