/*
 * Plain option holders with defaults: one set of switches for printing a pivot report, one for
 * printing a grid, and the session values a report form is opened with.
 */
namespace EntityServices.Models
{
    /// <summary>How a pivot report is printed.</summary>
    public class PrintGridOptions
    {
        /// <summary>
        /// Every pivot option except Landscape and PrintFilterHeaders starts on. A new instance
        /// therefore prints portrait, with a preview, all headers except filter headers, and both
        /// kinds of grid lines.
        /// </summary>
        public bool Landscape { get; set; }

        public bool ShowPreview { get; set; } = true;

        public bool PrintColumnHeaders { get; set; } = true;

        public bool PrintRowHeaders { get; set; } = true;

        public bool PrintDataHeaders { get; set; } = true;

        public bool PrintFilterHeaders { get; set; }

        public bool PrintHorzLines { get; set; } = true;

        public bool PrintVertLines { get; set; } = true;
    }

    /// <summary>How a grid is printed.</summary>
    public class PrintGridOptions_GridView
    {
        /// <summary>
        /// Every grid option starts as true. A caller turns one off by setting it to false.
        /// </summary>
        public bool AutoWidth { get; set; } = true;

        public bool Footer { get; set; } = true;

        public bool GroupFooter { get; set; } = true;

        public bool UsePrintStyles { get; set; } = true;
    }
}

namespace EntityServices.Models
{
    /// <summary>What a report form needs from the session that opens it.</summary>
    public class ReportConfigProperties
    {
        /// <summary>
        /// Each property holds only what the caller assigns. Reference-type properties stay null
        /// until set.
        /// </summary>
        public IdeaBlade.Persistence.QueryStrategy QueryStrategy { get; set; }

        public RT2_5.Models.Unmapped.ExCoreInfo ExCoreInfo { get; set; }

        public RT2_5.Models.Interfaces.ILoggingService LoggingService { get; set; }

        public bool WebOrderAllowed { get; set; }

        public string ClientId { get; set; }

        public string MailChimpApiKey { get; set; }

        public bool InvUseNaturalSort { get; set; }

        public bool UseNaturalSortForSku { get; set; }

        public bool UseNaturalSortForSkuExt { get; set; }

        public bool CashAdvantageEnabled { get; set; }

        public bool CanSeeProductCost { get; set; }
    }
}
