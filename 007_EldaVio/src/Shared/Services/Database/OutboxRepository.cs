using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Exposes the connection's transaction calls; they do not take locker, so each Begin must be
    /// paired with Commit or Rollback.
    /// </summary>
    public class OutboxRepository : DBRepository<OutboxItem>, IOutboxRepository
    {
        public void BeginTransaction()
        {
            _connection.BeginTransaction();
        }

        public void Commit()
        {
            _connection.Commit();
        }

        public void Rollback()
        {
            _connection.Rollback();
        }
    }
}
