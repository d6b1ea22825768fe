using EldaVio.DataModels.DatabaseTables;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    /// <summary>
    /// A catalogue category; categories form a tree through ParentGuid, with Guid.Empty at the top.
    /// </summary>
    public class CatalogCategory : ICatalogCategoryAndItem
    {
        public CatalogCategory()
        {
        }

        public CatalogCategory(Guid guid, Guid parentGuid, string name, string code)
        {
            Guid = guid;
            ParentGuid = parentGuid;
            Name = name;
            Code = code;
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public Guid ParentGuid { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Set by the repository from the items: true when an item of the category has a private
        /// stock.
        /// </summary>
        public bool HasPrivateCatalog { get; set; }

        /// <summary>
        /// Filled only by the SQLiteNetExtensions with-children methods; otherwise null.
        /// </summary>
        [OneToMany]
        public List<CatalogItem> CatalogItems { get; set; }
    }
}
