using System;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;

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

        /// <summary>
        /// Moves the item to the status only from a lower one, in one statement, so an
        /// acknowledgement a download took while the item was being sent is not written over.
        /// </summary>
        public void RaiseStatus(Guid guid, OutboxItemStatus status)
        {
            lock (locker)
            {
                _connection.Execute("UPDATE OutboxItem SET Status = ? WHERE Guid = ? AND Status < ?", status, guid, status);
            }
        }
    }
}
