using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Ticket additional customer repository using only the base operations.
    /// </summary>
    public class TicketAdditionalCustomersRepository : DBRepository<TicketAdditionalCustomer>, ITicketAdditionalCustomersRepository
    {
        public TicketAdditionalCustomersRepository() { }
    }
}
