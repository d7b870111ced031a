// Stands in for IdeaBlade (DevForce classic) persistence: the description of one column of an entity type.
using System;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// One column of an entity type. A model declares one static per column in its XxxDataRow class:
    /// <c>public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Customer), "Id", typeof(long), true);</c>
    /// The entity's DataTable is built from these statics.
    /// </summary>
    public class EntityColumn
    {
        public EntityColumn(Type entityType, string columnName, Type dataType, bool isPrimaryKey = false, int maxLength = -1)
        {
            EntityType = entityType;
            ColumnName = columnName;
            DataType = Nullable.GetUnderlyingType(dataType) ?? dataType;
            IsPrimaryKey = isPrimaryKey;
            MaxLength = maxLength;
        }

        public Type EntityType { get; }

        public string ColumnName { get; }

        /// <summary>The stored type (a nullable value type is kept as its underlying type; null is DBNull).</summary>
        public Type DataType { get; }

        public bool IsPrimaryKey { get; }

        /// <summary>Longest string the column holds, -1 when unlimited.</summary>
        public int MaxLength { get; }

        public override string ToString()
        {
            return EntityType.Name + "." + ColumnName;
        }
    }
}
