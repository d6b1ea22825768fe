/*
 * Exposes WorkOrderType records through the generic DBRepository base; it adds nothing beyond a
 * parameterless constructor.
 */
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;
using EldaVio.Globals;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;
using SQLite;

namespace EldaVio.Shared.Services.Database
{
    public class WorkOrderTypesRepository : DBRepository<WorkOrderType>, IWorkOrderTypesRepository
    {
        public WorkOrderTypesRepository() { }
    }
}
