/*
 * Adds null-tolerant helpers for sequences and a loop that ends as soon as its callback returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;

namespace EldaVio.Shared.Globals
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> OrEmptyIfNull<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }
        /// <summary>
        /// A null self is skipped silently, but a null destination throws.
        /// </summary>
        public static void AddTo<T> (this IEnumerable<T> self, List<T> destination)
        {
            if (self != null)
                destination.AddRange(self);
        }
        /// <summary>
        /// Stops at the first item for which action returns false, and later items are never
        /// visited. A null input throws when the loop starts.
        /// </summary>
        public static void ForEachStoppable<T>(this IEnumerable<T> input, Func<T, bool> action)
        {
            foreach (var item in input)
            {
                if (!action(item))
                    return;
            }
        }
    }
}
