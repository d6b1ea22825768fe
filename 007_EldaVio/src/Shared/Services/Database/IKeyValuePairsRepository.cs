using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Services.Database
{
    public interface IKeyValuePairsRepository : IDBRepository<KeyValuePair>
    {
        /// <summary>
        /// The Value of the first matching pair, or null.
        /// </summary>
        new string Find(Expression<Func<KeyValuePair, bool>> exp);
    }
}
