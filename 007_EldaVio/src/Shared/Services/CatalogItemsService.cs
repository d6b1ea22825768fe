/*
 * Reads catalog categories and items through repositories resolved from the global container, and
 * combines them for browsing, search and task-linked views. GetCatalogCategoriesAndItems is the
 * main entry point. It picks one category-code limit and asks the categories repository for child
 * categories only when there is no search text. It gets items from the private GetCatalogItems and
 * joins the two lists with categories first. Most item lists returned here are sorted by Name, and
 * the in-memory private filter keeps items whose UnitsInStockPrivate is above -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autofac;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using EldaVio.Services.Database;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;
using EldaVio.Globals;

namespace EldaVio.Shared.Services
{
    public class CatalogItemsService : ICatalogItemsService
    {
        private readonly ITaskCatalogItemActionRepository taskCatalogItemActionRepository;
        private readonly ICatalogCategoriesRepository _catalogCategoriesRepository;
        private readonly ICatalogItemsRepository _catalogItemsRepository;
        /// <summary>
        /// All three repositories come from IOCContainer.Container at construction, so the
        /// container must have them registered before this service is created.
        /// </summary>
        public CatalogItemsService()
        {
            taskCatalogItemActionRepository = IOCContainer.Container.Resolve<ITaskCatalogItemActionRepository>();
            _catalogItemsRepository = IOCContainer.Container.Resolve<ICatalogItemsRepository>();
            _catalogCategoriesRepository = IOCContainer.Container.Resolve<ICatalogCategoriesRepository>();
        
        }


        /// <summary>
        /// Returns null when both parts are null, the category list alone, the item list alone, or
        /// both joined with categories ahead of items.
        /// </summary>
        public IEnumerable<ICatalogCategoryAndItem> GetCatalogCategoriesAndItems(Guid parentGuid, string stringToSearch, bool onlyPrivate, string limitCatalogCategoriesSelectionToCodes, string limitCatalogItemsSelectionToCatalogNumbers, string limitCatalogCategories)
        {
            // The limit string is limitCatalogCategories unless that is empty and
            // limitCatalogCategoriesSelectionToCodes is not: for codes "A,B" with limit "" the
            // limit becomes "A,B", and with limit "C" it becomes "C". Categories are skipped while
            // searching, so a search returns items only.
            var catalogCategories = string.IsNullOrEmpty(stringToSearch) ? GetCatalogCategories(parentGuid, onlyPrivate, (string.IsNullOrEmpty(limitCatalogCategoriesSelectionToCodes) || !string.IsNullOrEmpty(limitCatalogCategories)) ? limitCatalogCategories : limitCatalogCategoriesSelectionToCodes, limitCatalogItemsSelectionToCatalogNumbers) : null;
            var catalogitems = GetCatalogItems(parentGuid, stringToSearch, onlyPrivate, (string.IsNullOrEmpty(limitCatalogCategoriesSelectionToCodes) || !string.IsNullOrEmpty(limitCatalogCategories)) ? limitCatalogCategories : limitCatalogCategoriesSelectionToCodes);
            if (catalogCategories != null && catalogitems != null)
                return catalogCategories.Concat(catalogitems);

            return catalogCategories ?? catalogitems;
        }

        public IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActions(Task task) => taskCatalogItemActionRepository.GetCatalogItemActions(task);

        /// <summary>
        /// Collects the catalog items referenced by the task catalog item actions stored under
        /// parentGuid, sorted by Name; an action whose item is not found is skipped, and two
        /// actions pointing at the same item add it twice.
        /// </summary>
        public IEnumerable<ICatalogCategoryAndItem> GetCatalogItemActionItems(Guid parentGuid, bool isPrivate, Task task = null)
        {
            IEnumerable<ICatalogCategoryAndItem> catalogItemActions = taskCatalogItemActionRepository.GetCatalogItemActions(parentGuid);
            if (task != null)
            {
                // When a task is given, only actions whose TaskGuid equals that task's Guid are
                // kept.
                catalogItemActions = (catalogItemActions as IEnumerable<TaskCatalogItemAction>).Where((TaskCatalogItemAction catalogItemAction) => catalogItemAction.TaskGuid == task.Guid);
            }

            List<CatalogItem> catalogItems = new List<CatalogItem>();
            foreach (TaskCatalogItemAction catalogItemAction in catalogItemActions)
            {
                CatalogItem catalogItem = _catalogItemsRepository.Find(item => item.Guid == catalogItemAction.CatalogItemGuid);
                if (catalogItem != null)
                {
                    // With isPrivate false every found item is kept; with true only items whose
                    // UnitsInStockPrivate is above -1 are kept, so a value of -1 excludes the
                    // item.
                    if (isPrivate == false || catalogItem.UnitsInStockPrivate > -1)
                    {
                        catalogItems.Add(catalogItem);
                    }
                }
            }

            return catalogItems.OrderBy((CatalogItem item) => item.Name);

        }

        private IEnumerable<ICatalogCategoryAndItem> GetCatalogCategories(Guid parentGuid, bool onlyPrivate, string limitCatalogCategoriesSelectionToCodes, string limitCatalogItemsSelectionToCatalogNumbers) => _catalogCategoriesRepository.GetCatalogCategories(parentGuid, onlyPrivate, limitCatalogCategoriesSelectionToCodes, limitCatalogItemsSelectionToCatalogNumbers);

        public CatalogCategory GetCatalogCategoryByCode(string catalogCategoryCode) => _catalogCategoriesRepository.GetCatalogCategoryByCode(catalogCategoryCode);

        /// <summary>
        /// Returns null when no category has the given code, otherwise the category's items sorted
        /// by Name, narrowed by the private rule when onlyPrivate is true.
        /// </summary>
        public List<CatalogItem> GetCatalogItemsByCatalogCategoryCode(string catalogCategoryCode, bool onlyPrivate = false)
        {
            List<CatalogItem> output = null;
            var catalogCategory = _catalogCategoriesRepository.Find(CatalogCategorySpecification.CodeIs(catalogCategoryCode));
            if (catalogCategory != null)
            {
                // A category found by code but holding no items is looked up again, treating the
                // same text as a name; if that lookup fails the result stays null.
                if (catalogCategory?.CatalogItems.Count == 0)
                {
                    catalogCategory = _catalogCategoriesRepository.Find(CatalogCategorySpecification.NameIs(catalogCategoryCode));
                }
                if (catalogCategory?.CatalogItems != null)
                {
                    if (onlyPrivate == false)
                    {
                        output = catalogCategory.CatalogItems?.OrderBy((CatalogItem catalogItem) => catalogItem.Name).ToList();
                    }
                    else
                    {
                        output = catalogCategory.CatalogItems?.Where(catalogItem => catalogItem.UnitsInStockPrivate > -1)?.OrderBy((CatalogItem catalogItem) => catalogItem.Name)?.ToList();
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Query mode fetches items by specification, while browsing mode returns the items of the
        /// category whose Guid is parentGuid; both sort by Name, and null comes back when the
        /// category is missing or the query returns null.
        /// </summary>
        private IEnumerable<ICatalogCategoryAndItem> GetCatalogItems(Guid parentGuid, string stringToSearch, bool onlyPrivate, string limitToCatalogCategories)
        {
            List<CatalogItem> catalogItems = null;
            // Search text, or an empty parentGuid, selects query mode; a non-empty parentGuid with
            // no search text falls through to category browsing below.
            if (string.IsNullOrEmpty(stringToSearch) == false || parentGuid.Equals(Guid.Empty))
            {
                // Codes are split on commas with no trimming, so the limit "A,B" keeps items whose
                // category code is exactly "A" or "B", while "A, B" would look for " B".
                var categories = limitToCatalogCategories?.Split(',');
                if (parentGuid.Equals(Guid.Empty))
                {
                    // At the root with no search text the query uses IsPrivateIsAndNoParent;
                    // otherwise the search text is matched with StringToSearchIs.
                    catalogItems = _catalogItemsRepository.FindAll((string.IsNullOrEmpty(stringToSearch)) ? CatalogItemSpecification.IsPrivateIsAndNoParent(onlyPrivate) : CatalogItemSpecification.StringToSearchIs(stringToSearch, onlyPrivate));
                }
                else
                {
                    catalogItems = _catalogItemsRepository.FindAll((string.IsNullOrEmpty(stringToSearch)) ? CatalogItemSpecification.IsPrivateIs(onlyPrivate) : CatalogItemSpecification.StringToSearchIs(stringToSearch, onlyPrivate));
                }

                if (categories != null)
                {
                    // Items whose CatalogCategory is null match no code, so they are removed here.
                    catalogItems?.RemoveAll((CatalogItem item) => !categories.Contains(item.CatalogCategory?.Code));
                }

                return catalogItems?.OrderBy((CatalogItem catalogItem) => catalogItem.Name)?.ToList();
            }

            var catalogCategory = _catalogCategoriesRepository.Find(CatalogCategorySpecification.GuidIs(parentGuid));
            if (catalogCategory != null)
            {
                if (onlyPrivate == false)
                {
                    catalogItems = catalogCategory.CatalogItems?.OrderBy((CatalogItem catalogItem) => catalogItem.Name)?.ToList();
                }
                else
                {
                    catalogItems = catalogCategory.CatalogItems?.Where(catalogItem => catalogItem.UnitsInStockPrivate > -1)?.OrderBy((CatalogItem catalogItem) => catalogItem.Name)?.ToList();
                }
            }
            return catalogItems;
        }



        public void GetChild(CatalogCategory catalogCategory, string child)
        {
            _catalogCategoriesRepository.GetChild(catalogCategory, child);
        }

        public void GetChild(CatalogItem catalogItem, string child)
        {
            _catalogItemsRepository.GetChild(catalogItem, child);
        }

        /// <summary>
        /// True when any catalog category matches HasPrivateCatalogItemsIs(true).
        /// </summary>
        public bool HasPrivateCatalogItems() => _catalogCategoriesRepository.Exists(CatalogCategorySpecification.HasPrivateCatalogItemsIs(true));

        public string GetCatalogCategoryCode(Guid catalogCategoryGuid)
        {
            CatalogCategory catalogCategory = _catalogCategoriesRepository.Find(CatalogCategorySpecification.GuidIs(catalogCategoryGuid));
            return catalogCategory?.Code;
        }

        public Guid GetCatalogCategoryParentGuidCode(Guid catalogCategoryGuid)
        {
            CatalogCategory catalogCategory = _catalogCategoriesRepository.Find(CatalogCategorySpecification.GuidIs(catalogCategoryGuid));
            // Returns Guid.Empty when no category has the given Guid.
            return catalogCategory?.ParentGuid ?? Guid.Empty;
        }

        public List<CatalogItem> GetCatalogItems(IEnumerable<Guid> guids)
        {
            var catalogItems = _catalogItemsRepository.FindAll(CatalogItemSpecification.GuidIn(guids));
            return catalogItems?.OrderBy(item => item.Name).ToList();
        }

        public CatalogItem GetCatalogItem(Guid guid) => _catalogItemsRepository.Find(CatalogItemSpecification.GuidIs(guid));
        public CatalogItem GetCatalogItem(string catalogNumber) => _catalogItemsRepository.Find(CatalogItemSpecification.CatalogNumberIs(catalogNumber));

        public List<CatalogItem> GetCatalogItems(IEnumerable<string> catalogNumbers)
        {
            var catalogItems = _catalogItemsRepository.FindAll(CatalogItemSpecification.CatalogNumberIn(catalogNumbers));
            return catalogItems?.OrderBy((CatalogItem catalogItem) => catalogItem.Name)?.ToList();
        }

        /// <summary>
        /// Unlike the other item lists, this result is returned in repository order, not sorted by
        /// Name.
        /// </summary>
        public List<CatalogItem> GetPrivateCatalogItems() => _catalogItemsRepository.FindAll(CatalogItemSpecification.IsPrivateIs(true));

        public void UpdateCatalogItem(CatalogItem ci) => _catalogItemsRepository.Update(ci);

    }
}
