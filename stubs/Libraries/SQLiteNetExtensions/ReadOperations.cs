// Stand-in for SQLiteNetExtensions.Extensions: the read extensions the app calls (GetAllWithChildren,
// GetChild), filling relationship properties with sqlite-net queries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Extensions
{
    public static class ReadOperations
    {
        /// <summary>
        /// Returns the rows matching the filter (every row when it is null), each with its
        /// relationship properties loaded one level deep.
        /// </summary>
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn, Expression<Func<T, bool>> filter = null)
            where T : new()
        {
            var query = conn.Table<T>();
            var elements = filter == null ? query.ToList() : query.Where(filter).ToList();
            foreach (var element in elements)
            {
                foreach (var property in RelationshipProperties(typeof(T)))
                {
                    LoadRelationship(conn, element, property);
                }
            }

            return elements;
        }

        /// <summary>
        /// Loads the one relationship property named relationshipProperty into element.
        /// </summary>
        public static void GetChild<T>(this SQLiteConnection conn, T element, string relationshipProperty)
        {
            var property = element.GetType().GetRuntimeProperty(relationshipProperty);
            if (property == null || property.GetCustomAttribute<RelationshipAttribute>(true) == null)
                throw new ArgumentException($"{relationshipProperty} is not a relationship of {element.GetType().Name}");

            LoadRelationship(conn, element, property);
        }

        private static IEnumerable<PropertyInfo> RelationshipProperties(Type type)
        {
            return type.GetRuntimeProperties().Where(p => p.GetCustomAttribute<RelationshipAttribute>(true) != null);
        }

        private static void LoadRelationship(SQLiteConnection conn, object element, PropertyInfo property)
        {
            var attribute = property.GetCustomAttribute<RelationshipAttribute>(true);
            if (attribute is ManyToOneAttribute manyToOne)
            {
                var foreignKey = FindForeignKey(element.GetType(), property.PropertyType, manyToOne.ForeignKey);
                var keyValue = foreignKey.GetValue(element);
                object related = null;
                if (keyValue != null && !keyValue.Equals(DefaultOf(foreignKey.PropertyType)))
                {
                    related = conn.Find(keyValue, conn.GetMapping(property.PropertyType));
                }
                property.SetValue(element, related);
            }
            else if (attribute is OneToManyAttribute oneToMany)
            {
                var itemType = property.PropertyType.IsArray
                    ? property.PropertyType.GetElementType()
                    : property.PropertyType.GetGenericArguments()[0];
                var itemMapping = conn.GetMapping(itemType);
                var inverseKey = FindForeignKey(itemType, element.GetType(), oneToMany.InverseForeignKey);
                var inverseColumn = itemMapping.FindColumnWithPropertyName(inverseKey.Name);
                var primaryKey = conn.GetMapping(element.GetType()).PK;

                var rows = conn.Query(itemMapping,
                    $"SELECT * FROM \"{itemMapping.TableName}\" WHERE \"{inverseColumn.Name}\" = ?",
                    primaryKey.GetValue(element));

                IList list;
                if (property.PropertyType.IsArray)
                {
                    list = Array.CreateInstance(itemType, rows.Count);
                    for (var i = 0; i < rows.Count; i++)
                        list[i] = rows[i];
                }
                else
                {
                    list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                    foreach (var row in rows)
                        list.Add(row);
                }
                property.SetValue(element, list);
            }
        }

        /// <summary>
        /// The foreign key of type onType that points at targetType: the property named by the
        /// relationship, else the one marked [ForeignKey(typeof(targetType))].
        /// </summary>
        private static PropertyInfo FindForeignKey(Type onType, Type targetType, string name)
        {
            var foreignKey = string.IsNullOrEmpty(name)
                ? onType.GetRuntimeProperties().FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>(true)?.ForeignType == targetType)
                : onType.GetRuntimeProperty(name);
            if (foreignKey == null)
                throw new InvalidOperationException($"{onType.Name} has no foreign key to {targetType.Name}");

            return foreignKey;
        }

        private static object DefaultOf(Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
