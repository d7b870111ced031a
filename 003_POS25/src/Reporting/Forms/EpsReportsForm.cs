/*
 * Loads EPS payment history for a chosen date range into a pivot grid and lets the user arrange
 * it, save and restore layouts, limit one field to its top X values, print the grid and reprint
 * receipts for selected cells. Refresh starts a BackgroundWorker whose DoWork fills _tempData from
 * the history service; RunWorkerCompleted then swaps that list into _dataList and rebinds it to
 * the pivot. Layout actions from the layout widget are routed to RestoreLayout or SaveLayout, and
 * the _isUpdatingLayout flag keeps SetShowTopX from reacting while a restore rewrites the Top X
 * editors. Reprint maps selected cells back to records by list index, so _dataList must always be
 * the list bound to the pivot.
 */
using DevExpress.Data;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common.Utils;
using POS2_5.EpsClasses;
using POS2_5.UserControls.Widgets;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.RT_CoreEvents;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;



namespace POS2_5.Reporting.Forms
{
    public partial class EpsReportsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Identifies this report to the layout widget and to SaveLayout_Json, so layouts are
        /// stored and listed per report.
        /// </summary>
        private String _reportName;
        /// <summary>
        /// The list currently bound through bsDataList; btnReprint_Click indexes it with
        /// ListSourceRowIndex, so it must be replaced only together with the binding.
        /// </summary>
        private ObservableCollection<viewEpsHistoryViewModel> _dataList;
        /// <summary>
        /// Filled on the worker thread and handed to _dataList only in RunWorkerCompleted, so the
        /// bound list is never swapped in the middle of a fetch.
        /// </summary>
        private ObservableCollection<viewEpsHistoryViewModel> _tempData;
        private ObservableCollection<FieldNamesViewModel> _fieldNames;
        private LayoutViewModel _currentLayout;
        /// <summary>
        /// Replaced by the header text that a loaded layout returns; used as the window title and
        /// as the first line of the print header.
        /// </summary>
        private string _defaultHeader = "EPS History Report";
        private PrintingSystem printingSystem1 = new PrintingSystem();
        private PrintableComponentLink printableComponentLink1 = new PrintableComponentLink();
        /// <summary>
        /// True only while RestoreLayout applies a non-null layout; SetShowTopX returns at once
        /// while it is set, so the editor changes made by the restore do not overwrite the
        /// top-value settings that came from the layout.
        /// </summary>
        private bool _isUpdatingLayout;

        public EpsReportsForm(string reportName)
        {
            InitializeComponent();

            _reportName = reportName;
            _dataList = new ObservableCollection<viewEpsHistoryViewModel>();
            // Replaces the design-time type with the live collection, which stays empty until the
            // first refresh.
            bsDataList.DataSource = _dataList;
            _tempData = new ObservableCollection<viewEpsHistoryViewModel>();

            layoutWidget1.SendLayout += LayoutWidget1_SendLayout;
            // Hands the widget the persistence manager, form parameters and report name it needs
            // to list and store layouts; its actions come back through SendLayout.
            layoutWidget1.SetProps(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _reportName);

            printableComponentLink1 = PrinterTools.BuildDefaultPrintableComponentLink(printingSystem1);
            printableComponentLink1.Component = pivotReportInventory;

            _fieldNames = new ObservableCollection<FieldNamesViewModel>();
            // Adds one lookup item per pivot field; SetShowTopX and RestoreLayout match the lookup
            // value against field.Name, so each item's value must be that Name.
            foreach (PivotGridField field in pivotReportInventory.Fields)
            {
                // The designer sets no captions, so each item shows its FieldName, e.g.
                // "CardHolderName".
                string caption = string.IsNullOrWhiteSpace(field.Caption) ? field.FieldName : field.Caption;
                _fieldNames.Add(new FieldNamesViewModel(field.Name, caption, field.FieldName));
            }
            bsFieldNames.DataSource = _fieldNames;

            dateRangeWidget1.SetLabel("End Date");
        }

