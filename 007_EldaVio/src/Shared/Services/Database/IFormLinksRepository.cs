using EldaVio.Shared.DataModels.DatabaseTables.Forms;

namespace EldaVio.Shared.Services.Database
{
    public interface IFormLinksRepository : IDBRepository<FormLink>
    {
    }
}
