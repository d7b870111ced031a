/*
 * Two docked user controls that put a fixed-height caption label above a value. RtTextControl
 * shows EditValue in a borderless text box and formats it again whenever the value, the format
 * type or the format string changes. RtDateControl wraps a DateEdit that starts at today. Both
 * pass their appearance properties straight to the inner controls, so the only state they keep is
 * the value and its format settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// A caption above a value: the totals boxes of the sales screens.
    /// </summary>
    public class RtTextControl : XtraUserControl
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 22 };
        private readonly TextBox _display = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        private object _editValue;
        private string _formatString = string.Empty;
        private FormatType _formatType = FormatType.None;

        public RtTextControl()
        {
            _display.Font = new Font("Segoe UI", 12F);
            // The fill-docked box is added before the caption so that it is docked last and takes
            // the space the top-docked caption leaves. Swapping the two Adds would let the box
            // cover the caption.
            Controls.Add(_display);
            Controls.Add(_caption);
        }

        public string Caption { get { return _caption.Text; } set { _caption.Text = value; } }

        public Font CaptionFont { get { return _caption.Font; } set { _caption.Font = value; } }

        public Color CaptionForeColor { get { return _caption.ForeColor; } set { _caption.ForeColor = value; } }

        public Color DisplayForeColor { get { return _display.ForeColor; } set { _display.ForeColor = value; } }

        /// <summary>
        /// A null format string is stored as an empty string so that ShowValue can test Length
        /// without a null check.
        /// </summary>
        public string DisplayFormatString { get { return _formatString; } set { _formatString = value ?? string.Empty; ShowValue(); } }

        public FormatType DisplayFormatType { get { return _formatType; } set { _formatType = value; ShowValue(); } }

        public HorzAlignment HorzAlignment
        {
            get
            {
                // The getter maps Right to Far, Center to Center and anything else to Near. The
                // setter maps every value except Far and Center to Left, so a Default set earlier
                // reads back as Near.
                return _display.TextAlign == HorizontalAlignment.Right ? HorzAlignment.Far
                    : _display.TextAlign == HorizontalAlignment.Center ? HorzAlignment.Center : HorzAlignment.Near;
            }
            set
            {
                _display.TextAlign = value == HorzAlignment.Far ? HorizontalAlignment.Right
                    : value == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }

        public bool IsReadOnly { get { return _display.ReadOnly; } set { _display.ReadOnly = value; } }

        public bool AllowFocused { get { return _display.TabStop; } set { _display.TabStop = value; } }

        /// <summary>The value shown, formatted by DisplayFormatType and DisplayFormatString.</summary>
        public object EditValue
        {
            get { return _editValue; }
            set { _editValue = value; ShowValue(); }
        }

        private void ShowValue()
        {
            // Formatting needs all three: an IFormattable value, a format type other than None and
            // a non-empty format string. For example, 12.5m with "n2" shows 12.50 in the current
            // culture, because the provider is null. The same value with FormatType.None shows its
            // plain ToString.
            if (_editValue is IFormattable formattable && _formatType != FormatType.None && _formatString.Length > 0)
            {
                _display.Text = formattable.ToString(_formatString, null);
            }
            else
            {
                // Convert.ToString turns a null value into an empty string, so clearing EditValue
                // blanks the box.
                _display.Text = Convert.ToString(_editValue);
            }
        }
    }

    /// <summary>
    /// A caption above a date editor.
    /// </summary>
    public class RtDateControl : XtraUserControl
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 22 };

        public RtDateControl()
        {
            DisplayDate = new DateEdit { Dock = DockStyle.Fill };
            DisplayDate.DateTime = DateTime.Today;
            Controls.Add(DisplayDate);
            Controls.Add(_caption);
        }

        public DateEdit DisplayDate { get; private set; }

        public string Caption { get { return _caption.Text; } set { _caption.Text = value; } }

        public Font CaptionFont { get { return _caption.Font; } set { _caption.Font = value; } }

        /// <summary>
        /// Read-only is shown by disabling the editor, so setting it true also greys the editor out
        /// and keeps focus away from it.
        /// </summary>
        public bool IsReadOnly { get { return !DisplayDate.Enabled; } set { DisplayDate.Enabled = !value; } }
    }
}
