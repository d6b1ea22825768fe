using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface ITaskTypeCategoriesRepository : IDBRepository<TaskTypeCategory>
    {
    }
}
