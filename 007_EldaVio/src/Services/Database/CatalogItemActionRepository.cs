/*
 * Repository for CatalogItemAction rows, taking all its behavior from the generic DBRepository
 * base.
 */
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Services.Database
{
    class CatalogItemActionRepository : DBRepository<CatalogItemAction>, ICatalogItemActionRepository
    {
        public CatalogItemActionRepository() { }
    }
}
