// Stand-in for SQLiteNetExtensions.Attributes: the relationship attributes the table classes carry.
using System;
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    /// <summary>
    /// A relationship property is not a column: deriving from IgnoreAttribute keeps sqlite-net from
    /// mapping it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class RelationshipAttribute : IgnoreAttribute
    {
    }

    /// <summary>
    /// Marks the column that holds the primary key of a row of ForeignType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        public Type ForeignType { get; private set; }
    }

    /// <summary>
    /// The related row whose key this row holds; ForeignKey names that column when the type has
    /// more than one key to the related table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ManyToOneAttribute : RelationshipAttribute
    {
        public ManyToOneAttribute(string foreignKey = null)
        {
            ForeignKey = foreignKey;
        }

        public string ForeignKey { get; private set; }
    }

    /// <summary>
    /// The rows of the element type whose foreign key holds this row's primary key;
    /// InverseForeignKey names that column when the element type has more than one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OneToManyAttribute : RelationshipAttribute
    {
        public OneToManyAttribute(string inverseForeignKey = null)
        {
            InverseForeignKey = inverseForeignKey;
        }

        public string InverseForeignKey { get; private set; }
    }
}
