using System.Collections.Generic;
using EldaVio.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services
{
    public interface IIconSetService
    {
        /// <summary>
        /// The icon whose Id is written in iconId; null when there is none.
        /// </summary>
        Icon GetIcon(string iconId);

        List<Icon> GetIcons(long iconSetId);
    }
}
