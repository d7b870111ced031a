/*
 * Builds an EXEC statement that names each parameter and runs it as a pass-through query that
 * returns entities of type T. The parameter values travel separately in a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;

namespace EntityServices.Utilities
{
    /// <summary>Runs a stored procedure of the data store through a pass-through query, its values passed as parameters.</summary>
    public static class ProcRunner
    {
        public static string BuildExec(string procName, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            // Each key is written on both sides of the assignment, so the SQL text holds only
            // names and every value reaches the store through the parameter dictionary.
            var args = string.Join(", ", parameters.Select(p => $"{p.Key} = {p.Key}"));
            // TrimEnd drops the trailing space left when there are no parameters.
            return $"EXEC [dbo].[{procName}] {args}".TrimEnd();
        }

        public static EntityList<T> Run<T>(PersistenceManager pm, string procName, IList<KeyValuePair<string, object>> parameters, ILoggingService logger, string loggingLevel)
            where T : Entity
        {
            var sql = BuildExec(procName, parameters);
            var start = DateTime.Now;
            var query = CreateQuery(typeof(T), sql, parameters);
            // DataSourceOnly sends the query to the data source rather than answering it from
            // cached entities. A null result becomes an empty list, so the row count in the trace
            // and callers' loops still work.
            var list = pm.GetEntities<T>(query, QueryStrategy.DataSourceOnly) ?? new EntityList<T>();
            logger?.LogTrace(procName, "Run".Timing(DateTime.Now - start) + $" {list.Count} rows", loggingLevel);
            return list;
        }

        public static PassthruRdbQuery CreateQuery(Type entityType, string sql, IList<KeyValuePair<string, object>> parameters)
        {
            // ToDictionary throws on a repeated key, so each parameter name may appear only once.
            return new PassthruRdbQuery(entityType, sql, parameters.ToDictionary(p => p.Key, p => p.Value));
        }
    }
}
