// Stands in for the DevExpress WinForms suite (editor settings of DevExpress.XtraEditors.Repository).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            AutoHeight = true;
            AllowFocused = true;
            UseReadOnlyAppearance = true;
            NullText = string.Empty;
            Name = string.Empty;
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public bool UseReadOnlyAppearance { get; set; }
        BorderStyles borderStyleValue;
        public BorderStyles BorderStyle
        {
            get { return borderStyleValue; }
            set { borderStyleValue = value; OnPropertiesChanged(); }
        }
        public string NullText { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        bool readOnly;
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event CancelEventHandler Validating;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;

        public virtual string GetDisplayText(object editValue)
        {
            return GetDisplayText(DisplayFormat, editValue);
        }

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = editValue == null || editValue is DBNull ? NullText : (format ?? DisplayFormat).GetDisplayText(editValue);
            if (CustomDisplayText != null)
            {
                var args = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(OwnerEdit ?? (object)this, args);
                text = args.DisplayText;
            }
            return text;
        }

        /// <summary>
        /// Copies only the main appearance, the display and edit formats, ReadOnly, NullText and
        /// AutoHeight here, and the subclasses add only a few settings of their own (mask,
        /// MaxLength, PasswordChar, buttons, combo items, spin limits). Other settings, such as
        /// BorderStyle, AllowFocused and the disabled, focused and read-only appearances, keep the
        /// target's values in this stub, while the DevExpress Assign copies the full set of
        /// settings.
        /// </summary>
        public virtual void Assign(RepositoryItem item)
        {
            Appearance.Assign(item.Appearance);
            DisplayFormat.Assign(item.DisplayFormat);
            EditFormat.Assign(item.EditFormat);
            ReadOnly = item.ReadOnly;
            NullText = item.NullText;
            AutoHeight = item.AutoHeight;
        }

        /// <summary>
        /// BeginUpdate does nothing here, so every setter that calls OnPropertiesChanged still
        /// raises PropertiesChanged during an update, and EndUpdate then raises it once more. In
        /// DevExpress, changes between BeginUpdate and EndUpdate are held back and reported once at
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }
        /// <summary>
        /// Both methods are empty in this stub, so setters still raise PropertiesChanged during
        /// designer initialization, whereas DevExpress defers these notifications until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        protected internal virtual void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual object DoParseEditValue(object sender, object value)
        {
            if (ParseEditValue == null)
                return value;
            var args = new ConvertEditValueEventArgs(value);
            ParseEditValue(sender, args);
            return args.Value;
        }

        protected internal virtual object DoFormatEditValue(object sender, object value)
        {
            if (FormatEditValue == null)
                return value;
            var args = new ConvertEditValueEventArgs(value);
            FormatEditValue(sender, args);
            return args.Value;
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
        internal void RaiseDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { KeyUp?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseMouseDown(object sender, MouseEventArgs e) { MouseDown?.Invoke(sender, e); }
        internal void RaiseMouseUp(object sender, MouseEventArgs e) { MouseUp?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            MaskSettings = new MaskSettings(Mask);
            NullValuePrompt = string.Empty;
        }

        public override string EditorTypeName { get { return "TextEdit"; } }
        public MaskProperties Mask { get; private set; }
        public MaskSettings MaskSettings { get; private set; }
        int maxLengthValue;
        public int MaxLength
        {
            get { return maxLengthValue; }
            set { maxLengthValue = value; OnPropertiesChanged(); }
        }
        char passwordCharValue;
        public char PasswordChar
        {
            get { return passwordCharValue; }
            set { passwordCharValue = value; OnPropertiesChanged(); }
        }
        bool useSystemPasswordCharValue;
        public bool UseSystemPasswordChar
        {
            get { return useSystemPasswordCharValue; }
            set { useSystemPasswordCharValue = value; OnPropertiesChanged(); }
        }
        CharacterCasing characterCasingValue;
        public CharacterCasing CharacterCasing
        {
            get { return characterCasingValue; }
            set { characterCasingValue = value; OnPropertiesChanged(); }
        }
        string nullValuePrompt;

        public string NullValuePrompt
        {
            get { return nullValuePrompt; }
            set { nullValuePrompt = value; OnPropertiesChanged(); }
        }
        public bool BeepOnError { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        TextEditStyles textEditStyleValue;
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyleValue; }
            set { textEditStyleValue = value; OnPropertiesChanged(); }
        }

        public bool UseMaskAsDisplayFormat
        {
            get { return Mask.UseMaskAsDisplayFormat; }
            set { Mask.UseMaskAsDisplayFormat = value; }
        }


        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (Mask.IsNumeric && UseMaskAsDisplayFormat && editValue != null && !(editValue is DBNull) && (format == null || format == DisplayFormat))
                format = Mask.GetFormatInfo();
            return base.GetDisplayText(format, editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemTextEdit;
            if (source == null)
                return;
            Mask.Assign(source.Mask);
            MaxLength = source.MaxLength;
            PasswordChar = source.PasswordChar;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get; private set; }
        public BorderStyles ButtonsStyle { get; set; }
        public EditorButtonImageOptions ContextImageOptions { get; } = new EditorButtonImageOptions();
        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;


        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemButtonEdit;
            if (source == null)
                return;
            Buttons.Clear();
            foreach (var button in source.Buttons)
                Buttons.Add(button);
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "MemoExEdit"; } }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool ShowIcon { get; set; }
        public Size PopupFormSize { get; set; }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "PopupBaseEdit"; } }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }

        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;

        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
        internal void RaisePopup(object sender, EventArgs e) { Popup?.Invoke(sender, e); }
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal void RaiseSelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(sender, e);
            SelectedValueChanged?.Invoke(sender, e);
        }


        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemComboBox;
            if (source == null)
                return;
            Items.Clear();
            foreach (var value in source.Items)
                Items.Add(value);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            CalendarTimeProperties = new RepositoryItemTimeEdit();
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MaxValue;
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
        }

        public override string EditorTypeName { get { return "DateEdit"; } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public bool ShowClear { get; set; } = true;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
    }

    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        public BaseRepositoryItemCheckEdit()
        {
            caption = string.Empty;
            ValueChecked = true;
            ValueUnchecked = false;
        }

        string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }

        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AutoWidth { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        internal void RaiseCheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged?.Invoke(sender, e);
            CheckStateChanged?.Invoke(sender, e);
        }

        public CheckState GetCheckState(object value)
        {
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            if (Equals(value, ValueChecked))
                return CheckState.Checked;
            if (Equals(value, ValueUnchecked))
                return CheckState.Unchecked;
            if (value == null || value is DBNull)
                return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            if (Equals(Convert.ToString(value), Convert.ToString(ValueChecked)))
                return CheckState.Checked;
            return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        public object GetValueByState(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : null;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            return GetCheckState(editValue) == CheckState.Checked ? "Checked" : GetCheckState(editValue) == CheckState.Unchecked ? "Unchecked" : string.Empty;
        }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        public override string EditorTypeName { get { return "CheckEdit"; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit()
        {
            Increment = 1m;
            IsFloatValue = true;
            Mask.MaskType = MaskType.Numeric;
        }

        public override string EditorTypeName { get { return "SpinEdit"; } }
        public decimal Increment { get; set; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; }
        public DefaultBoolean UseAdvancedMode { get; set; }

        public event SpinEventHandler Spin;

        internal void RaiseSpin(object sender, SpinEventArgs e) { Spin?.Invoke(sender, e); }

        public decimal CheckValue(decimal value)
        {
            if (MinValue != 0m || MaxValue != 0m)
            {
                if (value < MinValue)
                    value = MinValue;
                if (value > MaxValue)
                    value = MaxValue;
            }
            if (!IsFloatValue)
                value = Math.Truncate(value);
            return value;
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemSpinEdit;
            if (source == null)
                return;
            Increment = source.Increment;
            MinValue = source.MinValue;
            MaxValue = source.MaxValue;
            IsFloatValue = source.IsFloatValue;
        }
    }


    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "PictureEdit"; } }
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get; private set; }
        public int Columns { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            int index = Items.GetItemIndexByValue(editValue);
            return index < 0 ? base.GetDisplayText(format, editValue) : Items[index].Description;
        }
    }




    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }


}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}
