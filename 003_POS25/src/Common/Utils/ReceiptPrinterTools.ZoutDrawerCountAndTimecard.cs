/*
 * Prints Z-out reports, cash drawer counts and time card chits as DevExpress reports, and chooses
 * the printer layout for transaction receipts. Each print method reads the current workstation
 * from GlobalPM and takes the first WorkstationPrinterLayout for a layout id. The Z-out and cash
 * count methods print straight to that entry's printer, or open a preview dialog when no printer
 * name results. The time card chit only prints. The layout chooser may show a selection prompt and
 * records the chosen printer in the static _printerName shared by the class. The print methods log
 * errors rather than throwing them.
 */
using DevExpress.XtraReports.UI;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {
        /// <summary>
        /// Holds the printer picked in the last selection prompt; GetPrinterLayoutId clears it on
        /// every call, so it only reflects the latest selection.
        /// </summary>
        static string _printerName = string.Empty;
        public static void PrintZout(List<ZoutViewModel> zoutList, ILoggingService logger, ExCoreInfo exCoreInfo, bool printLetter = false)
        {
            // fullTimer spans the whole method while subTimer measures each step; every step
            // appends a labelled entry to timing, which is written as one trace after the try
            // block, even when an exception was caught.
            Stopwatch fullTimer = Stopwatch.StartNew();
            Stopwatch subTimer = Stopwatch.StartNew();
            string timing = string.Format("Print Zout Timing:");

            try
            {
                //BGET THE PRINTER INFORMATION
                var printerLayouts = new EntityList<WorkstationPrinterLayout>();
                var workstation = GlobalPM.Instance.Workstation;
                // Uses the Z-out layout when one is set, else the sales receipt layout; e.g.
                // ZoutLayoutId null and SalesReceiptLayoutId 12 gives 12, and both null gives 0.
                long layoutId = (workstation.ZoutLayoutId == null) ? workstation.SalesReceiptLayoutId.GetValueOrDefault() : workstation.ZoutLayoutId.GetValueOrDefault();
                printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(layoutId);

                timing += LogLineUtil.Timing($"{Environment.NewLine}Retrieve Printer Layout", ref subTimer, true);

                string printerName = string.Empty;
                string layoutName = string.Empty;


                // Only the first workstation layout entry is used, and its printer name is kept
                // only when AutoPrintZout is on; otherwise the report is previewed rather than
                // printed.
                if (printerLayouts?.Count > 0)
                {
                    var prtLayoutId = printerLayouts[0].PrinterLayoutId;
                    printerName = (workstation.AutoPrintZout) ? printerLayouts[0].PrinterName : string.Empty;

                    // A zero layout id leaves layoutName empty, which selects the standard Z-out
                    // format below.
                    if (prtLayoutId > 0)
                    {
                        var layout = printerLayouts[0].PrinterLayout;
                        layoutName = layout.Name;
                    }
                } 
                else
                {
                    // With no workstation entry for this layout, the layout is looked up by id
                    // within the current company only to learn its name; printerName stays empty,
                    // so this path always previews.
                    using (PrinterLayoutService prtLayoutSvc = new PrinterLayoutService())
                    {
                        PrinterLayoutSearchDTO dto = new PrinterLayoutSearchDTO();
                        dto.CompanyCode = GlobalPM.Instance.CompanyCode;
                        dto.Id = layoutId;
                        EntityList<PrinterLayout> layouts = prtLayoutSvc.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        if (layouts != null && layouts.Count > 0)
                        {
                            var layout = layouts[0];
                            layoutName = layout.Name;
                        }
                    }
                }


                timing += LogLineUtil.Timing($"{Environment.NewLine}Identify Layout And PrinterName", ref subTimer, true);

                // Exact, case-sensitive match: only a layout named "Letter Receipt" gets the
                // letter-sized Z-out, and any other name, or none, gets the standard printout.
                if (layoutName == "Letter Receipt")
                {
                    using (ZoutPrintoutLetter report = new ZoutPrintoutLetter())
                    {
                        report.DataSource = zoutList;

                        // An empty or whitespace printer name means preview instead of printing
                        // directly.
                        if (!string.IsNullOrWhiteSpace(printerName))
                        {
                            PrinterTools.PrintReport(report, printerName, logger, exCoreInfo);
                        }
                        else
                        {
                            PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                        }
                    }
                }
                else
                {
                    using (ZoutPrintout report = new ZoutPrintout())
                    {
                        report.DataSource = zoutList;

                        if (!string.IsNullOrWhiteSpace(printerName))
                        {
                            PrinterTools.PrintReport(report, printerName, logger, exCoreInfo);
                        }
                        else
                        {
                            PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                        }
                    }
                }

                timing += LogLineUtil.Timing($"{Environment.NewLine}Print Or Preview Report", ref subTimer, false);
            }
            catch (Exception ex)
            {
                // Failures are logged with the caller's logger and not rethrown, so callers get no
                // signal that printing failed.
                logger.LogException(ex, exCoreInfo);
            }

            timing += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref fullTimer, false);
            LoggingService.Instance.LogTrace("Zouts", timing, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Prints the cash drawer count on the sales receipt layout's first printer, or previews
        /// it; unlike PrintZout there is no separate layout setting and no layout-name check.
        /// </summary>
        public static void PrintCashDrawerCount(List<CashDrawerCountViewModel> cashDrawerCountList, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Stopwatch fullTimer = Stopwatch.StartNew();
            Stopwatch subTimer = Stopwatch.StartNew();
            string timing = $"Print Timing:";

            try
            {
                var printerLayouts = new EntityList<WorkstationPrinterLayout>();
                Workstation workstation = GlobalPM.Instance.Workstation;

                printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(workstation.SalesReceiptLayoutId.GetValueOrDefault());
                timing += LogLineUtil.Timing($"{Environment.NewLine}Get Workstation Printer Layout", ref subTimer, true);

                var printerName = string.Empty;
                if (printerLayouts?.Count > 0)
                {
                    var prtLayoutId = printerLayouts[0].PrinterLayoutId;
                    // The printer name is kept only when AutoPrintCashCount is set; otherwise it
                    // stays empty and the report is previewed.
                    printerName = (workstation.AutoPrintCashCount) ? printerLayouts[0].PrinterName : string.Empty;
                }

                timing += LogLineUtil.Timing($"{Environment.NewLine}Pulled LayoutId And PrinterName", ref subTimer, true);

                using (CashDrawerCountPrintout report = new CashDrawerCountPrintout())
                {
                    report.DataSource = cashDrawerCountList;
                    report.CreateDocument(); /*Needed to calculate totals into the report for single records, otherwise totals will return null*/

                    timing += LogLineUtil.Timing($"{Environment.NewLine}Print Document Created", ref subTimer, true);

                    if (!string.IsNullOrWhiteSpace(printerName))
                    {
                        PrinterTools.PrintReport(report, printerName, logger, exCoreInfo);
                    }
                    else
                    {
                        // The preview uses the global logger and ExCoreInfo rather than the ones
                        // passed in.
                        PrinterTools.ShowPreviewDialog(report, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }

                    timing += LogLineUtil.Timing($"{Environment.NewLine}Print Or Preview Report", ref subTimer, true);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            subTimer.Stop();

            timing += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref fullTimer, false);
            LoggingService.Instance.LogTrace("Print CashDrawerCount", timing, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Chooses the receipt layout from the first transaction's type, optionally letting the
        /// user pick layout, printer and copies in a prompt. It returns null when the prompt is
        /// cancelled, so callers must handle null, and transactions must hold at least one item.
        /// </summary>
        private static PrinterSelectionResult GetPrinterLayoutId(List<TransactionViewModel> transactions, bool isPreview = false)
        {
            PrinterSelectionResult result = new PrinterSelectionResult();

            _printerName = string.Empty;

            // Type 3 uses the sales order layout, type 7 the estimate layout and any other type
            // the sales receipt layout; an unset setting yields 0.
            if (transactions[0].TransactionTypeId.Equals(3))
            {
                result.PrinterLayoutId = GlobalPM.Instance.Workstation.SalesOrderReceiptLayoutId.GetValueOrDefault();
            } 
            else if (transactions[0].TransactionTypeId.Equals(7))
            {
                result.PrinterLayoutId = GlobalPM.Instance.Workstation.EstimateLayoutId.GetValueOrDefault();
            }
            else
            {
                result.PrinterLayoutId = GlobalPM.Instance.Workstation.SalesReceiptLayoutId.GetValueOrDefault();
            }

            // The prompt appears when no layout is configured outside preview, or always when
            // DefaultReceiptPrintAction is 3. E.g. type 7 with EstimateLayoutId null and isPreview
            // false gives 0 and shows the prompt, while isPreview true skips it and returns 0.
            if ((result.PrinterLayoutId == 0 && !isPreview) || GlobalPM.Instance.Workstation.DefaultReceiptPrintAction == 3)
            {
                var printerLayouts = new List<PrinterLayoutViewModel>();
                var glbPM = GlobalPM.Instance;

                using (PrinterLayoutService printerService = new PrinterLayoutService())
                {
                    // Only layouts of the "Receipt Printer" printer type are offered in the
                    // prompt.
                    var printerTypeName = "Receipt Printer";
                    EntityList<PrinterLayout> layouts = printerService.GetByPrinterTypeName(glbPM.PersistenceManager, printerTypeName, LoggingService.Instance, glbPM.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (var prntLayout in layouts)
                    {
                        printerLayouts.Add(new PrinterLayoutViewModel(prntLayout));
                    }
                }

                // The configured layout id, possibly 0, is passed as the prompt's default
                // selection.
                var vm = new SelectPrintParams()
                {
                    manager = glbPM.PersistenceManager,
                    printerLayouts = printerLayouts,
                    logger = LoggingService.Instance,
                    exCoreInfo = glbPM.ExCoreInfo,
                    DefaultLayoutId = result.PrinterLayoutId
                };

                using (var form = new SelectPrintOptionsPrompt(vm))
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // On OK, the chosen layout, printer and copy count replace the defaults,
                        // and the printer is also stored in the shared _printerName.
                        result.PrinterLayoutId = form.SelectedLayout.Id;
                        result.PrinterName = form.SelectedPrinterName;
                        result.Copies = form.Copies;
                        _printerName = form.SelectedPrinterName;
                    }
                    else
                    {
                        // Cancel aborts the whole selection with null rather than falling back to
                        // the configured layout.
                        return null;
                    }
                }
            }

            // Without the prompt only PrinterLayoutId is set here; printer name and copies keep
            // the result object's defaults.
            return result;
        }

        /// <summary>
        /// Prints a time card chit straight to the printer of the first sales receipt layout entry.
        /// Nothing is printed when no entry exists or its layout id is not positive, and there is
        /// no preview path.
        /// </summary>
        public static void PrintTimecardChit(long id)
        {
            try
            {
                var gPM = GlobalPM.Instance;
                TimeCardBaseViewModel vm = null;

                using (viewTimeCardService svc = new viewTimeCardService())
                {
                    var tc = svc.GetById(gPM.PersistenceManager, id, LoggingService.Instance, gPM.GetQueryStrategy(), gPM.ExCoreInfo.LoggingLevel);
                    // Only a found record that is not a null entity is wrapped in a view model.
                    if (tc != null && !tc.IsNullEntity)
                    {
                        vm = new TimeCardBaseViewModel(tc);
                    }
                }

                var printerLayouts = new EntityList<WorkstationPrinterLayout>();
                printerLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(gPM.Workstation.SalesReceiptLayoutId.GetValueOrDefault());

                if (printerLayouts?.Count > 0)
                {
                    var printerName = printerLayouts[0].PrinterName;
                    var prtLayoutId = printerLayouts[0].PrinterLayoutId;
                    if (prtLayoutId > 0)
                    {
                        var layout = printerLayouts[0].PrinterLayout;
                        var report = new TimecardChit40col();
                        report.DataSource = new List<TimeCardBaseViewModel>() { vm };
                        // Always one copy, sent directly to the layout entry's printer name.
                        PrinterTools.PrintReport(report, printerName, printCopies: 1, LoggingService.Instance, gPM.ExCoreInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the global logger because the method takes no logger parameter.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
