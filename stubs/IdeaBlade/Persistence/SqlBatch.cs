// Stands in for IdeaBlade (DevForce classic) persistence: the database server's reading of the T-SQL the program passes through.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// Runs the batches the program passes through, read in their smallest form: DECLARE, SELECT (into variables,
    /// or a result set with COUNT), IF .. IS [NOT] NULL BEGIN .. END, INSERT .. VALUES, UPDATE .. SET .. WHERE
    /// (conditions are comparisons joined by AND), and EXEC of a stored procedure (a C# procedure of the same name).
    /// The first result set is returned.
    /// </summary>
    internal static partial class SqlBatch
    {
        private static readonly HashSet<string> StatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "DECLARE", "SELECT", "IF", "BEGIN", "END", "INSERT", "UPDATE", "EXEC", "EXECUTE", "SET"
        };

        public static DataTable Run(DataStore store, string sql, IDictionary<string, object> parameters, out bool changed)
        {
            var batch = new Batch(store, Tokenize(sql));
            foreach (var parameter in parameters ?? new Dictionary<string, object>())
            {
                batch.Declare(parameter.Key.StartsWith("@", StringComparison.Ordinal) ? parameter.Key : "@" + parameter.Key, parameter.Value);
            }
            batch.RunAll();
            changed = batch.Changed;
            return batch.Result ?? new DataTable();
        }

        private static List<string> Tokenize(string sql)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n')
                    {
                        i++;
                    }
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    i += c == '\'' ? 1 : 2;
                    var text = new StringBuilder("'");
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'')
                        {
                            text.Append('\'');
                            i += 2;
                        }
                        else if (sql[i] == '\'')
                        {
                            i++;
                            break;
                        }
                        else
                        {
                            text.Append(sql[i++]);
                        }
                    }
                    tokens.Add(text.ToString());
                }
                else if (c == '[')
                {
                    // SQL Server reads "]]" inside brackets as an escaped "]"; here the name
                    // always ends at the first "]".
                    int end = sql.IndexOf(']', i);
                    tokens.Add(sql.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '@' || c == '_' || c == '#')
                {
                    int start = i;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '@' || sql[i] == '_' || sql[i] == '#'
                        || (sql[i] == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1]) && char.IsDigit(sql[start]))))
                    {
                        i++;
                    }
                    tokens.Add(sql.Substring(start, i - start));
                }
                else if ((c == '<' || c == '>' || c == '!') && i + 1 < sql.Length && (sql[i + 1] == '=' || sql[i + 1] == '>'))
                {
                    tokens.Add(sql.Substring(i, 2));
                    i += 2;
                }
                else if (c == '.' && tokens.Count > 0 && !tokens[tokens.Count - 1].StartsWith("'", StringComparison.Ordinal) && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '[' || sql[i + 1] == '_'))
                {
                    // A dotted name ([dbo].[proc], p.Id) is one token; the caller keeps its last part.
                    tokens[tokens.Count - 1] += ".";
                    i++;
                    continue;
                }
                else
                {
                    tokens.Add(c.ToString());
                    i++;
                }
                if (tokens.Count > 1 && tokens[tokens.Count - 2].EndsWith(".", StringComparison.Ordinal) && !tokens[tokens.Count - 2].StartsWith("'", StringComparison.Ordinal))
                {
                    tokens[tokens.Count - 2] += tokens[tokens.Count - 1];
                    tokens.RemoveAt(tokens.Count - 1);
                }
            }
            return tokens;
        }

        private sealed class Batch
        {
            private readonly DataStore _store;
            private readonly List<string> _tokens;
            private readonly Dictionary<string, object> _variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            private int _pos;
            private bool _parsing;

            public Batch(DataStore store, List<string> tokens)
            {
                _store = store;
                _tokens = tokens;
            }

            public bool Changed { get; private set; }

            public void Declare(string name, object value)
            {
                _variables[name] = value ?? DBNull.Value;
            }

            public DataTable Result { get; private set; }

            /// <summary>Reads past a part of a statement without evaluating it.</summary>
            private void Skip(Action read)
            {
                bool parsing = _parsing;
                _parsing = true;
                try
                {
                    read();
                }
                finally
                {
                    _parsing = parsing;
                }
            }

            private string Peek(int ahead = 0)
            {
                return _pos + ahead < _tokens.Count ? _tokens[_pos + ahead] : null;
            }

            private bool Is(string word, int ahead = 0)
            {
                return string.Equals(Peek(ahead), word, StringComparison.OrdinalIgnoreCase);
            }

            private string Next()
            {
                if (_pos >= _tokens.Count)
                {
                    throw new PersistenceServerException("Incorrect syntax near the end of the batch.");
                }
                return _tokens[_pos++];
            }

            private void Expect(string word)
            {
                string token = Next();
                if (!string.Equals(token, word, StringComparison.OrdinalIgnoreCase))
                {
                    throw new PersistenceServerException("Incorrect syntax near '" + token + "' (expected '" + word + "').");
                }
            }

            private bool Accept(string word)
            {
                if (Is(word))
                {
                    _pos++;
                    return true;
                }
                return false;
            }

            public void RunAll()
            {
                while (_pos < _tokens.Count)
                {
                    RunStatement(true);
                }
            }

            private void RunStatement(bool execute)
            {
                if (Accept(";"))
                {
                    return;
                }
                string word = Next().ToUpperInvariant();
                switch (word)
                {
                    case "DECLARE":
                        Declare(execute);
                        break;
                    case "SELECT":
                        Select(execute);
                        break;
                    case "SET":
                        // The variable need not have been declared: Assign just creates an unknown
                        // name, whereas SQL Server rejects it with "Must declare the scalar
                        // variable".
                        string variable = Next();
                        Expect("=");
                        object value = Expression(null);
                        if (execute)
                        {
                            Assign(variable, value);
                        }
                        break;
                    case "IF":
                        bool condition = Condition(null);
                        RunBlock(execute && condition);
                        if (Accept("ELSE"))
                        {
                            RunBlock(execute && !condition);
                        }
                        break;
                    case "BEGIN":
                        while (!Is("END"))
                        {
                            RunStatement(execute);
                        }
                        Next();
                        break;
                    case "INSERT":
                        Insert(execute);
                        break;
                    case "UPDATE":
                        Update(execute);
                        break;
                    case "EXEC":
                    case "EXECUTE":
                        Exec(execute);
                        break;
                    default:
                        throw new PersistenceServerException("Incorrect syntax near '" + word + "'.");
                }
            }

            private void RunBlock(bool execute)
            {
                if (execute)
                {
                    RunStatement(true);
                }
                else
                {
                    Skip(() => RunStatement(false));
                }
            }

            private void Declare(bool execute)
            {
                do
                {
                    string name = Next();
                    string typeName = Next();
                    if (Accept("("))
                    {
                        while (Next() != ")")
                        {
                        }
                    }
                    Type type = SqlType(typeName);
                    object value = DBNull.Value;
                    if (Accept("="))
                    {
                        value = Expression(null);
                    }
                    if (execute)
                    {
                        _types[name] = type;
                        Assign(name, value);
                    }
                }
                while (Accept(","));
            }

            private static Type SqlType(string name)
            {
                switch (name.ToLowerInvariant())
                {
                    case "bigint":
                    case "int":
                    case "smallint":
                    case "tinyint":
                        // Every integer type becomes a 64-bit long, so no check is made against
                        // the narrower range SQL Server enforces for int, smallint or tinyint.
                        return typeof(long);
                    case "decimal":
                    case "numeric":
                    case "money":
                    case "float":
                        // float is held as decimal here, not as the approximate binary
                        // floating-point number SQL Server stores for it.
                        return typeof(decimal);
                    case "bit":
                        return typeof(bool);
                    case "datetime":
                    case "date":
                    case "datetime2":
                        return typeof(DateTime);
                    default:
                        return typeof(string);
                }
            }

            private void Assign(string name, object value)
            {
                _variables[name] = _types.TryGetValue(name, out Type type) ? ValueConvert.To(value, type) : value ?? DBNull.Value;
            }

            private void Select(bool execute)
            {
                var items = new List<KeyValuePair<string, int>>();
                int start = _pos;
                // Skip the select list to find FROM/WHERE, then evaluate the list per row.
                var listStarts = new List<int> { _pos };
                int depth = 0;
                while (Peek() != null && !(depth == 0 && (Is("FROM") || Is(";") || (StatementWords.Contains(Peek()) && _pos > start))))
                {
                    string token = Next();
                    if (token == "(")
                    {
                        depth++;
                    }
                    else if (token == ")")
                    {
                        depth--;
                    }
                    else if (token == "," && depth == 0)
                    {
                        listStarts.Add(_pos);
                    }
                }
                int listEnd = _pos;
                DataTable table = null;
                string alias = null;
                int whereStart = -1;
                if (Accept("FROM"))
                {
                    string tableName = TableName(Next());
                    // If FindTable finds no table, the SELECT gives an empty result or leaves its
                    // variables unchanged, where SQL Server fails with an invalid object name.
                    table = _store.FindTable(tableName);
                    if (Peek() != null && !Is("WHERE") && !Is(";") && !StatementWords.Contains(Peek()))
                    {
                        Accept("AS");
                        alias = Next();
                    }
                    if (Accept("WHERE"))
                    {
                        whereStart = _pos;
                        Skip(() => Condition(null));
                    }
                }
                int end = _pos;
                if (!execute || _parsing)
                {
                    return;
                }
                List<DataRow> rows = null;
                if (table != null)
                {
                    rows = new List<DataRow>();
                    foreach (DataRow row in table.Rows)
                    {
                        if (whereStart < 0)
                        {
                            rows.Add(row);
                            continue;
                        }
                        _pos = whereStart;
                        if (Condition(row))
                        {
                            rows.Add(row);
                        }
                    }
                }
                else if (whereStart >= 0 || listEnd != end)
                {
                    rows = new List<DataRow>();
                }
                bool assigns = start + 1 < _tokens.Count && _tokens[start].StartsWith("@", StringComparison.Ordinal) && _tokens[start + 1] == "=";
                bool aggregate = Enumerable.Range(start, listEnd - start).Any(i => _tokens[i].Equals("COUNT", StringComparison.OrdinalIgnoreCase));
                if (assigns)
                {
                    foreach (DataRow row in rows ?? new List<DataRow> { null })
                    {
                        _pos = start;
                        // Only the first "@var = expression" of the list is evaluated for each
                        // row, so in SELECT @a = 1, @b = 2 only @a is set; SQL Server assigns
                        // every variable in the list.
                        string variable = Next();
                        Expect("=");
                        Assign(variable, Expression(row));
                    }
                }
                else
                {
                    var result = new DataTable("Result") { Locale = CultureInfo.InvariantCulture };
                    var outputs = aggregate || rows == null ? new List<DataRow> { null } : rows;
                    foreach (DataRow row in outputs)
                    {
                        var values = new List<object>();
                        foreach (int itemStart in listStarts)
                        {
                            _pos = itemStart;
                            // Once any COUNT appears in the list, every item is read as
                            // COUNT(...), so a list such as SELECT COUNT(*), 1, which SQL Server
                            // accepts, fails here at Expect("COUNT").
                            values.Add(aggregate ? Aggregate(rows ?? new List<DataRow>()) : Expression(row));
                        }
                        for (int i = result.Columns.Count; i < values.Count; i++)
                        {
                            Type type = values[i] is DBNull ? typeof(string) : values[i].GetType();
                            result.Columns.Add("Column" + (i + 1), type);
                        }
                        result.Rows.Add(values.ToArray());
                    }
                    if (Result == null)
                    {
                        Result = result;
                    }
                }
                _pos = end;
            }

            private object Aggregate(List<DataRow> rows)
            {
                Expect("COUNT");
                Expect("(");
                int argStart = _pos;
                if (Accept("*"))
                {
                    Expect(")");
                    return (long)rows.Count;
                }
                long count = 0;
                foreach (DataRow row in rows)
                {
                    _pos = argStart;
                    if (!ValueConvert.IsNull(Expression(row)))
                    {
                        count++;
                    }
                }
                Expect(")");
                return count;
            }

            private void Insert(bool execute)
            {
                Expect("INTO");
                string tableName = TableName(Next());
                var columns = new List<string>();
                Expect("(");
                do
                {
                    columns.Add(Next());
                }
                while (Accept(","));
                Expect(")");
                Expect("VALUES");
                Expect("(");
                var values = new List<object>();
                do
                {
                    values.Add(Expression(null));
                }
                while (Accept(","));
                Expect(")");
                if (!execute)
                {
                    return;
                }
                // A missing table is created, and a missing column is added with the type of the
                // first value given for it; SQL Server fails instead with an invalid object or
                // column name.
                DataTable table = _store.FindTable(tableName) ?? _store.Data.Tables.Add(tableName);
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Count; i++)
                {
                    if (!table.Columns.Contains(columns[i]))
                    {
                        table.Columns.Add(columns[i], values[i] is DBNull ? typeof(string) : values[i].GetType());
                        row = CopyRow(table, row);
                    }
                    row[columns[i]] = ValueConvert.To(values[i], table.Columns[columns[i]].DataType);
                }
                table.Rows.Add(row);
                Changed = true;
            }

            private static DataRow CopyRow(DataTable table, DataRow row)
            {
                DataRow copy = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    if (row.Table.Columns.Contains(column.ColumnName))
                    {
                        copy[column] = row[column.ColumnName];
                    }
                }
                return copy;
            }

            private void Update(bool execute)
            {
                // If FindTable finds no table, the UPDATE is parsed but changes nothing, where SQL
                // Server fails with an invalid object name.
                DataTable table = _store.FindTable(TableName(Next()));
                Expect("SET");
                int setStart = _pos;
                Skip(() =>
                {
                    do
                    {
                        Next();
                        Expect("=");
                        Expression(null);
                    }
                    while (Accept(","));
                });
                int whereStart = -1;
                if (Accept("WHERE"))
                {
                    whereStart = _pos;
                    Skip(() => Condition(null));
                }
                int end = _pos;
                if (execute && table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (whereStart >= 0)
                        {
                            _pos = whereStart;
                            if (!Condition(row))
                            {
                                continue;
                            }
                        }
                        _pos = setStart;
                        var sets = new List<KeyValuePair<string, object>>();
                        do
                        {
                            string column = Column(Next());
                            Expect("=");
                            sets.Add(new KeyValuePair<string, object>(column, Expression(row)));
                        }
                        while (Accept(","));
                        foreach (var set in sets)
                        {
                            row[set.Key] = ValueConvert.To(set.Value, table.Columns[set.Key].DataType);
                        }
                        Changed = true;
                    }
                }
                _pos = end;
            }

            private void Exec(bool execute)
            {
                string resultVariable = null;
                if (Peek().StartsWith("@", StringComparison.Ordinal) && Is("=", 1))
                {
                    resultVariable = Next();
                    Next();
                }
                string name = TableName(Next());
                var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Only named arguments of the form @name = value are read; SQL Server also takes
                // positional arguments and OUTPUT markers, which are not handled here.
                while (Peek() != null && Peek().StartsWith("@", StringComparison.Ordinal))
                {
                    string parameter = Next().TrimStart('@');
                    Expect("=");
                    parameters[parameter] = Expression(null);
                    Accept(",");
                }
                if (!execute)
                {
                    return;
                }
                DataTable result = StoredProcedures.Run(_store, name, parameters, out bool changed);
                Changed |= changed;
                if (resultVariable != null)
                {
                    // The return variable is always set to 0 whatever the procedure did; SQL
                    // Server sets it to the value the procedure RETURNs, which is 0 only when it
                    // returns none.
                    Assign(resultVariable, 0L);
                }
                if (Result == null && result != null)
                {
                    Result = result;
                }
            }

            private static string TableName(string token)
            {
                int dot = token.LastIndexOf('.');
                string name = dot >= 0 ? token.Substring(dot + 1) : token;
                return name;
            }

            private static string Column(string token)
            {
                int dot = token.LastIndexOf('.');
                return dot >= 0 ? token.Substring(dot + 1) : token;
            }

            /// <summary>Comparisons joined by AND/OR (AND binds first).</summary>
            private bool Condition(DataRow row)
            {
                bool result = AndCondition(row);
                while (Accept("OR"))
                {
                    result |= AndCondition(row);
                }
                return result;
            }

            private bool AndCondition(DataRow row)
            {
                bool result = Comparison(row);
                while (Accept("AND"))
                {
                    result &= Comparison(row);
                }
                return result;
            }

            private bool Comparison(DataRow row)
            {
                if (Accept("NOT"))
                {
                    return !Comparison(row);
                }
                object left = Expression(row);
                if (Accept("IS"))
                {
                    bool not = Accept("NOT");
                    Expect("NULL");
                    return ValueConvert.IsNull(left) != not;
                }
                string op = Next();
                object right = Expression(row);
                int? compared = ValueConvert.Compare(left, right);
                switch (op)
                {
                    case "=":
                        return compared == 0;
                    case "<>":
                    case "!=":
                        return compared.HasValue && compared != 0;
                    case "<":
                        return compared < 0;
                    case ">":
                        return compared > 0;
                    case "<=":
                        return compared <= 0;
                    case ">=":
                        return compared >= 0;
                    default:
                        throw new PersistenceServerException("Incorrect syntax near '" + op + "'.");
                }
            }

            private object Expression(DataRow row)
            {
                object value = Primary(row);
                while (Is("+") || Is("-"))
                {
                    bool add = Next() == "+";
                    object right = Primary(row);
                    if (ValueConvert.IsNull(value) || ValueConvert.IsNull(right))
                    {
                        value = DBNull.Value;
                    }
                    else if (value is string || right is string)
                    {
                        // Concatenation wins whenever either side is a string, so '1' + 2 gives
                        // "12" here; SQL Server converts the string to int by data type precedence
                        // and gives 3.
                        value = Convert.ToString(value, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
                    }
                    else if (value is decimal || right is decimal || value is double || right is double)
                    {
                        decimal l = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                        decimal r = Convert.ToDecimal(right, CultureInfo.InvariantCulture);
                        value = add ? l + r : l - r;
                    }
                    else
                    {
                        long l = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                        long r = Convert.ToInt64(right, CultureInfo.InvariantCulture);
                        value = add ? l + r : l - r;
                    }
                }
                return value;
            }

            private object Primary(DataRow row)
            {
                string token = Next();
                if (token == "(")
                {
                    object inner = Expression(row);
                    Expect(")");
                    return inner;
                }
                if (token == "-")
                {
                    object negated = Primary(row);
                    return negated is decimal d ? -d : (object)(-Convert.ToInt64(negated, CultureInfo.InvariantCulture));
                }
                if (token.StartsWith("'", StringComparison.Ordinal))
                {
                    return token.Substring(1);
                }
                if (char.IsDigit(token[0]))
                {
                    return token.Contains(".")
                        ? (object)decimal.Parse(token, CultureInfo.InvariantCulture)
                        : long.Parse(token, CultureInfo.InvariantCulture);
                }
                if (token.Equals("NULL", StringComparison.OrdinalIgnoreCase))
                {
                    return DBNull.Value;
                }
                if (_parsing)
                {
                    return DBNull.Value;
                }
                if (token.StartsWith("@", StringComparison.Ordinal))
                {
                    if (!_variables.TryGetValue(token, out object value))
                    {
                        throw new PersistenceServerException("Must declare the scalar variable \"" + token + "\".");
                    }
                    return value;
                }
                string column = Column(token);
                if (row == null || !row.Table.Columns.Contains(column))
                {
                    throw new PersistenceServerException("Invalid column name '" + column + "'.");
                }
                return row[column];
            }
        }
    }
}
