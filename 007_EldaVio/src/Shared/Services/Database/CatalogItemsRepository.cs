using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Catalog item repository using only the base operations.
    /// </summary>
    public class CatalogItemsRepository : DBRepository<CatalogItem>, ICatalogItemsRepository
    {
        public CatalogItemsRepository() { }
    }
}
