/*
 * Turns work orders, work order tags, chits and Z-out data into reports, then either sends each
 * report to a named printer or opens a preview dialog. The public entry points find the
 * workstation's configured printer layout and choose a report variant from the layout's name. When
 * the workstation has no layout row, they look the layout up through PrinterLayoutService. Work
 * order receipts also need a WorkOrderPrintSetting, which is chosen from stored rows or created
 * and saved when none is found. PrintZout first fills the Z-out's department and hourly sales
 * lists, then hands it to the list overload for printing.
 */
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace POS2_5.Common.Utils
{
    public partial class ReceiptPrinterTools
    {
        /// <summary>
        /// Builds the 40-column work order report. Each item is given the print settings and SKU
        /// preference before the items become the report's data source. The report is sent straight
        /// to printerName when one is given; otherwise a preview dialog opens.
        /// </summary>
        private static void PrintWorkOrder_40Col(List<PrintableWorkOrderViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo, PrinterLayout layout, WorkOrderPrintSetting workOrderPrintSetting, string printerName = "")
        {
            // The setting passed here can be null if GetConfiguredSetting could neither find nor
            // create one.
            var report = new EntityServices.Reports.WorkOrderPrintOut_40Col(workOrderPrintSetting);

            foreach (var item in items)
            {
                item.LoadPrintSettings(workOrderPrintSetting);
            }

            report.LoadLogo();

            // Set prefer print SKU
            foreach (var item in items)
            {
                // A null layout (the fallback path in PrintWorkOrder) counts as ShowSkuExt = true.
                item.SetPreferPrintSku(layout?.ShowSkuExt ?? true);
            }

            report.DataSource = items;

            // The print call runs on a thread-pool task that is not awaited, so this method
            // returns at once. Anything the task throws stays with the task and never reaches the
            // caller's catch block.
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                // Manual select the target printer.
                Task.Run(() => EntityServices.Utilities.PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Letter-size counterpart of PrintWorkOrder_40Col. It follows the same steps, and
        /// additionally hides the image section when no item has images.
        /// </summary>
        private static void PrintWorkOrderLetter(List<PrintableWorkOrderViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo, PrinterLayout layout, WorkOrderPrintSetting workOrderPrintSetting, string printerName = "")
        {
            var gpm = GlobalPM.Instance;

            foreach (var item in items)
            {
                item.LoadPrintSettings(workOrderPrintSetting);
            }

            var report = new EntityServices.Reports.WorkOrderPrintOut(workOrderPrintSetting);

            // Image counts are summed over all items, so one image on any item keeps the section.
            // For example, items with 0 and 3 images sum to 3, and the images stay visible.
            if (items.Sum(i => i.Images.Count()) == 0)
            {
                report.HideImages();
            }

            report.LoadLogo();

            // Set prefer print SKU
            foreach (var item in items)
            {
                item.SetPreferPrintSku(layout?.ShowSkuExt ?? true);
            }

            report.DataSource = items;

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                // Manual select the target printer.
                Task.Run(() => EntityServices.Utilities.PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Picks the work order print setting for the current company and inventory group. It uses,
        /// in order: a row for this group, then the first row returned, then a newly created
        /// default. It returns null only if creating the default throws.
        /// </summary>
        private static WorkOrderPrintSetting GetConfiguredSetting(ILoggingService logger, ExCoreInfo exCoreInfo, GlobalPM instance)
        {
            // The list holds only rows whose group matches or is null, and it is empty if the
            // query failed.
            var prsList = GetWorkOrderPrintSettings(instance.PersistenceManager, instance.GetQueryStrategy(), instance.CompanyCode, instance.InvGroupId, exCoreInfo);

            WorkOrderPrintSetting result = null;

            // There some configuration exist for print setting
            if (prsList.Count()>0)
            {
                // Find matched setting if there is inv group settings can be found
                result = prsList.FirstOrDefault(i => i.InvGroupId.Equals(instance.InvGroupId));

                // With no group match, every remaining row has a null group, so prsList[0] is a
                // company-wide setting.
                if (result == null || result.IsNullEntity)
                {
                    // Is there is no inv group setting, than use default setting
                    result = prsList[0];
                }
            }

            // Create default setting if there is no configured setting available
            if (result == null || result.IsNullEntity)
            {
                // If Create succeeds but the save throws, the unsaved new entity is still
                // returned. If Create itself throws, result stays null.
                try
                {
                    result = WorkOrderPrintSetting.Create(instance.PersistenceManager, instance.CompanyCode, logger, exCoreInfo.LoggingLevel);
                    var gpm = GlobalPM.Instance;
                    var newSettingLog = new EntityList<Entity> { result };
                    gpm.SaveEntitesSafely(newSettingLog, logger, exCoreInfo.LoggingLevel);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, exCoreInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the company's settings whose InvGroupId equals invGroupId or is null. Any
        /// exception is logged through the global LoggingService rather than a passed-in logger,
        /// and an empty list is returned.
        /// </summary>
        private static List<WorkOrderPrintSetting> GetWorkOrderPrintSettings(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long companyCode, long invGroupId, ExCoreInfo exCoreInfo)
        {
            var settings = new List<WorkOrderPrintSetting>();

            try
            {
                var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(WorkOrderPrintSetting));
                query.AddClause(WorkOrderPrintSettingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(WorkOrderPrintSettingDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                query.AddClause(WorkOrderPrintSettingDataRow.InvGroupIdEntityColumn, EntityQueryOp.IsNull);
                // The Or is added after the two InvGroupId clauses and joins those two, so the
                // company filter still applies to both alternatives.
                query.AddOperator(EntityBooleanOp.Or);

                var result = persistenceManager.GetEntities<WorkOrderPrintSetting>((IEntityQuery)query, queryStrategy);

                if (result.Count() > 0)
                {
                    settings.AddRange(result?.ToList());
                }
            }
            catch (Exception ex)
            {
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return settings;
        }

        /// <summary>
        /// Entry point for work order receipts. If the workstation's layout row has a
        /// PrinterLayoutId above zero, the named letter layouts print as letter and every other
        /// layout prints at 40 columns, to that row's printer. If no layout row exists, the layout
        /// is searched by the receipt layout id and the chosen report is previewed, not printed
        /// directly. In every other case, including a row whose PrinterLayoutId is 0 or less, the
        /// letter report is previewed with no layout.
        /// </summary>
        public static void PrintWorkOrder(List<PrintableWorkOrderViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var gpm = GlobalPM.Instance;
                // Resolved before any layout lookup, so a default setting may be created and saved
                // even if printing later fails.
                var workOrderPrintSetting = GetConfiguredSetting(logger, exCoreInfo, gpm);

                var workstationPrinterLayouts = new EntityList<WorkstationPrinterLayout>();
                workstationPrinterLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.WorkOrderReceiptLayoutId.GetValueOrDefault());

                if (workstationPrinterLayouts?.Count > 0)
                {
                    // Try find the printer layout attached to the WO Receipt layout
                    var layout = workstationPrinterLayouts[0].PrinterLayoutId;
                    var printerName = workstationPrinterLayouts[0].PrinterName;

                    if (layout > 0)
                    {
                        var printerLayout = workstationPrinterLayouts[0].PrinterLayout;
                        var layoutName = printerLayout.Name;

                        // Layout names are compared exactly, including case and spacing.
                        if (layoutName == "Letter Receipt" || layoutName== "Receipt Letter v2")
                        {
                            PrintWorkOrderLetter(items, logger, exCoreInfo, printerLayout, workOrderPrintSetting, printerName);
                        }
                        else
                        {
                            PrintWorkOrder_40Col(items, logger, exCoreInfo, printerLayout, workOrderPrintSetting, printerName);
                        }

                        // Returning here skips the letter fallback at the end of the method.
                        return;
                    }
                }
                else
                {
                    // Search printer layout if there is no PrinterLayout attached to workstation setup
                    using (var layoutTableSvc = new EntityServices.Services.PrinterLayoutService())
                    {
                        var dto = new EntityServices.DTO.PrinterLayoutSearchDTO();
                        dto.CompanyCode = GlobalPM.Instance.CompanyCode;
                        // A workstation without a receipt layout id searches with id 0.
                        dto.Id = GlobalPM.Instance.Workstation.WorkOrderReceiptLayoutId.GetValueOrDefault();

                        var searchResult = layoutTableSvc.SearchBy(gpm.PersistenceManager, dto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        if (searchResult != null && searchResult.Count > 0)
                        {
                            var printerLayout = searchResult[0];
                            var layoutName = printerLayout.Name;

                            if (layoutName == "Letter Receipt" || layoutName == "Receipt Letter v2")
                            {
                                PrintWorkOrderLetter(items, logger, exCoreInfo, printerLayout, workOrderPrintSetting);
                            }
                            else
                            {
                                PrintWorkOrder_40Col(items, logger, exCoreInfo, printerLayout, workOrderPrintSetting);
                            }

                            return;
                        }
                    }
                }

                // Reached when the layout row has no usable PrinterLayoutId, or when the search
                // returns nothing.
                PrintWorkOrderLetter(items, logger, exCoreInfo, null, workOrderPrintSetting);
            }
            catch (Exception ex)
            {
                // Errors raised while resolving the setting or layout, or while building the
                // report, are logged and swallowed. Nothing is printed when that happens.
                logger.LogException(ex, exCoreInfo);
            }
        }

        /// <summary>
        /// Builds the Zebra tag report. It prints directly to printerName when one is given, and
        /// otherwise opens a preview.
        /// </summary>
        private static void PrintWorkOrderTag_Zebra(List<WorkOrderPrintableTagViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
        {
            var report = new WorkOrders.Printing.WorkOrderItemTag_Zebra();
            report.DataSource = items;

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                // Manual select the target printer.
                Task.Run(() => EntityServices.Utilities.PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Builds the 40-column tag report. It sends output the same way as the Zebra variant.
        /// </summary>
        private static void PrintWorkOrderTag_40Col(List<WorkOrderPrintableTagViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo, string printerName = "")
        {
            var report = new WorkOrders.Printing.WorkOrderItemTag();
            report.DataSource = items;

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                // Manual select the target printer.
                Task.Run(() => EntityServices.Utilities.PrinterTools.PrintReport(report, printerName, logger, exCoreInfo));
            }
            else
            {
                EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
            }
        }

        /// <summary>
        /// Entry point for work order tags. Only the exact layout name "Tag 2.25 x 1.25" selects
        /// the Zebra report; every other layout uses the 40-column one. A printer name is passed
        /// only from the workstation layout row. Layouts found through the search are previewed.
        /// </summary>
        public static void PrintWorkOrderTag(List<WorkOrderPrintableTagViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // Try find printer defined layout
                var workstationPrinterLayouts = new EntityList<WorkstationPrinterLayout>();
                workstationPrinterLayouts = GlobalPM.Instance.GetWorkstationPrinterLayouts(GlobalPM.Instance.Workstation.WorkOrderTagLayoutId.GetValueOrDefault());

                if (workstationPrinterLayouts?.Count > 0)
                {
                    var layout = workstationPrinterLayouts[0].PrinterLayoutId;
                    var printerName = workstationPrinterLayouts[0].PrinterName;

                    if (layout > 0)
                    {
                        // PrinterLayout is read without a null check once PrinterLayoutId is above
                        // zero.
                        var layoutName = workstationPrinterLayouts[0].PrinterLayout.Name;

                        if (layoutName == "Tag 2.25 x 1.25")
                        {
                            PrintWorkOrderTag_Zebra(items, logger, exCoreInfo, printerName);
                        }
                        else
                        {
                            PrintWorkOrderTag_40Col(items, logger, exCoreInfo, printerName);
                        }

                        return;
                    }
                }                
                else
                {
                    // Search printer layout if there is no PrinterLayout attached to workstation setup
                    using (var layoutTableSvc = new EntityServices.Services.PrinterLayoutService())
                    {
                        var dto = new EntityServices.DTO.PrinterLayoutSearchDTO();
                        dto.CompanyCode = GlobalPM.Instance.CompanyCode;
                        dto.Id = GlobalPM.Instance.Workstation.WorkOrderTagLayoutId.GetValueOrDefault();

                        var searchResult = layoutTableSvc.SearchBy(GlobalPM.Instance.PersistenceManager, dto, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        if (searchResult != null && searchResult.Count > 0)
                        {
                            var layoutName = searchResult[0].Name;

                            if (layoutName == "Tag 2.25 x 1.25")
                            {
                                // No printer name is passed on this path, so the tag opens in the
                                // preview dialog.
                                PrintWorkOrderTag_Zebra(items, logger, exCoreInfo);
                            }
                            else
                            {
                                PrintWorkOrderTag_40Col(items, logger, exCoreInfo);
                            }

                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            // Runs after a caught exception too, and whenever no branch returned early. It sits
            // outside the try, so an exception here reaches the caller.
            PrintWorkOrderTag_40Col(items, logger, exCoreInfo);
        }

        /// <summary>
        /// Chits skip layout lookup and always open in the preview dialog.
        /// </summary>
        public static void PrintWorkOrderChit(List<WorkOrderPrintableTagViewModel> items, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var report = new WorkOrders.Printing.WoChit();
            report.DataSource = items;
            EntityServices.Utilities.PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
        }

        /// <summary>
        /// Fills the Z-out's DepartmentSales and HourlySales from the completed transaction detail
        /// rows between StartTime and EndTime. It then prints through the list overload and logs
        /// step timings at trace level.
        /// </summary>
        public static void PrintZout(ZoutViewModel zout, ILoggingService logger, ExCoreInfo exCoreInfo, bool printLetter = false)
        {
            // timeStartFP covers the whole method, while timeStart is handed by ref to each timing
            // step.
            var timeStartFP = System.Diagnostics.Stopwatch.StartNew();
            var timeStart = System.Diagnostics.Stopwatch.StartNew();
            string zoutTimings = "Print Zout Timing:";

            // Prepare the ZOUT data.
            using (var svc = new EntityServices.Services.viewTransactionFullDetailService())
            {
                var dto = new EntityServices.DTO.viewTransactionFullDetailSearchDTO(GlobalPM.Instance.CompanyCode);
                dto.FilterDate_start = zout.StartTime;
                dto.FilterDate_end = zout.EndTime;
                dto.InvGroupId = GlobalPM.Instance.InvGroupId;
                dto.WorkstationId = zout.WorkstationId;
                // Only completed transactions in the window for this one workstation (every
                // workstation of the store for the store X-out) count toward the cash-out figures.
                dto.TransactionStatuses = new List<string> { "Complete" };

                var queryStrategy = GlobalPM.Instance.GetQueryStrategy();
                var loggingLevel = GlobalPM.Instance.LoggingLevel;

                // The department and hourly groupings below both work on this one result set.
                var allSoldTrans = svc.SearchBy(GlobalPM.Instance.PersistenceManager, dto, EntityServices.Services.LoggingService.Instance, queryStrategy, loggingLevel);

                // Report Timings.
                zoutTimings += EntityServices.LogLineUtil.Timing($"{System.Environment.NewLine}Retrieve Dept and Hourly Sales Data", ref timeStart);

                // Department Sales:
                var departmentSalesList = new List<DepartmentSalesViewModel>();
                if (GlobalPM.Instance.CompanyInfo.ZoutShowDepartments)
                {
                    var limit = GlobalPM.Instance.CompanyInfo.ZoutDepartmentLimit;
                    // Departments are ranked by total line price, highest first. This ranking
                    // decides which departments survive the limit.
                    var departmentGroups = from g in allSoldTrans
                                 group g by g.Department into grouped
                                 orderby grouped.Sum(s => s.TotalLineItemPrice) descending
                                 select grouped;
                    foreach (var t in departmentGroups)
                    {
                        var department = new DepartmentSalesViewModel(t);

                        departmentSalesList.Add(department);

                        // The check runs after Add, so at least one department is kept even when
                        // the limit is 0 or less. With a limit of 5 and 8 departments, only the
                        // top 5 by line total are kept.
                        if (departmentSalesList.Count >= limit) break;
                    }
                }
                // An empty list is assigned when departments are turned off, so the property is
                // never left unset by this method.
                zout.DepartmentSales = departmentSalesList.OrderByDescending(o => o.ExtPrice).ToList();

                zoutTimings += EntityServices.LogLineUtil.Timing($"{System.Environment.NewLine}Build Department Sales Data", ref timeStart);

                // Hourly Sales:
                var hourlySalesList = new List<HourlySalesViewModel>();
                if (GlobalPM.Instance.CompanyInfo.ZoutShowHourBreakdown)
                {
                    // EndDate.Value throws if any returned row has no EndDate. Only hours that
                    // have sales get a group. For example, sales at 9:15, 9:50 and 14:05 produce
                    // two entries, for hours 9 and 14.
                    var hourgroups = from g in allSoldTrans
                                     group g by g.EndDate.Value.Hour into grouped
                                     select grouped;
                    foreach (var hr in hourgroups)
                    {
                        var hour = new HourlySalesViewModel(hr);

                        hourlySalesList.Add(hour);
                    }
                }
                // Hours are sorted ascending, because the grouping gives no order guarantee
                // relevant to printing.
                zout.HourlySales = hourlySalesList.OrderBy(o => o.Hour).ToList();

                zoutTimings += EntityServices.LogLineUtil.Timing($"{System.Environment.NewLine}Build Hourly Sales Data", ref timeStart);
            }

            // Wrapped in a one-element list for the overload that takes a list of Z-outs.
            var zoutList = new List<ZoutViewModel> { zout };

            PrintZout(zoutList, logger, exCoreInfo, printLetter);

            zoutTimings += EntityServices.LogLineUtil.Timing($"{System.Environment.NewLine}Print Zout", ref timeStart, false);
            zoutTimings += EntityServices.LogLineUtil.Timing($"{System.Environment.NewLine}Full Process", ref timeStartFP, false);

            // All collected timings are written as a single trace entry under the "Zouts"
            // category.
            EntityServices.Services.LoggingService.Instance.LogTrace("Zouts", zoutTimings, GlobalPM.Instance.LoggingLevel);
        }
    }
}
