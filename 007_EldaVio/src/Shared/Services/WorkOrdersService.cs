using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    public class WorkOrdersService : IWorkOrdersService
    {
        private readonly IWorkOrdersRepository _workOrdersRepository;

        public WorkOrdersService()
        {
            _workOrdersRepository = IOCContainer.Container.Resolve<IWorkOrdersRepository>();
        }

        public WorkOrder GetWorkOrderForDisplay(int workOrderId)
        {
            return _workOrdersRepository.FindForList(workOrderId);
        }
    }
}
