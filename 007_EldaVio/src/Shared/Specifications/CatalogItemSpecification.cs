using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter CatalogItems.
    /// </summary>
    public class CatalogItemSpecification
    {
        /// <summary>
        /// Filters CatalogItems by guid.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public static Expression<Func<CatalogItem, bool>> GuidIs(Guid guid)
        {
            return catalogItem => catalogItem.Guid.Equals(guid);
        }

        /// <summary>
        /// Filters CatalogItems by CatalogNumber.
        /// </summary>
        /// <param name="catalogNumber">The catalog number.</param>
        public static Expression<Func<CatalogItem, bool>> CatalogNumberIs(string catalogNumber)
        {
            return catalogItem => catalogItem.CatalogNumber.Equals(catalogNumber);
        }

        /// <summary>
        /// Filters CatalogItems by CatalogCategoryGuid and IsPrivate.
        /// </summary>
        /// <param name="categoryGuid">The category guid.</param>
        /// <param name="isPrivate">Show local catalog items only.</param>
        public static Expression<Func<CatalogItem, bool>> CategoryGuidIsAndIsPrivateIs(Guid categoryGuid, bool isPrivate)
        {
            // With isPrivate set, items also need UnitsInStockPrivate above -1, so -1 marks an
            // item as not private; otherwise only the category is compared.
            return catalogItem => isPrivate ? catalogItem.CategoryGuid.Equals(categoryGuid) && catalogItem.UnitsInStockPrivate > -1 : catalogItem.CategoryGuid.Equals(categoryGuid);
        }

        /// <summary>
        /// Filters CatalogItems by IsPrivate.
        /// </summary>
        /// <param name="isPrivate">Show local catalog items only.</param>
        public static Expression<Func<CatalogItem, bool>> IsPrivateIs(bool isPrivate)
        {
            // When isPrivate is false every item passes; when true only items with
            // UnitsInStockPrivate of zero or more pass.
            return catalogItem => !isPrivate || catalogItem.UnitsInStockPrivate > -1;
        }

        /// <summary>
        /// Filters CatalogItems by IsPrivate and having no category.
        /// </summary>
        public static Expression<Func<CatalogItem, bool>> IsPrivateIsAndNoParent(bool isPrivate)
        {
            // Items with a CatalogCategory set never match, whatever isPrivate is.
            return catalogItem => catalogItem.CatalogCategory == null && (!isPrivate || catalogItem.UnitsInStockPrivate > -1);
        }

        /// <summary>
        /// Filters CatalogItems by search string and IsPrivate.
        /// </summary>
        public static Expression<Func<CatalogItem, bool>> StringToSearchIs(string strToSearch, bool isPrivate)
        {
            // The text is lowered once here and each field is lowered inside the expression, so
            // matching ignores letter case. A null or empty text is passed on unchanged.
            if (!string.IsNullOrEmpty(strToSearch)) strToSearch = strToSearch.ToLower();

            // The private rule must hold and the text must appear in at least one of Name,
            // Description, CatalogNumber or Notes; for example "ab" matches a Name of "CAB".
            return catalogItem => (isPrivate == false || catalogItem.UnitsInStockPrivate > -1) &&
                                  (catalogItem.Name.ToLower().Contains(strToSearch) ||
                                      catalogItem.Description.ToLower().Contains(strToSearch) ||
                                      catalogItem.CatalogNumber.ToLower().Contains(strToSearch) ||
                                      catalogItem.Notes.ToLower().Contains(strToSearch));
        }

        /// <summary>
        /// Filters CatalogItems whose guid is one of guids.
        /// </summary>
        public static Expression<Func<CatalogItem, bool>> GuidIn(IEnumerable<Guid> guids)
        {
            return catalogItem => guids.Contains(catalogItem.Guid);
        }

        /// <summary>
        /// Filters CatalogItems whose catalog number is one of catalogNumbers, matched exactly.
        /// </summary>
        public static Expression<Func<CatalogItem, bool>> CatalogNumberIn(IEnumerable<string> catalogNumbers)
        {
            return catalogItem => catalogNumbers.Contains(catalogItem.CatalogNumber);
        }
    }
}
