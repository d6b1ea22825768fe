using System.Collections.Generic;
using Autofac;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    /// <summary>
    /// The map pin icons the transactions sent, grouped in icon sets.
    /// </summary>
    public class IconSetService : IIconSetService
    {
        private readonly IIconsRepository _iconsRepository;

        public IconSetService()
        {
            _iconsRepository = IOCContainer.Container.Resolve<IIconsRepository>();
        }

        public Icon GetIcon(string iconId)
        {
            return long.TryParse(iconId, out var id) ? _iconsRepository.FindWithoutChildren(icon => icon.ID == id) : null;
        }

        public List<Icon> GetIcons(long iconSetId)
        {
            return _iconsRepository.FindAllWithoutChildren(icon => icon.IconSetId == iconSetId);
        }
    }
}
