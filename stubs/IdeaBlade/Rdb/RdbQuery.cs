// Stands in for IdeaBlade (DevForce classic) persistence: the query object, evaluated in memory over cache and store rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace IdeaBlade.Persistence.Rdb
{
    /// <summary>
    /// A query on one entity type. Clauses are ANDed; AddOperator(Or) joins the last two clauses (postfix).
    /// </summary>
    public class RdbQuery : IEntityQuery, IDisposable
    {
        private readonly List<object> _terms = new List<object>();
        private readonly List<KeyValuePair<string, ListSortDirection>> _orderBy = new List<KeyValuePair<string, ListSortDirection>>();
        private readonly List<EntityRelation> _spans = new List<EntityRelation>();
        private readonly List<RdbSubquery> _subqueries = new List<RdbSubquery>();

        public RdbQuery(Type entityType)
        {
            EntityType = entityType;
        }

        public Type EntityType { get; }

        internal IList<KeyValuePair<string, ListSortDirection>> OrderBy
        {
            get { return _orderBy; }
        }

        internal IList<EntityRelation> Spans
        {
            get { return _spans; }
        }

        internal IList<RdbSubquery> Subqueries
        {
            get { return _subqueries; }
        }

        public RdbQuery AddClause(EntityColumn column, EntityQueryOp op, params object[] values)
        {
            return AddClause(column.ColumnName, op, values);
        }

        public RdbQuery AddClause(string columnName, EntityQueryOp op, params object[] values)
        {
            _terms.Add(new QueryClause(columnName, op, values ?? new object[] { null }));
            return this;
        }

        public RdbQuery AddOperator(EntityBooleanOp op)
        {
            _terms.Add(op);
            return this;
        }

        public RdbQuery AddOrderBy(EntityColumn column, ListSortDirection direction = ListSortDirection.Ascending)
        {
            _orderBy.Add(new KeyValuePair<string, ListSortDirection>(column.ColumnName, direction));
            return this;
        }

        /// <summary>Also brings the rows at the other end of the relation into the cache.</summary>
        public RdbQuery AddSpan(EntityRelation relation)
        {
            _spans.Add(relation);
            return this;
        }

        /// <summary>Keeps only rows that have a related row (at the relation's other end) matching the subquery's clauses.</summary>
        public RdbSubquery AddSubquery(EntityRelation relation)
        {
            var subquery = new RdbSubquery(relation, relation.ChildType == EntityType && relation.ParentType != EntityType ? relation.ParentType : relation.ChildType);
            _subqueries.Add(subquery);
            return subquery;
        }

        internal IEnumerable<string> ColumnNames
        {
            get { return _terms.OfType<QueryClause>().Select(c => c.ColumnName); }
        }

        /// <summary>True when the row (read by column name) passes the clauses.</summary>
        internal bool Matches(Func<string, object> read)
        {
            return QueryClause.Evaluate(_terms, read);
        }

        internal static int CompareRows(Func<string, object> a, Func<string, object> b, IList<KeyValuePair<string, ListSortDirection>> orderBy)
        {
            foreach (var order in orderBy)
            {
                object x = a(order.Key);
                object y = b(order.Key);
                int result = ValueConvert.IsNull(x) ? (ValueConvert.IsNull(y) ? 0 : -1) : ValueConvert.IsNull(y) ? 1 : ValueConvert.Compare(x, y) ?? 0;
                if (result != 0)
                {
                    return order.Value == ListSortDirection.Descending ? -result : result;
                }
            }
            return 0;
        }

        /// <summary>Lets go of the clauses, orderings, spans and subqueries.</summary>
        public void Dispose()
        {
            _terms.Clear();
            _orderBy.Clear();
            _spans.Clear();
            _subqueries.Clear();
        }

        public override string ToString()
        {
            var text = new StringBuilder(EntityType.FullName);
            foreach (object term in _terms)
            {
                text.Append(" | ").Append(term);
            }
            foreach (RdbSubquery subquery in _subqueries)
            {
                text.Append(" | exists ").Append(subquery);
            }
            foreach (var order in _orderBy)
            {
                text.Append(" | order ").Append(order.Key).Append(' ').Append(order.Value);
            }
            foreach (EntityRelation span in _spans)
            {
                text.Append(" | span ").Append(span.Name);
            }
            return text.ToString();
        }
    }

    /// <summary>The clauses on the other end of a relation that an RdbQuery's rows must have a match among.</summary>
    public class RdbSubquery
    {
        private readonly List<object> _terms = new List<object>();

        internal RdbSubquery(EntityRelation relation, Type entityType)
        {
            Relation = relation;
            EntityType = entityType;
        }

        internal EntityRelation Relation { get; }

        internal Type EntityType { get; }

        /// <summary>True when the subquery's rows are the relation's children.</summary>
        internal bool TargetsChildren
        {
            get { return EntityType == Relation.ChildType; }
        }

        public RdbSubquery AddClause(EntityColumn column, EntityQueryOp op, params object[] values)
        {
            _terms.Add(new QueryClause(column.ColumnName, op, values ?? new object[] { null }));
            return this;
        }

        public RdbSubquery AddOperator(EntityBooleanOp op)
        {
            _terms.Add(op);
            return this;
        }

        internal bool Matches(Func<string, object> read)
        {
            return QueryClause.Evaluate(_terms, read);
        }

        public override string ToString()
        {
            return Relation.Name + "(" + string.Join(" | ", _terms) + ")";
        }
    }

    internal sealed class QueryClause
    {
        public QueryClause(string columnName, EntityQueryOp op, object[] values)
        {
            ColumnName = columnName;
            Op = op;
            Values = values.Length == 0 ? new object[] { null } : values;
        }

        public string ColumnName { get; }

        public EntityQueryOp Op { get; }

        public object[] Values { get; }

        /// <summary>Evaluates postfix terms: each Or joins the last two, what is left is ANDed.</summary>
        public static bool Evaluate(IEnumerable<object> terms, Func<string, object> read)
        {
            var stack = new List<bool>();
            foreach (object term in terms)
            {
                if (term is QueryClause clause)
                {
                    stack.Add(clause.Matches(read(clause.ColumnName)));
                }
                else if (term is EntityBooleanOp op && stack.Count >= 2)
                {
                    // Every boolean operator joins the two latest results with OR in this stub,
                    // And as well as Or. DevForce applies And as a conjunction, so the row must
                    // pass both sides there. An operator met with fewer than two results pending
                    // is skipped here.
                    bool right = stack[stack.Count - 1];
                    bool left = stack[stack.Count - 2];
                    stack.RemoveRange(stack.Count - 2, 2);
                    stack.Add(left || right);
                }
            }
            return stack.All(b => b);
        }

        public bool Matches(object value)
        {
            object first = Values[0];
            switch (Op)
            {
                case EntityQueryOp.IsNull:
                    return ValueConvert.IsNull(value);
                case EntityQueryOp.EQ:
                    return ValueConvert.IsNull(first) ? ValueConvert.IsNull(value) : ValueConvert.Compare(value, first) == 0;
                case EntityQueryOp.NE:
                    return ValueConvert.IsNull(first) ? !ValueConvert.IsNull(value) : (ValueConvert.Compare(value, first) ?? 0) != 0 && !ValueConvert.IsNull(value);
                case EntityQueryOp.GT:
                    return ValueConvert.Compare(value, first) > 0;
                case EntityQueryOp.GE:
                    return ValueConvert.Compare(value, first) >= 0;
                case EntityQueryOp.LE:
                    return ValueConvert.Compare(value, first) <= 0;
                case EntityQueryOp.Between:
                    return ValueConvert.Compare(value, first) >= 0 && Values.Length > 1 && ValueConvert.Compare(value, Values[1]) <= 0;
                case EntityQueryOp.Contains:
                    return !ValueConvert.IsNull(value) && !ValueConvert.IsNull(first)
                        && Convert.ToString(value, CultureInfo.InvariantCulture).IndexOf(Convert.ToString(first, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) >= 0;
                case EntityQueryOp.In:
                    return InValues().Any(v => ValueConvert.Compare(value, v) == 0);
                // Any operator not handled above, such as LT, matches no row in this stub, whereas
                // DevForce filters by it.
                default:
                    return false;
            }
        }

        private IEnumerable<object> InValues()
        {
            foreach (object value in Values)
            {
                if (value is IEnumerable list && !(value is string))
                {
                    foreach (object item in list)
                    {
                        yield return item;
                    }
                }
                else if (value != null)
                {
                    yield return value;
                }
            }
        }

        public override string ToString()
        {
            return ColumnName + " " + Op + " " + string.Join(",", InValuesText());
        }

        private IEnumerable<string> InValuesText()
        {
            foreach (object value in Values)
            {
                if (value is IEnumerable list && !(value is string))
                {
                    yield return "[" + string.Join(",", list.Cast<object>().Select(Text)) + "]";
                }
                else
                {
                    yield return Text(value);
                }
            }
        }

        private static string Text(object value)
        {
            return value == null ? "null" : value.GetType().Name + ":" + Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
