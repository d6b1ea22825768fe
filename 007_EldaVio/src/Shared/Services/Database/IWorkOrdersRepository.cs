using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface IWorkOrdersRepository : IDBRepository<WorkOrder>
    {
        WorkOrder FindForList(int id);
    }
}
