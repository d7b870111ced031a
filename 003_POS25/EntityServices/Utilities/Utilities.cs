/*
 * Gathers helpers shared by the point-of-sale screens and services. They read pass-through rows by
 * position, clean scanned text, preview and print grids and reports, and open the cash drawer.
 * Others create and check store quantity rows, deduct transaction quantities on the server, write
 * audit rows and caption pivot fields. The rest make sure default departments and products exist,
 * queue web-store quantity pushes, and lock or unlock transfers and purchase orders. Most methods
 * save through the PersistenceManager they are given, and most catch exceptions and log them
 * through an optional logger, returning a fallback value or a MethodResult instead of throwing.
 * WebQtyPushUtility holds state in one shared instance: SetInvGroupId resets it, AddRequest
 * collects store row ids, and ProcessAll drains them into saved push requests.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>Reads the values of a pass-through result row (its ItemArray) by column position.</summary>
    public class ItemArrayUtilities
    {
        /// <summary>
        /// Never null, because the constructor replaces a null row with an empty array, so every
        /// getter can index without checking.
        /// </summary>
        private readonly object[] _items;

        public ItemArrayUtilities(object[] items)
        {
            _items = items ?? new object[0];
        }

        /// <summary>
        /// This is the single guard for all getters. An index outside the array and a DBNull value
        /// both come back as null, so a short row or a database null reads as an empty string or
        /// zero instead of throwing.
        /// </summary>
        private object At(int index)
        {
            return index >= 0 && index < _items.Length && !(_items[index] is DBNull) ? _items[index] : null;
        }

        public string GetString(int index)
        {
            // For example, a row whose item 2 is DBNull gives "" for GetString(2), and
            // GetString(9) on a three-item row gives "" as well.
            return At(index)?.ToString() ?? string.Empty;
        }

        public long GetLong(int index)
        {
            // Only null is caught. A value that Convert cannot turn into a number, such as a
            // non-numeric string, still throws FormatException.
            return At(index) == null ? 0 : Convert.ToInt64(At(index));
        }

        public int GetInt(int index)
        {
            // Convert.ToInt32 rounds a fractional value to the nearest even integer, so 2.5 gives
            // 2 and 3.5 gives 4. A value beyond the int range throws OverflowException.
            return At(index) == null ? 0 : Convert.ToInt32(At(index));
        }

        public decimal GetDecimal(int index)
        {
            // Strings are parsed with the current culture, so the decimal separator it expects
            // follows the machine's regional settings.
            return At(index) == null ? 0 : Convert.ToDecimal(At(index));
        }
    }

    public static class StringTools
    {
        public static string AlphaNumOnly(string text)
        {
            // Keeps the letters and digits of any script, as char.IsLetterOrDigit decides. For
            // example, "AB-12 c" gives "AB12c", and null gives "".
            return new string((text ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>A scanned barcode without the spaces, control characters and scanner prefix/suffix symbols around it.</summary>
        public static string CleanBarcode(string barcode)
        {
            // Control characters are removed first, then surrounding whitespace is trimmed, then
            // the listed symbols are trimmed from both ends only. For example, " *123*\r\n"
            // becomes " *123*", then "*123*", then "123". A symbol or space inside the code stays.
            return new string((barcode ?? string.Empty).Where(c => !char.IsControl(c)).ToArray()).Trim().Trim('*', '#', '~');
        }
    }

    public static class GridControlUtilities
    {
        /// <summary>The list index of the grid's focused row, or -1 when no row within the list is focused.</summary>
        public static int GetDataSourceRowIndex(GridView view, int count)
        {
            // The view maps the focused row handle to the row's position in the bound list. That
            // position differs from the handle once the grid is sorted or filtered.
            var index = view.GetDataSourceRowIndex(view.FocusedRowHandle);
            // The index is also checked against count, so an index past the end of a list that has
            // since shrunk gives -1. For example, with count 5 an index of 5 gives -1. Callers
            // should test for -1 before indexing.
            return index >= 0 && index < count ? index : -1;
        }

        /// <summary>Previews the grid for printing, headed by the report name, the user and the time.</summary>
        public static void PrintGrid(GridControl grid, string header, UserLookAndFeel lookAndFeel, string userName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // A new PrintingSystem is made on each call, and the link prints the grid's
                // current view.
                var link = new PrintableComponentLink(new PrintingSystem()) { Component = grid };
                var headerFooter = new PageHeaderFooter();
                headerFooter.Header.Content.Add(header);
                // The footer holds the user name followed by the current time in the culture's
                // short "g" date-time format.
                headerFooter.Footer.Content.Add($"{userName} {DateTime.Now:g}");
                link.PageHeaderFooter = headerFooter;
                // The header and footer are set before the document is built, so they are part of
                // the pages the preview shows.
                link.CreateDocument();
                link.ShowPreviewDialog(lookAndFeel);
            }
            catch (Exception ex)
            {
                // A failure while building or showing the preview is logged, not thrown. With no
                // logger it is dropped silently.
                logger?.LogException(ex, exCoreInfo);
            }
        }
    }

    public static class PrinterTools
    {
        public static PrinterSettings.StringCollection GetInstalledPrinters(string loggingLevel)
        {
            // Reads the static list of printers installed on this machine, whose names are
            // compared against in OpenDrawer.
            var printers = PrinterSettings.InstalledPrinters;
            // Only the count is traced, at the level the caller passes in.
            LoggingService.Instance.LogTrace("PrinterTools", $"{printers.Count} printers installed", loggingLevel);
            return printers;
        }

        public static PrintableComponentLink BuildDefaultPrintableComponentLink(PrintingSystem printingSystem)
        {
            // Builds a portrait link with equal 50-unit margins and an empty header and footer for
            // the caller to fill.
            return new PrintableComponentLink(printingSystem) { Landscape = false, Margins = new Margins(50, 50, 50, 50), PageHeaderFooter = new PageHeaderFooter() };
        }

        /// <summary>Prints the report on the named printer, copies times.</summary>
        public static void PrintReport(XtraReport report, string printerName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Delegates to the copies overload with a single copy.
            PrintReport(report, printerName, 1, logger, exCoreInfo);
        }

        public static void PrintReport(XtraReport report, string printerName, int printCopies, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // A null report does nothing and logs nothing.
            if (report == null)
                return;
            try
            {
                // Math.Max means zero or negative copies still print once: printCopies 0 gives one
                // print, and 3 gives three. Each copy is a separate Print call, so an exception
                // stops the remaining copies and skips the trace below.
                for (int copy = 0; copy < Math.Max(1, printCopies); copy++)
                    report.Print(printerName);
                logger?.LogTrace("PrinterTools", $"Printed {report.GetType().Name} on {printerName}", exCoreInfo?.LoggingLevel);
            }
            catch (Exception ex)
            {
                // Print errors are logged and swallowed, so the caller cannot tell that printing
                // failed.
                logger?.LogException(ex, exCoreInfo);
            }
        }

        /// <summary>Prints on a worker thread, so the screen does not wait for the printer.</summary>
        public static Task PrintReport_Task(XtraReport report, string printerName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The synchronous overload runs on the thread pool with one copy. Its exceptions are
            // caught inside, so the returned task always completes normally.
            return Task.Run(() => PrintReport(report, printerName, logger, exCoreInfo));
        }

        public static void ShowPreview(XtraReport report, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // Opens a non-modal preview, so the calling screen keeps running.
                report?.ShowPreview();
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }

        public static void ShowPreviewDialog(XtraReport report, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // The dialog form is modal and returns only after the user closes the preview.
                report?.ShowPreviewDialog();
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }

        /// <summary>Puts on each label the shortest barcode of its product (the easiest to scan), when the product has one.</summary>
        public static List<ProductLabelViewModel> LoadShortestBarcodes(PersistenceManager pm, List<ProductLabelViewModel> labels, QueryStrategy strategy, ILoggingService logger,
            string loggingLevel)
        {
            try
            {
                // Fetches the barcodes of all the labels' products in one query, not one query per
                // label.
                var barcodes = EntityTools.Query<ProductBarcode>(pm, strategy, "ProductId", labels.Select(l => l.ProductId).ToList());
                foreach (var label in labels)
                {
                    // Blank barcodes are skipped. Ties in length keep query order, because OrderBy
                    // is stable. For example, a product with "0123456789012" and "12345" gets
                    // "12345". A label whose product has no barcode keeps its current value.
                    var shortest = barcodes.Where(b => b.ProductId == label.ProductId && !string.IsNullOrWhiteSpace(b.Barcode)).OrderBy(b => b.Barcode.Length).FirstOrDefault();
                    if (shortest != null)
                        label.Barcode = shortest.Barcode;
                }
            }
            catch (PersistenceServerException ex)
            {
                // Only server persistence errors are caught here. Labels updated before the
                // failure keep their new barcodes.
                logger?.LogException(ex, loggingLevel);
            }
            // The same list instance is returned, changed in place.
            return labels;
        }
    }

    /// <summary>
    /// Opens the cash drawer: the drawer hangs on the receipt printer, which opens it when it receives the drawer's kick code.
    /// The code is sent as a raw print job; a workstation without a printer writes it to the file that appSettings
    /// "CashDrawerFile" names.
    /// </summary>
    public static class CashDrawerUtilities
    {
        /// <summary>
        /// Used when neither the caller nor the layout supplies a code. It is parsed by the same
        /// split as any configured code.
        /// </summary>
        private const string DefaultKickCode = "27,112,0,25,250";

        public static bool OpenDrawer(string printerName, string cashDrawerCode, bool log)
        {
            // The code is split on commas or spaces, and each entry becomes one byte. An entry
            // that is not a number from 0 to 255 becomes 0 instead of failing. For example, "10,
            // 20,x,300" gives bytes 10, 20, 0, 0.
            var codes = (NoCode(cashDrawerCode) ? DefaultKickCode : cashDrawerCode)
                .Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => byte.TryParse(s.Trim(), out var b) ? b : (byte)0).ToArray();
            try
            {
                // Read up front, but it is used only when no installed printer matches.
                var file = ConfigurationManager.AppSettings["CashDrawerFile"];
                // Both a missing printer name and a name that is not installed take the file
                // route. Contains compares names exactly, including case.
                if (string.IsNullOrWhiteSpace(printerName) || !PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName))
                {
                    // With no file configured, the bytes go to CashDrawer.bin in the log folder.
                    // WriteAllBytes replaces that file on every call.
                    file = string.IsNullOrWhiteSpace(file) ? Path.Combine(LoggingService.Instance.LogFolder, "CashDrawer.bin") : file;
                    File.WriteAllBytes(file, codes);
                }
                else
                {
                    var document = new PrintDocument { PrinterSettings = { PrinterName = printerName } };
                    // The bytes are turned into ASCII text and drawn at the page origin in a
                    // 1-point font. This is the only content of the print job.
                    document.PrintPage += (s, e) => e.Graphics.DrawString(Encoding.ASCII.GetString(codes), new System.Drawing.Font("Courier New", 1), System.Drawing.Brushes.Black, 0, 0);
                    document.Print();
                }
                // Only the success is logged, and the info level is fixed. The other overloads
                // always pass true.
                if (log)
                    LoggingService.Instance.LogInfo("CashDrawer", $"Drawer opened on {printerName}", "INFO");
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidPrinterException || ex is UnauthorizedAccessException)
            {
                LoggingService.Instance.LogException(ex, "ERROR");
                return false;
            }
        }

        /// <summary>Opens the drawer of the workstation's receipt printer.</summary>
        public static bool OpenCashDrawer(PersistenceManager pm, string cashDrawerCode, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // With no workstation in the session, no layout is looked up, and the drawer falls
            // back to the file route. The lookup asks for layout number 1.
            var layout = exCoreInfo?.Workstation == null ? null
                : EntityTools.GetMyWorkstationPrinterLayout(pm, exCoreInfo.Workstation, 1, strategy, logger, exCoreInfo);
            // Passes on to the single-layout overload, which resolves the code and the printer.
            return OpenCashDrawer(pm, layout, cashDrawerCode, logger, strategy, exCoreInfo);
        }

        /// <summary>Opens the drawer on the printer of the first of the workstation's layouts.</summary>
        public static bool OpenCashDrawer(PersistenceManager pm, IEnumerable<WorkstationPrinterLayout> layouts, string cashDrawerCode, ILoggingService logger,
            QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Null entities are skipped. A null or empty list gives a null layout, which takes the
            // file route.
            return OpenCashDrawer(pm, layouts?.FirstOrDefault(l => !l.IsNullEntity), cashDrawerCode, logger, strategy, exCoreInfo);
        }

        public static bool OpenCashDrawer(PersistenceManager pm, WorkstationPrinterLayout layout, string cashDrawerCode, ILoggingService logger, QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            // The caller's code wins unless NoCode rejects it, and then the layout's code is used.
            // If both are missing, OpenDrawer falls back to DefaultKickCode.
            var code = NoCode(cashDrawerCode) ? layout?.CashDrawerCode : cashDrawerCode;
            // A null layout or a null-entity layout gives no printer name, so the bytes are
            // written to the file.
            return OpenDrawer(layout == null || layout.IsNullEntity ? null : layout.PrinterName, code, true);
        }

        /// <summary>A workstation or layout without a kick code of its own holds none, or 0.</summary>
        private static bool NoCode(string cashDrawerCode)
        {
            // Whitespace around the zero is ignored, so " 0 " counts as no code, while "00" does
            // not.
            return string.IsNullOrWhiteSpace(cashDrawerCode) || cashDrawerCode.Trim() == "0";
        }
    }

    public static class InvStoreQtyUtil
    {
        /// <summary>Makes the store row of a product (no quantities yet) and saves it.</summary>
        public static InvStoreQty CreateStoreQuantity(PersistenceManager pm, long companyCode, long invGroupId, long productId, string skuExtended, decimal min, decimal max,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // DataSourceThenCache reads the database first, so a row another workstation has
            // already made is found. An existing row is returned unchanged, and the min and max
            // given here are not applied.
            var existing = EntityTools.GetInvStoreQty(pm, QueryStrategy.DataSourceThenCache, productId, invGroupId);
            if (!existing.IsNullEntity)
                return existing;
            // The three quantity figures start at zero, and only min and max take the caller's
            // values.
            var qty = InvStoreQty.Create(pm, companyCode, invGroupId, productId, skuExtended, 0, 0, 0, min, max, logger, exCoreInfo?.LoggingLevel);
            // Only the new row is saved, so other pending changes in the manager are left as they
            // are.
            pm.SaveChanges(new Entity[] { qty });
            return qty;
        }

        /// <summary>Makes the store row of a product and returns it as read through the store view.</summary>
        public static viewInvStoreQty CreateStoreQuantity_View(PersistenceManager pm, long companyCode, long invGroupId, long productId, string skuExtended, decimal min,
            decimal max, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            CreateStoreQuantity(pm, companyCode, invGroupId, productId, skuExtended, min, max, logger, exCoreInfo);
            // DataSourceOnly makes the view read the row just saved, not an older cached copy.
            return EntityTools.GetViewInvStoreQty(pm, QueryStrategy.DataSourceOnly, productId, invGroupId);
        }

        /// <summary>The product's store quantities (procCheckQtyRecordExists); a product without a store row gets one first.</summary>
        public static MethodResult<Entity> CheckQtyRecordExists(PersistenceManager pm, long productId, long invGroupId, ILoggingService logger, QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            var result = new MethodResult<Entity>();
            try
            {
                // The service is disposed when the check ends, even after an exception.
                using (var service = new procCheckQtyRecordExistsService())
                {
                    var dto = new procCheckQtyRecordExistsSearchDTO { InvGroupId = invGroupId, ProductId = productId };
                    var rows = service.SearchBy(pm, dto, logger, strategy, exCoreInfo);
                    // With no rows, a store row is created and the search runs once more. A second
                    // empty result is not retried.
                    if (rows.Count == 0)
                    {
                        var product = EntityTools.GetProductById(pm, strategy, productId);
                        // The company code comes from the session, or from the product when the
                        // session has none. Min and max start at zero.
                        CreateStoreQuantity(pm, exCoreInfo?.CompanyCode ?? product.CompanyCode, invGroupId, productId, product.SkuExtended, 0, 0, logger, exCoreInfo);
                        rows = service.SearchBy(pm, dto, logger, strategy, exCoreInfo);
                    }
                    result.ResultList.AddRange(rows);
                    // ContinueOn is false only when the search still finds nothing after the row
                    // was created.
                    result.ContinueOn = rows.Count > 0;
                    if (!result.ContinueOn)
                    {
                        result.Warn = true;
                        result.WarningMessage = "The product has no quantity record in this store.";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is reported through Exception and Log, and any rows added before it
                // stay in ResultList.
                result.Exception = ex;
                result.Log = ex.Message;
                logger?.LogException(ex, exCoreInfo);
            }
            return result;
        }

        /// <summary>The store rows of the products (product id to extended SKU); every product must have one, else the result names the SKUs missing.</summary>
        public static MethodResult<InvStoreQty> RetrieveQuantityRecords(PersistenceManager pm, Dictionary<long, string> productSkus, long invGroupId, ILoggingService logger,
            ExCoreInfo exCoreInfo)
        {
            var result = new MethodResult<InvStoreQty>();
            try
            {
                // A null dictionary is treated as empty, so the query runs with no product ids and
                // nothing counts as missing.
                productSkus = productSkus ?? new Dictionary<long, string>();
                // One query fetches the rows for all the products in this store group.
                result.ResultList.AddRange(EntityTools.Query<InvStoreQty>(pm, QueryStrategy.DataSourceThenCache, "ProductId", productSkus.Keys.ToList(), "InvGroupId", invGroupId));
                // Lists the SKU of every product with no returned row. For example, {1:"A", 2:"B"}
                // with a row only for product 1 gives missing ["B"], the warning "No store
                // quantity for: B" and ContinueOn false.
                var missing = productSkus.Where(p => result.ResultList.All(q => q.ProductId != p.Key)).Select(p => p.Value).ToList();
                result.ContinueOn = missing.Count == 0;
                if (!result.ContinueOn)
                {
                    result.Warn = true;
                    result.WarningMessage = "No store quantity for: " + string.Join(", ", missing);
                    result.Log = result.WarningMessage;
                }
            }
            catch (Exception ex)
            {
                result.Exception = ex;
                result.Log = ex.Message;
                logger?.LogException(ex, exCoreInfo);
            }
            return result;
        }

        /// <summary>Takes the quantities of a completed transaction off the store, on the server (InvStoreQtyRpc), once more if its relations were not ready.</summary>
        public static MethodResult<Entity> DeductQuantitiesFromStore_RPC(PersistenceManager pm, long transactionId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The transaction supplies its own store group and workstation. If it is not found,
            // the session's values are used, or 0 when the session has none.
            var transaction = EntityTools.GetTransactionById(pm, QueryStrategy.DataSourceThenCache, transactionId, logger, exCoreInfo);
            var invGroupId = transaction.IsNullEntity ? exCoreInfo?.InvGroup?.InvGroupId ?? 0 : transaction.InvGroupId;
            var workstationId = transaction.IsNullEntity ? exCoreInfo?.Workstation?.WorkstationId ?? 0 : transaction.WorkstationId;
            // The employee always comes from the session, never from the transaction.
            var employeeId = exCoreInfo?.Employee?.EmployeeId ?? 0;
            MethodResult<Entity> result = null;
            // The server method is called at most twice.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                try
                {
                    // The deduction runs on the server. A result that is not a
                    // MethodResult<Entity> fails the cast, and that failure is caught and logged
                    // like any other.
                    result = (MethodResult<Entity>)pm.InvokeServerMethod(InvStoreQtyRpc.DeductTransactionQtys, transactionId, invGroupId, workstationId, employeeId);
                }
                catch (Exception ex)
                {
                    logger?.LogException(ex, exCoreInfo);
                    result = new MethodResult<Entity> { Exception = ex, Log = ex.Message };
                }
                // Retries only when Log equals this exact message. Any other outcome ends the
                // loop, including a caught exception. For example, if the first call returns that
                // message, the second call's result is final, whatever it holds.
                if (result?.Log != "Unable to invoke EntityRelations.Initialize reflectively")
                    break;
            }
            // The trace is written whether the deduction succeeded or not, and it carries the
            // final Log.
            logger?.LogTrace("InvStoreQtyUtil", $"Deducted quantities of transaction {transactionId}: {result?.Log}", exCoreInfo?.LoggingLevel);
            return result;
        }
    }

    public static class TransactionAuditUtil
    {
        /// <summary>Adds a line to an audit log being built.</summary>
        public static void AppendLog(ref string log, string line)
        {
            // The caller's variable grows through ref. For example, null plus "a" gives "a", and
            // adding "b" then gives "a", a newline, then "b", using Environment.NewLine.
            log = string.IsNullOrEmpty(log) ? line : log + Environment.NewLine + line;
        }

        /// <summary>Writes a transaction audit row (procCreateTransactionAudit); a failure is logged, not thrown.</summary>
        public static bool CreateTransactionAudit(PersistenceManager pm, procCreateTransactionAuditSearchDTO audit, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // The procedure's parameters come from the audit DTO. A null DTO throws inside the
                // try, and that is returned as false.
                ProcRunner.Run<procCreateTransactionAudit>(pm, "procCreateTransactionAudit", audit.GetParameters(), logger, exCoreInfo?.LoggingLevel);
                return true;
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return false;
            }
        }
    }

    /// <summary>Gives each field of a pivot report a readable caption from its field name.</summary>
    public class LayoutMappingUtil
    {
        /// <summary>
        /// The pivot that the parameterless overload works on. The other overloads take theirs as
        /// an argument.
        /// </summary>
        private readonly PivotGridControl _pivot;
        /// <summary>
        /// The default for hiding fields that have no field name, used by the two shorter
        /// overloads.
        /// </summary>
        private readonly bool _hideUnmapped;

        /// <summary>
        /// Unless told otherwise, unmapped fields are hidden.
        /// </summary>
        public LayoutMappingUtil(PivotGridControl pivot, bool hideUnmapped = true)
        {
            _pivot = pivot;
            _hideUnmapped = hideUnmapped;
        }

        /// <summary>"TotalAmount" becomes "Total Amount"; fields without a field name are hidden when so asked.</summary>
        public void SetAllPivotGridFields()
        {
            // Captions are set, and showAllFields is off, so fields already hidden stay hidden.
            SetAllPivotGridFields(_pivot, true, _hideUnmapped, false);
        }

        public void SetAllPivotGridFields(PivotGridControl pivot)
        {
            SetAllPivotGridFields(pivot, true, _hideUnmapped, false);
        }

        /// <summary>Maps the pivot's fields: captions from the field names, unmapped fields hidden, every mapped field shown, each when asked.</summary>
        public void SetAllPivotGridFields(PivotGridControl pivot, bool setCaptions, bool hideUnmapped, bool showAllFields)
        {
            foreach (PivotGridField field in pivot.Fields)
            {
                // A field with no FieldName is only ever hidden, never shown. The continue skips
                // both showing it and captioning it.
                if (string.IsNullOrEmpty(field.FieldName))
                {
                    if (hideUnmapped)
                        field.Visible = false;
                    continue;
                }
                // Makes every mapped field visible, even one hidden in a saved layout. It never
                // hides one.
                if (showAllFields)
                    field.Visible = true;
                // Existing captions are kept. The pattern adds a space before each capital that
                // follows a lowercase letter or a digit. For example, "InvGroupId" becomes "Inv
                // Group Id", while "SKUCode" stays as it is because a capital after a capital is
                // not split.
                if (setCaptions && string.IsNullOrEmpty(field.Caption))
                    field.Caption = System.Text.RegularExpressions.Regex.Replace(field.FieldName, "(?<=[a-z0-9])(?=[A-Z])", " ");
            }
        }
    }

    /// <summary>Makes sure the defaults that the screens rely on exist: departments and products for labor, gift cards, flash items and AR payments.</summary>
    public static class TechnicianFunctions
    {
        public static Department ConfirmDefaultDepartment(PersistenceManager pm, long companyCode, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The default department is matched by the description "Default" within the company.
            return ConfirmDepartment(pm, companyCode, "Default", strategy, logger, exCoreInfo);
        }

        private static Department ConfirmDepartment(PersistenceManager pm, long companyCode, string description, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The lookup is by company and description, so a department created here is found on
            // later calls instead of being duplicated.
            var department = EntityTools.One<Department>(pm, strategy, "CompanyCode", companyCode, "Description", description);
            if (!department.IsNullEntity)
                return department;
            department = pm.CreateEntity<Department>();
            department.CompanyCode = companyCode;
            department.Description = description;
            pm.AddEntity(department);
            // Only the new department is saved.
            pm.SaveChanges(new Entity[] { department });
            logger?.LogInfo($"Created department {description}", exCoreInfo?.LoggingLevel);
            return department;
        }

        private static Product ConfirmProduct(PersistenceManager pm, long companyCode, long employeeId, string sku, string description, string flagColumn, QueryStrategy strategy,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The lookup is by SKU within the company. An existing product is returned as it is,
            // and its flag column is not checked.
            var product = EntityTools.One<Product>(pm, strategy, "CompanyCode", companyCode, "Sku", sku);
            if (!product.IsNullEntity)
                return product;
            product = Product.Create(pm, description, sku, sku, companyCode, employeeId, false, 0);
            // The flag is set by column name, for example "IsLabor" for the LABOR product.
            product.Assign(flagColumn, true);
            product.IsNonInventory = true;
            // Only the new product is saved, after the flag and IsNonInventory are set.
            pm.SaveChanges(new Entity[] { product });
            logger?.LogInfo($"Created default product {sku}", exCoreInfo?.LoggingLevel);
            return product;
        }

        public static Product ConfirmDefaultLaborProduct(PersistenceManager pm, long companyCode, long employeeId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The same pattern serves each default: a fixed SKU, a description and the flag column
            // that marks the product's role.
            return ConfirmProduct(pm, companyCode, employeeId, "LABOR", "Labor", "IsLabor", strategy, logger, exCoreInfo);
        }

        public static Product ConfirmDefaultGiftCardProduct(PersistenceManager pm, long companyCode, long employeeId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return ConfirmProduct(pm, companyCode, employeeId, "GIFTCARD", "Gift Card", "IsGiftCard", strategy, logger, exCoreInfo);
        }

        public static Product ConfirmDefaultFlashItem(PersistenceManager pm, long companyCode, long employeeId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return ConfirmProduct(pm, companyCode, employeeId, "FLASH", "Flash Item", "IsFlashItem", strategy, logger, exCoreInfo);
        }

        public static Product ConfirmDefaultArPaymentProduct(PersistenceManager pm, long companyCode, long employeeId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return ConfirmProduct(pm, companyCode, employeeId, "ARPAYMENT", "AR Payment", "IsArPayment", strategy, logger, exCoreInfo);
        }
    }

    /// <summary>Collects the store rows whose quantity changed and asks the web store to take the new quantities.</summary>
    public class WebQtyPushUtility
    {
        /// <summary>
        /// Filled from any thread. Locking on this set also guards _invGroupId in SetInvGroupId.
        /// The set drops duplicates, so a row added twice gives one request.
        /// </summary>
        private readonly HashSet<long> _invStoreQtyIds = new HashSet<long>();
        /// <summary>
        /// 0 means each store row's own group is used when the request is written.
        /// </summary>
        private long _invGroupId;

        /// <summary>
        /// One shared instance, so pending ids persist across calls and screens.
        /// </summary>
        public static WebQtyPushUtility Instance { get; } = new WebQtyPushUtility();

        public void SetInvGroupId(long invGroupId)
        {
            lock (_invStoreQtyIds)
            {
                _invGroupId = invGroupId;
                // Changing the store group drops the ids collected so far.
                _invStoreQtyIds.Clear();
            }
        }

        public void AddRequest(long invStoreQtyId)
        {
            lock (_invStoreQtyIds)
                _invStoreQtyIds.Add(invStoreQtyId);
        }

        /// <summary>Writes one push request for each collected store row and saves them.</summary>
        public void ProcessAll(PersistenceManager pm, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            long[] ids;
            lock (_invStoreQtyIds)
            {
                // Takes a copy and clears the set under the lock, then works outside it, so
                // AddRequest is not blocked while the database runs. Ids added meanwhile wait for
                // the next call.
                ids = _invStoreQtyIds.ToArray();
                _invStoreQtyIds.Clear();
            }
            if (ids.Length == 0)
                return;
            try
            {
                var requests = new EntityList<Entity>();
                // Ids whose rows are no longer found produce no request.
                foreach (var qty in EntityTools.Query<InvStoreQty>(pm, QueryStrategy.DataSourceThenCache, "Id", ids))
                    requests.Add(WebQtyPushRequest.Create(pm, qty.CompanyCode, _invGroupId == 0 ? qty.InvGroupId : _invGroupId, qty.Id, qty.ProductId, logger, exCoreInfo?.LoggingLevel));
                // All the requests are saved together in one SaveChanges call.
                pm.SaveChanges(requests);
            }
            catch (Exception ex)
            {
                // On failure the ids have already been cleared, so they are sent again only if
                // they are added again.
                logger?.LogException(ex, exCoreInfo);
            }
        }
    }

    public static class TransferOperations
    {
        /// <summary>Releases the lock of the transfer, when its row carries one, and saves the release.</summary>
        public static Transfer UnLockTransfer(PersistenceManager pm, Transfer transfer, ILoggingService logger, string loggingLevel)
        {
            // The transfer is returned unchanged when it is null, a null entity, has no IsLocked
            // column, or is not locked. The column check lets tables without lock columns pass
            // through.
            if (transfer == null || transfer.IsNullEntity || !transfer.Table.Columns.Contains("IsLocked") || !transfer.Value<bool>("IsLocked"))
                return transfer;
            transfer.Assign("IsLocked", false);
            transfer.Assign("LockedReason", null);
            transfer.Assign("LockedBy", null);
            transfer.Assign("LockedWorkstationId", null);
            // Only the transfer itself is saved, with all four lock fields cleared together.
            pm.SaveChanges(new Entity[] { transfer });
            logger?.LogTrace("Transfer", $"Unlocked {transfer.Id}", loggingLevel);
            return transfer;
        }
    }

    public static class PurchaseOrderOperations
    {
        /// <summary>Marks the purchase order as being worked on (why, by whom, where) and saves it, so other workstations see the lock.</summary>
        public static PurchaseOrder LockPurchaseOrder(PersistenceManager pm, PurchaseOrder purchaseOrder, string reason, long employeeId, long workstationId, ILoggingService logger,
            string loggingLevel)
        {
            // Any lock the row already held is overwritten with these values.
            purchaseOrder.Assign("IsLocked", true);
            purchaseOrder.Assign("LockedReason", reason);
            purchaseOrder.Assign("LockedBy", employeeId);
            purchaseOrder.Assign("LockedWorkstationId", workstationId);
            // Only the purchase order is saved, and a save failure reaches the caller.
            pm.SaveChanges(new Entity[] { purchaseOrder });
            logger?.LogTrace("PurchaseOrder", $"Locked {purchaseOrder.Id}: {reason}", loggingLevel);
            return purchaseOrder;
        }

        public static PurchaseOrder UnLockPurchaseOrder(PersistenceManager pm, PurchaseOrder purchaseOrder, ILoggingService logger, string loggingLevel)
        {
            // Clears the lock fields whatever their current state, without the column or lock
            // checks that UnLockTransfer makes.
            purchaseOrder.Assign("IsLocked", false);
            purchaseOrder.Assign("LockedReason", null);
            purchaseOrder.Assign("LockedBy", null);
            purchaseOrder.Assign("LockedWorkstationId", null);
            pm.SaveChanges(new Entity[] { purchaseOrder });
            logger?.LogTrace("PurchaseOrder", $"Unlocked {purchaseOrder.Id}", loggingLevel);
            return purchaseOrder;
        }
    }

    public static class AWSTools
    {
        /// <summary>The company's S3 settings (the default row), or the null entity.</summary>
        public static AWSS3 BuildS3Settings(PersistenceManager pm, CompanyInfo companyInfo)
        {
            // Returns the row with IsDefault true, reading the database first.
            return EntityTools.One<AWSS3>(pm, QueryStrategy.DataSourceThenCache, "IsDefault", true);
        }
    }
}

namespace EntityServices.Api2Cart_v1_1
{
    using EntityServices.Utilities;

    /// <summary>The web store (Api2Cart) side of inventory: the store rows in a save get a push request each, saved with them.</summary>
    public static class a2cUtilities
    {
        public static void CreatePushRequests(PersistenceManager pm, EntityList<Entity> entities, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // ToList takes a copy first, because the loop adds to the same list and would
                // otherwise change it while it is being enumerated. Each store row's own group is
                // used, with no override as in WebQtyPushUtility.
                foreach (var qty in entities.OfType<InvStoreQty>().ToList())
                    entities.AddSafe(WebQtyPushRequest.Create(pm, qty.CompanyCode, qty.InvGroupId, qty.Id, qty.ProductId, logger, exCoreInfo?.LoggingLevel));
            }
            catch (Exception ex)
            {
                // Requests added before a failure stay in the list and are saved with it.
                logger?.LogException(ex, exCoreInfo);
            }
        }
    }
}
