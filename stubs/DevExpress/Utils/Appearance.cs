// Stands in for the DevExpress WinForms suite (appearance objects of DevExpress.Utils).
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum ToolTipAnchor { Default, Cursor, Object }
    public enum SvgImageColorizationMode { Default, None, CommonPalette, Full }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool HighPriority { get; set; }
    }

    public class AppearanceOptionsEx : AppearanceOptions
    {
        public bool UseVisitedColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        public ContentAlignment ToContentAlignment()
        {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceObject : IDisposable
    {
        static Font defaultFont = SystemFonts.DefaultFont;
        Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptionsEx();
            TextOptions = new TextOptions();
        }

        public static Font DefaultFont
        {
            get { return defaultFont; }
            set { defaultFont = value ?? SystemFonts.DefaultFont; }
        }

        public event EventHandler Changed;

        /// <summary>
        /// Setting Font, ForeColor, BackColor or BorderColor here only stores the value and raises
        /// Changed. The matching Options.Use flag stays as it was, whereas DevExpress turns that
        /// flag on when the property is set.
        /// </summary>
        public Font Font
        {
            get { return font ?? DefaultFont; }
            set { font = value; OnChanged(); }
        }

        Color foreColor, backColor, borderColor;
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public Color VisitedColor { get; set; }
        public Image Image { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public AppearanceOptionsEx Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        /// <summary>
        /// Copies only the fields listed below. VisitedColor, FontStyleDelta, FontSizeDelta,
        /// Trimming, UseBorderColor, UseImage and HighPriority keep the target's own values, where
        /// DevExpress copies the whole appearance.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            if (source == null)
                return;
            font = source.font;
            foreColor = source.foreColor;
            backColor = source.backColor;
            borderColor = source.borderColor;
            Image = source.Image;
            Options.UseFont = source.Options.UseFont;
            Options.UseForeColor = source.Options.UseForeColor;
            Options.UseBackColor = source.Options.UseBackColor;
            Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment;
            TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap;
            OnChanged();
        }

        public void Reset()
        {
            font = null;
            foreColor = backColor = borderColor = Color.Empty;
            Options = new AppearanceOptionsEx();
            TextOptions = new TextOptions();
            OnChanged();
        }

        protected virtual void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceObjectEx : AppearanceObject
    {
    }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    public class StateAppearances
    {
        public StateAppearances()
        {
            Normal = new AppearanceObject();
            Hovered = new AppearanceObject();
            Pressed = new AppearanceObject();
            Disabled = new AppearanceObject();
            Selected = new AppearanceObject();
            Focused = new AppearanceObject();
        }

        public AppearanceObject Normal { get; private set; }
        public AppearanceObject Hovered { get; private set; }
        public AppearanceObject Pressed { get; private set; }
        public AppearanceObject Disabled { get; private set; }
        public AppearanceObject Selected { get; private set; }
        public AppearanceObject Focused { get; private set; }
    }

    [Serializable]
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public static readonly PointFloat Empty = new PointFloat(0, 0);
    }

    [Serializable]
    public struct SizeFloat
    {
        public SizeFloat(float width, float height) { Width = width; Height = height; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public struct KeyShortcut
    {
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
        public static readonly KeyShortcut Empty = new KeyShortcut(System.Windows.Forms.Keys.None);
    }

    public class DXMouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
        public DXMouseEventArgs(System.Windows.Forms.MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }

    }
}
