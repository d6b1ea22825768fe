/*
 * Gives access to the TaskType table through DBRepository and adds no members of its own.
 */
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;

namespace EldaVio.Shared.Services.Database
{
    public class TaskTypesRepository : DBRepository<TaskType>, ITaskTypesRepository
    {
        public TaskTypesRepository() : base() { }
    }
}
