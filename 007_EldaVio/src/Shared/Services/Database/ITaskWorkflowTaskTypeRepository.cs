using EldaVio.DataModels.DatabaseTables.Workflows;

namespace EldaVio.Shared.Services.Database
{
    public interface ITaskWorkflowTaskTypeRepository : IDBRepository<TaskWorkflowTaskType>
    {
    }
}
