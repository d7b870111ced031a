using System.Collections.Generic;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.ViewModels
{
    /// <summary>What the print options prompt offers and starts with.</summary>
    public class SelectPrintParams
    {
        public PersistenceManager manager { get; set; }

        public List<PrinterLayoutViewModel> printerLayouts { get; set; }

        public ILoggingService logger { get; set; }

        public ExCoreInfo exCoreInfo { get; set; }

        public long DefaultLayoutId { get; set; }
    }

    /// <summary>The layout, printer and copies chosen for a print.</summary>
    public class PrinterSelectionResult
    {
        public long PrinterLayoutId { get; set; }

        public string PrinterName { get; set; } = string.Empty;

        public int Copies { get; set; } = 1;
    }
}
