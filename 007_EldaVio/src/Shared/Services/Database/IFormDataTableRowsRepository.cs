using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.Services.Database
{
    public interface IFormDataTableRowsRepository : IDBRepository<FormDataTableRow>
    {
        List<string> GetColumnData(Guid formDataTableGuid, List<string> prevSelections);

        string GetKey(Guid formDataTableGuid, List<string> prevSelections);

        FormDataTableRow GetRow(Guid formDataTableGuid, string key);

        string DataTableRowToString(FormDataTableRow row);

        string RowColumnValue(int columnIndex, FormDataTableRow row);
    }
}
