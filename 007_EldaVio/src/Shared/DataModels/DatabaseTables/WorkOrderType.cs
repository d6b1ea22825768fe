using SQLite;
using System;

namespace EldaVio.Shared.DataModels.DatabaseTables
{
    public class WorkOrderType
    {
        [PrimaryKey]
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }
    }
}
