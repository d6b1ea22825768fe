using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;
using Xunit;

namespace EldaVio.Tests.Database
{
    public class FormDataTableRowsRepositoryTests
    {
        private readonly IFormDataTableRowsRepository _rows = DatabaseFixture.Resolve<IFormDataTableRowsRepository>();
        private readonly Guid _table = Guid.NewGuid();

        public FormDataTableRowsRepositoryTests()
        {
            _rows.DeleteAll();
            Add(true, "", "Region", "Site");
            Add(false, "K1", "North", "Depot B");
            Add(false, "K2", "North", "Depot A");
            Add(false, "K3", "South", "Port");
            Add(false, "K4", "North", "Depot A");
        }

        private void Add(bool isHeader, string key, string column1, string column2)
        {
            _rows.InsertOrReplace(new FormDataTableRow(Guid.NewGuid(), _table, isHeader, key, column1, column2,
                "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""));
        }

        [Fact]
        public void LinkedSelectionOffersTheHeadersThenTheDistinctSortedValuesOfTheNextColumn()
        {
            Assert.Equal(new List<string> { "Region", "Site" }, _rows.GetColumnData(_table, null));
            Assert.Equal(new List<string> { "North", "South" }, _rows.GetColumnData(_table, new List<string>()));
            Assert.Equal(new List<string> { "Depot A", "Depot B" }, _rows.GetColumnData(_table, new List<string> { "North" }));
            Assert.Empty(_rows.GetColumnData(Guid.NewGuid(), null));
        }

        [Fact]
        public void PicksGiveTheKeyOfTheFirstMatchingRowWhoseCellsAreJoinedForDisplay()
        {
            Assert.Equal("K3", _rows.GetKey(_table, new List<string> { "South", "Port" }));

            var row = _rows.GetRow(_table, "K1");

            Assert.Equal("North-Depot B", _rows.DataTableRowToString(row));
            Assert.Equal("Depot B", _rows.RowColumnValue(1, row));
            Assert.Null(_rows.GetRow(_table, "K9"));
        }
    }
}
