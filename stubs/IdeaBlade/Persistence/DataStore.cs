// Stands in for IdeaBlade (DevForce classic) persistence: the database server, as tables held in memory and kept in a file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// The tables of one data store file. The file is a DataSet written with its schema; when it is missing the
    /// store starts from the seed data (every *.xml of the seed folder: root elements are rows, named after their
    /// table, whose child elements are the columns). Managers connected to one file share one store.
    /// </summary>
    internal sealed class DataStore
    {
        private static readonly Dictionary<string, DataStore> _stores = new Dictionary<string, DataStore>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, long> _nextIds = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private DateTime? _fileTime;

        private DataStore(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public DataSet Data { get; private set; }

        public object Lock { get; } = new object();

        /// <summary>The store of the file, loaded (again) when the file is new or changed since the last load or save.</summary>
        public static DataStore Open(string path, string seedFolder)
        {
            path = System.IO.Path.GetFullPath(path);
            DataStore store;
            lock (_stores)
            {
                if (!_stores.TryGetValue(path, out store))
                {
                    store = new DataStore(path);
                    _stores.Add(path, store);
                }
            }
            lock (store.Lock)
            {
                if (File.Exists(path))
                {
                    DateTime time = File.GetLastWriteTimeUtc(path);
                    if (store.Data == null || store._fileTime != time)
                    {
                        var data = new DataSet("DataStore") { Locale = CultureInfo.InvariantCulture };
                        data.ReadXml(path, XmlReadMode.ReadSchema);
                        store.Data = data;
                        store._fileTime = time;
                        store._nextIds.Clear();
                    }
                }
                else if (store.Data == null || store._fileTime != null)
                {
                    store.Data = LoadSeed(seedFolder);
                    store._fileTime = null;
                    store._nextIds.Clear();
                }
            }
            return store;
        }

        private static DataSet LoadSeed(string folder)
        {
            var data = new DataSet("DataStore") { Locale = CultureInfo.InvariantCulture };
            if (!Directory.Exists(folder))
            {
                return data;
            }
            foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
            {
                foreach (XElement rowElement in XDocument.Load(file).Root.Elements())
                {
                    string tableName = rowElement.Name.LocalName;
                    DataTable table = data.Tables[tableName] ?? data.Tables.Add(tableName);
                    foreach (XElement field in rowElement.Elements())
                    {
                        if (!table.Columns.Contains(field.Name.LocalName))
                        {
                            table.Columns.Add(field.Name.LocalName, typeof(string));
                        }
                    }
                    DataRow row = table.NewRow();
                    foreach (XElement field in rowElement.Elements())
                    {
                        row[field.Name.LocalName] = field.Value;
                    }
                    table.Rows.Add(row);
                }
            }
            data.AcceptChanges();
            return data;
        }

        /// <summary>A table by name; a plural SQL name ("Products") finds the singular table.</summary>
        public DataTable FindTable(string name)
        {
            DataTable table = Data.Tables.Cast<DataTable>().FirstOrDefault(t => string.Equals(t.TableName, name, StringComparison.OrdinalIgnoreCase));
            if (table == null && name.EndsWith("s", StringComparison.OrdinalIgnoreCase))
            {
                table = FindTable(name.Substring(0, name.Length - 1));
            }
            return table;
        }

        /// <summary>The rows of an entity type to read: a defined view is computed from the tables, else its table.</summary>
        public DataTable ReadTable(EntitySchema schema)
        {
            StoreView view = schema.IsReadOnlyType ? StoreView.Find(schema.TableName) : null;
            return view == null ? EnsureTable(schema) : view.Compute(this, schema);
        }

        /// <summary>The table of an entity type, made or widened so that it has each entity column with its type.</summary>
        public DataTable EnsureTable(EntitySchema schema)
        {
            DataTable table = Data.Tables[schema.TableName];
            if (table == null)
            {
                table = Data.Tables.Add(schema.TableName);
                table.Locale = CultureInfo.InvariantCulture;
            }
            foreach (EntityColumn column in schema.Columns)
            {
                EnsureColumn(table, column.ColumnName, column.DataType);
            }
            return table;
        }

        public static void EnsureColumn(DataTable table, string name, Type type)
        {
            DataColumn existing = table.Columns[name];
            if (existing != null && existing.DataType == type)
            {
                return;
            }
            if (existing != null && table.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Deleted
                && !ValueConvert.IsNull(r[existing]) && ValueConvert.IsNull(ValueConvert.To(r[existing], type))))
            {
                // Values that don't convert stay as they are; reads and writes convert per value.
                return;
            }
            var column = new DataColumn(existing == null ? name : name + "__typed", type);
            if (type == typeof(DateTime))
            {
                column.DateTimeMode = DataSetDateTime.Unspecified;
            }
            table.Columns.Add(column);
            if (existing != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    row[column] = ValueConvert.To(row[existing], type);
                }
                int ordinal = existing.Ordinal;
                table.Columns.Remove(existing);
                column.ColumnName = name;
                column.SetOrdinal(ordinal);
                table.AcceptChanges();
            }
        }

        public IEnumerable<DataRow> Rows(DataTable table)
        {
            return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>();
        }

        public static Func<string, object> Reader(DataRow row)
        {
            return column => row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
        }

        /// <summary>Reads a store row as the entity type's columns (typed as the entity declares them).</summary>
        public static Func<string, object> Reader(DataRow row, EntitySchema schema)
        {
            return column =>
            {
                if (!row.Table.Columns.Contains(column))
                {
                    return DBNull.Value;
                }
                EntityColumn entityColumn = schema.Columns.FirstOrDefault(c => c.ColumnName == column);
                return entityColumn == null ? row[column] : ValueConvert.To(row[column], entityColumn.DataType);
            };
        }

        public DataRow FindRow(DataTable table, EntitySchema schema, PrimaryKey key)
        {
            return Rows(table).FirstOrDefault(r => r.RowState != DataRowState.Deleted && schema.KeyOf(Reader(r, schema)).Equals(key));
        }

        /// <summary>The next id of a table: one past the highest id stored or handed out.</summary>
        public long NextId(DataTable table, string column)
        {
            if (!_nextIds.TryGetValue(table.TableName, out long next))
            {
                next = 1;
                foreach (DataRow row in table.Rows)
                {
                    object value = row[column];
                    if (!(value is DBNull))
                    {
                        next = Math.Max(next, Convert.ToInt64(value, CultureInfo.InvariantCulture) + 1);
                    }
                }
            }
            _nextIds[table.TableName] = next + 1;
            return next;
        }

        /// <summary>Writes the store to its file (a save commits).</summary>
        public void Save()
        {
            string folder = System.IO.Path.GetDirectoryName(Path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string temp = Path + ".tmp";
            Data.AcceptChanges();
            Data.WriteXml(temp, XmlWriteMode.WriteSchema);
            if (File.Exists(Path))
            {
                File.Delete(Path);
            }
            File.Move(temp, Path);
            _fileTime = File.GetLastWriteTimeUtc(Path);
        }
    }
}
