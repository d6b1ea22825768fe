using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// POI file repository using only the base operations.
    /// </summary>
    public class PoiFileRepository : DBRepository<PoiFile>, IPoiFileRepository
    {
        public PoiFileRepository() { }
    }
}
