/*
 * Loads the quantity row of every product in one inventory group on a background worker and shows
 * the rows in an editable grid, where the user types counted quantities and marks rows Selected.
 * Counts can also come from a comma-delimited import file. The constructor binds an empty list and
 * starts bgwLoadData. LoadData fills _storeQtysTemp off the UI thread. The completion handler
 * copies that list into _storeQtys, runs any file import given to the constructor, and rebinds the
 * grid. Moving from the manual page to the review page builds _storeQtysUpdate, and
 * btnFinish_Click turns that list into audit records and InvStoreQty changes and saves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Utilities;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Common;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.RpcClasses;
using RT2_5.Models.Unmapped;

namespace POS2_5.Products
{
    public partial class QuantityAdjustmentForm : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        #region Private Fields

        /// <summary>
        /// Backing list of the manual-entry grid; the indices from
        /// gvStoreQtys.GetDataSourceRowIndex point into it. The completion handler replaces it with
        /// a new list, so bsStoreQtys has to be bound again after that replacement.
        /// </summary>
        private List<SelectCartItemViewModel> _storeQtys = new List<SelectCartItemViewModel>();
        /// <summary>
        /// Filled by LoadData on the worker thread. This keeps the list bound to the grid from
        /// being changed off the UI thread; bgwLoadData_RunWorkerCompleted copies it into
        /// _storeQtys.
        /// </summary>
        private List<SelectCartItemViewModel> _storeQtysTemp = new List<SelectCartItemViewModel>();
        /// <summary>
        /// Null until the user moves from pageManualModify to pageReviewChanges. It then holds
        /// every Selected row and feeds both the review grid and btnFinish_Click.
        /// </summary>
        private List<SelectCartItemViewModel> _storeQtysUpdate;
        /// <summary>
        /// Inventory group that every load, barcode search, audit lookup and InvStoreQty update in
        /// this form is filtered by.
        /// </summary>
        private long _invGroupId;
        /// <summary>
        /// When not blank, this file is imported automatically once the background load finishes.
        /// </summary>
        private string _csvFileName = string.Empty;
        /// <summary>
        /// Records parsed from the most recent import file, by either import path.
        /// </summary>
        private List<QtyImportRecord> _importItems;
        /// <summary>
        /// Import records that ImportCountsFromFile could not match to a row. It is cleared at the
        /// start of each such import and written out by CreateCsvFile.
        /// </summary>
        private List<QtyImportRecord> _unmatchedImportItems = new List<QtyImportRecord>();
        /// <summary>
        /// Barcode rows for the group, with inactive ones excluded. They are reloaded on every
        /// import and used to map import values to ProductIds.
        /// </summary>
        private List<ProductBarcodeViewModel> _barcodes;
        /// <summary>
        /// Result of the CAN_SEE_PRODUCT_COST permission check, passed to the layout loader.
        /// </summary>
        private bool _canSeeCost;
        /// <summary>
        /// Rows that the Set Unselected Visible Items To Zero option forced to zero and selected.
        /// btnFinish_Click uses their count for its confirmation prompt.
        /// </summary>
        private List<SelectCartItemViewModel> _unscanned;

        #endregion Private Fields

        #endregion Fields

        #region Constructors
        /// <summary>
        /// invGroupId picks the store whose quantities are loaded. A non-blank csvFileName is
        /// imported as soon as loading completes; the default empty string means no automatic
        /// import.
        /// </summary>
        public QuantityAdjustmentForm(long invGroupId, string csvFileName = "")
        {
            InitializeComponent();

            // These timing values only feed the trace text logged further down.
            DateTime methodStart = DateTime.Now; //Method Timing start
            DateTime sectionStart = DateTime.Now; //Method Timing start
            string loadLog = "Load Qty Adjust Form Timing:"; //Method Timing

            _invGroupId = invGroupId;
            _storeQtys = new List<SelectCartItemViewModel>();
            _csvFileName = csvFileName;

            loadLog += string.Format("{0}Initial Actions Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(sectionStart).TotalMilliseconds); //Method Timing
            sectionStart = DateTime.Now; //Method Timing start

            var globalPM = GlobalPM.Instance;
            sectionStart = DateTime.Now; //Method Timing start

            // Binds the empty list so the grid has a source while loading runs.
            // bgwLoadData_RunWorkerCompleted binds the loaded list in its place.
            bsStoreQtys.DataSource = _storeQtys;

            // The first page is selected at this point, so Back and Finish start disabled and Next
            // starts enabled.
            SetNavButtonsEnabled();

            _canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");

            // Applies the saved grid layout to gvStoreQtys; QuantityAdjustmentForm_FormClosing
            // saves it back on close.
            EntityServices.Utilities.LayoutsManager.LoadCustomLayout(globalPM.PersistenceManager, gvStoreQtys, _canSeeCost, globalPM.GetQueryStrategy(), LoggingService.Instance, globalPM.ExCoreInfo);

            // Custom sort mode sends the column's sorting to gvStoreQtys_CustomColumnSort. Default
            // keeps the grid's normal value comparison.
            colSku.SortMode = globalPM.CompanyInfo.UseNaturalSortForSku
                ? ColumnSortMode.Custom
                : ColumnSortMode.Default;

            colSkuExtended.SortMode = globalPM.CompanyInfo.UseNaturalSortForSkuExt
                ? ColumnSortMode.Custom
                : ColumnSortMode.Default;

            loadLog += string.Format("{0}Final Load Actions Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(sectionStart).TotalMilliseconds); //Method Timing
            loadLog += string.Format("{0}Complete Load Total Milliseconds: {1}", Environment.NewLine, DateTime.Now.Subtract(methodStart).TotalMilliseconds); //Method Timing
            LoggingService.Instance.LogTrace("Qty Adjust Trace", loadLog, globalPM.LoggingLevel);

            // Puts the company's own names on the description and UDF column headers where the
            // company has defined them.
            SetCompanyLabels();

            // Shown here and hidden in the finally block of bgwLoadData_RunWorkerCompleted, so it
            // disappears even if the load or the import fails.
            progressPanel1.Show();
            // LoadData runs on a worker thread. The rest of the setup, including any automatic
            // import, continues in bgwLoadData_RunWorkerCompleted on the UI thread.
            bgwLoadData.RunWorkerAsync();
        }

        /// <summary>
        /// Imports a count file for the constructor path. It matches records with several barcode
        /// lookups, collects the records it cannot match, and offers to save them. It must run
        /// after _storeQtys holds the loaded rows, because every match is looked up in that list.
        /// </summary>
        private void ImportCountsFromFile(string filePath)
        {
            string importLog = "ImportCountsFromFile Timing:"; //Method Timing
            Stopwatch stopWatchMethod = Stopwatch.StartNew(); //Method Timing start
            Stopwatch stopWatchSection = Stopwatch.StartNew(); //Method Timing start

            _importItems = FileUtilities.ParseFile<QtyImportRecord>(filePath, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

            stopWatchSection.Stop(); //Method Timing
            importLog += Environment.NewLine + "ParseFile" + " Total Milliseconds: " + stopWatchSection.Elapsed.TotalMilliseconds; //Method Timing

            stopWatchSection = Stopwatch.StartNew(); //Method Timing start
            // Cleared first so the unmatched list and the optional save file reflect only this
            // file.
            _unmatchedImportItems.Clear();

            _barcodes = new List<ProductBarcodeViewModel>();

            // Loads the active barcodes of the whole inventory group in one search. Matching below
            // then runs in memory, with no query per record.
            using (var srv = new viewInvGroupBarcodeSearchService())
            {
                var results = new EntityList<viewInvGroupBarcodeSearch>();
                var barcodeSplit = _importItems.GroupBy(g => g.SkuExtended).Select(s => s.Key).ToList();
                var dto = new viewInvGroupBarcodeSearchDTO(GlobalPM.Instance.CompanyCode, string.Empty);
                dto.InvGroupId = _invGroupId;
                dto.ExcludeInactive = true;
                results = srv.SearchBy(GlobalPM.Instance.PersistenceManager, dto,
                    LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                foreach (var result in results)
                    _barcodes.Add(new ProductBarcodeViewModel(result));
            }

            // Grouping before ToDictionary keeps the first entry for each barcode, so duplicate
            // barcodes do not make ToDictionary throw. Keys are the stored barcode text exactly as
            // stored, while the lookups below use the upper-cased, trimmed import value.
            var barcodeDict = _barcodes.GroupBy(g => g.Barcode).ToDictionary(x => x.Key, y => y.FirstOrDefault());

            stopWatchSection.Stop(); //Method Timing
            importLog += Environment.NewLine + "Load Barcodes, Count: " + barcodeDict.Count + ", Total Milliseconds: " + stopWatchSection.Elapsed.TotalMilliseconds; //Method Timing

            stopWatchSection = Stopwatch.StartNew(); //Method Timing start
            foreach (var item in _importItems)
            {
                ProductBarcodeViewModel barcode;
                SelectCartItemViewModel storeQty = null;

                // First attempt uses the whole import value, upper-cased and trimmed; for example
                // " abc12 " becomes "ABC12".
                barcodeDict.TryGetValue(item.SkuExtended.ToUpper().Trim(), out barcode);
                // The length check keeps the Substring calls below from failing on an empty value.
                if (barcode == null && item.SkuExtended.Length > 0)
                {
                    //trim barcode to see if it's in the weird format "020.005.042.044.0.80102"
                    string barcodeTrim = item.SkuExtended.Substring(0, item.SkuExtended.Length - 1).ToUpper().Trim();
                    // Second attempt drops the last character; for example "ABC12" becomes "ABC1".
                    barcodeDict.TryGetValue(barcodeTrim, out barcode);

                    if (barcode == null)
                    {
                        //trim barcode to see if it's in the weird format ".020.005.042.044.0.80102" and gives us "020.005.042.044.0.80102"
                        barcodeTrim = item.SkuExtended.Substring(1, item.SkuExtended.Length - 1).ToUpper().Trim();
                        // Third attempt drops the first character; for example ".ABC12" becomes
                        // "ABC12".
                        barcodeDict.TryGetValue(barcodeTrim, out barcode);
                        if (barcode == null)
                        {
                            barcodeDict.TryGetValue(barcodeTrim, out barcode);
                            if (barcode == null)
                            {
                                // Last fallback scans every barcode, upper-cases and trims the
                                // stored value, and compares it with the value that has its first
                                // character dropped. This can find stored barcodes whose case or
                                // spacing differs from their dictionary key.
                                barcode = _barcodes.FirstOrDefault(f => f.Barcode.ToUpper().Trim().Equals(barcodeTrim));
                            }
                        }
                    }
                }

                // A barcode match resolves through ProductId to the first row of that product.
                // Without one, the raw import value must equal SkuExtended exactly, with case and
                // spaces counted.
                if (barcode != null)
                {
                    storeQty = _storeQtys.FirstOrDefault(f => f.ProductId.Equals(barcode.ProductId));
                }
                else
                {
                    storeQty = _storeQtys.FirstOrDefault(f => f.SkuExtended == item.SkuExtended);
                }

                if (storeQty != null)
                {
                    // The count is added to what the row already holds, so repeated lines for a
                    // product add up. For example, lines of 3 and 2 on a row at 0 give 5. Any
                    // quantity typed before the import is kept and added to.
                    storeQty.SelectedQuantity += item.Quantity;
                    storeQty.Selected = true;
                    // A combined DateTime field takes priority over separate Date and Time fields.
                    // Text that cannot be parsed leaves ScannedTime as it was, and a later
                    // parseable line for the same product overwrites it.
                    if (!String.IsNullOrWhiteSpace(item.DateTime))
                    {
                        DateTime dt;
                        if (DateTime.TryParse(item.DateTime, out dt))
                            storeQty.ScannedTime = dt;
                    }
                    else if (!String.IsNullOrWhiteSpace(item.Date) && !String.IsNullOrWhiteSpace(item.Time))
                    {
                        string dtTemp = item.Date + " " + item.Time;
                        DateTime dt;
                        if (DateTime.TryParse(dtTemp, out dt))
                            storeQty.ScannedTime = dt;
                    }
                }
                else
                    _unmatchedImportItems.Add(item);
            }

            stopWatchSection.Stop(); //Method Timing
            importLog += Environment.NewLine + "Cylce Import Items" + " Total Milliseconds: " + stopWatchSection.Elapsed.TotalMilliseconds; //Method Timing

            stopWatchSection = Stopwatch.StartNew(); //Method Timing start
            // Takes every row with a scan time, including rows given one by an earlier import in
            // this session.
            var scanned = _storeQtys.Where(w => w.ScannedTime.HasValue).ToList();
            var productIds = scanned.Select(s => s.ProductId).ToList();
            var allTransfers = new List<viewInvStoreQtyAuditViewModel>();
            // The audit query is skipped when no row has a scan time.
            if (productIds?.Count > 0)
            {
                // The query window runs from the earliest scan time of any row up to now, so one
                // query covers every scanned product.
                var minScan = scanned.Min(m => m.ScannedTime) ?? DateTime.Now;
                var maxScan = DateTime.Now;
                using (var srv = new ViewInvStoreQtyAuditService())
                {
                    var product = srv.GetByProductIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, productIds, _invGroupId, minScan, maxScan, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                    foreach (var prod in product)
                    {
                        allTransfers.Add(new viewInvStoreQtyAuditViewModel(prod));
                    }
                }

                foreach (var item in scanned)
                {
                    if (item.ScannedTime.HasValue)
                    {
                        // Sums the EffectiveQtyChanged of audit rows for this product and group
                        // created at or after this row's own scan time, and adds the sum to the
                        // count. For example, a count of 10 scanned at 9:00 with one 9:30 audit
                        // row of -2 becomes 8.
                        int transferQty = allTransfers.Where(w => w.ProductId.Equals(item.ProductId) && w.InvGroupId.Equals(_invGroupId) && w.CreateDate >= item.ScannedTime).Sum(s => s.EffectiveQtyChanged);
                        item.SelectedQuantity += transferQty;
                    }
                }
            }
            stopWatchSection.Stop(); //Method Timing
            importLog += Environment.NewLine + "Handle Scanned Times and Sold Qtys" + " Total Milliseconds: " + stopWatchSection.Elapsed.TotalMilliseconds; //Method Timing

            // Stopped before the unmatched-items prompt, so the logged processing total does not
            // include time the user spends in dialogs.
            stopWatchMethod.Stop(); //Method Timing
            stopWatchSection = Stopwatch.StartNew(); //Method Timing start
            // Offered only when at least one record failed to match. Answering No leaves the
            // unmatched records in memory without writing a file.
            if (_unmatchedImportItems.Count > 0)
            {
                var result = string.Format("There were {0} items that could not be matched. Would you like to save them to a new file?", _unmatchedImportItems.Count);
                if (XtraMessageBox.Show(result, "Unmatched Items", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (SaveFileDialog fileDialog = new SaveFileDialog())
                    {
                        // The starting folder is the configured log path with "Logs" replaced by
                        // "Scans".
                        fileDialog.InitialDirectory = global::POS2_5.Properties.Settings.Default.LogFilePath.Replace("Logs", "Scans");
                        fileDialog.Filter = "csv files (*.csv)|*.csv";

                        if (fileDialog.ShowDialog() == DialogResult.OK)
                        {
                            var saveFilePath = fileDialog.FileName;
                            CreateCsvFile(saveFilePath);
                        }
                    }
                }
            }
            stopWatchSection.Stop(); //Method Timing
            importLog += Environment.NewLine + "Handle Unmatched Items" + " Total Milliseconds: " + stopWatchSection.Elapsed.TotalMilliseconds; //Method Timing

            importLog += Environment.NewLine + "Processing" + " Total Milliseconds: " + stopWatchMethod.Elapsed.TotalMilliseconds; //Method Timing
            LoggingService.Instance.LogTrace("Qty Adjust Trace", importLog, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Writes a header of SkuExtended,Quantity,Date,Time and then one line per unmatched
        /// record, with fields as they were read. For example, ABC with quantity 3 and no date or
        /// time becomes "ABC,3,,". WriteAllText replaces any existing file. Failures are logged and
        /// not shown to the user.
        /// </summary>
        private void CreateCsvFile(string filePath)
        {
            try
            {
                string csv = "SkuExtended" + "," + "Quantity" + "," + "Date" + "," + "Time";
                // Iterates over a copy of the unmatched list.
                foreach (var item in _unmatchedImportItems.ToList())
                {
                    csv += String.Format("{0}{1},{2},{3},{4}", Environment.NewLine, item.SkuExtended, item.Quantity, item.Date, item.Time);
                }
                File.WriteAllText(filePath, csv);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Replaces the headers of the Description1–4 and UDF1–UDF6 columns with the company's
        /// labels where a label is not blank. It changes nothing when the company has no label
        /// record.
        /// </summary>
        private void SetCompanyLabels()
        {
            var globalPM = GlobalPM.Instance;
            var companyLabel = globalPM.CompanyLabel;
            if (companyLabel != null && !companyLabel.IsNullEntity)
            {
                if (!String.IsNullOrWhiteSpace(companyLabel.Description1Label))
                {
                    colDescription.Caption = companyLabel.Description1Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.Description2Label))
                {
                    colDescription2.Caption = companyLabel.Description2Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.Description3Label))
                {
                    colDescription3.Caption = companyLabel.Description3Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.Description4Label))
                {
                    colDescription4.Caption = companyLabel.Description4Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.UDF1Label))
                {
                    colUDF1.Caption = companyLabel.UDF1Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.UDF2Label))
                {
                    colUDF2.Caption = companyLabel.UDF2Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.UDF3Label))
                {
                    colUDF3.Caption = companyLabel.UDF3Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.UDF4Label))
                {
                    colUDF4.Caption = companyLabel.UDF4Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.UDF5Label))
                {
                    colUDF5.Caption = companyLabel.UDF5Label;
                }

                if (!String.IsNullOrWhiteSpace(companyLabel.UDF6Label))
                {
                    colUDF6.Caption = companyLabel.UDF6Label;
                }
            }
        }

        /// <summary>
        /// Works from the visible pages only. On pageManualModify, the first of the three, Back is
        /// off, Next on and Finish off. On navigationPage1 Next is off and Finish on. Print Preview
        /// shows only on the review page. It runs at construction and after every page change.
        /// </summary>
        private void SetNavButtonsEnabled()
        {
            var pages = navigationFrame1.Pages.Where(x => x.PageVisible).ToList();
            btnPrevious.Enabled = !(navigationFrame1.SelectedPage == pages.FirstOrDefault());
            btnNext.Enabled = !(navigationFrame1.SelectedPage == pages.LastOrDefault());
            btnFinish.Enabled = (navigationFrame1.SelectedPage == pages.LastOrDefault());
            btnPrintPreview.Visible = navigationFrame1.SelectedPage == pageReviewChanges;
        }

        #endregion Constructors

        #region Private Methods

        #region Navigation Events

        /// <summary>
        /// Setting DialogResult closes a modally shown form, which raises FormClosing and saves the
        /// grid layout. Nothing is written to the database.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Page moves raise navigationFrame1_SelectedPageChanging, which can cancel them, and
            // then navigationFrame1_SelectedPageChanged.
            navigationFrame1.SelectPrevPage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            navigationFrame1.SelectNextPage();
        }

        /// <summary>
        /// Saves the reviewed counts. Inside a checkpoint it loads the InvStoreQty records of the
        /// selected products. For each row whose count differs from the store quantity it creates
        /// an audit record and sets the new quantity. It queues web quantity pushes and saves. The
        /// form closes with OK only when the final save reports success; the finally block clears
        /// cached quantities on every exit path.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            try
            {
                // Opened before any entity changes. RollbackCheckpoint is called when the store
                // quantity lookup returns null.
                GlobalPM.Instance.PersistenceManager.BeginCheckpoint();

                var webPushParams = new List<WebQtyPushRequestParams>();

                // Includes the rows zeroed by the unselected-to-zero option, because those rows
                // were marked Selected before _storeQtysUpdate was built.
                var adds = _storeQtysUpdate.Where(x => x.Selected).ToList();
                // Answering No returns before any query or entity change.
                if (_unscanned?.Count > 0)
                {
                    var result = $"You have chosen to set {_unscanned.Count} unselected items to quantity 0. Do you want to do this? This cannot be undone.";
                    if (XtraMessageBox.Show(result, "Confirm", MessageBoxButtons.YesNo) ==
                        System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                if (adds.Count > 0)
                {
                    var globalPM = GlobalPM.Instance;
                    var companyCode = globalPM.CompanyCode;
                    var invGroupId = _invGroupId;
                    var workstationId = GlobalPM.Instance.Workstation.WorkstationId;
                    var employeeId = GlobalPM.Instance.Employee.EmployeeId;
                    var productIds = adds.Select(x => x.ProductId).ToList();

                    var storeQtys = new EntityList<InvStoreQty>();
                    using (var srv = new InvStoreQtyService())
                    {
                        // DataSourceThenCache goes to the data source first, so the quantities
                        // being overwritten are current rather than cached.
                        storeQtys = srv.getByIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, productIds, invGroupId, LoggingService.Instance, QueryStrategy.DataSourceThenCache, GlobalPM.Instance.LoggingLevel);
                    }

                    //If store is null there is no way we can proceed so abort
                    if (storeQtys == null)
                    {
                        GlobalPM.Instance.RollbackCheckpoint();
                        XtraMessageBox.Show("Could not reach the server, please try again after a brief pause");
                        return;
                    }

                    var invToSave = new EntityList<Entity>();
                    var updatedProducts = "InvStoreQty Records";
                    foreach (var item in adds)
                    {
                        var oAvailableQty = item.AvailableQuantity;
                        var oSelectedQty = item.SelectedQuantity;

                        // The adjustment is the entered count minus the store quantity. For
                        // example, available 12 and entered 9 give -3, which becomes a decrement
                        // of 3 with previous quantity 12. A difference of zero skips the row: it
                        // gets no audit record and no store update.
                        var newSelectedQty = oSelectedQty - oAvailableQty;

                        if (newSelectedQty != 0)
                        {
                            var inc = true;
                            if (newSelectedQty < 0)
                            {
                                inc = false;
                                newSelectedQty = 0 - newSelectedQty;
                            }
                            // Rows whose product has no loaded InvStoreQty record are passed over
                            // without an audit record.
                            var storeQty = storeQtys.Find(x => x.ProductId == item.ProductId);
                            if (storeQty != null && !storeQty.IsNullEntity)
                            {
                                // UOM items carry their amounts in the UOM_ fields and zero in the
                                // whole-number fields. Other items have fractions cut off, so 4.7
                                // is recorded as 4.
                                var invStoreQtyAuditParams = new InvStoreQtyAuditParams(companyCode)
                                {
                                    InvGroupId = invGroupId,
                                    WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                                    ProductId = item.ProductId,
                                    ProductVendorId = null,
                                    InvStoreQtyId = storeQty.Id,
                                    Quantity = item.IsUOM ? 0 : Convert.ToInt32(Math.Truncate(newSelectedQty)),
                                    PreviousQty = item.IsUOM ? 0 : Convert.ToInt32(Math.Truncate(oAvailableQty)),
                                    Increment = inc,
                                    QtyType = 1,
                                    CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                                    ReasonId = 16,
                                    DocType = "Quantity Adjustment",
                                    AverageCost = item.AverageCost,
                                    CatalogPrice = item.CatalogPrice,
                                    UOM_Quantity = item.IsUOM ? newSelectedQty : 0,
                                    UOM_PreviousQty = item.IsUOM ? oAvailableQty : 0
                                };

                                // The created audit record is then detached from any receiving,
                                // purchase order or transaction id.
                                var storeQtyAdjust = InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                storeQtyAdjust.ReceivingId = null;
                                storeQtyAdjust.POId = null;
                                storeQtyAdjust.TransactionId = null;

                                invToSave.Add(storeQtyAdjust);

                                // Stores the full entered count, not the difference.
                                // Convert.ToInt32 rounds to the nearest whole number, with halves
                                // going to the even number.
                                storeQty.StoreQuantity = item.IsUOM ? 0 : Convert.ToInt32(oSelectedQty);
                                storeQty.UOMStoreQty = item.IsUOM ? oSelectedQty : 0;
                                storeQty.ModifyDate = DateTime.Now;
                                invToSave.Add(storeQty);

                                // Outside the Api2Cart v1.1 mode, each web item's InvStoreQty is
                                // queued once for a push; the Find keeps the same record from
                                // being queued twice.
                                if (!GlobalPM.Instance.IsApi2Cart_v1_1)
                                {
                                    if (GlobalPM.Instance.CompanyInfo.WebOrderAllowed && storeQty.Product.IsWebItem)
                                    {
                                        var webPushParam = webPushParams.Find(x => x.InvStoreQtyId == storeQty.Id);
                                        if (webPushParam == null)
                                        {
                                            webPushParams.Add(new WebQtyPushRequestParams(storeQty.InvGroupId, storeQty.Id, storeQty.ProductId));
                                        }
                                    }
                                }

                                updatedProducts += String.Format("{0}{1}, StoreQuantity: {2}", Environment.NewLine, storeQty.PrimaryKey, storeQty.StoreQuantity);
                            }


                        }
                        //We are batching to prevent large orders from running out of memory or becoming too much for the cache
                        var itemsToSave = invToSave.Where(w => w.RowState == DataRowState.Added).Count();
                        // Checked after every selected row. Once more than 10000 entities are in
                        // the Added state, the list is reduced to added and modified entities,
                        // push requests are created in Api2Cart v1.1 mode, and the list is saved.
                        if (itemsToSave > 10000)
                        {
                            List<Entity> recsToSave = invToSave.Where(w => w.RowState == DataRowState.Added
                                                        || w.RowState == DataRowState.Modified).ToList();
                            // Replaces the list contents with the added and modified entities,
                            // dropping entities in other states before the save.
                            invToSave.ReplaceRange(recsToSave);
                            if (GlobalPM.Instance.IsApi2Cart_v1_1)
                            {
                                EntityServices.Api2Cart_v1_1.a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, invToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            }

                            SaveResultWrapper invSaveResult = GlobalPM.Instance.SaveEntitesSafely(invToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        }
                    }

                    // The queued web pushes are sent by RPC before the final save below.
                    if (!GlobalPM.Instance.IsApi2Cart_v1_1)
                    {
                        if (webPushParams.Count() > 0)
                        {
                            RPCResult webPushResults = WebQuantityPushRequestRPC.WebQtyPushRequests_CreateRPC(GlobalPM.Instance.PersistenceManager, webPushParams, GlobalPM.Instance.CompanyCode);
                        }
                    }

                    // Final save of the remaining entities. When nothing changed, or the save does
                    // not report Ok, DialogResult is not set and the form stays open.
                    if (invToSave.Count > 0)
                    {

                        List<Entity> recsToSave = invToSave.Where(w => w.RowState == DataRowState.Added
                            || w.RowState == DataRowState.Modified).ToList();
                        invToSave.ReplaceRange(recsToSave);
                        if (GlobalPM.Instance.IsApi2Cart_v1_1)
                        {
                            EntityServices.Api2Cart_v1_1.a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, invToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        }

                        SaveResultWrapper invSaveResult = GlobalPM.Instance.SaveEntitesSafely(invToSave, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        if (invSaveResult.SaveResult != null
                            && invSaveResult.SaveResult.Ok)
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                }
            }
            catch (Exception ex) { LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true); }
            finally {
                // Runs on every exit, including the early returns and a logged exception.
                GlobalPM.Instance.RemoveQuantitiesFromCache();
            }
        }

        /// <summary>
        /// Refreshes the buttons on every page change. The update list is rebuilt only when moving
        /// from the manual page to the review page, so going back from the confirmation page keeps
        /// it as it is.
        /// </summary>
        private void navigationFrame1_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            SetNavButtonsEnabled();
            if (navigationFrame1.SelectedPage == pageReviewChanges && e.OldPage == pageManualModify)
            {
                _unscanned = new List<SelectCartItemViewModel>();
                // With the option checked, each grid row that is visible under the current
                // auto-filter and not selected is set to 0 and marked Selected. Those rows stay
                // selected at 0 if the user later goes back to the manual page.
                if (chkSetUnselectedToZero.Checked)
                {
                    int rows = gvStoreQtys.RowCount;
                    for (int i = 0; i < rows; i++)
                    {
                        // Visible index is converted to a row handle and then to a data-source
                        // index. Group rows have negative handles and are skipped.
                        var rowHandle = gvStoreQtys.GetVisibleRowHandle(i);
                        if (rowHandle > -1)
                        {
                            int dataRow = gvStoreQtys.GetDataSourceRowIndex(rowHandle);
                            // The index is bounds-checked before it is used on _storeQtys.
                            if (dataRow > -1 && dataRow < _storeQtys.Count)
                            {
                                var record = _storeQtys[dataRow];
                                if (record != null && !record.Selected)
                                {
                                    _storeQtys[dataRow].SelectedQuantity = 0;
                                    _storeQtys[dataRow].Selected = true;
                                    _unscanned.Add(_storeQtys[dataRow]);
                                }
                            }
                        }
                    }
                }
                // Built after the zeroing, so zeroed rows are part of the review and of what
                // btnFinish_Click saves.
                _storeQtysUpdate = _storeQtys.Where(x => x.Selected).ToList();

                bsStoreQtysUpdate.DataSource = _storeQtysUpdate;
            }
        }

        #endregion Navigation Events

        /// <summary>
        /// Entering a nonzero quantity selects the row automatically. Changing it to 0 does not
        /// clear Selected. Totals are recomputed after any cell change, including ticking Selected.
        /// </summary>
        private void gvStoreQtys_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colSelectedQuantity)
            {
                try
                {
                    if (e.RowHandle > -1)
                    {
                        int dataRow = gvStoreQtys.GetDataSourceRowIndex(e.RowHandle);
                        if (dataRow > -1 && dataRow < _storeQtys.Count)
                        {
                            var record = _storeQtys[dataRow];
                            if (record.SelectedQuantity != 0)
                            {
                                record.Selected = true;
                            }
                        }
                        // Redraws the row so the Selected checkbox shows a flag that was set in
                        // code.
                        gvStoreQtys.RefreshRow(e.RowHandle);
                    }
                }
                catch (Exception ex) { LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true); }
            }

            UpdateManualTotals();
        }

        /// <summary>
        /// Totals cover selected rows only. For example, two selected rows with store quantities 5
        /// and 7 and entered counts 4 and 8 show 12, 2 and 12.
        /// </summary>
        private void UpdateManualTotals()
        {
            var selected = _storeQtys.Where(x => x.Selected).ToList();
            txtAvailableQuantity.Text = string.Format("{0}", selected.Sum(i => i.AvailableQuantity));
            txtSelectedCount.Text = string.Format("{0}", selected.Count(i => i.Selected));
            txtSelectedQuantity.Text = string.Format("{0}", selected.Sum(i => i.SelectedQuantity));
        }

        /// <summary>
        /// Blocks Next from the manual page when no row is selected. The zero option is applied
        /// later, in SelectedPageChanged, so checking it does not get past this check.
        /// </summary>
        private void navigationFrame1_SelectedPageChanging(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangingEventArgs e)
        {
            if (e.Page == pageReviewChanges && e.OldPage == pageManualModify)
            {
                var adds = _storeQtys.Where(x => x.Selected).ToList();
                if (adds.Count == 0)
                {
                    XtraMessageBox.Show("You have not selected any quantities to update.");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Button import path. The user picks a file and each record is matched by a single
        /// case-insensitive, trimmed barcode comparison or an exact SkuExtended match. Records that
        /// do not match are not collected, and no save file is offered. Errors are logged and not
        /// shown.
        /// </summary>
        private void ImportCounts()
        {
            try
            {
                var importResult = string.Empty;
                var selectedFile = string.Empty;

                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = "c:\\";
                    fileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                    // FilterIndex is 1-based, so 2 preselects "All files".
                    fileDialog.FilterIndex = 2;
                    fileDialog.RestoreDirectory = true;

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        selectedFile = fileDialog.FileName;
                        if (!string.IsNullOrWhiteSpace(selectedFile))
                        {
                            _importItems = FileUtilities.ParseFile<QtyImportRecord>(selectedFile, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            _barcodes = new List<ProductBarcodeViewModel>();

                            var startTime = DateTime.Now;
                            using (var srv = new viewInvGroupBarcodeSearchService())
                            {
                                var results = new EntityList<viewInvGroupBarcodeSearch>();
                                var barcodeSplit = _importItems.GroupBy(g => g.SkuExtended).Select(s => s.Key).ToList();
                                var dto = new viewInvGroupBarcodeSearchDTO(GlobalPM.Instance.CompanyCode, string.Empty);
                                dto.InvGroupId = _invGroupId;
                                dto.ExcludeInactive = true;
                                results = srv.SearchBy(GlobalPM.Instance.PersistenceManager, dto,
                                    LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                                foreach (var result in results)
                                    _barcodes.Add(new ProductBarcodeViewModel(result));
                            }
                            LoggingService.Instance.LogTrace("Qty Adjust Trace", string.Format("Adjust Qtys Load Barcodes Total Milliseconds: {0}", DateTime.Now.Subtract(startTime).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
                            var imported = new List<SelectCartItemViewModel>();

                            foreach (var item in _importItems)
                            {
                                SelectCartItemViewModel storeQty = null;

                                // Compares the trimmed, upper-cased import value with every stored
                                // barcode, trimmed and upper-cased; there are no
                                // character-dropping fallbacks here.
                                var barcode = _barcodes.FirstOrDefault(f => f.Barcode.ToUpper().Trim().Equals(item.SkuExtended.ToUpper().Trim()));
                                if (barcode != null)
                                {
                                    storeQty = _storeQtys.FirstOrDefault(f => f.ProductId.Equals(barcode.ProductId));
                                }
                                else
                                {
                                    storeQty = _storeQtys.FirstOrDefault(f => f.SkuExtended == item.SkuExtended);
                                }

                                if (storeQty != null)
                                {
                                    storeQty.SelectedQuantity += item.Quantity;
                                    storeQty.Selected = true;
                                    // A row is added once for each matching record, so the same
                                    // row can appear more than once.
                                    imported.Add(storeQty);
                                    if (!String.IsNullOrWhiteSpace(item.DateTime))
                                    {
                                        DateTime dt;
                                        if (DateTime.TryParse(item.DateTime, out dt))
                                            storeQty.ScannedTime = dt;
                                    }
                                    else if (!String.IsNullOrWhiteSpace(item.Date) && !String.IsNullOrWhiteSpace(item.Time))
                                    {
                                        string dtTemp = item.Date + " " + item.Time;
                                        DateTime dt;
                                        if (DateTime.TryParse(dtTemp, out dt))
                                            storeQty.ScannedTime = dt;
                                    }
                                }
                            }

                            // Distinct collapses repeated rows. The scan-time adjustment covers
                            // only rows this file touched, unlike ImportCountsFromFile, which
                            // covers every row with a scan time.
                            var scanned = imported.Distinct().Where(w => w.ScannedTime.HasValue).ToList();
                            var productIds = scanned.Select(s => s.ProductId).ToList();
                            var allTransfers = new List<viewInvStoreQtyAuditViewModel>();
                            if (productIds?.Count > 0)
                            {
                                var minScan = scanned.Min(m => m.ScannedTime) ?? DateTime.Now;
                                var maxScan = DateTime.Now;
                                using (var srv = new ViewInvStoreQtyAuditService())
                                {
                                    var product = srv.GetByProductIdListAndInvGroupId(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, productIds, _invGroupId, minScan, maxScan, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                                    foreach (var prod in product)
                                    {
                                        allTransfers.Add(new viewInvStoreQtyAuditViewModel(prod));
                                    }
                                }

                                foreach (var item in scanned)
                                {
                                    if (item.ScannedTime.HasValue)
                                    {
                                        // Same rule as the constructor import: audit changes at or
                                        // after the row's scan time are added to the count.
                                        int transferQty = allTransfers.Where(w => w.ProductId.Equals(item.ProductId) && w.InvGroupId.Equals(_invGroupId) && w.CreateDate >= item.ScannedTime).Sum(s=>s.EffectiveQtyChanged);
                                        item.SelectedQuantity += transferQty;
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs even when the file dialog was cancelled, so the grid and totals are simply
                // refreshed in that case.
                gvStoreQtys.RefreshData();
                UpdateManualTotals();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnImportCounts_Click(object sender, EventArgs e)
        {
            ImportCounts();
        }

        /// <summary>
        /// Saves the grid layout under the view's Name on every close, whether the form was
        /// cancelled or finished.
        /// </summary>
        private void QuantityAdjustmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var globalPM = GlobalPM.Instance;

            EntityServices.Utilities.LayoutsManager.SaveCustomLayout(globalPM.PersistenceManager, gvStoreQtys, gvStoreQtys.Name, globalPM.GetQueryStrategy(), LoggingService.Instance, globalPM.ExCoreInfo);

        }

        /// <summary>
        /// Prints the review grid, titled with the current store's name.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                var globalPM = GlobalPM.Instance;
                var title = "Quantity Adjustment for Store " + globalPM.InvGroupName;
                GridControlUtilities.PrintGrid(this.gridControl1, title, this.LookAndFeel, globalPM.Employee.UserName, LoggingService.Instance, globalPM.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Reached for columns whose SortMode is Custom. Sku and SkuExtended both have field names
        /// starting with "Sku", and their order comes from NaturalSort.NatCompare on the string
        /// values, with null passed for null cells.
        /// </summary>
        private void gvStoreQtys_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column?.FieldName?.StartsWith("Sku") ?? false)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. LoadData works only on _storeQtysTemp and data services and
        /// touches no controls.
        /// </summary>
        private void bgwLoadData_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Queries the group's viewQtyAdjust rows in pages and wraps each one in a
        /// SelectCartItemViewModel in _storeQtysTemp. An exception is logged and the list stays as
        /// far as it got, possibly empty. The completion handler still runs and binds whatever was
        /// loaded.
        /// </summary>
        private void LoadData()
        {
            var stopWatchLoad = Stopwatch.StartNew();
            _storeQtysTemp.Clear();
            string logging = "Load Logging:";
            try
            {
                var taxRate = GlobalPM.Instance.CurrentLocationTaxRate;
                var dto = new viewQtyAdjustSearchDTO(GlobalPM.Instance.CompanyCode, _invGroupId);
                // Rows are fetched 10000 per page.
                dto.PageSize = 10000;
                using (var srv = new viewQtyAdjustService())
                {
                    var q = new RdbQuery(typeof(viewQtyAdjust));
                    q.AddClause(viewQtyAdjustDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);

                    PagedRdbQuery pagedQuery = new PagedRdbQuery(q);
                    pagedQuery.PageSize = dto.PageSize;
                    // Pages do not overlap, so no row is fetched twice across page boundaries.
                    pagedQuery.PagesShouldOverlap = false;
                    logging += Environment.NewLine + string.Format("Query Page Size: {0}", dto.PageSize);
                    EntityList<viewQtyAdjust> temp = new EntityList<viewQtyAdjust>();
                    temp = srv.ToEntityListPaged(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, pagedQuery, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    logging += Environment.NewLine + string.Format("{0} Total Products Loaded", temp.Count);

                    logging += LogLineUtil.Timing(Environment.NewLine + "Load Entities", ref stopWatchLoad, true);

                    foreach (var t in temp)
                    {
                        _storeQtysTemp.Add(new SelectCartItemViewModel(t));
                    }

                    logging += Environment.NewLine + string.Format("{0} Total ViewModels Loaded", _storeQtysTemp.Count);

                    logging += LogLineUtil.Timing(Environment.NewLine + "Load ViewModels", ref stopWatchLoad, false);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                // The trace text is logged whether or not loading failed.
                LoggingService.Instance.LogTrace("Quantity Adjust", logging, GlobalPM.Instance.LoggingLevel);
            }
        }
        /// <summary>
        /// Shows whatever object was passed with the progress report as the panel's description.
        /// </summary>
        private void bgwLoadData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPanel1.Description = string.Format("{0}", e.UserState);
        }

        /// <summary>
        /// Runs on the UI thread after LoadData. It copies the loaded rows into a new _storeQtys
        /// list and applies the constructor's import file. The finally block then hides the
        /// progress panel and binds the grid to the new list. The binding is needed because
        /// bsStoreQtys still points at the earlier empty list.
        /// </summary>
        private void bgwLoadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _storeQtys = _storeQtysTemp.ToList();

                if (!string.IsNullOrWhiteSpace(_csvFileName))
                {
                    ImportCountsFromFile(_csvFileName);
                    gvStoreQtys.RefreshData();
                    UpdateManualTotals();
                }


            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            {
                progressPanel1.Hide();
                bsStoreQtys.DataSource = _storeQtys;
                gvStoreQtys.RefreshData();
            }
        }
        #endregion Private Methods
    }
}
