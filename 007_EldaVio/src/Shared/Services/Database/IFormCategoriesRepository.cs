using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface IFormCategoriesRepository : IDBRepository<FormCategory>
    {
    }
}
