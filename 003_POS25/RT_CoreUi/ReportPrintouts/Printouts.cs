using DevExpress.Drawing;
using DevExpress.XtraReports.UI;

namespace RT_CoreUi.ReportPrintouts
{
    /// <summary>
    /// A list printout: a title, a row of column captions on each page and a line for each row of
    /// its data source, each column bound to a property of the row.
    /// </summary>
    public abstract class ListPrintout : XtraReport
    {
        private readonly PageHeaderBand _header = new PageHeaderBand { HeightF = 60f };
        private readonly DetailBand _detail = new DetailBand { HeightF = 22f };
        private float _x;

        protected ListPrintout(string title)
        {
            Bands.Add(new TopMarginBand { HeightF = 50f });
            Bands.Add(_header);
            Bands.Add(_detail);
            Bands.Add(new BottomMarginBand { HeightF = 50f });
            Margins = new DevExpress.Drawing.DXMargins(50, 50, 50, 50);
            _header.Controls.Add(new XRLabel { Text = title, LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f), SizeF = new System.Drawing.SizeF(700f, 30f), Font = new DXFont("Arial", 14f, DXFontStyle.Bold) });
        }

        /// <summary>Adds a column: its caption, the property it shows, its width and an optional format ({0:C}).</summary>
        protected void AddColumn(string caption, string property, float width, string format = null)
        {
            _header.Controls.Add(new XRLabel { Text = caption, LocationFloat = new DevExpress.Utils.PointFloat(_x, 36f), SizeF = new System.Drawing.SizeF(width, 22f), Font = new DXFont("Arial", 9f, DXFontStyle.Bold) });
            var cell = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(_x, 0f), SizeF = new System.Drawing.SizeF(width, 22f), TextFormatString = format };
            cell.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + property + "]"));
            _detail.Controls.Add(cell);
            _x += width;
        }
    }

    /// <summary>The receiving documents of a receipt without a purchase order, with their costs.</summary>
    public class ReceivingPrintout : ListPrintout
    {
        public ReceivingPrintout(string costFormatString) : base("Receiving")
        {
            var cost = "{0:" + (string.IsNullOrEmpty(costFormatString) ? "C" : costFormatString) + "}";
            AddColumn("Receiving #", "ReceivingNum", 110f);
            AddColumn("Invoice #", "InvoiceNum", 100f);
            AddColumn("Vendor", "VendorName", 170f);
            AddColumn("Location", "LocationName", 120f);
            AddColumn("Freight", "TotalFreight", 90f, cost);
            AddColumn("Total Cost", "TotalCost", 110f, cost);
        }
    }

    /// <summary>The defective items sent to the distribution center on one transfer.</summary>
    public class TransferDefectivePrintout : ListPrintout
    {
        public TransferDefectivePrintout() : base("Defective Items Transfer")
        {
            AddColumn("Reference", "ReferenceNumber", 120f);
            AddColumn("SKU", "Sku", 110f);
            AddColumn("Description", "Description", 240f);
            AddColumn("Quantity", "Quantity", 80f, "{0:N0}");
            AddColumn("Employee", "UserName", 150f);
        }
    }

    /// <summary>Shelf labels, one a row of its data source: the store, the description, the SKU and the price.</summary>
    public class ProductLabelPrintout : XtraReport
    {
        private readonly DetailBand _detail = new DetailBand { HeightF = 100f };

        public ProductLabelPrintout()
        {
            DisplayName = "Product Labels";
            Bands.Add(new TopMarginBand { HeightF = 50f });
            Bands.Add(_detail);
            Bands.Add(new BottomMarginBand { HeightF = 50f });
            Margins = new DXMargins(50, 50, 50, 50);
            _detail.Controls.Add(new XRPanel { SizeF = new System.Drawing.SizeF(260f, 96f), Borders = DevExpress.XtraPrinting.BorderSide.All });
            AddField("Store", 4f, 4f, 250f, 7f);
            AddField("Description", 4f, 18f, 250f, 7f);
            AddField("Sku", 4f, 70f, 150f, 7f);
            AddField("Price", 160f, 66f, 96f, 12f, "{0:C}");
        }

        private void AddField(string property, float x, float y, float width, float size, string format = null)
        {
            var label = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(x, y), SizeF = new System.Drawing.SizeF(width, size * 2.5f), TextFormatString = format,
                Font = new DXFont("Arial", size, size > 10f ? DXFontStyle.Bold : DXFontStyle.Regular) };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", "[" + property + "]"));
            _detail.Controls.Add(label);
        }
    }
}
