using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Icon set repository using only the base operations.
    /// </summary>
    public class IconSetRepository : DBRepository<IconSet>, IIconSetRepository
    {
        public IconSetRepository() { }
    }
}
