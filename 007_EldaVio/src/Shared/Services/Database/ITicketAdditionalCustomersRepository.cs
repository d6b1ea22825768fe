using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface ITicketAdditionalCustomersRepository : IDBRepository<TicketAdditionalCustomer>
    {
    }
}
