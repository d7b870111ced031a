// Stands in for IdeaBlade (DevForce classic) persistence: the manager of the entity cache, queries and saves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// The entity cache (one DataTable per entity type, one instance per key), queries evaluated in memory
    /// against the cache and the data store, saves, checkpoints. Background workers share one manager with
    /// the UI thread, so every member locks the manager.
    /// </summary>
    public partial class PersistenceManager
    {
        private static PersistenceManager _defaultManager;
        private readonly Dictionary<Type, EntityTable> _tables = new Dictionary<Type, EntityTable>();
        private readonly HashSet<string> _queriesRun = new HashSet<string>();
        private readonly List<Checkpoint> _checkpoints = new List<Checkpoint>();
        private long _lastTempId;
        private DataStore _store;

        public PersistenceManager()
        {
            Interlocked.CompareExchange(ref _defaultManager, this, null);
        }

        private PersistenceManager(DataStore store)
        {
            _store = store;
        }

        /// <summary>The first manager made in the process.</summary>
        public static PersistenceManager DefaultManager
        {
            get { return _defaultManager; }
        }

        internal object SyncRoot { get; } = new object();

        public object Options { get; set; }

        public IEnumerable<Type> PersistenceOrder { get; set; }

        public SaveOptions DefaultSaveOptions { get; } = new SaveOptions();

        public bool IsConnected
        {
            get { return _store != null; }
        }

        public bool IsCheckpointing
        {
            get
            {
                lock (SyncRoot)
                {
                    return _checkpoints.Count > 0;
                }
            }
        }

        public event EventHandler<PersistenceServerErrorEventArgs> PersistenceServerError;

        public event EventHandler<GetEntitiesCompletedEventArgs> GetEntitiesCompleted;

        internal IEnumerable<Type> CachedTypes
        {
            get
            {
                lock (SyncRoot)
                {
                    return _tables.Keys.ToList();
                }
            }
        }

        /// <summary>Opens the data store named by IdeaBladeConfig (appSettings "DataStoreFile").</summary>
        public void Connect()
        {
            lock (SyncRoot)
            {
                if (_store != null)
                {
                    return;
                }
                try
                {
                    // The data store is opened in process from the configured file and seed
                    // folder. DevForce classic reaches its data source through its persistence
                    // server instead.
                    _store = DataStore.Open(IdeaBladeConfig.Instance.DataStoreFile, IdeaBladeConfig.Instance.SeedDataFolder);
                }
                catch (Exception ex)
                {
                    var error = new PersistenceServerException("Connection to the data store failed: " + ex.Message, ex);
                    EventHandler<PersistenceServerErrorEventArgs> handler = PersistenceServerError;
                    if (handler == null)
                    {
                        throw error;
                    }
                    handler(this, new PersistenceServerErrorEventArgs(error));
                }
            }
        }

        private void RequireConnection()
        {
            if (_store == null)
            {
                throw new PersistenceServerException("This PersistenceManager is not currently connected to the data store.");
            }
        }

        #region Entities and the cache

        internal EntityTable TableFor(Type type)
        {
            lock (SyncRoot)
            {
                if (!_tables.TryGetValue(type, out EntityTable table))
                {
                    if (type.IsAbstract || type == typeof(DynamicEntity) || !typeof(Entity).IsAssignableFrom(type))
                    {
                        throw new ArgumentException(type.FullName + " is not an entity type of the cache.");
                    }
                    table = EntitySchema.Get(type).CreateTable(this);
                    _tables.Add(type, table);
                }
                return table;
            }
        }

        /// <summary>A new, detached entity of the type; AddEntity puts it in the cache.</summary>
        public T CreateEntity<T>() where T : Entity
        {
            lock (SyncRoot)
            {
                return (T)TableFor(typeof(T)).NewRow();
            }
        }

        /// <summary>Adds a new entity to the cache as Added; a whole-number key left empty gets a temporary negative id.</summary>
        public void AddEntity(Entity entity)
        {
            lock (SyncRoot)
            {
                EntityTable table = entity.EntityTable;
                if (table.Manager != this)
                {
                    throw new InvalidOperationException("The entity belongs to another PersistenceManager.");
                }
                EntitySchema schema = table.Schema;
                if (schema.HasGeneratedId)
                {
                    string keyName = schema.KeyColumns[0].ColumnName;
                    object key = entity.ReadValue(keyName);
                    if (ValueConvert.IsNull(key) || Convert.ToInt64(key) == 0)
                    {
                        entity[keyName] = ValueConvert.To(--_lastTempId, schema.KeyColumns[0].DataType);
                    }
                }
                PrimaryKey primaryKey = entity.PrimaryKey;
                if (table.Identity.ContainsKey(primaryKey))
                {
                    throw new InvalidOperationException("An entity with the key " + primaryKey + " is already in the cache.");
                }
                table.Rows.Add(entity);
                table.Identity[primaryKey] = entity;
            }
        }

        public T GetNullEntity<T>() where T : Entity
        {
            return (T)EntitySchema.Get(typeof(T)).NullEntity;
        }

        /// <summary>The T whose column (its key when none is given) holds the value: cache first, then the store once; else T's null entity.</summary>
        internal T FindRelated<T>(EntityColumn column, object value) where T : Entity
        {
            lock (SyncRoot)
            {
                EntityTable table = TableFor(typeof(T));
                EntitySchema schema = table.Schema;
                EntityColumn keyColumn = column ?? schema.KeyColumns[0];
                if (schema.KeyColumns.Length == 1 && schema.KeyColumns[0].ColumnName == keyColumn.ColumnName)
                {
                    var key = new PrimaryKey(typeof(T), NullIfDb(ValueConvert.To(value, keyColumn.DataType)));
                    if (table.Identity.TryGetValue(key, out Entity cached))
                    {
                        return cached.RowState == DataRowState.Deleted ? GetNullEntity<T>() : (T)cached;
                    }
                }
                var query = new RdbQuery(typeof(T)).AddClause(keyColumn.ColumnName, EntityQueryOp.EQ, value);
                return (T)Execute(query, QueryStrategy.Normal).FirstOrDefault() ?? GetNullEntity<T>();
            }
        }

        internal EntityList<T> GetChildren<T>(EntityColumn childColumn, object value) where T : Entity
        {
            var query = new RdbQuery(typeof(T)).AddClause(childColumn.ColumnName, EntityQueryOp.EQ, value);
            return new EntityList<T>(Execute(query, QueryStrategy.Normal).Cast<T>());
        }

        private static object NullIfDb(object value)
        {
            return value is DBNull ? null : value;
        }

        /// <summary>Takes the entities out of the cache.</summary>
        public void RemoveEntities(IEnumerable<Entity> entities)
        {
            if (entities == null)
            {
                return;
            }
            lock (SyncRoot)
            {
                foreach (Entity entity in entities.ToList())
                {
                    if (entity != null && !entity.IsNullEntity && entity.PersistenceManager == this)
                    {
                        entity.Detach();
                    }
                }
            }
        }

        /// <summary>Reverts every pending change: Added entities leave the cache, the others get their original values.</summary>
        public void RejectChanges()
        {
            lock (SyncRoot)
            {
                foreach (EntityTable table in _tables.Values)
                {
                    foreach (Entity entity in table.Rows.Cast<Entity>().Where(e => e.RowState == DataRowState.Added).ToList())
                    {
                        entity.Detach();
                    }
                    table.RejectChanges();
                }
            }
        }

        #endregion

        #region Queries

        public EntityList<T> GetEntities<T>(IEntityQuery query) where T : Entity
        {
            return GetEntities<T>(query, QueryStrategy.Normal);
        }

        public EntityList<T> GetEntities<T>(IEntityQuery query, QueryStrategy strategy) where T : Entity
        {
            switch (query)
            {
                case PassthruRdbQuery passthru:
                    return new EntityList<T>(RunPassthru(passthru, typeof(T)).Cast<T>());
                case PagedRdbQuery paged:
                    return new EntityList<T>(ExecutePage(paged, strategy).Cast<T>());
                case RdbQuery rdb:
                    return new EntityList<T>(Execute(rdb, strategy).Cast<T>());
                default:
                    throw new ArgumentException("Unknown query: " + query);
            }
        }

        /// <summary>All T that the strategy finds (every cached T for CacheOnly).</summary>
        public EntityList<T> GetEntities<T>(QueryStrategy strategy) where T : Entity
        {
            return GetEntities<T>(new RdbQuery(typeof(T)), strategy);
        }

        /// <summary>The cached T in the given state(s).</summary>
        public EntityList<T> GetEntities<T>(DataRowState state) where T : Entity
        {
            lock (SyncRoot)
            {
                return new EntityList<T>(TableFor(typeof(T)).Rows.Cast<T>().Where(e => (e.RowState & state) != 0));
            }
        }

        /// <summary>Every cached entity, of any type, in the given state(s).</summary>
        public EntityList<Entity> GetEntities(DataRowState state)
        {
            lock (SyncRoot)
            {
                return new EntityList<Entity>(_tables.Values.SelectMany(t => t.Rows.Cast<Entity>()).Where(e => (e.RowState & state) != 0));
            }
        }

        /// <summary>The entities with the keys, fetched (and merged by the strategy's MergeStrategy) unless CacheOnly.</summary>
        public EntityList<Entity> GetEntities(PrimaryKey[] keys, QueryStrategy strategy)
        {
            var result = new EntityList<Entity>();
            lock (SyncRoot)
            {
                foreach (PrimaryKey key in keys ?? new PrimaryKey[0])
                {
                    EntityTable table = TableFor(key.EntityType);
                    Entity entity = null;
                    if (strategy.FetchStrategy != FetchStrategy.CacheOnly && IsConnected)
                    {
                        lock (_store.Lock)
                        {
                            DataRow row = _store.FindRow(_store.ReadTable(table.Schema), table.Schema, key);
                            if (row != null)
                            {
                                entity = Merge(table, row, strategy.MergeStrategy);
                            }
                        }
                    }
                    if (entity == null)
                    {
                        table.Identity.TryGetValue(key, out entity);
                    }
                    if (entity != null)
                    {
                        result.Add(entity);
                    }
                }
            }
            return result;
        }

        /// <summary>The first match (in AddOrderBy order), or T's null entity.</summary>
        public T GetEntity<T>(IEntityQuery query, QueryStrategy strategy) where T : Entity
        {
            EntityList<T> list = GetEntities<T>(query, strategy);
            return list.Count > 0 ? list[0] : GetNullEntity<T>();
        }

        /// <summary>Runs the query on a worker thread and raises GetEntitiesCompleted on the caller's synchronization context.</summary>
        public void GetEntitiesAsync<T>(IEntityQuery query, QueryStrategy strategy, object userState) where T : Entity
        {
            SynchronizationContext context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                EntityList<Entity> entities = null;
                Exception error = null;
                try
                {
                    entities = new EntityList<Entity>(GetEntities<T>(query, strategy));
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                var args = new GetEntitiesCompletedEventArgs(entities, error, userState);
                if (context != null)
                {
                    context.Post(state => GetEntitiesCompleted?.Invoke(this, args), null);
                }
                else
                {
                    GetEntitiesCompleted?.Invoke(this, args);
                }
            });
        }

        /// <summary>Fetches the entities again from the store, merged by the given strategy.</summary>
        public void RefetchEntities(IEnumerable<Entity> entities, MergeStrategy mergeStrategy)
        {
            if (entities == null)
            {
                return;
            }
            List<Entity> list = entities.Where(e => e != null && !e.IsNullEntity && e.PersistenceManager == this).ToList();
            GetEntities(list.Select(e => e.PrimaryKey).ToArray(), new QueryStrategy(FetchStrategy.DataSourceOnly, mergeStrategy));
        }

        internal List<Entity> Execute(RdbQuery query, QueryStrategy strategy)
        {
            lock (SyncRoot)
            {
                EntityTable table = TableFor(query.EntityType);
                foreach (string column in query.ColumnNames)
                {
                    if (!table.Columns.Contains(column))
                    {
                        throw new PersistenceServerException("Invalid column name '" + column + "' for " + query.EntityType.Name + ".");
                    }
                }
                FetchStrategy fetch = strategy.FetchStrategy;
                string queryKey = query.ToString();
                if (fetch == FetchStrategy.Normal)
                {
                    fetch = !IsConnected || _queriesRun.Contains(queryKey) ? FetchStrategy.CacheOnly : FetchStrategy.DataSourceThenCache;
                }
                List<Entity> result;
                if (fetch == FetchStrategy.CacheOnly)
                {
                    result = CacheMatches(query, table);
                }
                else
                {
                    RequireConnection();
                    List<Entity> fetched = Fetch(query, table, strategy.MergeStrategy);
                    _queriesRun.Add(queryKey);
                    fetched = fetched.Where(e => e.RowState != DataRowState.Deleted && e.RowState != DataRowState.Detached).Distinct().ToList();
                    if (fetch == FetchStrategy.DataSourceOnly)
                    {
                        result = fetched;
                    }
                    else
                    {
                        // The cache's matches, plus fetched rows that still match whose subquery rows are not cached.
                        result = CacheMatches(query, table);
                        var found = new HashSet<Entity>(result);
                        result.AddRange(fetched.Where(e => !found.Contains(e) && query.Matches(e.ReadValue)));
                    }
                }
                if (query.OrderBy.Count > 0)
                {
                    result = result.Select((e, i) => new { e, i })
                        .OrderBy(x => x.e, Comparer<Entity>.Create((a, b) => RdbQuery.CompareRows(a.ReadValue, b.ReadValue, query.OrderBy)))
                        .ThenBy(x => x.i)
                        .Select(x => x.e)
                        .ToList();
                }
                return result;
            }
        }

        private List<Entity> ExecutePage(PagedRdbQuery paged, QueryStrategy strategy)
        {
            List<Entity> all = Execute(paged.Query, strategy);
            if (paged.Query.OrderBy.Count == 0)
            {
                all = all.OrderBy(e => e.PrimaryKey.Values.FirstOrDefault(), Comparer<object>.Create((a, b) => ValueConvert.Compare(a, b) ?? 0)).ToList();
            }
            int skip = paged.Skip;
            int size = Math.Max(1, paged.PageSize);
            paged.IsLastPage = skip + size >= all.Count;
            return all.Skip(skip).Take(size).ToList();
        }

        private List<Entity> CacheMatches(RdbQuery query, EntityTable table)
        {
            var matches = table.Rows.Cast<Entity>()
                .Where(e => e.RowState != DataRowState.Deleted && query.Matches(e.ReadValue));
            foreach (RdbSubquery subquery in query.Subqueries)
            {
                EntityTable other = TableFor(subquery.EntityType);
                HashSet<string> linked = LinkValues(
                    other.Rows.Cast<Entity>().Where(e => e.RowState != DataRowState.Deleted).Select(e => (Func<string, object>)e.ReadValue),
                    subquery);
                string ownColumn = subquery.TargetsChildren ? subquery.Relation.ParentColumn.ColumnName : subquery.Relation.ChildColumn.ColumnName;
                matches = matches.Where(e => linked.Contains(LinkKey(e.ReadValue(ownColumn))));
            }
            return matches.ToList();
        }

        /// <summary>The link values (this query's side of the relation) of the other end's rows that pass the subquery.</summary>
        private static HashSet<string> LinkValues(IEnumerable<Func<string, object>> otherRows, RdbSubquery subquery)
        {
            string otherColumn = subquery.TargetsChildren ? subquery.Relation.ChildColumn.ColumnName : subquery.Relation.ParentColumn.ColumnName;
            return new HashSet<string>(otherRows.Where(subquery.Matches).Select(read => LinkKey(read(otherColumn))));
        }

        private static string LinkKey(object value)
        {
            if (ValueConvert.IsNull(value))
            {
                return "\0null";
            }
            if (ValueConvert.IsNumber(value))
            {
                return Convert.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Trim().ToUpperInvariant();
        }

        /// <summary>Reads the matching store rows into the cache (with the query's spans) and returns their cached entities.</summary>
        private List<Entity> Fetch(RdbQuery query, EntityTable table, MergeStrategy merge)
        {
            var result = new List<Entity>();
            lock (_store.Lock)
            {
                DataTable storeTable = _store.ReadTable(table.Schema);
                IEnumerable<DataRow> rows = storeTable.Rows.Cast<DataRow>().Where(r => query.Matches(DataStore.Reader(r, table.Schema)));
                foreach (RdbSubquery subquery in query.Subqueries)
                {
                    EntitySchema otherSchema = EntitySchema.Get(subquery.EntityType);
                    DataTable otherTable = _store.ReadTable(otherSchema);
                    HashSet<string> linked = LinkValues(otherTable.Rows.Cast<DataRow>().Select(r => DataStore.Reader(r, otherSchema)), subquery);
                    string ownColumn = subquery.TargetsChildren ? subquery.Relation.ParentColumn.ColumnName : subquery.Relation.ChildColumn.ColumnName;
                    rows = rows.Where(r => linked.Contains(LinkKey(r[ownColumn])));
                }
                foreach (DataRow row in rows.ToList())
                {
                    result.Add(Merge(table, row, merge));
                }
                if (table.Schema.IsReadOnlyType)
                {
                    // A view is recomputed when queried: its cached rows that the query matches and the store no longer gives go.
                    var fetched = new HashSet<Entity>(result);
                    foreach (Entity stale in CacheMatches(query, table).Where(e => !fetched.Contains(e)
                        && (e.RowState == DataRowState.Unchanged || merge != MergeStrategy.PreserveChanges)))
                    {
                        stale.Detach();
                    }
                }
                foreach (EntityRelation span in query.Spans)
                {
                    bool fromParent = span.ParentType == query.EntityType;
                    string ownColumn = fromParent ? span.ParentColumn.ColumnName : span.ChildColumn.ColumnName;
                    string otherColumn = fromParent ? span.ChildColumn.ColumnName : span.ParentColumn.ColumnName;
                    EntityTable otherCache = TableFor(fromParent ? span.ChildType : span.ParentType);
                    var keys = new HashSet<string>(result.Select(e => LinkKey(e.ReadValue(ownColumn))));
                    DataTable otherTable = _store.ReadTable(otherCache.Schema);
                    foreach (DataRow row in otherTable.Rows.Cast<DataRow>().Where(r => keys.Contains(LinkKey(r[otherColumn]))).ToList())
                    {
                        Merge(otherCache, row, merge);
                    }
                }
            }
            return result;
        }

        /// <summary>Puts a store row into the cache: a new entity, or the cached one updated unless PreserveChanges keeps its changes.</summary>
        private Entity Merge(EntityTable table, DataRow row, MergeStrategy merge)
        {
            EntitySchema schema = table.Schema;
            Func<string, object> read = DataStore.Reader(row, schema);
            PrimaryKey key = schema.KeyOf(read);
            if (table.Identity.TryGetValue(key, out Entity entity))
            {
                if (merge == MergeStrategy.PreserveChanges && entity.RowState != DataRowState.Unchanged)
                {
                    return entity;
                }
                if (entity.RowState == DataRowState.Added)
                {
                    // The store already holds this key: the cached row becomes the stored one.
                    entity.AcceptChanges();
                }
                if (entity.RowState == DataRowState.Deleted)
                {
                    entity.BaseRejectChanges();
                }
                CopyValues(entity, schema, read);
                entity.AcceptChanges();
                return entity;
            }
            entity = (Entity)table.NewRow();
            CopyValues(entity, schema, read);
            table.Rows.Add(entity);
            entity.AcceptChanges();
            table.Identity[key] = entity;
            return entity;
        }

        private static void CopyValues(Entity entity, EntitySchema schema, Func<string, object> read)
        {
            foreach (EntityColumn column in schema.Columns)
            {
                object value = ValueConvert.To(read(column.ColumnName), column.DataType);
                if (entity.RowState == DataRowState.Detached || !Equals(entity[column.ColumnName], value))
                {
                    entity[column.ColumnName] = value;
                }
            }
        }

        /// <summary>
        /// Runs the batch on the store. Rows of a model type go into the cache as that type (by column name);
        /// other rows are DynamicEntity rows in SELECT order, outside the cache.
        /// </summary>
        private List<Entity> RunPassthru(PassthruRdbQuery query, Type resultType)
        {
            RequireConnection();
            DataTable result;
            lock (_store.Lock)
            {
                bool changed;
                result = SqlBatch.Run(_store, query.SqlText, query.Parameters, out changed);
                if (changed)
                {
                    _store.Save();
                }
            }
            if (!resultType.IsAbstract && resultType != typeof(DynamicEntity) && typeof(Entity).IsAssignableFrom(resultType))
            {
                lock (SyncRoot)
                {
                    EntityTable cache = TableFor(resultType);
                    return result.Rows.Cast<DataRow>().Select(row => Merge(cache, row, MergeStrategy.OverwriteChanges)).Distinct().ToList();
                }
            }
            var columns = result.Columns.Cast<DataColumn>()
                .Select(c => new EntityColumn(typeof(DynamicEntity), c.ColumnName, c.DataType))
                .ToList();
            EntityTable table = EntitySchema.ForResult(typeof(DynamicEntity), columns).CreateTable(this);
            foreach (DataRow row in result.Rows)
            {
                table.Rows.Add(row.ItemArray);
            }
            table.AcceptChanges();
            return table.Rows.Cast<Entity>().ToList();
        }

        #endregion

        /// <summary>Runs a method "on the server": in process, with a manager of its own connected to the same data store.</summary>
        public object InvokeServerMethod(ServerMethodDelegate method, params object[] args)
        {
            RequireConnection();
            return method(new PersistenceManager(_store), args ?? new object[0]);
        }
    }
}
