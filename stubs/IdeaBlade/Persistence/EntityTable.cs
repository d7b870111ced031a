// Stands in for IdeaBlade (DevForce classic) persistence: the per-type schema and the cache table of one entity type.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace IdeaBlade.Persistence
{
    /// <summary>Columns, key and constructor of one entity type, read from its EntityColumn statics.</summary>
    internal sealed class EntitySchema
    {
        private static readonly ConcurrentDictionary<Type, EntitySchema> _schemas = new ConcurrentDictionary<Type, EntitySchema>();
        private readonly ConstructorInfo _ctor;
        private Entity _nullEntity;

        private EntitySchema(Type type, IList<EntityColumn> columns, string tableName)
        {
            Type = type;
            TableName = tableName;
            Columns = columns.ToArray();
            KeyColumns = Columns.Where(c => c.IsPrimaryKey).ToArray();
            if (KeyColumns.Length == 0)
            {
                KeyColumns = Columns.Where(c => c.ColumnName == "Id").ToArray();
            }
            if (KeyColumns.Length == 0)
            {
                KeyColumns = Columns;
            }
            _ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(DataRowBuilder) }, null);
            if (_ctor == null)
            {
                throw new InvalidOperationException(type.FullName + " needs a constructor taking a DataRowBuilder.");
            }
        }

        public Type Type { get; }

        public string TableName { get; }

        public EntityColumn[] Columns { get; }

        public EntityColumn[] KeyColumns { get; }

        /// <summary>True when the key is one whole-number column; new rows then get a temporary negative id.</summary>
        public bool HasGeneratedId
        {
            get
            {
                if (KeyColumns.Length != 1)
                {
                    return false;
                }
                Type t = KeyColumns[0].DataType;
                return t == typeof(long) || t == typeof(int) || t == typeof(short);
            }
        }

        public bool IsReadOnlyType
        {
            get { return TableName.StartsWith("view", StringComparison.Ordinal) || TableName.StartsWith("proc", StringComparison.Ordinal); }
        }

        public static EntitySchema Get(Type type)
        {
            return _schemas.GetOrAdd(type, t =>
            {
                var columns = new List<EntityColumn>();
                for (Type current = t; current != null && current != typeof(Entity); current = current.BaseType)
                {
                    foreach (FieldInfo field in current.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.FieldType == typeof(EntityColumn) && field.GetValue(null) is EntityColumn column
                            && !columns.Any(c => c.ColumnName == column.ColumnName))
                        {
                            columns.Add(column);
                        }
                    }
                }
                return new EntitySchema(t, columns, t.Name);
            });
        }

        /// <summary>A schema for the rows of one pass-through result set.</summary>
        public static EntitySchema ForResult(Type type, IList<EntityColumn> columns)
        {
            return new EntitySchema(type, columns, type.Name);
        }

        public Entity Create(DataRowBuilder builder)
        {
            return (Entity)_ctor.Invoke(new object[] { builder });
        }

        public EntityTable CreateTable(PersistenceManager manager)
        {
            return new EntityTable(this, manager);
        }

        /// <summary>The type's null entity: a detached row with default values and IsNullEntity set.</summary>
        public Entity NullEntity
        {
            get
            {
                if (_nullEntity == null)
                {
                    lock (this)
                    {
                        if (_nullEntity == null)
                        {
                            EntityTable table = CreateTable(null);
                            Entity entity = (Entity)table.NewRow();
                            foreach (EntityColumn column in Columns)
                            {
                                Type t = column.DataType;
                                entity[column.ColumnName] = t == typeof(string) ? string.Empty
                                    : t == typeof(DateTime) ? DateTime.MinValue
                                    : t.IsValueType ? Activator.CreateInstance(t) : DBNull.Value;
                            }
                            entity.IsNullEntity = true;
                            _nullEntity = entity;
                        }
                    }
                }
                return _nullEntity;
            }
        }

        public PrimaryKey KeyOf(Func<string, object> read)
        {
            var values = new object[KeyColumns.Length];
            for (int i = 0; i < values.Length; i++)
            {
                object value = read(KeyColumns[i].ColumnName);
                values[i] = value is DBNull ? null : value;
            }
            return new PrimaryKey(Type, values);
        }
    }

    /// <summary>The cache table of one entity type in one PersistenceManager: rows are the model's entity instances.</summary>
    internal sealed class EntityTable : DataTable
    {
        public EntityTable(EntitySchema schema, PersistenceManager manager)
            : base(schema.TableName)
        {
            Schema = schema;
            Manager = manager;
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            foreach (EntityColumn column in schema.Columns)
            {
                var dataColumn = new DataColumn(column.ColumnName, column.DataType);
                if (column.DataType == typeof(DateTime))
                {
                    dataColumn.DateTimeMode = DataSetDateTime.Unspecified;
                }
                Columns.Add(dataColumn);
            }
        }

        public EntitySchema Schema { get; }

        public PersistenceManager Manager { get; }

        /// <summary>One instance per key (the identity map), Deleted rows included.</summary>
        public Dictionary<PrimaryKey, Entity> Identity { get; } = new Dictionary<PrimaryKey, Entity>();

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return Schema.Create(builder);
        }

        protected override Type GetRowType()
        {
            return Schema.Type;
        }

        public void Reindex()
        {
            Identity.Clear();
            foreach (Entity entity in Rows)
            {
                Identity[entity.PrimaryKey] = entity;
            }
        }
    }
}
