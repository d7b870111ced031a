/*
 * Serves a server-side call that lists active departments as a description-to-id map. GetNames
 * reads Department rows whose Inactive column is not true straight from the data source, fills a
 * DepartmentNamesResult and puts the entry count in its Log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>The department names of the store's data, by description.</summary>
    public class DepartmentNamesResult
    {
        public Dictionary<string, long> Names { get; set; } = new Dictionary<string, long>();

        public string Log { get; set; } = string.Empty;
    }

    public static class DepartmentRpc
    {
        /// <summary>Server method: every active department's description with its id (the first of equal descriptions wins).</summary>
        public static object GetNames(PersistenceManager manager, params object[] args)
        {
            var result = new DepartmentNamesResult();
            var query = new RdbQuery(typeof(Department));
            query.AddClause(DepartmentDataRow.InactiveEntityColumn, EntityQueryOp.NE, true);
            foreach (Department department in manager.GetEntities<Department>(query, QueryStrategy.DataSourceOnly))
            {
                // A null description becomes the empty string, so all unnamed departments share
                // one key. If the query returns "Shoes" id 4 and then "Shoes" id 9, Names keeps
                // "Shoes" → 4 and the count is 1.
                string name = department.Description ?? string.Empty;
                if (!result.Names.ContainsKey(name))
                {
                    result.Names.Add(name, department.Id);
                }
            }
            result.Log = $"{result.Names.Count} departments";
            return result;
        }
    }
}
