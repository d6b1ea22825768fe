/*
 * Binds the generic database repository to the Form table and adds no members of its own.
 */
using EldaVio.Shared.DataModels.DatabaseTables.Forms;

namespace EldaVio.Shared.Services.Database
{
    public class FormsRepository : DBRepository<Form>, IFormsRepository
    {
    }
}
