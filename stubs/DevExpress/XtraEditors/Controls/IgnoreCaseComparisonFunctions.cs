// Stands in for the DevExpress WinForms suite (case-insensitive text comparers of DevExpress.XtraEditors.Controls).
using System;
using System.Globalization;

namespace DevExpress.XtraEditors.Controls
{
    public static class IgnoreCaseComparisonFunctions
    {
        public static Func<string, string, bool> GetContains(CompareInfo compareInfo, CompareOptions options)
        {
            return (text, part) => text != null && part != null && compareInfo.IndexOf(text, part, options | CompareOptions.IgnoreCase) >= 0;
        }
    }
}
