// Stands in for the DevExpress WinForms suite (input masks of DevExpress.XtraEditors.Mask).
using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Mask types other than Numeric are not enforced in this stub: Format only converts the value
    /// to a string, TryParse accepts any text as it is and IsAllowedChar lets every character
    /// through. DevExpress, by contrast, restricts and formats input under DateTime, RegEx and
    /// Simple masks.
    /// </summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    public class MaskProperties
    {
        public MaskProperties()
        {
            EditMask = string.Empty;
            AllowNullInput = true;
        }

        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
        public bool AllowNullInput { get; set; }
        public CultureInfo Culture { get; set; }

        internal bool IsNumeric { get { return MaskType == MaskType.Numeric; } }
        internal bool IsPercent { get { return IsNumeric && EditMask.StartsWith("p", StringComparison.OrdinalIgnoreCase); } }

        internal FormatInfo GetFormatInfo()
        {
            return new FormatInfo { FormatType = FormatType.Numeric, FormatString = EditMask, Format = Culture };
        }

        internal string Format(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (!IsNumeric || string.IsNullOrEmpty(EditMask))
                return Convert.ToString(value, Culture ?? CultureInfo.CurrentCulture);
            try
            {
                return Convert.ToDecimal(value).ToString(EditMask, Culture ?? CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
            catch (InvalidCastException)
            {
                return Convert.ToString(value);
            }
        }

        internal bool TryParse(string text, out object value)
        {
            value = null;
            if (!IsNumeric)
            {
                value = text;
                return true;
            }
            var culture = Culture ?? CultureInfo.CurrentCulture;
            string trimmed = (text ?? string.Empty).Replace(culture.NumberFormat.PercentSymbol, string.Empty).Trim();
            if (trimmed.Length == 0 || trimmed == culture.NumberFormat.CurrencySymbol || trimmed == "-")
            {
                value = AllowNullInput ? null : (object)0m;
                return true;
            }
            decimal number;
            if (!decimal.TryParse(trimmed, NumberStyles.Any, culture, out number))
                return false;
            if (IsPercent)
                number /= 100m;
            value = number;
            return true;
        }

        internal bool IsAllowedChar(char c)
        {
            if (!IsNumeric || char.IsControl(c) || char.IsDigit(c))
                return true;
            var format = (Culture ?? CultureInfo.CurrentCulture).NumberFormat;
            string s = c.ToString();
            return s == format.NumberDecimalSeparator || s == format.CurrencyDecimalSeparator || s == format.NegativeSign
                || s == format.NumberGroupSeparator || s == format.CurrencySymbol || s == format.PercentSymbol;
        }

        /// <summary>
        /// BeepOnError is not copied here, unlike the DevExpress Assign, which copies every mask
        /// setting; nothing in this stub reads BeepOnError, so it never beeps on invalid input.
        /// </summary>
        public void Assign(MaskProperties source)
        {
            EditMask = source.EditMask;
            MaskType = source.MaskType;
            UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
            AllowNullInput = source.AllowNullInput;
            Culture = source.Culture;
        }
    }

    public class MaskSettings
    {
        readonly MaskProperties mask;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public MaskSettings(MaskProperties mask)
        {
            this.mask = mask;
        }

        public Type MaskManagerType
        {
            get { return mask.IsNumeric ? typeof(DevExpress.Data.Mask.NumericMaskManager) : null; }
        }

        public void Set(string name, object value)
        {
            values[name] = value;
            switch (name)
            {
                case "MaskManagerType":
                    mask.MaskType = Equals(value, typeof(DevExpress.Data.Mask.NumericMaskManager)) ? MaskType.Numeric : MaskType.None;
                    break;
                case "mask":
                    mask.EditMask = Convert.ToString(value);
                    break;
                case "MaskManagerSignature":
                    string signature = Convert.ToString(value) ?? string.Empty;
                    if (signature.IndexOf("allowNull=False", StringComparison.OrdinalIgnoreCase) >= 0)
                        mask.AllowNullInput = false;
                    break;
            }
        }

        public T Get<T>(string name)
        {
            object value;
            return values.TryGetValue(name, out value) && value is T ? (T)value : default(T);
        }
    }
}
