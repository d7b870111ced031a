// Stands in for IdeaBlade (DevForce classic) persistence: a query that carries given T-SQL to the data store.
using System;
using System.Collections.Generic;

namespace IdeaBlade.Persistence.Rdb
{
    public class PassthruRdbQuery : IEntityQuery
    {
        public PassthruRdbQuery(Type entityType, string sqlText)
            : this(entityType, sqlText, null)
        {
        }

        /// <summary>A batch whose @names are given as parameters (names with or without the @).</summary>
        public PassthruRdbQuery(Type entityType, string sqlText, IDictionary<string, object> parameters)
        {
            EntityType = entityType;
            SqlText = sqlText;
            Parameters = parameters ?? new Dictionary<string, object>();
        }

        public Type EntityType { get; }

        public string SqlText { get; }

        public IDictionary<string, object> Parameters { get; }

        public override string ToString()
        {
            return SqlText;
        }
    }
}
