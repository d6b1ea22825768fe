/*
 * Looks up one stored key/value row by a caller-supplied predicate and returns only its value
 * string.
 */
using System;
using System.Linq.Expressions;
using EldaVio.Shared.DataModels.DatabaseTables;

namespace EldaVio.Shared.Services.Database
{
    public class KeyValuePairsRepository : DBRepository<KeyValuePair>, IKeyValuePairsRepository
    {
        /// <summary>
        /// Gives null both when no row matches and when the lookup throws; otherwise it gives the
        /// matching row's Value.
        /// </summary>
        public string Find(Expression<Func<KeyValuePair, bool>> exp)
        {
            lock (locker)
            {
                KeyValuePair pair = null;
                try
                {
                    pair = _connection.Find<KeyValuePair>(exp);
                }
                catch (Exception)
                {
                    return null;
                }

                return pair?.Value;
            }
        }
    }
}
