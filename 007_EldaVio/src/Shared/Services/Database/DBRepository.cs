/*
 * A generic SQLite repository base that each entity type subclasses. The constructor opens a
 * connection through DbConnection and makes sure the table for T exists. Every read and write
 * locks the object held in the static locker field. Reads come in two kinds: one loads related
 * rows through SQLiteNetExtensions, the other queries only T's own table. Read errors are turned
 * into default, null or false, and writes let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EldaVio.Globals;
using SQLite;
using SQLiteNetExtensions.Extensions;

namespace EldaVio.Shared.Services.Database
{
    public abstract class DBRepository<T> : IDBRepository<T> where T : class, new()
    {
        /// <summary>
        /// A static field in a generic class is separate for each closed type, but every one is set
        /// from DBLocker.Instance, so repositories of different entity types share that lock if it
        /// is one object.
        /// </summary>
        public static object locker = (EldaVio.Services.Database.DBLocker.Instance);

        public readonly SQLiteConnection _connection;


        bool disposed;

        protected DBRepository()
        {
            _connection = DbConnection.GetConnection(false);
            // sqlite-net's CreateTable creates the table if it is missing and adds new mapped
            // columns, so constructing a repository is enough to prepare its schema.
            _connection.CreateTable<T>();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. The connection is closed under the
        /// shared lock, so it cannot close in the middle of a locked query on the same connection.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                lock (locker)
                {
                    _connection.Dispose();
                }
            }

            disposed = true;
        }

        #region Implementation of IDBRepository

        /// <summary>
        /// A row with the same primary key is overwritten. Otherwise a new row is added.
        /// </summary>
        public void InsertOrReplace(T item)
        {
            lock (locker)
            {
                _connection.InsertOrReplace(item);
            }

        }

        public void Insert(T item)
        {
            lock (locker)
            {
                _connection.Insert(item);
            }

        }

        public void Update(T item)
        {
            lock (locker)
            {
                _connection.Update(item);
            }
        }
        public void UpdateAll(List<T> items)
        {
            lock (locker)
            {
                _connection.UpdateAll(items);
            }
        }

        public void Delete(T item)
        {
            lock (locker)
            {
                _connection.Delete(item);
            }
        }
        /// <summary>
        /// Deletes the row of type T whose primary key equals this value. The item overload instead
        /// reads the key from the object.
        /// </summary>
        public void Delete(object primaryKey)
        {
            lock (locker)
            {
                _connection.Delete<T>(primaryKey);
            }
        }
        public void DeleteAll()
        {
            lock (locker)
            {
                _connection.DeleteAll<T>();
            }
        }

        /// <summary>
        /// Every matching row is loaded along with its relationships, and only the first is
        /// returned. No match or any error gives default, which is null for these reference types.
        /// </summary>
        public T Find(Expression<Func<T, bool>> exp)
        {
            lock (locker)
            {
                T resultItem = default;
                try
                {
                    List<T> items = _connection.GetAllWithChildren(exp);
                    if (items != null && items.Count > 0)
                    {
                        resultItem = items[0];
                    }
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error searching the database");
                    return default;
                }

                return resultItem;
            }
        }

        /// <summary>
        /// Uses sqlite-net's Find with a predicate, which returns the first match or null.
        /// Relationship properties are left unloaded.
        /// </summary>
        public T FindWithoutChildren(Expression<Func<T, bool>> exp)
        {
            lock (locker)
            {
                T resultItem = default;
                try
                {
                    resultItem = _connection.Find<T>(exp);
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error searching the database");
                    return default;
                }

                return resultItem;
            }
        }

        /// <summary>
        /// A null expression loads every row. Null here means an error, which is not logged, while
        /// an empty list means nothing matched.
        /// </summary>
        public List<T> FindAll(Expression<Func<T, bool>> exp = null)
        {
            lock (locker)
            {
                List<T> results = null;
                try
                {
                    results = _connection.GetAllWithChildren(exp);
                }
                catch (Exception)
                {
                    return null;
                }

                return results;
            }
        }

        public List<T> FindAllWithoutChildren(Expression<Func<T, bool>> exp = null)
        {
            lock (locker)
            {
                List<T> results = null;
                try
                {
                    // The branch avoids passing a null predicate to Where. Without it, a call with
                    // no filter would fail and return null.
                    if (exp != null)
                    {
                        results = _connection.Table <T>().Where(exp).ToList();
                    }
                    else
                    {
                        results = _connection.Table<T>().ToList();
                    }
                    
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error searching the database");
                    return null;
                }

                return results;
            }
        }

        /// <summary>
        /// Fills the named relationship property on each item in place. An error stops the loop, so
        /// earlier items keep their loaded child and later ones stay unloaded.
        /// </summary>
        public void GetChild(List<T> collection, string child)
        {
            lock (locker)
            {
                try
                {
                    if (collection != null && child != null)
                    {
                        foreach (var item in collection)
                        {
                            _connection.GetChild<T>(item, child);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error searching the database");
                    return;
                }
            }
            
        }
        public void GetChild(T item, string child)
        {
            lock (locker)
            {
                try
                {
                    if (item != null && child != null)
                    {
                        _connection.GetChild(item, child);
                    }
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error searching the database");
                    return;
                }
            }
            
        }

        /// <summary>
        /// The Any call runs as a query in the database. A false result on error cannot be told
        /// apart from no match.
        /// </summary>
        public bool Exists(Expression<Func<T, bool>> exp)
        {
            lock (locker)
            {
                bool result = false;
                try
                {
                    result = _connection.Table<T>().Where(exp).Any();
                }
                catch (Exception ex)
                {
                    Logger.GetLogger().Error(ex, "Error searching the database");
                    return false;
                }
                
                return result;
            }
        }

        #endregion
    }
}
