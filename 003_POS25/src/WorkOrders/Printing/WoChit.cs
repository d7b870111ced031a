/*
 * Lays out a chit for roll paper: one detail band, kept whole, per bound record. Each band stacks
 * centred text lines and a Code 39 extended barcode of WorkOrderNum, all at fixed offsets. With no
 * side margins and RollPaper on, the page is the chit's 275 width and runs as long as the printed
 * content.
 */
using DevExpress.XtraReports.UI;

namespace POS2_5.WorkOrders.Printing
{
    /// <summary>
    /// A roll-paper work order chit, 275 wide: company, store, work order number and barcode,
    /// customer, phone and start date of each bound tag.
    /// </summary>
    public class WoChit : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        public WoChit()
        {
            InitializeComponent();
        }

        private static XRLabel NewLabel(string name, string expression, float top, float fontSize = 9.75F)
        {
            var label = new XRLabel { Name = name, LocationFloat = new DevExpress.Utils.PointFloat(0F, top), SizeF = new System.Drawing.SizeF(274F, 20F), Font = new DevExpress.Drawing.DXFont("Calibri", fontSize), TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter };
            label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return label;
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand { Name = "TopMargin", HeightF = 17F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", HeightF = 11F };
            this.Detail = new DetailBand { Name = "Detail", HeightF = 180F, KeepTogether = true };
            var barCode = new XRBarCode { Name = "xrBarCode1", LocationFloat = new DevExpress.Utils.PointFloat(0F, 66F), SizeF = new System.Drawing.SizeF(275F, 40F), AutoModule = true, Symbology = new DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator { CalcCheckSum = false, WideNarrowRatio = 3F }, TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter };
            barCode.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WorkOrderNum]"));
            this.Detail.Controls.AddRange(new XRControl[]
            {
                NewLabel("lblCompany", "[CompanyName]", 0F, 12F), NewLabel("lblStore", "[StoreName]", 22F),
                NewLabel("lblWorkOrderNum", "'Work Order: ' + [WorkOrderNum]", 44F), barCode,
                NewLabel("lblCustomer", "[CustomerName]", 110F), NewLabel("lblPhone", "[CustomerPhone]", 132F), NewLabel("lblStartDate", "[StartDate]", 154F)
            });
            this.Bands.AddRange(new Band[] { this.TopMargin, this.Detail, this.BottomMargin });
            this.Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 17F, 11F);
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.PageWidth = 275;
            this.RollPaper = true;
        }
    }
}
