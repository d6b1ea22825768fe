using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Private catalog stock repository using only the base operations.
    /// </summary>
    public class CatalogItemsPrivateRepository : DBRepository<CatalogItemPrivate>, ICatalogItemsPrivateRepository
    {
        public CatalogItemsPrivateRepository() { }
    }
}
