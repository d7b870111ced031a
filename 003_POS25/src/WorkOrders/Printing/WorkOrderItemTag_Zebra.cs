/*
 * Prints one fixed 225 x 125 page per bound record with zero margins, so each record fills exactly
 * one label. The single detail band has that same height. Four 17-high text lines sit at 17-unit
 * steps from the top, and the Code 39 extended barcode of WorkOrderNum fills 70 to 120 below them.
 */
using DevExpress.XtraReports.UI;

namespace POS2_5.WorkOrders.Printing
{
    /// <summary>
    /// The work order item tag for a Zebra label printer: one 2.25 x 1.25 inch label (one page) per bound
    /// tag, with the customer, phone, start date and a Code 39 barcode of WorkOrderNum.
    /// </summary>
    public class WorkOrderItemTag_Zebra : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        public WorkOrderItemTag_Zebra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The labels are left-aligned and smaller than the chit's labels so that four lines fit
        /// above the barcode. Each Text is evaluated from its expression when the label prints.
        /// </summary>
        private static XRLabel NewLabel(string name, string expression, float top)
        {
            var label = new XRLabel { Name = name, LocationFloat = new DevExpress.Utils.PointFloat(0F, top), SizeF = new System.Drawing.SizeF(225F, 17F), Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F) };
            label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return label;
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand { Name = "TopMargin", HeightF = 0F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", HeightF = 0F };
            this.Detail = new DetailBand { Name = "Detail", HeightF = 125F, KeepTogether = true };
            var barCode = new XRBarCode { Name = "xrBarCode1", LocationFloat = new DevExpress.Utils.PointFloat(0F, 70F), SizeF = new System.Drawing.SizeF(225F, 50F), AutoModule = true, Symbology = new DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator { CalcCheckSum = false, WideNarrowRatio = 3F }, TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter };
            barCode.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WorkOrderNum]"));
            this.Detail.Controls.AddRange(new XRControl[] { NewLabel("lblCompany", "[CompanyName]", 0F), NewLabel("lblCustomer", "[CustomerName]", 17F), NewLabel("lblPhone", "[CustomerPhone]", 34F), NewLabel("lblStartDate", "[StartDate]", 51F), barCode });
            this.Bands.AddRange(new Band[] { this.TopMargin, this.Detail, this.BottomMargin });
            this.Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 0F, 0F);
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.PageWidth = 225;
            this.PageHeight = 125;
        }
    }
}
