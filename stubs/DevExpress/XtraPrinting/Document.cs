// Stands in for the DevExpress WinForms suite (page documents of DevExpress.XtraPrinting: print, preview, PDF export).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Native
{
    internal class TableData
    {
        public List<string> Headers { get; } = new List<string>();
        public List<float> Widths { get; } = new List<float>();
        public List<string[]> Rows { get; } = new List<string[]>();
        public string Footer { get; set; }
        public bool AutoWidth { get; set; }
    }

    internal class DocumentPage
    {
        public List<Action<Graphics>> Items { get; } = new List<Action<Graphics>>();
        public void Draw(Graphics g) { foreach (var i in Items) i(g); }
    }

    internal class PageDocument
    {
        public string Name { get; set; } = "Document";
        public SizeF PageSize { get; set; } = new SizeF(850, 1100);
        public bool Landscape { get; set; }
        public List<DocumentPage> Pages { get; } = new List<DocumentPage>();
        SizeF OrientedSize { get { return Landscape ? new SizeF(PageSize.Height, PageSize.Width) : PageSize; } }

        public static string OutputFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"];
                if (string.IsNullOrWhiteSpace(folder))
                    folder = Path.Combine(Path.GetTempPath(), "POS25-printer");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        PrintDocument CreatePrintDocument(string printerName)
        {
            int index = 0;
            var pd = new PrintDocument { DocumentName = Name };
            if (!string.IsNullOrEmpty(printerName))
                pd.PrinterSettings.PrinterName = printerName;
            pd.DefaultPageSettings.Landscape = Landscape;
            pd.DefaultPageSettings.PaperSize = new PaperSize("Custom", (int)PageSize.Width, (int)PageSize.Height);
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.OriginAtMargins = false;
            pd.BeginPrint += (s, e) => index = 0;
            pd.PrintPage += (s, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Display;
                if (index < Pages.Count)
                    Pages[index++].Draw(e.Graphics);
                e.HasMorePages = index < Pages.Count;
            };
            return pd;
        }

        static bool PrinterAvailable(string printerName)
        {
            try
            {
                if (PrinterSettings.InstalledPrinters.Count == 0)
                    return false;
                var ps = new PrinterSettings();
                if (!string.IsNullOrEmpty(printerName))
                    ps.PrinterName = printerName;
                return ps.IsValid;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static int printed;

        // Text is measured and drawn by one thread at a time: Mono's GDI+ fails in native code when two prints
        // (the two copies of a card slip on two tasks) lay out or draw their pages at once.
        internal static readonly object Drawing = new object();

        public string Print(string printerName)
        {
            if (!PrinterAvailable(printerName))
            {
                string safe = new string((Name + "-" + (string.IsNullOrEmpty(printerName) ? "default" : printerName)).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
                // The number keeps prints made at the same moment (two copies on two threads) in files of their own.
                string path = Path.Combine(OutputFolder, safe + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref printed) + ".pdf");
                ExportToPdf(path);
                return path;
            }
            lock (Drawing)
                using (var pd = CreatePrintDocument(printerName))
                    pd.Print();
            return null;
        }

        public void PrintDialog(IWin32Window owner)
        {
            using (var dlg = new PrintDialog { UseEXDialog = true })
            {
                dlg.PrinterSettings = new PrinterSettings();
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                    Print(dlg.PrinterSettings.PrinterName);
            }
        }

        public void ShowPreview(IWin32Window owner, bool modal, string printerName)
        {
            var form = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx(this, printerName);
            if (modal)
                form.ShowDialog(owner);
            else
                form.Show(owner);
        }

        public Bitmap RenderPage(int index, float dpi)
        {
            var size = OrientedSize;
            var bmp = new Bitmap(Math.Max(1, (int)(size.Width * dpi / 100f)), Math.Max(1, (int)(size.Height * dpi / 100f)));
            bmp.SetResolution(dpi, dpi);
            lock (Drawing)
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                g.ScaleTransform(dpi / 100f, dpi / 100f);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                Pages[index].Draw(g);
            }
            return bmp;
        }

        public void ExportToImage(string path)
        {
            using (var bmp = RenderPage(0, 150))
                bmp.Save(path, ImageFormat.Png);
        }

        public void ExportToPdf(string path)
        {
            using (var fs = File.Create(path))
                ExportToPdf(fs);
        }

        public void ExportToPdf(Stream stream)
        {
            var offsets = new List<long>();
            var w = new BinaryWriter(stream, Encoding.ASCII);
            long start = stream.Position;
            Action<string> write = s => w.Write(Encoding.ASCII.GetBytes(s));
            Action beginObj = () => { w.Flush(); offsets.Add(stream.Position - start); write((offsets.Count) + " 0 obj\n"); };
            write("%PDF-1.4\n");
            int pageCount = Math.Max(1, Pages.Count);
            beginObj();
            write("<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            beginObj();
            write("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pageCount).Select(i => (3 + i * 3) + " 0 R")) + "] /Count " + pageCount + " >>\nendobj\n");
            var size = OrientedSize;
            float pw = size.Width * 0.72f, ph = size.Height * 0.72f;
            for (int i = 0; i < pageCount; i++)
            {
                byte[] jpeg;
                int iw, ih;
                if (Pages.Count == 0)
                    Pages.Add(new DocumentPage());
                using (var bmp = RenderPage(i, 150))
                using (var ms = new MemoryStream())
                {
                    iw = bmp.Width;
                    ih = bmp.Height;
                    var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    var ep = new EncoderParameters(1);
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                    bmp.Save(ms, codec, ep);
                    jpeg = ms.ToArray();
                }
                int pageObj = 3 + i * 3;
                beginObj();
                write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /XObject << /Im{2} {3} 0 R >> >> /Contents {4} 0 R >>\nendobj\n", pw, ph, i, pageObj + 1, pageObj + 2));
                beginObj();
                write("<< /Type /XObject /Subtype /Image /Width " + iw + " /Height " + ih + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                w.Write(jpeg);
                write("\nendstream\nendobj\n");
                string content = string.Format(System.Globalization.CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} 0 0 cm /Im{2} Do Q", pw, ph, i);
                beginObj();
                write("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream\nendobj\n");
            }
            w.Flush();
            long xref = stream.Position - start;
            write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets)
                write(o.ToString("0000000000") + " 00000 n \n");
            write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            w.Flush();
        }

        public static PageDocument FromTable(TableData table, string title, PageHeaderFooter headerFooter, bool landscape, Font font)
        {
            var doc = new PageDocument { Name = string.IsNullOrEmpty(title) ? "Grid" : title.Split('\n')[0].Trim(), Landscape = landscape };
            var size = landscape ? new SizeF(1100, 850) : new SizeF(850, 1100);
            float margin = 50, y = 0, rowH = 18;
            font = font ?? new Font("Arial", 8f);
            var bold = new Font(font, FontStyle.Bold);
            float total = table.Widths.Sum();
            float scale = total <= 0 ? 1 : table.AutoWidth ? (size.Width - 2 * margin) / total : Math.Min(1f, (size.Width - 2 * margin) / total);
            var widths = table.Widths.Select(x => x * scale).ToList();
            DocumentPage page = null;
            var pages = new List<DocumentPage>();
            var headerArea = headerFooter?.Header ?? new PageHeaderArea { Font = new Font(font.FontFamily, 12f, FontStyle.Bold) };
            if (headerFooter == null && !string.IsNullOrEmpty(title))
                headerArea.Content.AddRange(new[] { string.Empty, title });
            var footerArea = headerFooter?.Footer ?? new PageFooterArea();
            if (headerFooter == null)
                footerArea.Content.AddRange(new[] { string.Empty, "[Page # of Pages #]" });
            bool hasHeader = headerArea.Content.Any(c => !string.IsNullOrEmpty(c));
            Action newPage = () =>
            {
                page = new DocumentPage();
                pages.Add(page);
                y = margin + (hasHeader ? 60 : 0);
                float x = margin, hy = y;
                for (int i = 0; i < table.Headers.Count; i++)
                {
                    var r = new RectangleF(x, hy, widths[i], rowH);
                    string h = table.Headers[i];
                    page.Items.Add(g => { g.FillRectangle(Brushes.Gainsboro, r); g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height); g.DrawString(h, bold, Brushes.Black, r); });
                    x += widths[i];
                }
                y += rowH;
            };
            newPage();
            foreach (var row in table.Rows.Concat(string.IsNullOrEmpty(table.Footer) ? new string[0][] : new[] { new[] { table.Footer } }))
            {
                if (y + rowH > size.Height - margin - 30)
                    newPage();
                float x = margin, ry = y;
                for (int i = 0; i < row.Length && i < Math.Max(1, widths.Count); i++)
                {
                    var r = new RectangleF(x, ry, row.Length == 1 ? widths.Sum() : widths[i], rowH);
                    string cell = row[i];
                    page.Items.Add(g => { g.DrawRectangle(Pens.LightGray, r.X, r.Y, r.Width, r.Height); g.DrawString(cell, font, Brushes.Black, r); });
                    x += i < widths.Count ? widths[i] : 0;
                }
                y += rowH;
            }
            for (int i = 0; i < pages.Count; i++)
            {
                int number = i + 1;
                Func<string, string> fill = c => (c ?? string.Empty).Replace("[Page # of Pages #]", number + " of " + pages.Count).Replace("[Page #]", number.ToString()).Replace("[Pages #]", pages.Count.ToString())
                    .Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Time Printed]", DateTime.Now.ToShortTimeString()).Replace("[User Name]", Environment.UserName);
                foreach (var area in new PageArea[] { headerArea, footerArea })
                {
                    var r = area == headerArea ? new RectangleF(margin, margin, size.Width - 2 * margin, 60) : new RectangleF(margin, size.Height - margin - 20, size.Width - 2 * margin, 20);
                    var f = area == headerArea ? area.Font : font;
                    for (int slot = 0; slot < 3 && slot < area.Content.Count; slot++)
                    {
                        string text = fill(area.Content[slot]);
                        var format = new StringFormat { Alignment = (StringAlignment)slot, LineAlignment = area.LineAlignment == BrickAlignment.Far ? StringAlignment.Far : area.LineAlignment == BrickAlignment.Near ? StringAlignment.Near : StringAlignment.Center };
                        pages[i].Items.Add(g => g.DrawString(text, f, Brushes.Black, r, format));
                    }
                }
            }
            doc.Pages.AddRange(pages);
            return doc;
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    // The print preview: the document's own rendered pages in a plain window, needing no printer; its Print button
    // prints as Print does.
    public class PrintPreviewFormEx : Form
    {
        internal PrintPreviewFormEx(Native.PageDocument document, string printerName)
        {
            Text = document.Name;
            Width = 900;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;
            var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray };
            for (int i = 0; i < document.Pages.Count; i++)
                pages.Controls.Add(new PictureBox { Image = document.RenderPage(i, 96), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(12) });
            var bar = new ToolStrip();
            bar.Items.Add("Print", null, (s, e) => document.Print(printerName));
            bar.Items.Add("Close", null, (s, e) => Close());
            Controls.Add(pages);
            Controls.Add(bar);
            FormClosed += (s, e) => { foreach (var p in pages.Controls.OfType<PictureBox>()) p.Image.Dispose(); Dispose(); };
        }
    }
}
