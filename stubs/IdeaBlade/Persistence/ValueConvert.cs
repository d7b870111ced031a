// Stands in for IdeaBlade (DevForce classic) persistence: value conversion between stored and typed columns.
using System;
using System.Globalization;

namespace IdeaBlade.Persistence
{
    internal static class ValueConvert
    {
        /// <summary>Converts a value to a column type; null becomes DBNull, a value that does not convert becomes DBNull.</summary>
        public static object To(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return DBNull.Value;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            try
            {
                if (value is string s)
                {
                    if (s.Length == 0 && type != typeof(string))
                    {
                        return DBNull.Value;
                    }
                    if (type == typeof(bool))
                    {
                        return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                    }
                    if (type == typeof(Guid))
                    {
                        return Guid.Parse(s);
                    }
                    if (type == typeof(DateTime))
                    {
                        return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.None);
                    }
                    if (type == typeof(TimeSpan))
                    {
                        return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
                    }
                    if (type == typeof(byte[]))
                    {
                        return Convert.FromBase64String(s);
                    }
                }
                if (type == typeof(string))
                {
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                if (value is Enum)
                {
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
                }
                if (type.IsEnum)
                {
                    return Enum.ToObject(type, value);
                }
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return DBNull.Value;
            }
        }

        public static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        /// <summary>SQL-like comparison: strings without case, numbers by value, a string with a date as a date. Null when either side is null.</summary>
        public static int? Compare(object left, object right)
        {
            if (IsNull(left) || IsNull(right))
            {
                return null;
            }
            if (left is string && right is DateTime)
            {
                return Compare(right, left) * -1;
            }
            if (left is string ls)
            {
                return string.Compare(ls.TrimEnd(), Convert.ToString(right, CultureInfo.InvariantCulture).TrimEnd(), StringComparison.OrdinalIgnoreCase);
            }
            if (IsNumber(left) && IsNumber(right))
            {
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(right, CultureInfo.InvariantCulture));
            }
            if (IsNumber(left) && right is bool rb)
            {
                return Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(rb ? 1m : 0m);
            }
            object r = To(right, left.GetType());
            if (IsNull(r))
            {
                return null;
            }
            if (left is IComparable lc)
            {
                return lc.CompareTo(r);
            }
            return Equals(left, r) ? 0 : (int?)null;
        }

        public static bool IsNumber(object value)
        {
            return value is long || value is int || value is short || value is byte || value is decimal || value is double
                || value is float || value is ulong || value is uint || value is ushort || value is sbyte;
        }
    }
}
