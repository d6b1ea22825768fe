using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Services.Database
{
    public interface ICatalogItemActionRepository : IDBRepository<CatalogItemAction>
    {
    }
}
