/*
 * Loads cash drawer count records for a date range and shows them in a pivot grid. The user picks
 * the grid's layout, the Top X settings, printing and the data refresh from a side panel. Refresh
 * runs a background worker: it queries the count service into _tempData off the UI thread, and the
 * completion handler copies those rows into _dataList and rebinds the grid. The layout widget
 * drives RestoreLayout and SaveLayout through its SendLayout event. Every pivot field change, and
 * every Top X change, re-enables the widget's save button. _isUpdatingLayout keeps the Top X
 * handlers quiet while a restored layout resets their controls.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Util;
using POS2_5.UserControls.Widgets;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.RT_CoreEvents;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace POS2_5.Reporting.Forms
{
    public partial class CashDrawerCountReportsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaced by the header that LayoutsManager.LoadLayout returns in RestoreLayout; it
        /// becomes the window title and the first line of the printed footer.
        /// </summary>
        private string _defaultHeader = "Cash Drawer Count Report";
        private string _reportName;
        /// <summary>
        /// _dataList is the collection bound to the grid; _tempData is filled on the worker thread
        /// and only copied into _dataList on the UI thread after the worker finishes.
        /// </summary>
        ObservableCollection<viewCashDrawerCountViewModel> _dataList;
        ObservableCollection<viewCashDrawerCountViewModel> _tempData;
        /// <summary>
        /// One entry per pivot field, feeding the Top X field lookup; SetShowTopX and RestoreLayout
        /// both treat the lookup's value as a pivot field's Name.
        /// </summary>
        ObservableCollection<FieldNamesViewModel> _fieldNames;

        private LayoutViewModel _currentLayout;
        /// <summary>
        /// Set while RestoreLayout writes to the Top X controls, so their change events return
        /// early instead of overwriting the TopValueCount values just loaded from the layout.
        /// </summary>
        private bool _isUpdatingLayout;

        private DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
        /// <summary>
        /// Replaced in the constructor by a link built from printingSystem1 and pointed at the
        /// pivot grid.
        /// </summary>
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink();
        public CashDrawerCountReportsForm(string reportName)
        {
            InitializeComponent();
            _reportName = reportName;
            _dataList = new ObservableCollection<viewCashDrawerCountViewModel>();
            bsDataList.DataSource = _dataList;
            _tempData = new ObservableCollection<viewCashDrawerCountViewModel>();
            // The handler is attached before SetProps, so if the widget sends a layout while
            // SetProps runs, the form still receives it.
            layoutWidget1.SendLayout += LayoutWidget1_SendLayout;
            layoutWidget1.SetProps(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _reportName);
            this.printableComponentLink1 = PrinterTools.BuildDefaultPrintableComponentLink(this.printingSystem1);
            this.printableComponentLink1.Component = pivotReportInventory;

            _fieldNames = new ObservableCollection<FieldNamesViewModel>();

            foreach (PivotGridField field in pivotReportInventory.Fields)
            {
                // A field without a caption is listed by its data field name; for example,
                // fieldStoreName with an empty Caption shows as "StoreName".
                var caption = string.IsNullOrWhiteSpace(field.Caption) ? field.FieldName : field.Caption;

                _fieldNames.Add(new FieldNamesViewModel(field.Name, caption, field.FieldName));
            }
            bsFieldNames.DataSource = _fieldNames;

            dateRangeWidget1.SetLabel("End Date");
        }

        /// <summary>
        /// Routes widget actions: both restore actions apply the layout to the grid,
        /// SendLayoutToForm only records it, and saving serializes the current grid state into the
        /// given layout.
        /// </summary>
        private void LayoutWidget1_SendLayout(LayoutWidgetActionEnum action, LayoutViewModel layout)
        {
            switch (action)
            {
                case LayoutWidgetActionEnum.RestoreLayoutOnLoad:
                    RestoreLayout(layout);
                    break;

                case LayoutWidgetActionEnum.SendLayoutToForm:
                    _currentLayout = layout;
                    break;

                case LayoutWidgetActionEnum.RestoreLayoutToForm:
                    RestoreLayout(layout);
                    break;

                case LayoutWidgetActionEnum.SaveLayoutFromForm:
                    SaveLayout(pivotReportInventory, layout);
                    break;

                case LayoutWidgetActionEnum.CancelLayoutChanges:
                    break;
            }
        }

        /// <summary>
        /// A null layout returns before any state changes. Otherwise the Top X controls are cleared
        /// and then refilled from any field whose TopValueCount is above zero; if several fields
        /// have one, the last in Fields order wins.
        /// </summary>
        public void RestoreLayout(LayoutViewModel vm)
        {
            LayoutMappingUtil layoutMapper = new LayoutMappingUtil(pivotReportInventory, false);
            if (vm == null) return;
            _currentLayout = vm;

            _isUpdatingLayout = true;
            lookupTopFieldName.EditValue = null;
            spinTopCount.Value = 0m;

            // The returned header is kept for the window title and the print footer.
            _defaultHeader = LayoutsManager.LoadLayout(pivotReportInventory, vm.LayoutEntity, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            layoutMapper.SetAllPivotGridFields(pivotReportInventory, true, false, false);
            this.Text = _defaultHeader;
            foreach (PivotGridField field in pivotReportInventory.Fields)
            {
                // For example, a layout that stored TopValueCount 5 on fieldStoreName leaves the
                // spin at 5 and the lookup on fieldStoreName.
                if (field.TopValueCount > 0)
                {
                    spinTopCount.Value = field.TopValueCount;
                    chkTopShowOthers.Checked = field.TopValueShowOthers;
                    lookupTopFieldName.EditValue = field.Name;
                }

                // Every field gets column values two lines high, trimmed at word boundaries
                // without wrapping.
                field.ColumnValueLineCount = 2;
                field.Appearance.Value.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
                field.Appearance.Value.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                // Custom sort mode makes the grid raise CustomFieldSort for this field; Default
                // leaves sorting to the grid.
                if (field.FieldName.Equals("Sku"))
                {
                    field.SortMode = GlobalPM.Instance.UseNaturalSortForSku ? PivotSortMode.Custom
                                                                            : PivotSortMode.Default;
                }
                if (field.FieldName.Equals("SkuExtended"))
                {
                    field.SortMode = GlobalPM.Instance.UseNaturalSortForSkuExt ? PivotSortMode.Custom
                                                                               : PivotSortMode.Default;
                }
            }
            _isUpdatingLayout = false;
        }

        /// <summary>
        /// Writes s with StreamWriter's default encoding and rewinds to position 0 so a reader
        /// starts at the beginning. The writer is flushed but not disposed, because disposing it
        /// would close the returned stream. On failure it logs and returns null.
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
                _currentLayout = layoutVm;

                // The match is case-sensitive, so only the exact name "DEFAULT" is refused; a null
                // LayoutName throws and is logged and shown by the catch below.
                if (_currentLayout.LayoutName.Equals("DEFAULT"))
                {
                    XtraMessageBox.Show("Cannot save over Default, Please click 'New Layout', enter a new name then save");
                    return;
                }

                GlobalPM pm = GlobalPM.Instance;

                LayoutsManager.SaveLayout_Json(pm.PersistenceManager,
                                               pivot,
                                               layoutVm,
                                               pm.CompanyCode,
                                               pm.Employee.EmployeeId,
                                               _reportName,
                                               GlobalPM.Instance.GetQueryStrategy(),
                                               LoggingService.Instance,
                                               GlobalPM.Instance.ExCoreInfo);
                return;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
        }
        private void PrintGrid()
        {
            try
            {
                // The footer has the layout header on its first line, followed by the widget's
                // start and end dates in short date format.
                var footer = $"{_defaultHeader}{Environment.NewLine}{dateRangeWidget1.GetStartDate().ToShortDateString()} to {dateRangeWidget1.GetEndDate().ToShortDateString()}";
                PrintGridUtility.PrintGrid(pivotReportInventory, footer, this.IconOptions.Icon, this.LookAndFeel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        #region Control Events
        private void btnPrintGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // PrintGrid already catches its own errors; this catch only sees anything thrown
                // outside them.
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


        #region Filters Events


        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            // A click while a fetch is running is ignored; the progress panel shown here is hidden
            // in RunWorkerCompleted.
            if (!bgwFetchData.IsBusy)
            {
                progressPanel1.Show();
                bgwFetchData.RunWorkerAsync();
            }
        }
        #endregion
        #endregion

        #region BackgroundWorker Events
        /// <summary>
        /// Runs on the worker thread and reads the date widget from there. It searches by company
        /// code, inventory group and the date range, and wraps each result in a view model.
        /// Exceptions are logged and rethrown so BackgroundWorker hands them to RunWorkerCompleted
        /// in e.Error.
        /// </summary>
        private void bgwFetchData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<viewCashDrawerCountViewModel> allResults = new List<viewCashDrawerCountViewModel>();


                using (viewCashDrawerCountService svc = new viewCashDrawerCountService())
                {
                    var dto = new viewCashDrawerCountSearchDTO();
                    dto.CompanyCode = GlobalPM.Instance.CompanyCode;
                    dto.InvGroupId = GlobalPM.Instance.InvGroupId;
                    dto.TimeStamp_Start = dateRangeWidget1.GetStartDate();
                    dto.TimeStamp_End = dateRangeWidget1.GetEndDate();



                    var dataList = svc.SearchBy(GlobalPM.Instance.PersistenceManager,
                                                dto,
                                                LoggingService.Instance,
                                                GlobalPM.Instance.GetQueryStrategy(),
                                                GlobalPM.Instance.LoggingLevel);

                    foreach (viewCashDrawerCount item in dataList)
                    {
                        allResults.Add(new viewCashDrawerCountViewModel(item));
                    }
                }
                // Assigned only after the whole query succeeds; if it fails, _tempData keeps the
                // previous results and the completion handler rebinds those.
                _tempData = new ObservableCollection<viewCashDrawerCountViewModel>(allResults);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                throw;
            }
        }

        private void bgwFetchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The form may have been closed while the worker ran; touching disposed controls
                // would throw.
                if (pivotReportInventory == null || pivotReportInventory.IsDisposed)
                {
                    return;
                }
                // A new copy means the bound collection is never the one the next fetch replaces.
                _dataList = new ObservableCollection<viewCashDrawerCountViewModel>(_tempData);
                bsDataList.DataSource = _dataList;
                progressPanel1.Hide();
                pivotReportInventory.RefreshData();
                // The error is shown only after the grid is rebound and the progress panel is
                // hidden.
                if (e.Error != null)
                {
                    XtraMessageBox.Show(e.Error.Message);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }
        #endregion

        #region Pivot Grid Events

        /// <summary>
        /// Any move, reorder, show/hide or resize of a field marks the layout as changed so it can
        /// be saved.
        /// </summary>
        private void pivotReportInventory_FieldAreaChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        private void pivotReportInventory_FieldAreaIndexChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        private void pivotReportInventory_FieldVisibleChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        private void pivotReportInventory_FieldWidthChanged(object sender, PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        private void pivotReportInventory_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            try
            {
                var dataField = e.DataField.FieldName;

                if (e.DataField.SummaryType == DevExpress.Data.PivotGrid.PivotSummaryType.Custom)
                {
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);            
            }
        }

        /// <summary>
        /// Applies Top X to the selected field and clears it on all others. For example, with
        /// fieldUserName selected, spin 3 and Show Others checked, UserName shows its top 3 values
        /// plus an Others group, and every other field gets TopValueCount 0. If no field is
        /// selected, the target name is null and all fields are cleared. The save button is enabled
        /// even if an exception was logged.
        /// </summary>
        private void SetShowTopX()
        {
            if (_isUpdatingLayout) return;

            try
            {
                var targetName = lookupTopFieldName.EditValue?.ToString();

                foreach (PivotGridField field in pivotReportInventory.Fields)
                {
                    if (field.Name == targetName)
                    {
                        // Convert.ToInt32 on a decimal rounds half to even, so 2.5 becomes 2; a
                        // value outside the int range throws OverflowException, which the catch
                        // logs.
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
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        /// <summary>
        /// All three Top X controls funnel into SetShowTopX, so any one change reapplies the whole
        /// setting.
        /// </summary>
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


        /// <summary>
        /// Reached only for fields in Custom sort mode, which RestoreLayout sets on Sku and
        /// SkuExtended. Other fields leave Handled false and keep the grid's own comparison.
        /// </summary>
        private void pivotReportInventory_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            if (e.Field?.FieldName?.StartsWith("Sku") == true)
            {
                // e.Value1/e.Value2 are the cell values for the two rows being compared
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true; // tell the control we supplied the comparer result
            }
        }


        #endregion
        /// <summary>
        /// A filter change also counts as a layout change.
        /// </summary>
        private void pivotReportInventory_ActiveFilterCriteriaChanged(object sender, EventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
    }
}
