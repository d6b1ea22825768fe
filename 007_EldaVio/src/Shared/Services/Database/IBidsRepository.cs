using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public interface IBidsRepository : IDBRepository<Bid>
    {
    }
}
