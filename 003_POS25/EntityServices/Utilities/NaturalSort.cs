/*
 * Compares two strings by walking both at once, taking each run of digits as one number and every
 * other character singly.
 */
using System;

namespace EntityServices.Utilities
{
    /// <summary>Compares text the way people read it: runs of digits by their number, so "Item 9" comes before "Item 10".</summary>
    public static class NaturalSort
    {
        public static int NatCompare(string a, string b)
        {
            // A null sorts before any string, and two nulls are equal.
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int si = i, sj = j;
                    while (i < a.Length && char.IsDigit(a[i])) i++;
                    while (j < b.Length && char.IsDigit(b[j])) j++;
                    var x = a.Substring(si, i - si).TrimStart('0');
                    var y = b.Substring(sj, j - sj).TrimStart('0');
                    // Leading zeros are dropped, a shorter digit run is the smaller number, and
                    // runs of equal length compare digit by digit. For example, "9" against "10"
                    // gives -1, while "007" equals "7", so the walk continues.
                    var result = x.Length != y.Length ? x.Length.CompareTo(y.Length) : string.CompareOrdinal(x, y);
                    if (result != 0)
                        return result;
                }
                else
                {
                    var result = string.Compare(a[i].ToString(), b[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (result != 0)
                        return result;
                    i++;
                    j++;
                }
            }
            // When one string runs out, the one with less left is smaller: "Item" sorts before
            // "Item 2".
            return (a.Length - i).CompareTo(b.Length - j);
        }
    }
}
