/*
 * Exposes FormField records through the generic DBRepository base, adding nothing.
 */
using EldaVio.Shared.DataModels.DatabaseTables.Forms;

namespace EldaVio.Shared.Services.Database
{
    public class FormFieldsRepository : DBRepository<FormField>, IFormFieldsRepository
    {
        public FormFieldsRepository() { }
    }
}
