using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>A logging level handed to a service, either as the level's name or as the caller's ExCoreInfo.</summary>
    public struct LogLevel
    {
        public LogLevel(string level)
        {
            Level = level;
        }

        public string Level { get; }

        public static implicit operator LogLevel(string level) => new LogLevel(level);

        public static implicit operator LogLevel(ExCoreInfo info) => new LogLevel(info?.LoggingLevel);

        public static implicit operator string(LogLevel level) => level.Level;

        public override string ToString() => Level;
    }

    /// <summary>
    /// Reads one entity type through the PersistenceManager and QueryStrategy the caller hands in. Each read is logged at
    /// TRACE with its timing; a failed read is logged and thrown on, as the callers catch and log it themselves.
    /// </summary>
    public abstract class EntityServiceBase<T> : IDisposable where T : Entity
    {
        public virtual EntityList<T> ToEntityList(PersistenceManager pm, ILoggingService logger, IEntityQuery query, QueryStrategy strategy, LogLevel loggingLevel)
        {
            var start = DateTime.Now;
            try
            {
                var list = pm.GetEntities<T>(query, strategy ?? QueryStrategy.Normal) ?? new EntityList<T>();
                logger?.LogTrace(GetType().Name, "ToEntityList".Timing(DateTime.Now - start) + $" {list.Count} rows: {query}", loggingLevel);
                return list;
            }
            catch (Exception ex)
            {
                logger?.LogTrace(GetType().Name, $"Query failed: {query} {ex.Message}", loggingLevel);
                throw;
            }
        }

        /// <summary>Reads from the paged query's current page through the last page; the query is left on its last page.</summary>
        public EntityList<T> ToEntityListPaged(PersistenceManager pm, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, LogLevel loggingLevel)
        {
            var all = new EntityList<T>();
            while (true)
            {
                all.AddRange(ToEntityList(pm, logger, query, strategy, loggingLevel));
                if (query.IsLastPage)
                    return all;
                query.NextPage();
            }
        }

        public T GetById(PersistenceManager pm, long id, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return First(pm, GetBy(pm, logger, strategy, loggingLevel, KeyColumnName, id));
        }

        // The type's declared key column (Customer's is CustomerCode), else Id.
        private static readonly string KeyColumnName = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
            .Select(f => f.GetValue(null)).OfType<EntityColumn>().FirstOrDefault(c => c.IsPrimaryKey)?.ColumnName ?? "Id";

        public EntityList<T> GetByIdList(PersistenceManager pm, IEnumerable<long> ids, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "Id", ids);
        }

        public EntityList<T> GetByCompanyCode(PersistenceManager pm, long companyCode, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel)
        {
            return GetBy(pm, logger, strategy, loggingLevel, "CompanyCode", companyCode);
        }

        /// <summary>The rows whose columns equal the given values (a list value means "one of"); an empty list matches nothing.</summary>
        protected EntityList<T> GetBy(PersistenceManager pm, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel, params object[] columnsAndValues)
        {
            var query = new RdbQuery(typeof(T));
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                var value = columnsAndValues[i + 1];
                if (value is IEnumerable list && !(value is string))
                {
                    var items = list.Cast<object>().Distinct().ToArray();
                    if (items.Length == 0)
                        return new EntityList<T>();
                    query.AddClause((string)columnsAndValues[i], EntityQueryOp.In, items);
                }
                else
                {
                    query.AddClause((string)columnsAndValues[i], EntityQueryOp.EQ, value);
                }
            }
            return ToEntityList(pm, logger, query, strategy, loggingLevel);
        }

        /// <summary>The first of the list, or the type's null entity when it is empty.</summary>
        protected static T First(PersistenceManager pm, IList<T> list)
        {
            return list != null && list.Count > 0 ? list[0] : pm.GetNullEntity<T>();
        }

        /// <summary>Runs a read, trying again after a failure until attempts reads have been made.</summary>
        protected static EntityList<T> Retry(int attempts, ILoggingService logger, Func<EntityList<T>> read)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return read();
                }
                catch (Exception ex) when (attempt < attempts)
                {
                    logger?.LogTrace(typeof(T).Name, $"Read failed, attempt {attempt} of {attempts}: {ex.Message}", "TRACE");
                }
            }
        }

        /// <summary>The rows that belong to the lines (TransactionDetail) of one transaction.</summary>
        protected EntityList<T> ByTransaction(PersistenceManager pm, long transactionId, ILoggingService logger, QueryStrategy strategy, LogLevel loggingLevel, string detailColumn)
        {
            var details = new RdbQuery(typeof(RT2_5.Models.TransactionDetail));
            details.AddClause("TransactionId", EntityQueryOp.EQ, transactionId);
            var ids = pm.GetEntities<RT2_5.Models.TransactionDetail>(details, strategy ?? QueryStrategy.Normal).Select(d => d.Id).ToList();
            return GetBy(pm, logger, strategy, loggingLevel, detailColumn, ids);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A service whose SearchBy filters by a search DTO: each DTO field that is set becomes a clause (see SearchDTOBase).
    /// Stored-procedure results (procXxx) run the procedure of that name with the DTO's fields as its parameters.
    /// </summary>
    public abstract class EntityServiceBase<T, TDto> : EntityServiceBase<T> where T : Entity where TDto : SearchDTOBase
    {
        public virtual EntityList<T> SearchBy(PersistenceManager manager, TDto dto, ILoggingService loggingService, QueryStrategy qs, LogLevel loggingLevel)
        {
            if (typeof(T).Name.StartsWith("proc", StringComparison.Ordinal))
                return ProcRunner.Run<T>(manager, typeof(T).Name, dto.GetParameters(), loggingService, loggingLevel);
            var query = dto.BuildQuery(typeof(T));
            if (dto.PageSize > 0)
                return ToEntityListPaged(manager, loggingService, new PagedRdbQuery(query) { PageSize = dto.PageSize }, qs, loggingLevel);
            return ToEntityList(manager, loggingService, query, qs, loggingLevel);
        }
    }
}
