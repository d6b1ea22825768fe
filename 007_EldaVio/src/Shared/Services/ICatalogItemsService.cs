using System;
using System.Collections.Generic;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.Services
{
    public interface ICatalogItemsService
    {
        IEnumerable<ICatalogCategoryAndItem> GetCatalogCategoriesAndItems(Guid parentGuid, string stringToSearch, bool onlyPrivate, string limitCatalogCategoriesSelectionToCodes, string limitCatalogItemsSelectionToCatalogNumbers = null, string limitCatalogCategories = null);

        IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActions(Task task);

        IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActionItems(Guid parentGuid, bool isPrivate, Task task = null);

        CatalogCategory GetCatalogCategoryByCode(string catalogCategoryCode);

        List<CatalogItem> GetCatalogItemsByCatalogCategoryCode(string catalogCategoryCode, bool onlyPrivate = false);

        void GetChild(CatalogCategory catalogCategory, string elementName);

        void GetChild(CatalogItem catalogItem, string elementName);

        bool HasPrivateCatalogItems();

        string GetCatalogCategoryCode(Guid catalogCategoryGuid);

        Guid GetCatalogCategoryParentGuidCode(Guid catalogCategoryGuid);

        List<CatalogItem> GetCatalogItems(IEnumerable<Guid> guids);

        CatalogItem GetCatalogItem(Guid guid);

        CatalogItem GetCatalogItem(string catalogNumber);

        List<CatalogItem> GetCatalogItems(IEnumerable<string> catalogNumbers);

        List<CatalogItem> GetPrivateCatalogItems();

        void UpdateCatalogItem(CatalogItem ci);
    }
}
