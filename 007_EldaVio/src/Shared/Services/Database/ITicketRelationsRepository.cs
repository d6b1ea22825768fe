using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface ITicketRelationsRepository : IDBRepository<TicketRelation>
    {
    }
}
