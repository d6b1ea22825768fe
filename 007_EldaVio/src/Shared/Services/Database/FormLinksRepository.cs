/*
 * Exposes FormLink records through the generic DBRepository base, adding nothing.
 */
using EldaVio.Shared.DataModels.DatabaseTables.Forms;

namespace EldaVio.Shared.Services.Database
{
    public class FormLinksRepository : DBRepository<FormLink>, IFormLinksRepository
    {
        public FormLinksRepository() { }
    }
}
