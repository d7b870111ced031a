using DevExpress.XtraReports.UI;

namespace RT2_5.Models.Unmapped
{
    /// <summary>A report made ready to print (with an optional second copy, such as the merchant's) and the printer it goes to.</summary>
    public class ReportPrintData
    {
        public XtraReport Report { get; set; }

        public XtraReport Report2 { get; set; }

        public string PrinterName { get; set; }
    }
}
