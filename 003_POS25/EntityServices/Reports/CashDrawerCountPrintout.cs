/*
 * Builds a fixed receipt-roll report in code. The report has one table that holds a bold title row
 * and one row for each entry of Lines. Captions and formats come from Lines, and values are bound
 * by field name to each record of the data source. The table sits in the detail band, so it is
 * printed once for each record.
 */
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace EntityServices.Reports
{
    /// <summary>
    /// A cash drawer count on a receipt roll, one for each CashDrawerCountViewModel of its list: where and by whom it
    /// was counted, the count and value of each denomination, the counted total and the amount the drawer opens with.
    /// </summary>
    public class CashDrawerCountPrintout : XtraReport
    {
        /// <summary>
        /// One height is used for every cell, every row, the table and the detail band, so changing
        /// it rescales the whole layout.
        /// </summary>
        private const float RowHeight = 18f;
        /// <summary>
        /// The table width is split 60/40 by Row: 168 for the caption and 112 for the value.
        /// </summary>
        private const float Width = 280f;

        /// <summary>Each line: its caption (a format of the count when a count field follows), the count, the value and its format.</summary>
        private static readonly string[][] Lines =
        {
            new[] { "Store", null, "StoreName", null }, new[] { "Workstation", null, "WorkstationName", null },
            new[] { "Counted By", null, "UserName", null }, new[] { "Counted", null, "TimeStamp", "{0:g}" },
            new[] { "$100 x {0:N0}", "OneHundredDollarCount", "OneHundredDollarValue", "{0:C}" },
            new[] { "$50 x {0:N0}", "FiftyDollarCount", "FiftyDollarValue", "{0:C}" },
            new[] { "$20 x {0:N0}", "TwentyDollarCount", "TwentyDollarValue", "{0:C}" },
            new[] { "$10 x {0:N0}", "TenDollarCount", "TenDollarValue", "{0:C}" },
            new[] { "$5 x {0:N0}", "FiveDollarCount", "FiveDollarValue", "{0:C}" },
            new[] { "$1 x {0:N0}", "OneDollarCount", "OneDollarValue", "{0:C}" },
            new[] { "25c x {0:N0}", "TwentyFiveCentCount", "TwentyFiveCentValue", "{0:C}" },
            new[] { "10c x {0:N0}", "TenCentCount", "TenCentValue", "{0:C}" },
            new[] { "5c x {0:N0}", "FiveCentCount", "FiveCentValue", "{0:C}" },
            new[] { "1c x {0:N0}", "OneCentCount", "OneCentValue", "{0:C}" },
            new[] { "Counted Total", null, "TotalDenomAmount", "{0:C}" }, new[] { "Drawer Open Amount", null, "DrawerOpenAmount", "{0:C}" }
        };

        public CashDrawerCountPrintout()
        {
            RollPaper = true;
            // A page width of 330 minus the 25 left and 25 right margins leaves 280, which is
            // exactly Width.
            PageWidth = 330;
            Margins = new DXMargins(25, 25, 25, 25);
            // The table holds the title row plus 16 entries of Lines: (16 + 1) × 18 = 306.
            var table = new XRTable { WidthF = Width, HeightF = (Lines.Length + 1) * RowHeight };
            table.Rows.Add(Row("Cash Drawer Count", null, null, null, true));
            foreach (var line in Lines)
                table.Rows.Add(Row(line[0], line[1], line[2], line[3], false));
            // The band is one row taller than the table (324), which leaves a blank row after each
            // count.
            var detail = new DetailBand { HeightF = table.HeightF + RowHeight };
            detail.Controls.Add(table);
            Bands.Add(detail);
        }

        private static XRTableRow Row(string caption, string captionField, string valueField, string valueFormat, bool bold)
        {
            var row = new XRTableRow { HeightF = RowHeight };
            // When a caption field is given, the caption becomes the format string of a cell bound
            // to the count. For example, "$20 x {0:N0}" with a count of 3 prints "$20 x 3".
            // Otherwise the caption is static text.
            row.Cells.Add(Cell(caption, captionField, captionField == null ? null : caption, Width * 0.6f, TextAlignment.TopLeft, bold));
            // The value cell has no static text, only a binding and a format. For the title row
            // both are null, so the cell stays empty.
            row.Cells.Add(Cell(null, valueField, valueFormat, Width * 0.4f, TextAlignment.TopRight, bold));
            return row;
        }

        private static XRTableCell Cell(string text, string field, string format, float width, TextAlignment alignment, bool bold)
        {
            var cell = new XRTableCell
            {
                Text = text,
                WidthF = width,
                HeightF = RowHeight,
                CanGrow = false,
                WordWrap = false,
                TextAlignment = alignment,
                TextFormatString = format,
                Font = new DXFont("Arial", 8f, bold ? DXFontStyle.Bold : DXFontStyle.Regular)
            };
            // Without a field the cell keeps its static Text. With a field, the "[Name]"
            // expression supplies Text when the report runs.
            if (field != null)
                cell.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
            return cell;
        }
    }
}
