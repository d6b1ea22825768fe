using System;
using System.Collections.Generic;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// Lookup tables of the form fields, read from the rows the transactions stored.
    /// </summary>
    public class FormDataTableRowsService : IFormDataTableRowsService
    {
        private readonly IFormDataTableRowsRepository _formDataTableRowsRepository;

        public FormDataTableRowsService()
        {
            _formDataTableRowsRepository = IOCContainer.Container.Resolve<IFormDataTableRowsRepository>();
        }

        public List<string> GetColumnData(Guid formDataTableGuid, List<string> prevSelections = null)
        {
            return _formDataTableRowsRepository.GetColumnData(formDataTableGuid, prevSelections);
        }

        public string GetKey(Guid formDataTableGuid, List<string> prevSelections)
        {
            return _formDataTableRowsRepository.GetKey(formDataTableGuid, prevSelections);
        }

        public FormDataTableRow GetRow(Guid formDataTableGuid, string key)
        {
            return _formDataTableRowsRepository.GetRow(formDataTableGuid, key);
        }

        public string RowColumnValue(int columnIndex, FormDataTableRow row)
        {
            return _formDataTableRowsRepository.RowColumnValue(columnIndex, row);
        }
    }
}
