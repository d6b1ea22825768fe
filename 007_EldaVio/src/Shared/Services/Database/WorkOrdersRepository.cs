/*
 * Extends the generic WorkOrder repository with a light lookup for list display. The lookup loads
 * only a work order's Description and Number by its ID, under the shared lock.
 */
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using System;

namespace EldaVio.Shared.Services.Database
{
    public class WorkOrdersRepository : DBRepository<WorkOrder>, IWorkOrdersRepository
    {
        public WorkOrdersRepository() { }

        public WorkOrder FindForList(int id)
        {
            lock (locker)
            {
                WorkOrder retVal = null;
                try
                {
                    // Only Description and Number are selected, so the result is not a full
                    // record. No matching row, or any exception, yields null.
                    var sqlResult = _connection.Query<WorkOrder>(string.Format("SELECT Description,Number FROM WorkOrder WHERE ID='{0}'", id));
                    if (sqlResult != null && sqlResult.Count > 0)
                    {
                        retVal = sqlResult[0];
                    }
                }
                catch (Exception)
                {
                    return null;
                }

                return retVal;
            }
        }
    }
}
