// Stands in for IdeaBlade (DevForce classic) persistence: saving the cache to the data store, and checkpoints.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IdeaBlade.Persistence
{
    public partial class PersistenceManager
    {
        /// <summary>Saves every pending change.</summary>
        public SaveResult SaveChanges()
        {
            return Save(null);
        }

        /// <summary>Saves the pending changes of the listed entities.</summary>
        public SaveResult SaveChanges(IEnumerable<Entity> entities)
        {
            return Save(entities ?? new Entity[0]);
        }

        /// <summary>
        /// Save writes the pending changes into the in-process DataStore and commits them with one
        /// _store.Save call. DevForce classic instead sends them through its persistence server to
        /// the database.
        /// </summary>
        private SaveResult Save(IEnumerable<Entity> entities)
        {
            lock (SyncRoot)
            {
                List<Entity> pending = (entities ?? _tables.Values.SelectMany(t => t.Rows.Cast<Entity>()))
                    .Where(e => e != null && !e.IsNullEntity && e.PersistenceManager == this
                        && (e.RowState == DataRowState.Added || e.RowState == DataRowState.Modified || e.RowState == DataRowState.Deleted))
                    .Distinct()
                    .ToList();
                if (pending.Count == 0)
                {
                    return SaveResult.NoOperation;
                }
                if (_store == null)
                {
                    var notConnected = new PersistenceServerException("This PersistenceManager is not currently connected to the data store.");
                    throw new PersistenceManagerSaveException(notConnected.Message, new SaveResult(false, SaveOperation.None, notConnected, pending));
                }
                List<Type> order = (DefaultSaveOptions.PersistenceOrder ?? Enumerable.Empty<Type>()).ToList();
                pending = pending
                    .OrderBy(e => order.IndexOf(e.GetType()) < 0 ? int.MaxValue : order.IndexOf(e.GetType()))
                    .ThenBy(e => e.GetType().Name, StringComparer.Ordinal)
                    .ToList();
                lock (_store.Lock)
                {
                    // Keys the store already holds cannot be inserted again.
                    List<Entity> duplicates = pending
                        .Where(e => e.RowState == DataRowState.Added && !IsTemporaryId(e) && !e.EntityTable.Schema.IsReadOnlyType
                            && _store.FindRow(_store.EnsureTable(e.EntityTable.Schema), e.EntityTable.Schema, e.PrimaryKey) != null)
                        .ToList();
                    if (duplicates.Count > 0)
                    {
                        var error = new DataException("Cannot insert duplicate key in object 'dbo." + duplicates[0].EntityTable.TableName
                            + "'. The duplicate key value is (" + string.Join(", ", duplicates[0].PrimaryKey.Values) + ").");
                        var failed = new SaveResult(false, SaveOperation.None, error, duplicates);
                        throw new PersistenceManagerSaveException(error.Message, failed);
                    }
                    foreach (Entity entity in pending.Where(e => e.RowState == DataRowState.Added && IsTemporaryId(e)))
                    {
                        AssignId(entity);
                    }
                    foreach (Entity entity in pending.Where(e => e.RowState == DataRowState.Deleted).Reverse())
                    {
                        WriteToStore(entity);
                    }
                    KeepFullNames(pending);
                    foreach (Entity entity in pending.Where(e => e.RowState != DataRowState.Deleted))
                    {
                        WriteToStore(entity);
                    }
                    KeepTotalPayments(pending);
                    try
                    {
                        _store.Save();
                    }
                    catch (Exception ex)
                    {
                        var failed = new SaveResult(false, SaveOperation.None, ex, pending);
                        throw new PersistenceManagerSaveException("The data store could not be written: " + ex.Message, failed);
                    }
                }
                foreach (Entity entity in pending)
                {
                    if (entity.RowState == DataRowState.Deleted)
                    {
                        entity.Detach();
                    }
                    else
                    {
                        entity.AcceptChanges();
                    }
                }
                foreach (Checkpoint checkpoint in _checkpoints)
                {
                    checkpoint.Saved(pending);
                }
                return new SaveResult(true, SaveOperation.Save, null, new Entity[0]);
            }
        }

        /// <summary>
        /// What the database keeps for a sale: its TotalPayments, the sum of its tenders' amounts, set as the sale or its
        /// tenders are saved. The manager's cached sale reads the new value back.
        /// </summary>
        private void KeepTotalPayments(List<Entity> saved)
        {
            DataTable sales = _store.FindTable("Transaction");
            DataTable tenders = _store.FindTable("ReceiptTender");
            List<long> ids = saved.Select(e => e.EntityTable.Schema.TableName == "Transaction" ? e.ReadValue("Id")
                    : e.EntityTable.Schema.TableName == "ReceiptTender" ? e.ReadValue("TransactionId") : null)
                .Select(id => ValueConvert.To(id, typeof(long))).OfType<long>().Distinct().ToList();
            if (ids.Count == 0 || sales == null || !sales.Columns.Contains("TotalPayments"))
            {
                return;
            }
            foreach (long id in ids)
            {
                decimal paid = _store.Rows(tenders).Where(r => r.RowState != DataRowState.Deleted && Equals(ValueConvert.To(r["TransactionId"], typeof(long)), id))
                    .Sum(r => ValueConvert.To(r["Amount"], typeof(decimal)) is decimal amount ? amount : 0m);
                DataRow sale = _store.Rows(sales).FirstOrDefault(r => r.RowState != DataRowState.Deleted && Equals(ValueConvert.To(r["Id"], typeof(long)), id));
                if (sale == null)
                {
                    continue;
                }
                sale["TotalPayments"] = ValueConvert.To(paid, sales.Columns["TotalPayments"].DataType);
                Entity cached = _tables.Values.Where(t => t.Schema.TableName == "Transaction").SelectMany(t => t.Rows.Cast<Entity>())
                    .FirstOrDefault(e => e.RowState != DataRowState.Deleted && Equals(ValueConvert.To(e["Id"], typeof(long)), id));
                if (cached != null && cached.Table.Columns.Contains("TotalPayments") && !Equals(cached["TotalPayments"], paid))
                {
                    bool unchanged = cached.RowState == DataRowState.Unchanged;
                    cached["TotalPayments"] = paid;
                    if (unchanged)
                    {
                        cached.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>What the database keeps for a customer: its FullName, from its first and last name as the views name it,
        /// set on the cached customer as it is saved (added or changed), so the store and the cache hold it.</summary>
        private static void KeepFullNames(List<Entity> saved)
        {
            foreach (Entity customer in saved.Where(e => e.RowState != DataRowState.Deleted && e.EntityTable.Schema.TableName == "Customer"))
            {
                customer["FullName"] = StoreView.FullName(null)((alias, column) => customer[column]);
            }
        }

        private static bool IsTemporaryId(Entity entity)
        {
            EntitySchema schema = entity.EntityTable.Schema;
            if (!schema.HasGeneratedId)
            {
                return false;
            }
            object value = entity.ReadValue(schema.KeyColumns[0].ColumnName);
            return !ValueConvert.IsNull(value) && Convert.ToInt64(value) < 0;
        }

        /// <summary>Gives an Added entity its real id and points the cached rows that referred to its temporary id at it.</summary>
        private void AssignId(Entity entity)
        {
            EntityTable table = entity.EntityTable;
            EntityColumn keyColumn = table.Schema.KeyColumns[0];
            object oldId = entity.ReadValue(keyColumn.ColumnName);
            object newId = ValueConvert.To(_store.NextId(_store.EnsureTable(table.Schema), keyColumn.ColumnName), keyColumn.DataType);
            table.Identity.Remove(entity.PrimaryKey);
            entity[keyColumn.ColumnName] = newId;
            table.Identity[entity.PrimaryKey] = entity;
            Type parentType = entity.GetType();
            List<EntityRelation> relations = EntityRelation.GetEntityRelations()
                .Where(r => r.ParentType == parentType && r.ParentColumn.ColumnName == keyColumn.ColumnName)
                .ToList();
            foreach (EntityTable other in _tables.Values)
            {
                foreach (EntityColumn column in other.Schema.Columns)
                {
                    bool refers = relations.Any(r => r.ChildType == other.Schema.Type && r.ChildColumn.ColumnName == column.ColumnName)
                        || column.ColumnName == parentType.Name + "Id"
                        || (keyColumn.ColumnName != "Id" && column.ColumnName == keyColumn.ColumnName && other != table);
                    if (!refers)
                    {
                        continue;
                    }
                    foreach (Entity child in other.Rows.Cast<Entity>().Where(e => e.RowState != DataRowState.Deleted).ToList())
                    {
                        if (Equals(ValueConvert.To(child[column.ColumnName], typeof(long)), ValueConvert.To(oldId, typeof(long))))
                        {
                            bool isKey = other.Schema.KeyColumns.Contains(column);
                            if (isKey)
                            {
                                other.Identity.Remove(child.PrimaryKey);
                            }
                            child[column.ColumnName] = ValueConvert.To(newId, column.DataType);
                            if (isKey)
                            {
                                other.Identity[child.PrimaryKey] = child;
                            }
                        }
                    }
                }
            }
        }

        private void WriteToStore(Entity entity)
        {
            EntitySchema schema = entity.EntityTable.Schema;
            if (schema.IsReadOnlyType)
            {
                return;
            }
            DataTable storeTable = _store.EnsureTable(schema);
            if (entity.RowState == DataRowState.Deleted)
            {
                _store.FindRow(storeTable, schema, entity.PrimaryKey)?.Delete();
                return;
            }
            DataRow row = entity.RowState == DataRowState.Added ? null : _store.FindRow(storeTable, schema, entity.PrimaryKey);
            if (entity.RowState == DataRowState.Modified && row == null)
            {
                PrimaryKey originalKey = schema.KeyOf(c => entity[c, DataRowVersion.Original]);
                row = _store.FindRow(storeTable, schema, originalKey);
            }
            bool isNew = row == null;
            if (isNew)
            {
                row = storeTable.NewRow();
            }
            foreach (EntityColumn column in schema.Columns)
            {
                row[column.ColumnName] = ValueConvert.To(entity[column.ColumnName], storeTable.Columns[column.ColumnName].DataType);
            }
            if (isNew)
            {
                storeTable.Rows.Add(row);
            }
        }

        #region Checkpoints

        /// <summary>Remembers the cache as it is now; RollbackCheckpoint returns to it. Checkpoints nest.</summary>
        /// <returns>The number of checkpoints now open, this one included.</returns>
        public int BeginCheckpoint()
        {
            lock (SyncRoot)
            {
                _checkpoints.Add(new Checkpoint(_tables.Values));
                return _checkpoints.Count;
            }
        }

        /// <summary>Returns the cache to the latest checkpoint (changes saved since then stay saved) and drops it.</summary>
        public void RollbackCheckpoint()
        {
            lock (SyncRoot)
            {
                if (_checkpoints.Count == 0)
                {
                    return;
                }
                Checkpoint checkpoint = _checkpoints[_checkpoints.Count - 1];
                _checkpoints.RemoveAt(_checkpoints.Count - 1);
                checkpoint.Restore(_tables.Values);
            }
        }

        private sealed class Checkpoint
        {
            private readonly HashSet<Entity> _members = new HashSet<Entity>();
            private readonly Dictionary<Entity, Entry> _changed = new Dictionary<Entity, Entry>();

            public Checkpoint(IEnumerable<EntityTable> tables)
            {
                foreach (Entity entity in tables.SelectMany(t => t.Rows.Cast<Entity>()))
                {
                    _members.Add(entity);
                    if (entity.RowState != DataRowState.Unchanged)
                    {
                        _changed[entity] = new Entry(entity);
                    }
                }
            }

            /// <summary>Saved entities are kept as saved: they count as unchanged members (or gone, once deleted).</summary>
            public void Saved(IEnumerable<Entity> entities)
            {
                foreach (Entity entity in entities)
                {
                    _changed.Remove(entity);
                    if (entity.RowState == DataRowState.Detached)
                    {
                        _members.Remove(entity);
                    }
                    else
                    {
                        _members.Add(entity);
                    }
                }
            }

            public void Restore(IEnumerable<EntityTable> tables)
            {
                foreach (Entity entity in tables.SelectMany(t => t.Rows.Cast<Entity>()).ToList())
                {
                    if (_changed.ContainsKey(entity))
                    {
                        continue;
                    }
                    if (entity.RowState == DataRowState.Added)
                    {
                        entity.Detach();
                    }
                    else if (entity.RowState != DataRowState.Unchanged)
                    {
                        entity.BaseRejectChanges();
                    }
                }
                foreach (Entity entity in _members.Where(e => e.RowState == DataRowState.Detached && !_changed.ContainsKey(e)))
                {
                    entity.Reattach(null, true);
                }
                foreach (Entry entry in _changed.Values)
                {
                    entry.Restore();
                }
            }

            private sealed class Entry
            {
                private readonly Entity _entity;
                private readonly DataRowState _state;
                private readonly object[] _original;
                private readonly object[] _current;

                public Entry(Entity entity)
                {
                    _entity = entity;
                    _state = entity.RowState;
                    if (_state != DataRowState.Added)
                    {
                        _original = entity.Table.Columns.Cast<DataColumn>().Select(c => entity[c, DataRowVersion.Original]).ToArray();
                    }
                    if (_state != DataRowState.Deleted)
                    {
                        _current = entity.ItemArray;
                    }
                }

                public void Restore()
                {
                    Entity e = _entity;
                    switch (_state)
                    {
                        case DataRowState.Added:
                            if (e.RowState == DataRowState.Detached)
                            {
                                e.Reattach(_current, false);
                            }
                            else if (e.RowState == DataRowState.Added)
                            {
                                SetValues(_current);
                            }
                            break;
                        case DataRowState.Modified:
                            if (!ReturnToOriginal())
                            {
                                break;
                            }
                            SetValues(_current);
                            if (e.RowState == DataRowState.Unchanged)
                            {
                                e.BaseSetModified();
                            }
                            break;
                        case DataRowState.Deleted:
                            if (ReturnToOriginal())
                            {
                                e.BaseDelete();
                            }
                            break;
                    }
                }

                /// <summary>Brings the row back to Unchanged with its original values; false when it can't come back.</summary>
                private bool ReturnToOriginal()
                {
                    Entity e = _entity;
                    if (e.RowState == DataRowState.Detached)
                    {
                        return e.Reattach(_original, true);
                    }
                    if (e.RowState != DataRowState.Unchanged)
                    {
                        e.BaseRejectChanges();
                    }
                    SetValues(_original);
                    e.AcceptChanges();
                    return true;
                }

                private void SetValues(object[] values)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (!Equals(_entity[i], values[i]))
                        {
                            _entity[i] = values[i];
                        }
                    }
                }
            }
        }

        #endregion
    }
}
