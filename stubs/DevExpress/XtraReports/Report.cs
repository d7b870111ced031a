// Stands in for the DevExpress WinForms suite (reports of DevExpress.XtraReports.UI, laid out and printed through DevExpress.XtraPrinting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
        public void AddRange(Parameter[] items) { foreach (var p in items) Add(p); }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class ExpressionBinding
    {
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding>
    {
        public void AddRange(ExpressionBinding[] items) { foreach (var b in items) Add(b); }
    }

    public class StylePriority
    {
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide? Borders { get; set; }
        public float? BorderWidth { get; set; }
        public DXFont Font { get; set; }
        public PaddingInfo? Padding { get; set; }
        public TextAlignment? TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle>
    {
        public XRControlStyle this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
        public void AddRange(XRControlStyle[] styles) { foreach (var s in styles) Add(s); }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        protected override void InsertItem(int index, XRControl item) { base.InsertItem(index, item); item.Parent = owner; }
    }

    public class PrintOnPageEventArgs : EventArgs
    {
        public int PageIndex { get; internal set; }
        public int PageCount { get; internal set; }
    }

    public class XRControl : Component
    {
        Color? backColor, foreColor, borderColor;
        BorderSide? borders;
        float? borderWidth;
        DXFont font;
        PaddingInfo? padding;
        TextAlignment? textAlignment;

        public XRControl() { Controls = new XRControlCollection(this); }
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool Multiline { get; set; }
        public bool KeepTogether { get; set; }
        public string TextFormatString { get; set; }
        public string StyleName { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        public XRControlCollection Controls { get; private set; }
        public XRControl Parent { get; internal set; }
        public PointFloat LocationFloat { get; set; }
        public PointF LocationF { get { return new PointF(LocationFloat.X, LocationFloat.Y); } set { LocationFloat = new PointFloat(value.X, value.Y); } }
        public SizeF SizeF { get; set; } = new SizeF(100, 23);
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public virtual float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public RectangleF BoundsF { get { return new RectangleF(LocationF, SizeF); } set { LocationF = value.Location; SizeF = value.Size; } }
        public Color BackColor { get { return backColor ?? Parent?.BackColor ?? Color.Transparent; } set { backColor = value; } }
        public Color ForeColor { get { return foreColor ?? Parent?.ForeColor ?? Color.Black; } set { foreColor = value; } }
        public Color BorderColor { get { return borderColor ?? Parent?.BorderColor ?? Color.Black; } set { borderColor = value; } }
        public BorderSide Borders { get { return borders ?? BorderSide.None; } set { borders = value; } }
        public float BorderWidth { get { return borderWidth ?? 1f; } set { borderWidth = value; } }
        public DXFont Font { get { return font ?? Parent?.Font ?? new DXFont("Arial", 9.75f); } set { font = value; } }
        public PaddingInfo Padding { get { return padding ?? new PaddingInfo(2, 2, 0, 0, 100f); } set { padding = value; } }
        public TextAlignment TextAlignment { get { return textAlignment ?? TextAlignment.TopLeft; } set { textAlignment = value; } }
        public XtraReport RootReport { get { XRControl c = this; while (c.Parent != null) c = c.Parent; return c as XtraReport; } }
        public Band Band { get { XRControl c = Parent; while (c != null && !(c is Band)) c = c.Parent; return c as Band; } }
        public event CancelEventHandler BeforePrint;
        /// <summary>
        /// Nothing in this stub calls RaisePrintOnPage, so handlers of this event never run here.
        /// DevExpress raises it for each page the control is printed on.
        /// </summary>
        public event EventHandler<PrintOnPageEventArgs> PrintOnPage;

        internal bool RaiseBeforePrint()
        {
            var e = new CancelEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaisePrintOnPage(int page, int count) { PrintOnPage?.Invoke(this, new PrintOnPageEventArgs { PageIndex = page, PageCount = count }); }

        internal T Styled<T>(Func<XRControlStyle, T?> fromStyle, bool use, T? own, T fallback) where T : struct
        {
            var style = string.IsNullOrEmpty(StyleName) ? null : RootReport?.StyleSheet[StyleName];
            if (style != null && use && fromStyle(style).HasValue && !(own.HasValue && !use))
                return fromStyle(style).Value;
            return own ?? fallback;
        }

        internal Font EffectiveFont()
        {
            var style = string.IsNullOrEmpty(StyleName) ? null : RootReport?.StyleSheet[StyleName];
            return (style?.Font != null && StylePriority.UseFont ? style.Font : Font).ToFont();
        }

        internal Color EffectiveColor(Func<XRControlStyle, Color> fromStyle, bool use, Color own)
        {
            var style = string.IsNullOrEmpty(StyleName) ? null : RootReport?.StyleSheet[StyleName];
            var sc = style == null ? Color.Empty : fromStyle(style);
            return use && !sc.IsEmpty ? sc : own;
        }

        /// <summary>
        /// Every binding is evaluated once, when the band is bound, whatever its EventName says.
        /// DevExpress instead evaluates each binding at the event it names, such as BeforePrint or
        /// PrintOnPage.
        /// </summary>
        internal virtual void Bind(object row, XtraReport report)
        {
            foreach (var b in ExpressionBindings)
            {
                object value = report.Evaluate(b.Expression, row);
                var p = GetType().GetProperty(b.PropertyName);
                if (p == null || !p.CanWrite)
                    continue;
                if (p.PropertyType == typeof(string))
                    p.SetValue(this, FormatValue(value), null);
                else if (value != null && p.PropertyType.IsInstanceOfType(value))
                    p.SetValue(this, value, null);
                else if (p.PropertyType == typeof(bool))
                    p.SetValue(this, value != null && Convert.ToBoolean(value), null);
            }
            foreach (var c in Controls)
                c.Bind(row, report);
        }

        string FormatValue(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (!string.IsNullOrEmpty(TextFormatString))
                return string.Format(TextFormatString, value);
            return Convert.ToString(value);
        }

        internal virtual float MeasureHeight(Graphics g)
        {
            float h = HeightF;
            foreach (var c in Controls.Where(c => c.Visible))
                h = Math.Max(h, c.LocationFloat.Y + c.MeasureHeight(g));
            return h;
        }

        internal virtual void Render(DocumentPage page, PointF origin, Graphics measure, XtraReport report)
        {
            var r = new RectangleF(origin.X + LocationFloat.X, origin.Y + LocationFloat.Y, WidthF, MeasureHeight(measure));
            var back = EffectiveColor(s => s.BackColor, StylePriority.UseBackColor, BackColor);
            var border = EffectiveColor(s => s.BorderColor, StylePriority.UseBorderColor, BorderColor);
            var sides = Styled(s => s.Borders, StylePriority.UseBorders, borders, BorderSide.None);
            float bw = Styled(s => s.BorderWidth, StylePriority.UseBorderWidth, borderWidth, 1f);
            if (back.A > 0)
                page.Items.Add(g => { using (var b = new SolidBrush(back)) g.FillRectangle(b, r); });
            RenderContent(page, r, measure, report);
            if (sides != BorderSide.None && border.A > 0)
                page.Items.Add(g =>
                {
                    using (var p = new Pen(border, bw))
                    {
                        if ((sides & BorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom);
                        if ((sides & BorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
                        if ((sides & BorderSide.Right) != 0) g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom);
                        if ((sides & BorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
                    }
                });
            foreach (var c in Controls.Where(c => c.Visible && c.RaiseBeforePrint()))
                c.Render(page, r.Location, measure, report);
        }

        internal virtual void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
        }

        internal StringFormat CreateFormat()
        {
            var a = Styled(s => s.TextAlignment, StylePriority.UseTextAlignment, textAlignment, TextAlignment.TopLeft);
            int v = (int)a;
            var f = new StringFormat();
            f.Alignment = (v & (2 | 32 | 512)) != 0 ? StringAlignment.Center : (v & (4 | 64 | 1024)) != 0 ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = (v & (16 | 32 | 64 | 128)) != 0 ? StringAlignment.Center : (v & (256 | 512 | 1024 | 2048)) != 0 ? StringAlignment.Far : StringAlignment.Near;
            if (!WordWrap)
                f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }

        internal RectangleF Inner(RectangleF r)
        {
            var p = Styled(s => s.Padding, StylePriority.UsePadding, padding, new PaddingInfo(2, 2, 0, 0, 100f));
            return new RectangleF(r.X + p.Left, r.Y + p.Top, Math.Max(1, r.Width - p.Left - p.Right), Math.Max(1, r.Height - p.Top - p.Bottom));
        }
    }

    public class XRLabel : XRControl
    {
        /// <summary>
        /// Stored but never read, so a label keeps its WidthF in this stub. DevExpress widens the
        /// label to fit its text when AutoWidth is set.
        /// </summary>
        public bool AutoWidth { get; set; }

        internal override float MeasureHeight(Graphics g)
        {
            if (!CanGrow || string.IsNullOrEmpty(Text) || !WordWrap)
                return HeightF;
            var p = Padding;
            var size = g.MeasureString(Text, EffectiveFont(), (int)Math.Max(1, WidthF - p.Left - p.Right));
            return Math.Max(HeightF, size.Height + p.Top + p.Bottom);
        }

        internal override void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
            string text = Text ?? string.Empty;
            var font = EffectiveFont();
            var color = EffectiveColor(s => s.ForeColor, StylePriority.UseForeColor, ForeColor);
            var inner = Inner(r);
            var format = CreateFormat();
            page.Items.Add(g => { using (var b = new SolidBrush(color)) g.DrawString(text, font, b, inner, format); });
        }
    }

    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;

        internal override void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
            var font = EffectiveFont();
            var color = EffectiveColor(s => s.ForeColor, StylePriority.UseForeColor, ForeColor);
            var inner = Inner(r);
            var format = CreateFormat();
            string fmt = TextFormatString;
            var info = PageInfo;
            var doc = report.BuildingDocument;
            int index = doc.Pages.IndexOf(page);
            page.Items.Add(g =>
            {
                string text;
                // Only DateTime and Number get their own text here. None, RomNumber and UserName
                // fall through to the page-of-total form, for example "3 / 7". DevExpress prints
                // nothing, a Roman numeral and the user name for those kinds.
                if (info == PageInfo.DateTime)
                    text = string.Format(string.IsNullOrEmpty(fmt) ? "{0}" : fmt, DateTime.Now);
                else if (info == PageInfo.Number)
                    text = string.Format(string.IsNullOrEmpty(fmt) ? "{0}" : fmt, index + 1);
                else
                    text = string.Format(string.IsNullOrEmpty(fmt) ? "{0} / {1}" : fmt, index + 1, doc.Pages.Count);
                using (var b = new SolidBrush(color))
                    g.DrawString(text, font, b, inner, format);
            });
        }
    }

    public enum PageInfo { None, Number, NumberOfTotal, RomNumber, DateTime, UserName }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public string ImageUrl { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
            var img = Image;
            if (img == null && !string.IsNullOrEmpty(ImageUrl) && File.Exists(ImageUrl))
                img = Image.FromFile(ImageUrl);
            if (img == null)
                return;
            var sizing = Sizing;
            page.Items.Add(g =>
            {
                if (sizing == ImageSizeMode.StretchImage)
                    g.DrawImage(img, r);
                else if (sizing == ImageSizeMode.Normal)
                    g.DrawImage(img, r, new RectangleF(0, 0, Math.Min(img.Width, r.Width), Math.Min(img.Height, r.Height)), GraphicsUnit.Pixel);
                else
                {
                    float s = Math.Min(r.Width / img.Width, r.Height / img.Height);
                    // CenterImage is scaled down to fit when the image is larger than the box,
                    // like Squeeze. DevExpress centres it at natural size and clips the edges.
                    // Other modes, AutoSize among them, are zoomed to fit here rather than
                    // resizing the control.
                    if (sizing == ImageSizeMode.CenterImage || sizing == ImageSizeMode.Squeeze)
                        s = Math.Min(1f, s);
                    float w = img.Width * s, h = img.Height * s;
                    g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
                }
            });
        }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1f;
        public LineDirection LineDirection { get; set; }

        internal override void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
            var color = ForeColor;
            float w = LineWidth;
            // Slant and BackSlant count as horizontal here, so they draw a flat line through the
            // middle. DevExpress draws them corner to corner. The colour is the plain ForeColor,
            // with no style lookup.
            bool vertical = LineDirection == LineDirection.Vertical;
            page.Items.Add(g => { using (var p = new Pen(color, w)) if (vertical) g.DrawLine(p, r.X + r.Width / 2, r.Top, r.X + r.Width / 2, r.Bottom); else g.DrawLine(p, r.Left, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2); });
        }
    }

    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }

    public class XRPanel : XRControl
    {
    }

    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; } = new Code39Generator();
        public bool AutoModule { get; set; }
        public float Module { get; set; } = 2f;
        public bool ShowText { get; set; } = true;

        internal override void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
            var inner = Inner(r);
            var bars = Symbology.Encode(Text ?? string.Empty);
            var font = EffectiveFont();
            string text = Text ?? string.Empty;
            var format = CreateFormat();
            float textH = ShowText ? measure.MeasureString("0", font).Height : 0;
            float module = AutoModule || bars.Length * Module > inner.Width ? inner.Width / Math.Max(1, bars.Length) : Module;
            float left = inner.X + (inner.Width - module * bars.Length) / 2;
            bool textBelow = format.LineAlignment != StringAlignment.Near;
            float barTop = textBelow ? inner.Y : inner.Y + textH, barH = Math.Max(1, inner.Height - textH);
            bool show = ShowText;
            // Bars and caption are always painted black in this stub. DevExpress draws them in the
            // control's ForeColor.
            page.Items.Add(g =>
            {
                for (int i = 0; i < bars.Length; i++)
                    if (bars[i])
                        g.FillRectangle(Brushes.Black, left + i * module, barTop, module, barH);
                if (show)
                    g.DrawString(text, font, Brushes.Black, new RectangleF(inner.X, textBelow ? inner.Bottom - textH : inner.Y, inner.Width, textH), new StringFormat { Alignment = format.Alignment });
            });
        }
    }

    public class XRTable : XRControl
    {
        public XRTableRowCollection Rows { get; }
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public void BeginInit() { }
        public void EndInit() { }

        internal override float MeasureHeight(Graphics g) { return Math.Max(HeightF, Rows.Sum(r => r.MeasureHeight(g))); }

        internal override void RenderContent(DocumentPage page, RectangleF r, Graphics measure, XtraReport report)
        {
            float y = r.Y;
            foreach (var row in Rows)
            {
                float h = row.MeasureHeight(measure);
                float x = r.X, total = row.Cells.Sum(c => c.WidthF);
                foreach (var cell in row.Cells.Where(c => c.Visible && c.RaiseBeforePrint()))
                {
                    float w = total > 0 ? cell.WidthF / total * r.Width : 0;
                    cell.LocationFloat = new PointFloat(0, 0);
                    cell.SizeF = new SizeF(w, h);
                    cell.Render(page, new PointF(x, y), measure, report);
                    x += w;
                }
                y += h;
            }
        }

        internal override void Bind(object row, XtraReport report)
        {
            base.Bind(row, report);
            foreach (var r in Rows)
                r.Bind(row, report);
        }
    }

    public class XRTableRow : XRControl
    {
        public XRTableCellCollection Cells { get; }
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public float Weight { get; set; } = 1;
        internal override float MeasureHeight(Graphics g) { return Math.Max(HeightF, Cells.Count == 0 ? 0 : Cells.Max(c => c.MeasureHeight(g))); }

        internal override void Bind(object row, XtraReport report)
        {
            base.Bind(row, report);
            foreach (var c in Cells)
                c.Bind(row, report);
        }
    }

    public class XRTableCell : XRLabel
    {
        /// <summary>
        /// Weight and WidthF are one value here. Because RenderContent scales each cell to its
        /// share of the table width, it still acts as a relative weight: cells set to 1 and 3 on a
        /// 400-wide table render 100 and 300 wide. DevExpress keeps Weight separate from the width
        /// in units.
        /// </summary>
        public float Weight { get { return WidthF; } set { WidthF = value; } }
    }

    public class XRTableRowCollection : Collection<XRTableRow>
    {
        readonly XRControl owner;
        public XRTableRowCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRTableRow[] rows) { foreach (var r in rows) Add(r); }
        protected override void InsertItem(int index, XRTableRow item) { base.InsertItem(index, item); item.Parent = owner; }
    }

    public class XRTableCellCollection : Collection<XRTableCell>
    {
        readonly XRControl owner;
        public XRTableCellCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRTableCell[] cells) { foreach (var c in cells) Add(c); }
        protected override void InsertItem(int index, XRTableCell item) { base.InsertItem(index, item); item.Parent = owner; }
    }

    public enum BandKind { TopMargin, BottomMargin, ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, ReportFooter, PageFooter, DetailReport }

    public abstract class Band : XRControl
    {
        public abstract BandKind BandKind { get; }
        public override float HeightF { get; set; } = 100f;
        public bool PageBreakAfter { get; set; }
    }

    public class TopMarginBand : Band { public override BandKind BandKind { get { return BandKind.TopMargin; } } }
    public class BottomMarginBand : Band { public override BandKind BandKind { get { return BandKind.BottomMargin; } } }
    public class ReportHeaderBand : Band { public override BandKind BandKind { get { return BandKind.ReportHeader; } } }
    public class PageHeaderBand : Band { public override BandKind BandKind { get { return BandKind.PageHeader; } } }
    public class DetailBand : Band { public override BandKind BandKind { get { return BandKind.Detail; } } }
    public class ReportFooterBand : Band { public override BandKind BandKind { get { return BandKind.ReportFooter; } } }

    /// <summary>Bands of their own (header, detail, footer) printed after each row of the report for the rows of the list DataMember names on it.</summary>
    public class DetailReportBand : Band
    {
        public DetailReportBand() { Bands = new BandCollection(this); }
        public override BandKind BandKind { get { return BandKind.DetailReport; } }
        public BandCollection Bands { get; private set; }
        public string DataMember { get; set; }
    }
    public class PageFooterBand : Band { public override BandKind BandKind { get { return BandKind.PageFooter; } } }
    public class GroupHeaderBand : Band { public override BandKind BandKind { get { return BandKind.GroupHeader; } } }
    public class GroupFooterBand : Band { public override BandKind BandKind { get { return BandKind.GroupFooter; } } }

    public class BandCollection : Collection<Band>
    {
        readonly XRControl owner;
        public BandCollection(XRControl owner) { this.owner = owner; }
        public Band this[BandKind kind] { get { return this.FirstOrDefault(b => b.BandKind == kind); } }
        public Band GetBandByType(Type type) { return this.FirstOrDefault(b => type.IsInstanceOfType(b)); }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, Band item) { base.InsertItem(index, item); item.Parent = owner; }
    }

    public class XtraReport : XRControl, ISupportInitialize
    {
        public XtraReport()
        {
            Bands = new BandCollection(this);
            Margins = new DXMargins(100, 100, 100, 100);
            Font = new DXFont("Arial", 9.75f);
            BackColor = Color.Transparent;
            ForeColor = Color.Black;
            BorderColor = Color.Black;
        }

        public BandCollection Bands { get; private set; }
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public DXMargins Margins { get; set; }
        public DevExpress.Drawing.Printing.DXPaperKind PaperKind { get; set; } = DevExpress.Drawing.Printing.DXPaperKind.Letter;
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public bool Landscape { get; set; }
        public bool RollPaper { get; set; }
        public string Version { get; set; }
        public string DisplayName { get; set; }
        public string PrinterName { get; set; }
        public bool RequestParameters { get; set; } = true;
        public bool ShowPrintMarginsWarning { get; set; } = true;
        public bool ShowPrintStatusDialog { get; set; } = true;
        public PrintingSystemBase PrintingSystem { get; } = new DevExpress.XtraPrinting.PrintingSystem();
        public int PageCount { get { return PrintingSystem.PageCount; } }
        internal PageDocument BuildingDocument { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void AddRange(IComponent[] items) { ComponentStorage.AddRange(items); }

        /// <summary>
        /// Handles only a small part of the DevExpress expression language: quoted strings,
        /// bracketed field paths, [Parameters.Name], ?Name, and pieces joined by " + ", which are
        /// concatenated as text, so "[A] + [B]" with 1 and 2 gives "12". Any other expression, such
        /// as a function call or a comparison, is returned as its own text instead of being
        /// evaluated.
        /// </summary>
        internal object Evaluate(string expression, object row)
        {
            if (string.IsNullOrEmpty(expression))
                return null;
            var parts = Regex.Split(expression, @"\s+\+\s+");
            if (parts.Length > 1)
                return string.Concat(parts.Select(p => Convert.ToString(Evaluate(p, row))));
            string e = expression.Trim();
            if (e.StartsWith("'") && e.EndsWith("'") && e.Length >= 2)
                return e.Substring(1, e.Length - 2).Replace("''", "'");
            var m = Regex.Match(e, @"^\[(?<n>[^\]]+)\]$");
            if (m.Success)
            {
                string name = m.Groups["n"].Value;
                if (name.StartsWith("Parameters."))
                    return Parameters[name.Substring(11)]?.Value;
                return GetField(row, name);
            }
            if (e.StartsWith("?"))
                return Parameters[e.Substring(1)]?.Value;
            return e;
        }

        static object GetField(object row, string path)
        {
            object current = row;
            foreach (var part in path.Split('.'))
            {
                if (current == null)
                    return null;
                if (current is System.Data.DataRowView drv)
                    current = drv.Row;
                if (current is System.Data.DataRow dr && dr.Table.Columns.Contains(part))
                {
                    current = dr[part];
                    continue;
                }
                var p = TypeDescriptor.GetProperties(current).Find(part, true);
                if (p == null)
                    return null;
                current = p.GetValue(current);
            }
            return current;
        }

        IList DataRows()
        {
            object ds = DataSource;
            if (ds is DevExpress.DataAccess.ObjectBinding.ObjectDataSource ods)
                ds = ods.DataSource is Type ? null : ods.DataSource;
            if (ds == null || ds is Type)
                return new object[] { null };
            var list = ListBindingHelper.GetList(ds, DataMember ?? string.Empty);
            if (list is IList il)
                return il;
            if (list is IEnumerable en)
                return en.Cast<object>().ToList();
            return new[] { list };
        }

        /// <summary>
        /// Group header and footer bands are never laid out by this stub, and neither KeepTogether
        /// nor RequestParameters is honoured. Page header and footer bands are always bound to the
        /// first data row. DevExpress groups rows by their group fields and prints those bands
        /// around each group.
        /// </summary>
        public void CreateDocument()
        {
            var doc = new PageDocument { Name = string.IsNullOrEmpty(DisplayName) ? (Name ?? GetType().Name) : DisplayName, Landscape = Landscape };
            BuildingDocument = doc;
            float pageW = Landscape ? PageHeight : PageWidth, pageH = Landscape ? PageWidth : PageHeight;
            float left = Margins.Left;
            var rows = DataRows();
            lock (PageDocument.Drawing)
            using (var bmp = new Bitmap(1, 1))
            using (var measure = Graphics.FromImage(bmp))
            {
                measure.PageUnit = GraphicsUnit.Display;
                var flow = new List<Tuple<Band, object, float>>();
                Action<BandCollection, BandKind, object> add = (bands, kind, row) =>
                {
                    var b = bands[kind];
                    if (b == null || !b.Visible)
                        return;
                    b.Bind(row, this);
                    if (!b.RaiseBeforePrint())
                        return;
                    flow.Add(Tuple.Create(b, row, b.MeasureHeight(measure)));
                };
                object first = rows.Count > 0 ? rows[0] : null;
                add(Bands, BandKind.ReportHeader, first);
                foreach (var row in rows)
                {
                    add(Bands, BandKind.Detail, row);
                    foreach (var detailReport in Bands.OfType<DetailReportBand>().Where(b => b.Visible))
                    {
                        var items = (GetField(row, detailReport.DataMember) as IEnumerable)?.Cast<object>().ToList();
                        if (items == null || items.Count == 0)
                            continue;
                        add(detailReport.Bands, BandKind.ReportHeader, row);
                        foreach (var item in items)
                            add(detailReport.Bands, BandKind.Detail, item);
                        add(detailReport.Bands, BandKind.ReportFooter, row);
                    }
                }
                add(Bands, BandKind.ReportFooter, rows.Count > 0 ? rows[rows.Count - 1] : null);
                float top = Bands[BandKind.TopMargin]?.HeightF ?? Margins.Top, bottom = Bands[BandKind.BottomMargin]?.HeightF ?? Margins.Bottom;
                var pageHeader = Bands[BandKind.PageHeader];
                var pageFooter = Bands[BandKind.PageFooter];
                float headerH = pageHeader != null && pageHeader.Visible ? pageHeader.HeightF : 0, footerH = pageFooter != null && pageFooter.Visible ? pageFooter.HeightF : 0;
                if (RollPaper)
                    pageH = top + bottom + headerH + footerH + flow.Sum(f => f.Item3);
                doc.PageSize = Landscape ? new SizeF(pageH, pageW) : new SizeF(pageW, pageH);
                DocumentPage page = null;
                float y = 0;
                Action newPage = () =>
                {
                    page = new DocumentPage();
                    doc.Pages.Add(page);
                    y = top;
                    if (headerH > 0)
                    {
                        pageHeader.Bind(first, this);
                        pageHeader.RenderBand(page, new PointF(left, y), measure, this);
                        y += headerH;
                    }
                };
                Action endPage = () =>
                {
                    if (footerH > 0)
                    {
                        pageFooter.Bind(first, this);
                        pageFooter.RenderBand(page, new PointF(left, pageH - bottom - footerH), measure, this);
                    }
                };
                newPage();
                foreach (var f in flow)
                {
                    if (y + f.Item3 > pageH - bottom - footerH && y > top + headerH)
                    {
                        endPage();
                        newPage();
                    }
                    f.Item1.Bind(f.Item2, this);
                    f.Item1.RenderBand(page, new PointF(left, y), measure, this);
                    y += f.Item3;
                    if (f.Item1.PageBreakAfter && f != flow.Last())
                    {
                        endPage();
                        newPage();
                    }
                }
                endPage();
            }
            BuildingDocument = null;
            PrintingSystem.Document = doc;
        }

        PageDocument Document { get { if (PrintingSystem.Document == null) CreateDocument(); return PrintingSystem.Document; } }
        public void ShowPreview() { Document.ShowPreview(null, false, PrinterName); }
        public void ShowPreviewDialog() { Document.ShowPreview(null, true, PrinterName); }
        public void ShowRibbonPreview() { ShowPreview(); }
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void Print() { Print(PrinterName); }
        public void Print(string printerName) { CreateDocument(); Document.Print(printerName); }
        public void PrintDialog() { CreateDocument(); Document.PrintDialog(null); }
        public void ExportToPdf(string path) { CreateDocument(); Document.ExportToPdf(path); }
        public void ExportToPdf(Stream stream) { CreateDocument(); Document.ExportToPdf(stream); }
        public void ExportToImage(string path) { CreateDocument(); Document.ExportToImage(path); }
    }

    internal static class BandRendering
    {
        internal static void RenderBand(this Band band, DocumentPage page, PointF origin, Graphics measure, XtraReport report)
        {
            foreach (var c in band.Controls.Where(c => c.Visible && c.RaiseBeforePrint()))
                c.Render(page, origin, measure, report);
        }
    }

    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(XtraReport report) { Report = report; }
        public XtraReport Report { get; private set; }
        public PrintingSystemBase PrintingSystem { get { return Report.PrintingSystem; } }
        public void ShowPreview() { Report.CreateDocument(); Report.ShowPreview(); }
        public void ShowPreviewDialog() { Report.CreateDocument(); Report.ShowPreviewDialog(); }
        public void ShowRibbonPreview() { ShowPreview(); }
        public void ShowRibbonPreviewDialog() { ShowPreviewDialog(); }
        public void Print() { Report.Print(); }
        public void Print(string printerName) { Report.Print(printerName); }
        /// <summary>
        /// Always reports true in this stub. DevExpress returns the outcome of the print dialog,
        /// which is not true when the user cancels it.
        /// </summary>
        public bool? PrintDialog() { Report.PrintDialog(); return true; }
        public void Dispose() { }
    }
}
