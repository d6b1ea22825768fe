using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface IOutboxRepository : IDBRepository<OutboxItem>
    {
        void BeginTransaction();

        void Commit();

        void Rollback();
    }
}
