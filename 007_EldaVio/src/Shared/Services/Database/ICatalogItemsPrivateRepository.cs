using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface ICatalogItemsPrivateRepository : IDBRepository<CatalogItemPrivate>
    {
    }
}
