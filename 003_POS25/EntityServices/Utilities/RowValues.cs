using System;
using System.Data;

namespace EntityServices.Utilities
{
    /// <summary>Reads a column of an entity row by name, for columns a model type may not carry.</summary>
    public static class RowValues
    {
        public static T Value<T>(this DataRow row, string column, T missing = default)
        {
            if (row == null || !row.Table.Columns.Contains(column))
                return missing;
            var value = row.RowState == DataRowState.Deleted ? row[column, DataRowVersion.Original] : row[column];
            if (value == null || value is DBNull)
                return missing;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return value is T typed ? typed : (T)Convert.ChangeType(value, type);
        }
    
        /// <summary>Sets a column of an entity row by name when the row's type carries it; an equal value leaves the row unchanged.</summary>
        public static void Assign(this DataRow row, string column, object value)
        {
            if (row == null || !row.Table.Columns.Contains(column) || Equals(row[column], value ?? DBNull.Value))
                return;
            row[column] = value ?? DBNull.Value;
        }
    }
}
