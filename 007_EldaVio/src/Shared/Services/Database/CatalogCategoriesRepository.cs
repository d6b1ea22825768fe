/*
 * Reads catalog categories from the SQLite store and recomputes their HasPrivateCatalog flag. A
 * code lookup swallows errors and yields null. The category listing chooses among four query
 * paths. At top level, meaning an empty parent guid, comma-separated category codes and catalog
 * numbers become quoted IN lists. Otherwise a specification query on the parent guid runs, and in
 * private mode it recurses into each child. The flag update rewrites every category in one
 * statement under the shared lock.
 */
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Specifications;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaVio.Shared.Services.Database
{
    public class CatalogCategoriesRepository : DBRepository<CatalogCategory>, ICatalogCategoriesRepository
    {
        public CatalogCategoriesRepository() { }

        /// <summary>
        /// Uses a bound parameter for the code. When several rows share the code only the first is
        /// returned, and no match or any exception gives null.
        /// </summary>
        public CatalogCategory GetCatalogCategoryByCode(string catalogCategoryCode)
        {
            try
            {
                return _connection.Query<CatalogCategory>("Select * From CatalogCategory WHERE Code = ?", catalogCategoryCode)?.FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The two filter strings only take effect when parentGuid is Guid.Empty. Every branch
        /// builds a List&lt;CatalogCategory&gt;, which the recursive call below relies on when it
        /// casts the result back.
        /// </summary>
        public IEnumerable<ICatalogCategoryAndItem> GetCatalogCategories(Guid parentGuid,
            bool onlyPrivate,
            string limitCatalogCategoriesSelectionToCodes,
            string limitCatalogItemsSelectionToCatalogNumbers)
        {
            List<CatalogCategory> retVal;
            // Branches are tried in this order. With both filters a category qualifies if its code
            // is listed or if it owns any listed catalog item, so the two filters are joined by
            // OR.
            if (parentGuid == Guid.Empty && !string.IsNullOrEmpty(limitCatalogCategoriesSelectionToCodes)
                && !string.IsNullOrEmpty(limitCatalogItemsSelectionToCatalogNumbers))
            {
                // Quotes are doubled before splitting, and the parts are not trimmed. For example
                // "a,b'c" becomes 'a','b''c' in the IN list, while "a, b" yields ' b', which does
                // not match a code of "b".
                List<string> catalogItems = limitCatalogItemsSelectionToCatalogNumbers.Replace("'", "''").Split(',')
                    .ToList().Select(item => "'" + item + "'").ToList();
                List<string> catalogCategories = limitCatalogCategoriesSelectionToCodes.Replace("'", "''").Split(',')
                    .ToList().Select(item => "'" + item + "'").ToList();
                retVal = _connection.Query<CatalogCategory>("Select * From CatalogCategory Where " +
                    "(Code In (" + string.Join(",", catalogCategories) + ") " +
                    "Or Guid In (Select CatalogItem.CategoryGuid From CatalogItem Where CatalogItem.CatalogNumber " +
                    "In (" + string.Join(",", catalogItems) + "))) " +
                    "Order By Name Asc");
            }
            else if (parentGuid == Guid.Empty && !string.IsNullOrEmpty(limitCatalogCategoriesSelectionToCodes))
            {
                List<string> catalogCategories = limitCatalogCategoriesSelectionToCodes.Replace("'", "''").Split(',')
                    .ToList().Select(item => "'" + item + "'").ToList();
                retVal = _connection.Query<CatalogCategory>("Select * From CatalogCategory Where (Code In (" + string.Join(",", catalogCategories) + ")) " +
                    " Order By Name Asc");
            }
            else if (parentGuid == Guid.Empty && !string.IsNullOrEmpty(limitCatalogItemsSelectionToCatalogNumbers))
            {
                List<string> catalogItems = limitCatalogItemsSelectionToCatalogNumbers.Replace("'", "''").Split(',')
                    .ToList().Select(item => "'" + item + "'").ToList();
                retVal = _connection.Query<CatalogCategory>("Select * From CatalogCategory Where (Guid In (Select CatalogItem.CategoryGuid From " +
                    "CatalogItem Where CatalogItem.CatalogNumber In (" + string.Join(",", catalogItems) + "))) " +
                    " Order By Name Asc");
            }
            else
            {
                // Reached for any non-empty parent, or at top level when neither filter is set. In
                // private mode the first pass uses the HasPrivateCatalogItemsIsAndParentGuidIs
                // specification with true; otherwise it takes all direct children.
                retVal = FindAllWithoutChildren(onlyPrivate ?
                   CatalogCategorySpecification.HasPrivateCatalogItemsIsAndParentGuidIs(true, parentGuid)
                    : CatalogCategorySpecification.ParentGuidIs(parentGuid));

                if (onlyPrivate)
                {
                    // This pulls all direct children; a flagged child that is already in the
                    // list is skipped.
                    var categories = FindAllWithoutChildren(CatalogCategorySpecification.ParentGuidIs(parentGuid));
                    if (categories != null)
                    {
                        foreach (var category in categories)
                        {
                            // The Any check runs first, so a child that is already listed skips
                            // the recursion. Any other child is added when the recursive call
                            // finds at least one category beneath it. This lets a category appear
                            // through qualifying descendants at any depth.
                            if (!retVal.Any(added => added.Guid == category.Guid)
                                && (GetCatalogCategories(category.Guid, onlyPrivate, limitCatalogCategoriesSelectionToCodes, limitCatalogItemsSelectionToCatalogNumbers) as List<CatalogCategory>).Count > 0)
                            {
                                retVal.Add(category);
                            }
                        }
                    }
                }

                // Sorting happens after the merge because recursively added children are appended
                // at the end; the filter branches sort in SQL instead.
                retVal = retVal.OrderBy(category => category.Name).ToList();
            }
            return retVal;
        }

        /// <summary>
        /// Sets HasPrivateCatalog to 1 for each category owning at least one CatalogItem whose
        /// UnitsInStockPrivate is not -1, and to 0 otherwise. Any failure is silently ignored.
        /// </summary>
        public void UpdateCatalogCategoryHasPrivateCatalogField()
        {
            lock (locker)
            {
                try
                {
                    _connection.Execute("UPDATE CatalogCategory SET HasPrivateCatalog = CASE WHEN EXISTS ( SELECT 1 " +
                        "FROM CatalogItem WHERE CatalogItem.UnitsInStockPrivate <> -1 " +
                        "AND CatalogItem.CategoryGuid = CatalogCategory.Guid) THEN 1 ELSE 0 END");
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
