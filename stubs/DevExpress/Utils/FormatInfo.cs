// Stands in for the DevExpress WinForms suite (value formatting of DevExpress.Utils).
using System;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatInfo() { FormatString = string.Empty; }

        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return Convert.ToString(value);
            var formattable = value as IFormattable;
            if (formattable == null)
                return Convert.ToString(value);
            try
            {
                if (FormatString.Contains("{"))
                    return string.Format(Format, FormatString, value);
                return formattable.ToString(FormatString, Format);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        public void Assign(FormatInfo info)
        {
            FormatString = info.FormatString;
            FormatType = info.FormatType;
            Format = info.Format;
        }

        public bool IsEmpty { get { return FormatType == FormatType.None && string.IsNullOrEmpty(FormatString); } }
    }
}
