using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// Serial number repository using only the base operations.
    /// </summary>
    public class SerialNumbersRepository : DBRepository<SerialNumber>, ISerialNumbersRepository
    {
        public SerialNumbersRepository() { }
    }
}
