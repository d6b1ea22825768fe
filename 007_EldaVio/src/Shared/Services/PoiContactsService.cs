using System;
using System.Collections.Generic;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    public class PoiContactsService : IPoiContactsService
    {
        private readonly IPoiContactsRepository _poiContactsRepository;

        public PoiContactsService()
        {
            _poiContactsRepository = IOCContainer.Container.Resolve<IPoiContactsRepository>();
        }

        public List<PoiContact> GetPoiContacts(Guid poiGuid)
        {
            return _poiContactsRepository.FindAllWithoutChildren(poiContact => poiContact.PoiGuid == poiGuid) ?? new List<PoiContact>();
        }
    }
}
