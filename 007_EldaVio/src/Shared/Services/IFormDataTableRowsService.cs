using System;
using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface IFormDataTableRowsService
    {
        /// <summary>
        /// Without selections the header names; with n selections the choices of column n+1.
        /// </summary>
        List<string> GetColumnData(Guid formDataTableGuid, List<string> prevSelections = null);

        string GetKey(Guid formDataTableGuid, List<string> prevSelections);

        FormDataTableRow GetRow(Guid formDataTableGuid, string key);

        string RowColumnValue(int columnIndex, FormDataTableRow row);
    }
}
