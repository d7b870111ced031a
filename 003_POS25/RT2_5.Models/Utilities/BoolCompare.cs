using System;

namespace RT2_5.Models.Utilities
{
    public static class BoolCompare
    {
        /// <summary>True when the two strings are equal ignoring case and surrounding blanks; two nulls are equal.</summary>
        public static bool IsEqual(string a, string b)
        {
            return string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
