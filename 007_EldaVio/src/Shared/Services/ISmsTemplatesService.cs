using System.Collections.Generic;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface ISmsTemplatesService
    {
        List<SmsTemplate> GetTemplates();
    }
}
