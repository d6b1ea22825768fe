using EldaVio.Shared.DataModels.DatabaseTables.Forms;

namespace EldaVio.Shared.Services.Database
{
    public interface IFormsRepository : IDBRepository<Form>
    {
    }
}
