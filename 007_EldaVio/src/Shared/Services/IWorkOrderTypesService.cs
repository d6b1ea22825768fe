using System;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface IWorkOrderTypesService
    {
        WorkOrderType GetWorkOrderType(Guid workOrderTypeGuid);
    }
}
