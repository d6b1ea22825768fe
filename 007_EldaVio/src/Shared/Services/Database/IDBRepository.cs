using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace EldaVio.Shared.Services.Database
{
    /// <summary>
    /// The operations every table repository offers; DBRepository implements them on the shared
    /// connection under the shared lock.
    /// </summary>
    public interface IDBRepository<T> where T : class, new()
    {
        void InsertOrReplace(T item);

        void Insert(T item);

        void Update(T item);

        void UpdateAll(List<T> items);

        void Delete(T item);

        /// <summary>
        /// Deletes the row whose primary key is primaryKey.
        /// </summary>
        void Delete(object primaryKey);

        void DeleteAll();

        /// <summary>
        /// The first match with its relationships, or null.
        /// </summary>
        T Find(Expression<Func<T, bool>> exp);

        T FindWithoutChildren(Expression<Func<T, bool>> exp);

        /// <summary>
        /// Every match (every row for a null filter) with its relationships; null on failure.
        /// </summary>
        List<T> FindAll(Expression<Func<T, bool>> exp = null);

        List<T> FindAllWithoutChildren(Expression<Func<T, bool>> exp = null);

        /// <summary>
        /// Loads the relationship named child into each item.
        /// </summary>
        void GetChild(List<T> collection, string child);

        void GetChild(T item, string child);

        bool Exists(Expression<Func<T, bool>> exp);
    }
}
