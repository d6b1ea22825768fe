using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Collections.Generic;

namespace EldaVio.Shared.Services.Database
{
    public interface ITasksRepository : IDBRepository<Task>
    {
        List<Task> FindAllForList(string strToSearch = null, bool isExactSearch = false);

        List<Task> UpdateIsHiddenToFalse();

        void UpdateOrderInRoute(Guid guid, int orderInRoute);
    }
}
