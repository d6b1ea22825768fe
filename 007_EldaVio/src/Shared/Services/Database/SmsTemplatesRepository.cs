using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// SMS template repository using only the base operations.
    /// </summary>
    public class SmsTemplatesRepository : DBRepository<SmsTemplate>, ISmsTemplatesRepository
    {
        public SmsTemplatesRepository() { }
    }
}
