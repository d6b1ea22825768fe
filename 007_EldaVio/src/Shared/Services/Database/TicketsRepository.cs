using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Ticket repository using only the base operations.
    /// </summary>
    public class TicketsRepository : DBRepository<Ticket>, ITicketsRepository
    {
        public TicketsRepository() { }
    }
}
