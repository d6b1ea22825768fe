using System.Collections.Generic;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// The message texts offered when texting a customer or contact.
    /// </summary>
    public class SmsTemplatesService : ISmsTemplatesService
    {
        private readonly ISmsTemplatesRepository _smsTemplatesRepository;

        public SmsTemplatesService()
        {
            _smsTemplatesRepository = IOCContainer.Container.Resolve<ISmsTemplatesRepository>();
        }

        public List<SmsTemplate> GetTemplates()
        {
            return _smsTemplatesRepository.FindAllWithoutChildren() ?? new List<SmsTemplate>();
        }
    }
}
