using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Form category repository using only the base operations.
    /// </summary>
    public class FormCategoriesRepository : DBRepository<FormCategory>, IFormCategoriesRepository
    {
        public FormCategoriesRepository() { }
    }
}
