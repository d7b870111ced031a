using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace EntityServices.Reports
{
    /// <summary>
    /// The Z-out of a workstation on a receipt roll, bound to a list of ZoutViewModel: the period, the sales, the
    /// tenders taken, the drawer (opening count, cash taken, cash expected), then the department and hourly sales.
    /// Each part is a table stacked under the one before; a list part is filled from the list its Tag is bound to and
    /// is left out when the list is empty.
    /// </summary>
    public class ZoutPrintout : XtraReport
    {
        private const float RowHeight = 18f;
        private readonly DetailBand _detail = new DetailBand();
        private readonly Dictionary<XRTable, string[]> _lists = new Dictionary<XRTable, string[]>();
        private readonly float _width;

        public ZoutPrintout()
            : this(null, 280f, true)
        {
            RollPaper = true;
            PageWidth = 330;
        }

        /// <summary>
        /// The printout with its title (null: the Z-out's own, Z-Out or X-Out) and width; without sales it shows the
        /// period, the tenders and the drawer.
        /// </summary>
        protected ZoutPrintout(string title, float width, bool withSales)
        {
            _width = width;
            Margins = new DXMargins(25, 25, 25, 25);
            Bands.Add(_detail);
            _detail.BeforePrint += (sender, e) => Arrange();

            var period = AddTable();
            var heading = AddRow(period, title, null, true);
            if (title == null)
                heading.Cells[0].ExpressionBindings.Add(new ExpressionBinding("Text", "[Title]"));
            AddLine(period, "Workstation", "WorkstationName", null);
            AddLine(period, "From", "StartTime", "{0:g}");
            AddLine(period, "To", "EndTime", "{0:g}");
            if (withSales)
            {
                var sales = AddTable();
                AddRow(sales, "Sales", null, true);
                AddLine(sales, "Transactions", "TransactionCount", "{0:N0}");
                AddLine(sales, "Subtotal", "Subtotal", "{0:C}");
                AddLine(sales, "Discounts", "TotalDiscounts", "{0:C}");
                AddLine(sales, "Tax", "Taxes", "{0:C}");
                AddLine(sales, "Total", "Total", "{0:C}");
            }
            AddList("Tenders", "Tenders", "TenderType", null, "Amount");
            var drawer = AddTable();
            AddRow(drawer, "Drawer", null, true);
            AddLine(drawer, "Opening Count", "OpeningAmount", "{0:C}");
            AddLine(drawer, "Cash Taken", "CashTotal", "{0:C}");
            AddLine(drawer, "Paid In", "PaidIn", "{0:C}");
            AddLine(drawer, "Paid Out", "PaidOut", "{0:C}");
            AddLine(drawer, "Expected In Drawer", "ExpectedCash", "{0:C}");
            if (withSales)
            {
                AddList("Departments", "DepartmentSales", "Department", null, "ExtPrice");
                AddList("Hourly Sales", "HourlySales", "Hour", "{0}:00", "ExtPrice");
            }
        }

        private XRTable AddTable()
        {
            var table = new XRTable { WidthF = _width };
            _detail.Controls.Add(table);
            return table;
        }

        /// <summary>A row of the caption and the field of the ZoutViewModel shown with the format.</summary>
        private void AddLine(XRTable table, string caption, string field, string format)
        {
            var cell = AddRow(table, caption, null, false).Cells[1];
            cell.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + field + "]"));
            cell.TextFormatString = format;
        }

        /// <summary>A row of a text and an amount; a heading row is bold.</summary>
        private XRTableRow AddRow(XRTable table, string text, string amount, bool heading)
        {
            var row = new XRTableRow { HeightF = RowHeight };
            row.Cells.Add(Cell(text, _width * 0.6f, TextAlignment.TopLeft, heading));
            row.Cells.Add(Cell(amount, _width * 0.4f, TextAlignment.TopRight, heading));
            table.Rows.Add(row);
            return row;
        }

        private static XRTableCell Cell(string text, float width, TextAlignment alignment, bool bold)
        {
            return new XRTableCell
            {
                Text = text,
                WidthF = width,
                HeightF = RowHeight,
                CanGrow = false,
                WordWrap = false,
                TextAlignment = alignment,
                Font = new DXFont("Arial", 8f, bold ? DXFontStyle.Bold : DXFontStyle.Regular)
            };
        }

        /// <summary>A part filled from a list of the ZoutViewModel: a heading, then a row of each item's text and amount.</summary>
        private void AddList(string heading, string listField, string textField, string textFormat, string amountField)
        {
            var table = AddTable();
            _lists.Add(table, new[] { heading, textField, textFormat, amountField });
            table.ExpressionBindings.Add(new ExpressionBinding("Tag", "[" + listField + "]"));
            table.BeforePrint += (sender, e) => Fill(table);
        }

        private void Fill(XRTable table)
        {
            var fields = _lists[table];
            table.Rows.Clear();
            var items = (table.Tag as IEnumerable)?.Cast<object>().ToList();
            if (items == null || items.Count == 0)
                return;
            AddRow(table, fields[0], null, true);
            foreach (var item in items)
                AddRow(table, Value(item, fields[1], fields[2]), Value(item, fields[3], "{0:C}"), false);
        }

        private static string Value(object item, string field, string format)
        {
            var value = TypeDescriptor.GetProperties(item).Find(field, true)?.GetValue(item);
            return value == null ? string.Empty : string.Format(format ?? "{0}", value);
        }

        /// <summary>Fills the list parts, leaves out the empty ones and stacks the parts one under the other.</summary>
        private void Arrange()
        {
            float y = 0;
            foreach (var table in _detail.Controls.OfType<XRTable>())
            {
                if (_lists.ContainsKey(table))
                    Fill(table);
                table.Visible = table.Rows.Count > 0;
                table.HeightF = table.Rows.Count * RowHeight;
                table.LocationFloat = new PointFloat(0f, y);
                if (table.Visible)
                    y += table.HeightF + RowHeight / 2;
            }
            _detail.HeightF = y;
        }
    }

    /// <summary>The Z-out on a letter page, for workstations whose Z-out layout is "Letter Receipt".</summary>
    public class ZoutPrintoutLetter : ZoutPrintout
    {
        public ZoutPrintoutLetter()
            : base(null, 750f, true)
        {
        }
    }
}