        private void LayoutWidget1_SendLayout(LayoutWidgetActionEnum action, LayoutViewModel layout)
        {
            // LoadLayout and RestoreDefault both go through RestoreLayout; NewLayout only records
            // the layout without touching the grid, and SaveLayoutAs and any other action do
            // nothing here.
            switch (action)
            {
                case LayoutWidgetActionEnum.LoadLayout:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.NewLayout:
                    _currentLayout = layout;
                    break;
                case LayoutWidgetActionEnum.RestoreDefault:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.SaveLayout:
                    SaveLayout(pivotReportInventory, layout);
                    break;
                case LayoutWidgetActionEnum.SaveLayoutAs:
                    break;
                default:
                    break;
            }
        }

        public void RestoreLayout(LayoutViewModel vm)
        {
            var layoutMapper = new LayoutMappingUtil(pivotReportInventory, false);

            // A null layout leaves the grid, the editors and _currentLayout unchanged.
            if (vm == null)
                return;

            _currentLayout = vm;

            _isUpdatingLayout = true;

            // Clears the Top X editors first, so a layout with no top-value field leaves them
            // empty; the flag set just above keeps these changes from reaching SetShowTopX.
            lookupTopFieldName.EditValue = null;
            spinTopCount.Value = 0;

            // Applies the stored layout to the pivot and returns the header text, which becomes
            // the title and the print header.
            _defaultHeader = LayoutsManager.LoadLayout(pivotReportInventory, vm.LayoutEntity, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            layoutMapper.SetAllPivotGridFields(pivotReportInventory, true, false, false);
            this.Text = _defaultHeader;

            foreach (PivotGridField field in pivotReportInventory.Fields)
            {
                // If several fields carry a top-value count, the editors end up showing the last
                // one in field order.
                if (field.TopValueCount > 0)
                {
                    spinTopCount.Value = field.TopValueCount;
                    chkTopShowOthers.Checked = field.TopValueShowOthers;
                    lookupTopFieldName.EditValue = field.Name;
                }

                if (field.FieldName.Equals("Sku"))
                {
                    // Custom sort mode makes the pivot raise CustomFieldSort for this field, where
                    // pivotReportInventory_CustomFieldSort applies NaturalSort.NatCompare.
                    field.SortMode = GlobalPM.Instance.UseNaturalSortForSku
                        ? PivotSortMode.Custom
                        : PivotSortMode.Default; // default behavior
                }
                if (field.FieldName.Equals("SkuExtended"))
                {
                    field.SortMode = GlobalPM.Instance.UseNaturalSortForSkuExt
                        ? PivotSortMode.Custom
                        : PivotSortMode.Default; // default behavior
                }
            }

            _isUpdatingLayout = false;
        }

        /// <summary>
        /// Writes the string with StreamWriter's default UTF-8 encoding and rewinds to position 0
        /// so a reader starts at the beginning; the writer is left undisposed because disposing it
        /// would close the stream the caller now owns. Any exception is logged and null is
        /// returned.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            try
            {
                var stream = new MemoryStream();
                var writer = new StreamWriter(stream);
                writer.Write(s);
                writer.Flush();
                stream.Position = 0;
                return stream;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }

        public void SaveLayout(PivotGridControl pivot, LayoutViewModel layoutVm)
        {
            try
            {
                // Recorded before the DEFAULT check, so even a refused save changes the current
                // layout; the name test is an exact, case-sensitive match, and a null LayoutName
                // throws into the catch below.
                _currentLayout = layoutVm;

                if (_currentLayout.LayoutName.Equals("DEFAULT"))
                {
                    XtraMessageBox.Show("Cannot save over Default, Please click 'New Layout', enter a new name then save");
                    return;
                }

                var globalPm = GlobalPM.Instance;
                // Persists the pivot's state as JSON, keyed by company code, employee id and
                // report name.
                LayoutsManager.SaveLayout_Json(globalPm.PersistenceManager, pivot, layoutVm, globalPm.CompanyCode, globalPm.Employee.EmployeeId, _reportName, globalPm.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(e.Message);
            }
        }

        private void PrintGrid()
        {
            try
            {
                // The header is the layout's header text on one line and "start to end" in
                // short-date form on the next.
                var header = _defaultHeader + System.Environment.NewLine + dateRangeWidget1.GetStartDate().ToShortDateString() + " to " +
                             dateRangeWidget1.GetEndDate().ToShortDateString();
                PrintGridUtility.PrintGrid(pivotReportInventory, header, IconOptions.Icon, LookAndFeel);
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(e.Message);
            }
        }

        private void btnPrintGrid_Click(object sender, EventArgs e)
        {
            // PrintGrid already catches its own errors, so this outer handler only sees anything
            // that escapes it.
            try
            {
                PrintGrid();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnShowFieldList_Click(object sender, EventArgs e)
        {
            pivotReportInventory.FieldsCustomization();
        }

        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            // A click while a fetch is running is ignored; calling RunWorkerAsync on a busy worker
            // would throw InvalidOperationException.
            if (!this.bgwFetchData.IsBusy)
            {
                progressPanel1.Show();
                bgwFetchData.RunWorkerAsync();
            }
        }

        private void bgwFetchData_DoWork(object sender, DoWorkEventArgs e)
        {
            // On any exception the error is only logged and _tempData keeps its earlier contents,
            // so completion rebinds the previous results, or an empty list before the first
            // success.
            try
            {
                var results = new List<viewEpsHistoryViewModel>();

                using (var transService = new EntityServices.Services.viewEpsHistoryService())
                {
                    var searchDTO = new viewEpsHistorySearchDTO();
                    searchDTO.CompanyCode = GlobalPM.Instance.CompanyCode;
                    searchDTO.StartDate = dateRangeWidget1.GetStartDate();
                    searchDTO.EndDate = dateRangeWidget1.GetEndDate();
                    searchDTO.InvGroupId = GlobalPM.Instance.InvGroupId;

                    var dataCollection = transService.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (var item in dataCollection)
                    {
                        results.Add(new viewEpsHistoryViewModel(item));
                    }
                }
                // Assigned only after every record has been wrapped, so a failure partway through
                // leaves the previous list in place.
                _tempData = new ObservableCollection<viewEpsHistoryViewModel>(results);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void bgwFetchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the form was closed during the fetch the results are dropped, and the
                // progress panel is not hidden.
                if (pivotReportInventory == null || pivotReportInventory.IsDisposed)
                {
                    return;
                }

                // _dataList and the binding are replaced together so list indices from the pivot
                // keep pointing into the same collection.
                _dataList = _tempData;
                bsDataList.DataSource = _dataList;

                progressPanel1.Hide();

                pivotReportInventory.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void pivotReportInventory_FieldAreaChanged(object sender, PivotFieldEventArgs e)
        {
            // Any change the user makes to the grid arrangement marks the layout as changed by
            // enabling the widget's save button.
            layoutWidget1.SetSaveButtonEnabledState(true); //Set save button enabled
        }

        private void pivotReportInventory_FieldAreaIndexChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true); //Set save button enabled
        }

        private void pivotReportInventory_FieldVisibleChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true); //Set save button enabled
        }

        private void pivotReportInventory_FieldWidthChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true); //Set save button enabled
        }

        private void pivotReportInventory_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            try
            {
                var fieldName = e.DataField.FieldName;

                if (e.DataField.SummaryType == PivotSummaryType.Custom)
                {
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void SetShowTopX()
        {
            // Changes made by RestoreLayout are ignored here; see _isUpdatingLayout.
            if (_isUpdatingLayout) return;

            try
            {
                var fieldName = lookupTopFieldName.EditValue?.ToString();

                // Only the field chosen in the lookup keeps a top-value limit and every other
                // field is cleared, so at most one field is limited. With CardType, 5 and Show
                // Others checked, CardType shows its five top values plus an Others group; a null
                // selection or a count of 0 clears the limit everywhere.
                foreach (PivotGridField field in pivotReportInventory.Fields)
                {
                    if (field.Name == fieldName)
                    {
                        // Convert.ToInt32 rounds a decimal to the nearest integer, with halves
                        // going to the even one, so 2.5 becomes 2.
                        field.TopValueCount = Convert.ToInt32(spinTopCount.Value);
                        field.TopValueShowOthers = chkTopShowOthers.Checked;
                    }
                    else
                    {
                        field.TopValueCount = 0;
                        field.TopValueShowOthers = false;
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // Runs even after a logged exception, so the save button is enabled in every case
            // except a layout restore.
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        private void lookupTopFieldName_EditValueChanged(object sender, EventArgs e)
        {
            SetShowTopX();
        }

        private void spinTopCount_EditValueChanged(object sender, EventArgs e)
        {
            SetShowTopX();
        }

        private void chkTopShowOthers_CheckedChanged(object sender, EventArgs e)
        {
            SetShowTopX();
        }

        private void CreateExtAverageCostField()
        {
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            try
            {
                // A selection of zero width or height makes the end index smaller than the start,
                // so the loops below are skipped. For X=1, Y=2, Width=2, Height=3 they visit rows
                // 2 to 4 and columns 1 to 2, six cells.
                PivotGridCells cells = pivotReportInventory.Cells;

                // 1) Get the primary browse-grid selection rectangle
                Rectangle sel = cells.Selection;
                int rowStart = sel.Y;
                int colStart = sel.X;
                int rowEnd = sel.Y + sel.Height - 1;
                int colEnd = sel.X + sel.Width - 1;

                // 2) Set up our de-duping list of ListSourceRowIndex
                var seenRows = new List<int>();
                var selectedRows = new List<viewEpsHistoryViewModel>();

                // 3) Iterate every browse-grid cell in that rectangle
                for (int r = rowStart; r <= rowEnd; r++)
                {
                    for (int c = colStart; c <= colEnd; c++)
                    {
                        // A drill-down lists the source records behind one cell; a record under
                        // several selected cells, such as a detail cell and its total, appears in
                        // each of them, which is why rows are de-duplicated.
                        PivotDrillDownDataSource ds = pivotReportInventory.CreateDrillDownDataSource(c, r);
                        if (ds == null) continue;

                        for (int i = 0; i < ds.RowCount; i++)
                        {
                            int listRow = ds[i].ListSourceRowIndex;
                            if (!seenRows.Contains(listRow))
                            {
                                seenRows.Add(listRow);
                                // ListSourceRowIndex indexes the data source bound to the pivot,
                                // which is _dataList.
                                selectedRows.Add(_dataList[listRow]);
                            }
                        }
                    }
                }

                // 4) **Fallback**: if no drill-down rows found, but there *is* a focused cell, use it
                if (selectedRows.Count == 0)
                {
                    PivotDrillDownDataSource focusedDs = pivotReportInventory.Cells.GetFocusedCellInfo()
                        .CreateDrillDownDataSource();
                    if (focusedDs != null)
                    {
                        for (int i = 0; i < focusedDs.RowCount; i++)
                        {
                            int listRow = focusedDs[i].ListSourceRowIndex;
                            if (!seenRows.Contains(listRow))
                            {
                                seenRows.Add(listRow);
                                selectedRows.Add(_dataList[listRow]);
                            }
                        }
                    }
                }

                // 5) Build and launch the receipt
                if (selectedRows.Count > 0)
                {
                    using (var payment = new EpsReceipt40Col())
                    {
                        // Each selected record becomes an EpsCardResponse and all of them are
                        // previewed in one call, in the order the cells were visited: row by row,
                        // then column by column.
                        var rowDataList = new List<EpsCardResponse>();
                        foreach (viewEpsHistoryViewModel row in selectedRows)
                        {
                            rowDataList.Add(new EpsCardResponse(row));
                        }

                        ReceiptPrinterTools.PreviewEpsReceipt(rowDataList, LoggingService.Instance,
                            GlobalPM.Instance.ExCoreInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void pivotReportInventory_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // Any field whose FieldName starts with "Sku" is compared with the natural sort, which
            // covers both Sku and SkuExtended; null values are passed as null strings. Other
            // fields leave Handled false, so the pivot uses its default comparison.
            if ((e.Field as PivotGridField)?.FieldName?.StartsWith("Sku") ?? false)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        private void pivotReportInventory_ActiveFilterCriteriaChanged(object sender, EventArgs e)
        {
            // A filter change is treated like a layout change and enables the save button.
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
    }
}
