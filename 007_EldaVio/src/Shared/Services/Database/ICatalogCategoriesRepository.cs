using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.Services.Database
{
    public interface ICatalogCategoriesRepository : IDBRepository<CatalogCategory>
    {
        CatalogCategory GetCatalogCategoryByCode(string catalogCategoryCode);

        IEnumerable<ICatalogCategoryAndItem> GetCatalogCategories(Guid parentGuid, bool onlyPrivate,
            string limitCatalogCategoriesSelectionToCodes, string limitCatalogItemsSelectionToCatalogNumbers);

        void UpdateCatalogCategoryHasPrivateCatalogField();
    }
}
