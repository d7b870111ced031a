/*
 * Prints one block per bound timecard on 275-wide roll paper. Each block shows the card id, the
 * user name, and the clock-in and clock-out times, one centred line each. Each label reads its
 * text from a field of the bound record when it prints.
 */
using DevExpress.XtraReports.UI;

namespace POS2_5.Common.Utils
{
    /// <summary>
    /// A roll-paper time card slip, 275 wide: time card number, employee, clock in and clock out of
    /// each bound time card.
    /// </summary>
    public class TimecardChit40col : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        public TimecardChit40col()
        {
            InitializeComponent();
        }

        private static XRLabel NewLabel(string name, string expression, float top, float fontSize = 9.75F)
        {
            // Every label is 274 wide, filling the 275 page. They are 20 high, and the tops used
            // are 0, 22, 44 and 66, which fit inside the 90-high detail band.
            var label = new XRLabel { Name = name, LocationFloat = new DevExpress.Utils.PointFloat(0F, top), SizeF = new System.Drawing.SizeF(274F, 20F), Font = new DevExpress.Drawing.DXFont("Calibri", fontSize), TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter };
            label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return label;
        }

        /// <summary>
        /// The detail band keeps each card's four lines together across a page break, and the
        /// margins match the 17 and 11 band heights.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand { Name = "TopMargin", HeightF = 17F };
            this.BottomMargin = new BottomMarginBand { Name = "BottomMargin", HeightF = 11F };
            this.Detail = new DetailBand { Name = "Detail", HeightF = 90F, KeepTogether = true };
            this.Detail.Controls.AddRange(new XRControl[]
            {
                NewLabel("lblTimecard", "'Time Card: ' + [Id]", 0F, 12F), NewLabel("lblEmployee", "[UserName]", 22F),
                NewLabel("lblClockIn", "'In: ' + [ClockInDateTime]", 44F), NewLabel("lblClockOut", "'Out: ' + [ClockOutDateTime]", 66F)
            });
            this.Bands.AddRange(new Band[] { this.TopMargin, this.Detail, this.BottomMargin });
            this.Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 17F, 11F);
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.PageWidth = 275;
            this.RollPaper = true;
        }
    }
}
