using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.DTO
{
    /// <summary>How a search DTO field filters: the column it compares and the comparison (EQ when absent).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FilterAttribute : Attribute
    {
        public FilterAttribute(string column, EntityQueryOp op = EntityQueryOp.EQ)
        {
            Column = column;
            Op = op;
        }

        public string Column { get; }

        public EntityQueryOp Op { get; }
    }

    /// <summary>A DTO field that is not a filter of the query (paging, spans, options read by the service).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotFilterAttribute : Attribute
    {
    }

    /// <summary>
    /// The filters of a search. Each public field that is set (not null, not an empty string) becomes a clause on the column of the same name:
    /// a list means "one of", a bool ExcludeXxx that is true means Xxx is false, a field named Xxx_exclude means "not equal".
    /// For a stored procedure the fields are its parameters (@FieldName), in declaration order.
    /// </summary>
    public abstract class SearchDTOBase
    {
        [NotFilter]
        public int PageSize { get; set; }

        protected IEnumerable<PropertyInfo> Fields()
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<NotFilterAttribute>() == null)
                .OrderBy(p => p.MetadataToken);
        }

        public virtual RdbQuery BuildQuery(Type entityType)
        {
            var query = new RdbQuery(entityType);
            foreach (var field in Fields())
            {
                var value = field.GetValue(this);
                if (value == null || value is string text && text.Length == 0)
                    continue;
                var filter = field.GetCustomAttribute<FilterAttribute>();
                var column = filter?.Column ?? field.Name;
                var op = filter?.Op ?? EntityQueryOp.EQ;
                if (filter == null && value is bool exclude && field.Name.StartsWith("Exclude", StringComparison.Ordinal))
                {
                    if (exclude)
                        query.AddClause(field.Name.Substring(7), EntityQueryOp.EQ, false);
                    continue;
                }
                if (filter == null && field.Name.EndsWith("_exclude", StringComparison.Ordinal))
                {
                    column = field.Name.Substring(0, field.Name.Length - 8);
                    op = EntityQueryOp.NE;
                }
                if (value is IEnumerable list && !(value is string))
                {
                    var items = list.Cast<object>().ToArray();
                    if (op == EntityQueryOp.NE)
                    {
                        foreach (var item in items)
                            query.AddClause(column, EntityQueryOp.NE, item);
                        continue;
                    }
                    query.AddClause(column, EntityQueryOp.In, items);
                    continue;
                }
                query.AddClause(column, op, value);
            }
            return query;
        }

        /// <summary>The stored-procedure parameters: every field, null ones included, as @Name.</summary>
        public virtual IList<KeyValuePair<string, object>> GetParameters()
        {
            return Fields().Select(f => new KeyValuePair<string, object>("@" + f.Name, f.GetValue(this))).ToList();
        }
    }
}
