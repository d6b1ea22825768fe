using System;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Specifications;
using Xunit;

namespace EldaVio.Tests.Database
{
    public class CatalogRepositoryTests
    {
        private readonly ICatalogCategoriesRepository _categories = DatabaseFixture.Resolve<ICatalogCategoriesRepository>();
        private readonly ICatalogItemsRepository _items = DatabaseFixture.Resolve<ICatalogItemsRepository>();
        private readonly CatalogCategory _tools = new CatalogCategory(Guid.NewGuid(), Guid.Empty, "Tools", "T");
        private readonly CatalogCategory _pipes = new CatalogCategory(Guid.NewGuid(), Guid.Empty, "Pipes", "P");
        private readonly CatalogCategory _valves;

        public CatalogRepositoryTests()
        {
            _categories.DeleteAll();
            _items.DeleteAll();
            _valves = new CatalogCategory(Guid.NewGuid(), _pipes.Guid, "Valves", "V");
            _categories.InsertOrReplace(_tools);
            _categories.InsertOrReplace(_pipes);
            _categories.InsertOrReplace(_valves);
            _items.InsertOrReplace(Item("Hammer", "H-1", _tools.Guid, -1));
            _items.InsertOrReplace(Item("Ball valve", "BV-2", _valves.Guid, 3));
        }

        private static CatalogItem Item(string name, string number, Guid categoryGuid, double privateStock)
        {
            return new CatalogItem(Guid.NewGuid(), name, number, "", "", 10, "", "", 5, categoryGuid, 100,
                CatalogItemFlags.None, 0, 0, 999, "", 1) { UnitsInStockPrivate = privateStock };
        }

        [Fact]
        public void TopLevelCategoriesAreLimitedByCodeOrByTheCatalogNumbersOfTheirItemsInNameOrder()
        {
            Assert.Equal(new[] { "Pipes", "Tools" }, Names(_categories.GetCatalogCategories(Guid.Empty, false, null, null)));
            Assert.Equal(new[] { "Tools" }, Names(_categories.GetCatalogCategories(Guid.Empty, false, "T", null)));
            Assert.Equal(new[] { "Valves" }, Names(_categories.GetCatalogCategories(Guid.Empty, false, null, "BV-2")));
            Assert.Equal(new[] { "Tools", "Valves" }, Names(_categories.GetCatalogCategories(Guid.Empty, false, "T", "BV-2")));
            Assert.Equal(new[] { "Valves" }, Names(_categories.GetCatalogCategories(_pipes.Guid, false, "T", null)));
        }

        [Fact]
        public void PrivateCatalogFlagFollowsTheItemsAndPrivateListingKeepsParentsOfPrivateItems()
        {
            _categories.UpdateCatalogCategoryHasPrivateCatalogField();

            Assert.Equal(new[] { "Valves" }, _categories.FindAll(CatalogCategorySpecification.HasPrivateCatalogItemsIs(true)).Select(c => c.Name));
            Assert.Equal(new[] { "Pipes" }, Names(_categories.GetCatalogCategories(Guid.Empty, true, null, null)));
        }

        [Fact]
        public void CategoryIsFoundByCodeAndReadWithItsItems()
        {
            var tools = _categories.GetCatalogCategoryByCode("T");

            Assert.Equal("Tools", tools.Name);
            Assert.Null(_categories.GetCatalogCategoryByCode("X"));
            Assert.Null(tools.CatalogItems);
            _categories.GetChild(tools, nameof(CatalogCategory.CatalogItems));
            Assert.Equal("H-1", Assert.Single(tools.CatalogItems).CatalogNumber);
            Assert.Equal("Tools", _items.Find(CatalogItemSpecification.CatalogNumberIs("H-1")).CatalogCategory.Name);
        }

        [Fact]
        public void ItemsAreFoundByGuidListAndCatalogNumberList()
        {
            var hammer = _items.Find(CatalogItemSpecification.CatalogNumberIs("H-1"));

            Assert.Equal("Hammer", Assert.Single(_items.FindAll(CatalogItemSpecification.GuidIn(new[] { hammer.Guid, Guid.NewGuid() }))).Name);
            Assert.Equal(2, _items.FindAll(CatalogItemSpecification.CatalogNumberIn(new[] { "H-1", "BV-2", "Z" })).Count);
        }

        private static string[] Names(System.Collections.Generic.IEnumerable<EldaVio.DataModels.DatabaseTables.ICatalogCategoryAndItem> categories)
        {
            return categories.Cast<CatalogCategory>().Select(category => category.Name).ToArray();
        }
    }
}
