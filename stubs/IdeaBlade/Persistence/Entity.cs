// Stands in for IdeaBlade (DevForce classic) persistence: the base of every entity, a row of its type's cache table.
using System;
using System.Data;
using System.Linq;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// Base of every model entity (<c>Xxx : XxxDataRow : Entity</c>). The generated XxxDataRow has a
    /// <c>protected XxxDataRow(DataRowBuilder rowBuilder) : base(rowBuilder)</c> constructor (and Xxx the same),
    /// one static EntityColumn per column and typed properties through GetColumnValue/SetColumnValue:
    /// <code>
    /// public long Id { get { return GetColumnValue&lt;long&gt;(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
    /// public static Customer Create(PersistenceManager pm, long companyCode, ...)
    /// {
    ///     Customer entity = pm.CreateEntity&lt;Customer&gt;();   // detached new row
    ///     entity.CompanyCode = companyCode;
    ///     pm.AddEntity(entity);                            // Added, Id = temporary negative id
    ///     return entity;
    /// }
    /// public Customer Customer { get { return GetParent&lt;Customer&gt;(CustomerIdEntityColumn); } }          // null entity if none
    /// public EntityList&lt;CustomerAddress&gt; CustomerAddresses { get { return GetChildren&lt;CustomerAddress&gt;(CustomerAddress.CustomerIdEntityColumn); } }
    /// </code>
    /// A save replaces temporary ids and fixes child columns named ParentTypeName + "Id" (or linked by an EntityRelation).
    /// </summary>
    public abstract class Entity : DataRow
    {
        private object[] _lastValues;

        protected Entity(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        internal EntityTable EntityTable
        {
            get { return (EntityTable)Table; }
        }

        /// <summary>The manager whose cache holds this entity (null for a null entity).</summary>
        public PersistenceManager PersistenceManager
        {
            get { return EntityTable.Manager; }
        }

        /// <summary>True for the stand-in row a navigation or lookup gives when nothing matches.</summary>
        public bool IsNullEntity { get; internal set; }

        public PrimaryKey PrimaryKey
        {
            get { return EntityTable.Schema.KeyOf(ReadValue); }
        }

        internal object SyncRoot
        {
            get { return (object)EntityTable.Manager?.SyncRoot ?? EntityTable; }
        }

        /// <summary>Reads a column; Deleted rows give their original value and Detached rows their last one.</summary>
        protected T GetColumnValue<T>(EntityColumn column)
        {
            object value = GetColumnValue(column);
            if (value is T typed)
            {
                return typed;
            }
            if (value == null || value is DBNull)
            {
                return default(T);
            }
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object converted = ValueConvert.To(value, target);
            return converted is DBNull ? default(T) : (T)converted;
        }

        protected object GetColumnValue(EntityColumn column)
        {
            lock (SyncRoot)
            {
                return ReadValue(column.ColumnName);
            }
        }

        /// <summary>Writes a column; an equal value changes nothing, so the row keeps its RowState. A null entity stays as it is.</summary>
        protected void SetColumnValue(EntityColumn column, object value)
        {
            if (IsNullEntity)
            {
                return;
            }
            lock (SyncRoot)
            {
                object converted = ValueConvert.To(value, Table.Columns[column.ColumnName].DataType);
                if (Equals(ReadValue(column.ColumnName), converted))
                {
                    return;
                }
                this[column.ColumnName] = converted;
            }
        }

        /// <summary>The parent this entity's foreign key points at (by the parent's key column unless one is given), else its null entity.</summary>
        protected T GetParent<T>(EntityColumn foreignKeyColumn, EntityColumn parentColumn = null) where T : Entity
        {
            PersistenceManager manager = PersistenceManager;
            object value = GetColumnValue(foreignKeyColumn);
            if (manager == null || value is DBNull)
            {
                return manager == null ? (T)EntitySchema.Get(typeof(T)).NullEntity : manager.GetNullEntity<T>();
            }
            return manager.FindRelated<T>(parentColumn, value);
        }

        /// <summary>The cached and stored children whose column holds this entity's key (or the given column's value).</summary>
        protected EntityList<T> GetChildren<T>(EntityColumn childColumn, EntityColumn parentColumn = null) where T : Entity
        {
            PersistenceManager manager = PersistenceManager;
            if (manager == null || IsNullEntity)
            {
                return new EntityList<T>();
            }
            object value = parentColumn == null ? PrimaryKey.Values.FirstOrDefault() : GetColumnValue(parentColumn);
            if (value == null || value is DBNull)
            {
                return new EntityList<T>();
            }
            return manager.GetChildren<T>(childColumn, value);
        }

        /// <summary>Marks for deletion; an Added entity leaves the cache at once (Detached).</summary>
        public new void Delete()
        {
            if (IsNullEntity)
            {
                return;
            }
            lock (SyncRoot)
            {
                if (RowState == DataRowState.Added)
                {
                    Detach();
                }
                else if (RowState != DataRowState.Deleted && RowState != DataRowState.Detached)
                {
                    base.Delete();
                }
            }
        }

        /// <summary>Marks an Unchanged entity Modified; other states stay as they are.</summary>
        public new void SetModified()
        {
            lock (SyncRoot)
            {
                if (RowState == DataRowState.Unchanged)
                {
                    base.SetModified();
                }
            }
        }

        public new void RejectChanges()
        {
            lock (SyncRoot)
            {
                if (RowState == DataRowState.Added)
                {
                    Detach();
                }
                else if (RowState != DataRowState.Detached)
                {
                    base.RejectChanges();
                }
            }
        }

        /// <summary>Takes the entity out of its manager's cache.</summary>
        public void RemoveFromManager()
        {
            lock (SyncRoot)
            {
                Detach();
            }
        }

        internal void BaseDelete()
        {
            base.Delete();
        }

        internal void BaseRejectChanges()
        {
            base.RejectChanges();
        }

        internal void BaseSetModified()
        {
            base.SetModified();
        }

        /// <summary>Puts a detached entity back in its table with the given values, Unchanged or (accept false) Added.</summary>
        internal bool Reattach(object[] values, bool accept)
        {
            EntityTable table = EntityTable;
            object[] restore = values ?? _lastValues;
            if (RowState != DataRowState.Detached || restore == null)
            {
                return false;
            }
            var key = table.Schema.KeyOf(c => restore[table.Columns.IndexOf(c)]);
            if (table.Identity.ContainsKey(key))
            {
                return false;
            }
            table.Rows.Add(this);
            ItemArray = restore;
            if (accept)
            {
                AcceptChanges();
            }
            table.Identity[key] = this;
            return true;
        }

        internal object ReadValue(string columnName)
        {
            switch (RowState)
            {
                case DataRowState.Deleted:
                    return this[columnName, DataRowVersion.Original];
                case DataRowState.Detached:
                    if (HasVersion(DataRowVersion.Proposed))
                    {
                        return this[columnName, DataRowVersion.Proposed];
                    }
                    return _lastValues == null ? DBNull.Value : _lastValues[Table.Columns.IndexOf(columnName)];
                default:
                    return this[columnName];
            }
        }

        internal object[] ReadValues()
        {
            return Table.Columns.Cast<DataColumn>().Select(c => ReadValue(c.ColumnName)).ToArray();
        }

        /// <summary>Removes the row from its table and identity map, keeping its last values readable.</summary>
        internal void Detach()
        {
            if (RowState == DataRowState.Detached)
            {
                return;
            }
            _lastValues = ReadValues();
            PrimaryKey key = PrimaryKey;
            if (EntityTable.Identity.TryGetValue(key, out Entity cached) && ReferenceEquals(cached, this))
            {
                EntityTable.Identity.Remove(key);
            }
            else
            {
                // A changed row of a keyless view is filed under the key it was fetched with.
                foreach (PrimaryKey filed in EntityTable.Identity.Where(p => ReferenceEquals(p.Value, this)).Select(p => p.Key).ToList())
                {
                    EntityTable.Identity.Remove(filed);
                }
            }
            if (RowState == DataRowState.Deleted)
            {
                AcceptChanges();
            }
            else
            {
                Table.Rows.Remove(this);
            }
        }

        public override string ToString()
        {
            return IsNullEntity ? GetType().Name + " (null entity)" : PrimaryKey.ToString();
        }
    }
}
