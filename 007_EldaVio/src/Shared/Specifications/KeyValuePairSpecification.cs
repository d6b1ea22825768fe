using EldaVio.Shared.DataModels.DatabaseTables;
using System;
using System.Linq.Expressions;

namespace EldaVio.Shared.Specifications
{
    /// <summary>
    /// Filter KeyValuePairs.
    /// </summary>
    public class KeyValuePairSpecification
    {
        /// <summary>
        /// Filters KeyValuePairs by Key.
        /// </summary>
        /// <param name="key">The key.</param>
        public static Expression<Func<EldaVio.Shared.DataModels.DatabaseTables.KeyValuePair, bool>> KeyIs(string key)
        {
            // The stored Key is the receiver, so a row with a null Key would throw if this ran in
            // memory; the comparison is case-sensitive there.
            return keyValuePair => keyValuePair.Key.Equals(key);
        }
    }
}
