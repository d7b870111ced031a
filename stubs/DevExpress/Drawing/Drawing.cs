// Stands in for the DevExpress WinForms suite (fonts and margins of DevExpress.Drawing).
using System.Drawing;

namespace DevExpress.Drawing
{
    [System.Flags]
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }

    public class DXFont
    {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) { Name = name; Size = size; Style = style; }
        public string Name { get; private set; }
        public float Size { get; private set; }
        public DXFontStyle Style { get; private set; }
        public bool Bold { get { return (Style & DXFontStyle.Bold) != 0; } }
        public Font ToFont() { return new Font(Name, Size, (FontStyle)(int)Style); }
        public static implicit operator Font(DXFont f) { return f?.ToFont(); }
        public static implicit operator DXFont(Font f) { return f == null ? null : new DXFont(f.Name, f.Size, (DXFontStyle)(int)f.Style); }
    }

    public class DXMargins
    {
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}

namespace DevExpress.Drawing.Printing
{
    /// <summary>
    /// This stub defines only four paper kinds, while the DevExpress enum lists many more.
    /// </summary>
    public enum DXPaperKind { Custom = 0, Letter = 1, Legal = 5, A4 = 9 }
}
