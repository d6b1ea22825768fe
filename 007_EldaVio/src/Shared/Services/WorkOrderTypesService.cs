using System;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;

namespace EldaVio.Shared.Services
{
    public class WorkOrderTypesService : IWorkOrderTypesService
    {
        private readonly IWorkOrderTypesRepository _workOrderTypesRepository;

        public WorkOrderTypesService()
        {
            _workOrderTypesRepository = IOCContainer.Container.Resolve<IWorkOrderTypesRepository>();
        }

        /// <summary>
        /// Null for a type the transactions never sent.
        /// </summary>
        public WorkOrderType GetWorkOrderType(Guid workOrderTypeGuid)
        {
            return _workOrderTypesRepository.Find(WorkOrderTypeSpecification.GuidIs(workOrderTypeGuid));
        }
    }
}
