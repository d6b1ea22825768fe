using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter WorkOrders.
    /// </summary>
    public class WorkOrderSpecification
    {
        public static Expression<Func<WorkOrder, bool>> GuidIs(Guid guid)
        {
            return workOrder => workOrder.Guid.Equals(guid);
        }
    }
}
