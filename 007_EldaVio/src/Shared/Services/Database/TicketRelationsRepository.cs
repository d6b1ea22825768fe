using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Ticket relation repository using only the base operations.
    /// </summary>
    public class TicketRelationsRepository : DBRepository<TicketRelation>, ITicketRelationsRepository
    {
        public TicketRelationsRepository() { }
    }
}
