using System;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Services.Database
{
    public interface IOutboxRepository : IDBRepository<OutboxItem>
    {
        void BeginTransaction();

        void Commit();

        void Rollback();

        void RaiseStatus(Guid guid, OutboxItemStatus status);
    }
}
