using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter CatalogCategories.
    /// </summary>
    public class CatalogCategorySpecification
    {
        public static Expression<Func<CatalogCategory, bool>> GuidIs(Guid guid)
        {
            return catalogCategory => catalogCategory.Guid.Equals(guid);
        }

        /// <summary>
        /// Guid.Empty gives the top-level categories.
        /// </summary>
        public static Expression<Func<CatalogCategory, bool>> ParentGuidIs(Guid parentGuid)
        {
            return catalogCategory => catalogCategory.ParentGuid.Equals(parentGuid);
        }

        public static Expression<Func<CatalogCategory, bool>> CodeIs(string code)
        {
            return catalogCategory => catalogCategory.Code.Equals(code);
        }

        public static Expression<Func<CatalogCategory, bool>> NameIs(string name)
        {
            return catalogCategory => catalogCategory.Name.Equals(name);
        }

        public static Expression<Func<CatalogCategory, bool>> HasPrivateCatalogItemsIs(bool hasPrivateCatalogItems)
        {
            return catalogCategory => catalogCategory.HasPrivateCatalog == hasPrivateCatalogItems;
        }

        public static Expression<Func<CatalogCategory, bool>> HasPrivateCatalogItemsIsAndParentGuidIs(bool hasPrivateCatalogItems, Guid parentGuid)
        {
            return catalogCategory => catalogCategory.HasPrivateCatalog == hasPrivateCatalogItems
                                      && catalogCategory.ParentGuid.Equals(parentGuid);
        }
    }
}
