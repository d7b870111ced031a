// Stands in for the DevExpress WinForms suite (editor buttons, items and event arguments of DevExpress.XtraEditors.Controls).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Delete, OK, Plus, Minus, Redo, Undo, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Search, Clear, Separator }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum PaintStyles { Default, Light }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSuggest }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Caption = string.Empty;
            Width = -1;
            Enabled = true;
            Visible = true;
            ImageOptions = new EditorButtonImageOptions();
            Appearance = new SerializableAppearanceObject();
            AppearanceHovered = new SerializableAppearanceObject();
            AppearancePressed = new SerializableAppearanceObject();
            AppearanceDisabled = new SerializableAppearanceObject();
        }

        /// <summary>
        /// This stub ignores superTip and toolTipAnchor, so the button never keeps them. The
        /// DevExpress constructor stores them in the button's SuperTip and ToolTipAnchor
        /// properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Shortcut = shortcut;
            Appearance = appearance ?? Appearance;
            AppearanceHovered = appearanceHovered ?? AppearanceHovered;
            AppearancePressed = appearancePressed ?? AppearancePressed;
            AppearanceDisabled = appearanceDisabled ?? AppearanceDisabled;
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceHovered { get; private set; }
        public AppearanceObject AppearancePressed { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal EditorButtonCollection Collection { get; set; }

        public string DisplayCaption
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption))
                    return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down:
                        return "\u25BE";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear:
                        return "\u00D7";
                    case ButtonPredefines.Plus:
                        return "+";
                    case ButtonPredefines.Minus:
                        return "-";
                    case ButtonPredefines.Right:
                    case ButtonPredefines.SpinRight:
                        return "\u203A";
                    case ButtonPredefines.Left:
                    case ButtonPredefines.SpinLeft:
                        return "\u2039";
                    case ButtonPredefines.Up:
                    case ButtonPredefines.SpinUp:
                        return "\u25B4";
                    case ButtonPredefines.SpinDown:
                        return "\u25BE";
                    case ButtonPredefines.OK:
                        return "OK";
                    case ButtonPredefines.Search:
                        return "\u2315";
                    case ButtonPredefines.Ellipsis:
                        return "...";
                    default:
                        return ImageOptions.Image == null ? "..." : string.Empty;
                }
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event CollectionChangeEventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
                Add(button);
        }

        public EditorButton this[string caption]
        {
            get
            {
                foreach (var button in this)
                    if (button.Caption == caption)
                        return button;
                return null;
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, item));
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Collection = null;
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, item));
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }
    }

    public class SpinEventArgs : System.ComponentModel.HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; set; }
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) : this(oldValue, newValue, false) { }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true) { }
        public CloseUpEventArgs(object value, bool acceptValue) : this(value, acceptValue, PopupCloseMode.Normal) { }
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(string.Empty, string.Empty) { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20) { }
        public LookUpColumnInfo(string fieldName, string caption, int width)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            Visible = true;
            FormatString = string.Empty;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width)
        {
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
            AllowSort = allowSort;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; }

        public string GetDisplayText(object value)
        {
            return new FormatInfo { FormatType = FormatType, FormatString = FormatString }.GetDisplayText(value);
        }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }

        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (var column in this)
                    if (column.FieldName == fieldName)
                        return column;
                return null;
            }
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() : this(null, string.Empty) { }
        public RadioGroupItem(object value, string description) : this(value, description, true) { }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description, enabled, null) { }
        public RadioGroupItem(object value, string description, bool enabled, object tag)
        {
            Value = value;
            Description = description;
            Enabled = enabled;
            Tag = tag;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++)
                if (Equals(this[i].Value, value))
                    return i;
            return -1;
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(object[] items)
        {
            foreach (var item in items)
                base.InsertItem(Count, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void AddRange(ICollection items)
        {
            foreach (var item in items)
                base.InsertItem(Count, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both methods do nothing in this stub, so every change between them still raises
        /// CollectionChanged at once. In DevExpress, BeginUpdate holds back change notifications
        /// until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
