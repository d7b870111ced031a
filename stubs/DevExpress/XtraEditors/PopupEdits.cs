// Stands in for the DevExpress WinForms suite (drop-down, spin, check and picture editors of DevExpress.XtraEditors).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Immediate, Cancel, CloseUpKey, ButtonClick }

    public abstract class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        Control popupControl;
        bool accepting;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;

        protected abstract Control CreatePopupControl();
        protected abstract object GetPopupValue();

        protected virtual void OnPopupShown(Control popup)
        {
        }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled)
                return;
            var query = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, query);
            QueryPopUp?.Invoke(this, query);
            if (query.Cancel)
                return;
            popupControl = CreatePopupControl();
            var size = Properties.PopupFormSize.IsEmpty ? popupControl.Size : Properties.PopupFormSize;
            size.Width = Math.Max(size.Width, Math.Max(Width, Properties.PopupFormMinSize.Width));
            size.Height = Math.Max(size.Height, Properties.PopupFormMinSize.Height);
            popupControl.Size = size;
            var host = new ToolStripControlHost(popupControl) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { AutoSize = true, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += OnDropDownClosed;
            dropDown.Show(this, new Point(0, Height));
            popupControl.Focus();
            OnPopupShown(popupControl);
            Properties.RaisePopup(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public virtual void ClosePopup()
        {
            accepting = true;
            dropDown?.Close();
        }

        public virtual void CancelPopup()
        {
            accepting = false;
            dropDown?.Close();
        }

        /// <summary>
        /// Only Normal (after ClosePopup) and Cancel are ever reported, and Cancel also covers any
        /// other close, such as a click outside the drop-down. Immediate, CloseUpKey and
        /// ButtonClick never occur in this stub, unlike DevExpress, which reports how the popup was
        /// closed.
        /// </summary>
        void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            var closing = dropDown;
            dropDown = null;
            bool accept = accepting;
            accepting = false;
            object value = accept ? GetPopupValue() : EditValue;
            var args = new CloseUpEventArgs(value, accept, accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
            Properties.RaiseCloseUp(this, args);
            CloseUp?.Invoke(this, args);
            if (args.AcceptValue)
                SetEditValue(args.Value, true);
            Closed?.Invoke(this, new ClosedEventArgs(accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel));
            BeginInvoke(new Action(() =>
            {
                closing.Dispose();
                popupControl = null;
            }));
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen)
                    CancelPopup();
                else
                    ShowPopup();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down)
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && Properties.ShowDropDown != ShowDropDown.Never && !IsPopupOpen)
                ShowPopup();
        }
    }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ComboBoxEdit : PopupBaseEdit
    {
        ListBox list;

        public ComboBoxEdit()
        {
            if (Properties.Buttons.Count == 0)
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { int index = SelectedIndex; return index < 0 ? null : Properties.Items[index]; }
            set { EditValue = value; }
        }

        /// <summary>
        /// SelectedIndexChanged and SelectedValueChanged fire on every edit value change here, even
        /// when typed text is not in Items and the index stays -1 before and after. DevExpress
        /// raises SelectedIndexChanged only when the selected index actually changes.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override Control CreatePopupControl()
        {
            list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Font };
            foreach (var item in Properties.Items)
                list.Items.Add(item);
            list.SelectedIndex = SelectedIndex;
            list.Height = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows)) * list.ItemHeight + 4;
            list.Click += (s, e) => ClosePopup();
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ClosePopup();
                else if (e.KeyCode == Keys.Escape)
                    CancelPopup();
            };
            return list;
        }

        protected override object GetPopupValue()
        {
            return list == null || list.SelectedIndex < 0 ? EditValue : list.SelectedItem;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || Properties.Items.Count == 0 || e.Modifiers != Keys.None)
                return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int index = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (index >= 0 && index < Properties.Items.Count)
                    SetEditValue(Properties.Items[index], true);
                e.Handled = true;
            }
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        MonthCalendar calendar;

        public DateEdit()
        {
            if (Properties.Buttons.Count == 0)
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public event EventHandler DateTimeChanged;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string)
                {
                    DateTime parsed;
                    value = DateTime.TryParse((string)value, out parsed) ? (object)parsed : null;
                }
                base.EditValue = value;
            }
        }

        protected override bool ParseBoxText(string text, out object value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(text))
                return true;
            DateTime parsed;
            if (!DateTime.TryParse(text, out parsed))
                return false;
            value = parsed;
            return true;
        }

        /// <summary>
        /// The drop-down is a plain WinForms MonthCalendar with only a Clear button, shown when
        /// ShowClear is set. Unlike the DevExpress DateEdit calendar, it has no Today button and no
        /// time editing.
        /// </summary>
        protected override Control CreatePopupControl()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime)
                calendar.SetDate(DateTime);
            calendar.DateSelected += (s, e) => ClosePopup();
            calendar.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ClosePopup();
                else if (e.KeyCode == Keys.Escape)
                    CancelPopup();
            };
            var panel = new Panel { Size = new Size(calendar.Width + 2, calendar.Height + 28) };
            var clear = new Button { Text = "Clear", Dock = DockStyle.Bottom, Visible = Properties.ShowClear };
            clear.Click += (s, e) => { calendar.Tag = DBNull.Value; ClosePopup(); };
            calendar.Dock = DockStyle.Top;
            panel.Controls.Add(clear);
            panel.Controls.Add(calendar);
            return panel;
        }

        protected override object GetPopupValue()
        {
            if (calendar == null)
                return EditValue;
            if (calendar.Tag is DBNull)
                return null;
            var date = calendar.SelectionStart.Date;
            if (EditValue is DateTime)
                date = date.Add(DateTime.TimeOfDay);
            return date;
        }
    }

    public class BaseSpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }
    }

    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            Box.TextAlign = HorizontalAlignment.Right;
            base.EditValue = 0m;
        }

        public decimal Value
        {
            get
            {
                decimal value;
                return EditValue == null || EditValue is DBNull || !decimal.TryParse(Convert.ToString(EditValue), out value) ? 0m : value;
            }
            set { EditValue = Properties.CheckValue(value); }
        }

        public event EventHandler ValueChanged;

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value != null && !(value is DBNull) && !(value is decimal))
                {
                    decimal number;
                    if (decimal.TryParse(Convert.ToString(value), out number))
                        value = number;
                }
                base.EditValue = value;
            }
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ParseBoxText(string text, out object value)
        {
            if (Properties.Mask.IsNumeric)
                return Properties.Mask.TryParse(text, out value);
            value = null;
            if (string.IsNullOrWhiteSpace(text))
            {
                value = Properties.AllowNullInput == DefaultBoolean.True ? null : (object)0m;
                return true;
            }
            decimal number;
            if (!decimal.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out number))
                return false;
            value = number;
            return true;
        }

        protected override string GetEditText(object value)
        {
            if (Properties.Mask.IsNumeric || !Properties.EditFormat.IsEmpty || value == null || value is DBNull)
                return base.GetEditText(value);
            return Convert.ToString(value);
        }

        protected override Control CreateButtonControl(EditorButton editorButton)
        {
            if (editorButton.Kind != ButtonPredefines.Combo && editorButton.Kind != ButtonPredefines.SpinUp)
                return base.CreateButtonControl(editorButton);
            int height = Math.Max(Box.Height, 20);
            var panel = new Panel { Width = 18, Height = height, Margin = Padding.Empty, Padding = Padding.Empty };
            var up = new Button { Text = "+", Bounds = new Rectangle(0, 0, 18, height / 2), FlatStyle = FlatStyle.Flat, TabStop = false, Padding = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 6f) };
            var down = new Button { Text = "-", Bounds = new Rectangle(0, height / 2, 18, height - height / 2), FlatStyle = FlatStyle.Flat, TabStop = false, Padding = Padding.Empty, Font = up.Font };
            up.FlatAppearance.BorderSize = 0;
            down.FlatAppearance.BorderSize = 0;
            up.Click += (s, e) => Spin(1);
            down.Click += (s, e) => Spin(-1);
            panel.Controls.Add(up);
            panel.Controls.Add(down);
            return panel;
        }

        void Spin(int direction)
        {
            if (Properties.ReadOnly)
                return;
            var args = new SpinEventArgs(direction > 0);
            Properties.RaiseSpin(this, args);
            if (args.Handled)
                return;
            SetEditValue(Properties.CheckValue(Value + (args.IsSpinUp ? 1 : -1) * Properties.Increment), true);
        }

        /// <summary>
        /// Only the Up and Down keys and the plus/minus buttons spin the value; this stub does not
        /// spin on the mouse wheel, unlike the DevExpress SpinEdit.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.Modifiers != Keys.None)
                return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                Spin(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            decimal checkedValue = Properties.CheckValue(Value);
            if (EditValue != null && checkedValue != Value)
                SetEditValue(checkedValue, true);
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool updating;

        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false, UseVisualStyleBackColor = true };
            box.CheckStateChanged += OnBoxCheckStateChanged;
            HookInner(box);
            Controls.Add(box);
            Size = new Size(75, 20);
            base.EditValue = false;
            OnPropertiesChanged();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return Properties.GetCheckState(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; OnPropertiesChanged(); }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null)
                return;
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            box.ThreeState = Properties.AllowGrayed;
            box.TabStop = Properties.AllowFocused;
            var h = Properties.GlyphAlignment;
            box.CheckAlign = h == HorzAlignment.Far ? ContentAlignment.MiddleRight : h == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            box.TextAlign = Properties.Appearance.TextOptions.ToContentAlignment();
            if (box.TextAlign == ContentAlignment.TopLeft && Properties.Appearance.TextOptions.VAlignment == VertAlignment.Default)
                box.TextAlign = ContentAlignment.MiddleLeft;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (box.CanFocus)
                box.Focus();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (box == null)
                return;
            updating = true;
            try
            {
                box.CheckState = CheckState;
            }
            finally
            {
                updating = false;
            }
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnBoxCheckStateChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (!SetEditValue(Properties.GetValueByState(box.CheckState), true))
                OnEditValueChanged();
        }
    }

    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box;

        /// <summary>
        /// No built-in context menu (cut, copy, paste, load, save) is attached to the picture,
        /// unlike the DevExpress PictureEdit, which shows one by default.
        /// </summary>
        public PictureEdit()
        {
            box = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            HookInner(box);
            Controls.Add(box);
            Size = new Size(100, 96);
            OnPropertiesChanged();
        }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        public Image Image
        {
            get { return box.Image; }
            set { EditValue = value; }
        }

        public void LoadAsync(string url)
        {
            box.LoadAsync(url);
        }

        public string ImageLocation
        {
            get { return box.ImageLocation; }
            set { box.ImageLocation = value; }
        }

        public override string Text
        {
            get { return Properties.NullText; }
            set { }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null)
                return;
            // StretchHorizontal and StretchVertical stretch in both directions here, unlike
            // DevExpress, which stretches only along the named axis. Squeeze is resolved only when
            // the value or properties change, so resizing the editor does not switch between
            // centered and zoomed display.
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Clip:
                    box.SizeMode = PictureBoxSizeMode.Normal;
                    break;
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical:
                    box.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case PictureSizeMode.Squeeze:
                    box.SizeMode = box.Image != null && box.Image.Width <= box.Width && box.Image.Height <= box.Height ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
                    break;
                default:
                    box.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (box == null)
                return;
            object value = EditValue;
            if (value is Image)
                box.Image = (Image)value;
            else if (value is byte[] && ((byte[])value).Length > 0)
                box.Image = Image.FromStream(new MemoryStream((byte[])value));
            else
                box.Image = null;
            OnPropertiesChanged();
        }

        /// <summary>
        /// Painting is left to the inner PictureBox, so NullText is never drawn when there is no
        /// image, unlike the DevExpress PictureEdit, which shows NullText in an empty editor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
    }

    public class RadioGroup : BaseEdit
    {
        readonly TableLayoutPanel panel;
        bool updating;

        public RadioGroup()
        {
            panel = new TableLayoutPanel { Dock = DockStyle.Fill };
            Controls.Add(panel);
            Size = new Size(100, 96);
            Properties.Items.CollectionChanged += (s, e) => BuildItems();
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BuildItems();
        }

        void BuildItems()
        {
            if (panel == null)
                return;
            panel.SuspendLayout();
            panel.Controls.Clear();
            panel.ColumnStyles.Clear();
            panel.RowStyles.Clear();
            int count = Properties.Items.Count;
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, count);
            int rows = Math.Max(1, (count + columns - 1) / columns);
            panel.ColumnCount = columns;
            panel.RowCount = rows;
            for (int c = 0; c < columns; c++)
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++)
                panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            int selected = SelectedIndex;
            for (int i = 0; i < count; i++)
            {
                var item = Properties.Items[i];
                var radio = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, Checked = i == selected, Dock = DockStyle.Fill, AutoSize = false, Tag = i };
                radio.CheckedChanged += OnRadioCheckedChanged;
                HookInner(radio);
                panel.Controls.Add(radio, i % columns, i / columns);
            }
            panel.ResumeLayout();
        }

        void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton)sender;
            if (updating || !radio.Checked)
                return;
            if (!SetEditValue(Properties.Items[(int)radio.Tag].Value, true))
                OnEditValueChanged();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (panel == null)
                return;
            updating = true;
            try
            {
                int selected = SelectedIndex;
                foreach (Control control in panel.Controls)
                    ((RadioButton)control).Checked = (int)control.Tag == selected;
            }
            finally
            {
                updating = false;
            }
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar;

        public MarqueeProgressBarControl()
        {
            bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
            Controls.Add(bar);
            Size = new Size(100, 18);
        }

        public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMarqueeProgressBar();
        }

        public override string Text
        {
            get { return Convert.ToString(EditValue); }
            set { EditValue = value; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (bar != null)
                bar.MarqueeAnimationSpeed = Properties.MarqueeAnimationSpeed;
        }
    }
}
