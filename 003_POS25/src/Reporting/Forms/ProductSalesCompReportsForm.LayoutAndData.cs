/*
 * Loads product sales for a chosen period and an earlier comparison period into a pivot grid, and
 * lets the user save and restore pivot layouts and limit one field to its top X values. The
 * constructor builds the lookup list from the pivot's own fields and computes the date bounds
 * through SetDateRange. Refresh Data starts the background worker, which queries every range into
 * _tempData; the completion handler then swaps that list into the binding source on the UI thread.
 * Layout widget events route into RestoreLayout and SaveLayout, and _isUpdatingLayout stops the
 * top-X editors from rewriting the grid while a layout is being applied.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.Reporting.Forms
{
    public partial class ProductSalesCompReportsForm : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Passed to SaveLayout_Json, so layouts are stored under the report name the caller gave
        /// the constructor.
        /// </summary>
        private string _reportName;
        /// <summary>
        /// Replaced by the header LoadLayout returns; it becomes the window title and the first
        /// line of the printed header.
        /// </summary>
        private string _defaultHeader = "Product Sales Comparison";
        /// <summary>
        /// The list bound to bsDataList; each fetch replaces it with a new collection instead of
        /// editing it in place.
        /// </summary>
        private ObservableCollection<viewProductSalesViewModel> _dataList;
        /// <summary>
        /// Filled on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
        /// so it is the only hand-off between the two threads.
        /// </summary>
        private ObservableCollection<viewProductSalesViewModel> _tempData;
        private ObservableCollection<FieldNamesViewModel> _fieldNames;
        /// <summary>
        /// The last layout received, restored or saved through the layout widget.
        /// </summary>
        private LayoutViewModel _currentLayout;
        /// <summary>
        /// True only while RestoreLayout runs, so the editor change events it causes return early
        /// in SetShowTopX.
        /// </summary>
        private bool _isUpdatingLayout;
        /// <summary>
        /// Current period bounds and comparison period bounds, all recomputed together by
        /// SetDateRange and read by the fetch and by printing.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private DateTime _startDatePrior;
        private DateTime _endDatePrior;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.CheckEdit chkTopShowOthers;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupDateRange;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookupTopFieldName;
        private DevExpress.XtraEditors.RadioGroup radioDateRange;
        private DevExpress.XtraEditors.SpinEdit spinTopCount;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotReportInventory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBrand;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCityTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldColor;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCost1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCountyTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustAddress1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustAddress2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustCity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustCityStateZip;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustCountry;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustEmail;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustFax;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustFirstName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustFullName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustId;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustLastName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustMobile;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustPhone;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustState;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustZip;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerCompany;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCustomerStoreCredit;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepartment;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscountAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscountAmount1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDisplayName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEmpFirstName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEmpLastName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEmpUsername;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate5;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate6;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate7;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEndDate8;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFoodTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldIsTaxable;
        private DevExpress.XtraPivotGrid.PivotGridField fieldLastCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMargin;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMarginPerc;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMsrp;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNotes;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrigPrice;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOrigPrice1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPrimaryVendor;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductUdf1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductUdf2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductUdf3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductUdf4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductUdf5;
        private DevExpress.XtraPivotGrid.PivotGridField fieldProductUdf6;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPromotionName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldQuantity1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldReturnReason;
        private DevExpress.XtraPivotGrid.PivotGridField fieldReturnType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSize1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSize2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSku;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSkuExtended;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSpecialTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStateTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreAddress1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreAddress2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreCity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreState;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreZip;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStyleDescription;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSubCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTax;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTobaccoTaxAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTotalLineItemPrice;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransactionAge;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransactionNumber;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransactionNumber1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransactionStatus;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTransactionType;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUnitPrice;
        /// <summary>
        /// The only data field whose cells pivotReportInventory_CustomAppearance colours.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField fieldUnitPrice1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUnitPrice2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUnitPrice3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWorkstationName;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private RT_CoreUi.Controls.SimpleButton_Question btnPrintGrid;
        private RT_CoreUi.Controls.SimpleButton_Question btnRefreshData;
        private RT_CoreUi.Controls.SimpleButton_Question btnShowFieldList;
        private RT_CoreUi.Widgets.LayoutWidget layoutWidget1;
        /// <summary>
        /// Started only from btnRefreshData_Click, and only when it is not already busy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwFetchData;
        private System.Windows.Forms.BindingSource bsDataList;
        private System.Windows.Forms.BindingSource bsFieldNames;

        /// <summary>
        /// rangeId picks the Date Range radio item (0 Full Year ... 6 Current vs Last Month).
        /// </summary>
        public ProductSalesCompReportsForm(string reportName, int rangeId = 0)
        {
            // Must run first: every control, field and binding source used below is created there.
            InitializeComponent();
            _reportName = reportName;
            _dataList = new ObservableCollection<viewProductSalesViewModel>();
            _tempData = new ObservableCollection<viewProductSalesViewModel>();
            // Binds the empty list, so the grid shows no rows until the first fetch completes.
            bsDataList.DataSource = _dataList;

            _fieldNames = new ObservableCollection<FieldNamesViewModel>();
            // Builds the Top X lookup from the pivot fields; a blank caption falls back to
            // FieldName, so a field with Caption "" and FieldName "Sku" is listed as "Sku".
            foreach (PivotGridField field in pivotReportInventory.Fields)
            {
                string fieldCaption = string.IsNullOrWhiteSpace(field.Caption) ? field.FieldName : field.Caption;
                _fieldNames.Add(new FieldNamesViewModel(field.Name, fieldCaption, field.FieldName));
            }
            bsFieldNames.DataSource = _fieldNames;
            // The handler attached in InitializeComponent also calls SetDateRange, but it does not
            // fire when the index is unchanged, so the explicit call below makes sure the dates
            // are always set.
            radioDateRange.SelectedIndex = rangeId;
            SetDateRange();
        }

        private void LayoutWidget1_SendLayout(LayoutWidgetActionEnum action, LayoutViewModel layout)
        {
            // ChangedLayout and RestoreLayout both reapply the pivot; ReceivedLayout only records
            // the layout; any other action is ignored.
            switch (action)
            {
                case LayoutWidgetActionEnum.ChangedLayout:
                case LayoutWidgetActionEnum.RestoreLayout:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.ReceivedLayout:
                    _currentLayout = layout;
                    break;
                case LayoutWidgetActionEnum.SaveLayout:
                    SaveLayout(layout);
                    break;
            }
        }

        private void RestoreLayout(LayoutViewModel vm)
        {
            // A null layout leaves the grid and _currentLayout unchanged.
            if (vm == null) return;
            _currentLayout = vm;
            // Set before the editors are reset, so the resets below do not clear TopValueCount
            // through SetShowTopX.
            _isUpdatingLayout = true;
            // Clears the Top X editors, so a layout that limits no field leaves them blank.
            lookupTopFieldName.EditValue = null;
            spinTopCount.Value = 0;
            // Applies the stored layout to the pivot and returns the header text used for the
            // title and printing.
            _defaultHeader = LayoutsManager.LoadLayout(pivotReportInventory, vm.LayoutEntity, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            new LayoutMappingUtil(pivotReportInventory).SetAllPivotGridFields();
            this.Text = _defaultHeader;
            // Reads the top-value settings back into the editors; if several fields have a count,
            // the last one in field order is shown.
            foreach (PivotGridField pgField in pivotReportInventory.Fields)
            {
                if (pgField.TopValueCount > 0)
                {
                    spinTopCount.Value = pgField.TopValueCount;
                    chkTopShowOthers.Checked = pgField.TopValueShowOthers;
                    lookupTopFieldName.EditValue = pgField.Name;
                }
                // Sku and SkuExtended switch to Custom sorting only when their natural-sort
                // setting is on, and otherwise use Default.
                if (pgField.FieldName.Equals("Sku"))
                    pgField.SortMode = GlobalPM.Instance.UseNaturalSortForSku ? PivotSortMode.Custom : PivotSortMode.Default;
                if (pgField.FieldName.Equals("SkuExtended"))
                    pgField.SortMode = GlobalPM.Instance.UseNaturalSortForSkuExt ? PivotSortMode.Custom : PivotSortMode.Default;
            }
            _isUpdatingLayout = false;
        }

        private void SaveLayout(LayoutViewModel layoutVm)
        {
            try
            {
                _currentLayout = layoutVm;
                // The name comparison is exact and case-sensitive, so only the layout named
                // "DEFAULT" is protected from being overwritten.
                if (_currentLayout.LayoutName.Equals("DEFAULT"))
                {
                    XtraMessageBox.Show("Cannot save over Default, Please click 'New Layout', enter a new name then save");
                    return;
                }
                var gpm = GlobalPM.Instance;
                // Stores the pivot layout as JSON for this company, employee and report.
                LayoutsManager.SaveLayout_Json(gpm.PersistenceManager, pivotReportInventory, layoutVm, gpm.CompanyCode, gpm.Employee.EmployeeId,
                    _reportName, gpm.GetQueryStrategy(), LoggingService.Instance, gpm.ExCoreInfo);
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user instead of being rethrown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the current period and the one it is compared with from the Date Range radio:
        /// the same days a year earlier, except Month Over Month (the months of the last year,
        /// each compared with the one before it) and Current vs Last Month.
        /// </summary>
        private void SetDateRange()
        {
            DateTime today = DateTime.Today;
            // The last tick of today, so ranges ending here include all of the current day.
            DateTime end = today.AddDays(1).AddTicks(-1);
            switch (radioDateRange.SelectedIndex)
            {
                // Full Year: the whole calendar year, from the first tick of January 1 to the last
                // tick of December 31, including days still to come.
                case 0:
                    _startDate = new DateTime(today.Year, 1, 1);
                    _endDate = _startDate.AddYears(1).AddTicks(-1);
                    break;
                // Month Over Month: from the first of the month twelve months back up to today; in
                // month 8 it starts on the first of month 8 of the year before.
                case 2:
                    _startDate = new DateTime(today.Year, today.Month, 1).AddMonths(-12);
                    _endDate = end;
                    break;
                // Month To Date and Current vs Last Month share the current period and differ only
                // in the prior shift below.
                case 3:
                case 6:
                    _startDate = new DateTime(today.Year, today.Month, 1);
                    _endDate = end;
                    break;
                case 4:
                    // DayOfWeek counts Sunday as 0, so the week starts on the latest Sunday; on a
                    // Wednesday (3) it goes back three days, and on a Sunday it starts today.
                    _startDate = today.AddDays(-(int)today.DayOfWeek);
                    _endDate = end;
                    break;
                case 5:
                    // Integer division maps months 1–3 to 1, 4–6 to 2 and so on; in month 8, (8 -
                    // 1) / 3 + 1 = 3.
                    int quarter = (today.Month - 1) / 3 + 1;
                    // Starts one day after the date GetLastDayOfQuarter returns, then moves back
                    // three months.
                    _startDate = GetLastDayOfQuarter(today.Year, quarter).AddDays(1).AddMonths(-3);
                    _endDate = end;
                    break;
                // Year To Date (index 1) and any other index run from January 1 to today.
                default:
                    _startDate = new DateTime(today.Year, 1, 1);
                    _endDate = end;
                    break;
            }
            // Current vs Last Month compares with the month before; every other choice compares
            // with the same dates one year earlier.
            int monthsBack = radioDateRange.SelectedIndex == 6 ? 1 : 12;
            // AddMonths clamps to the month's length, so an end on the 31st moved back into a
            // 30-day month lands on the 30th, keeping the last tick of that day.
            _startDatePrior = radioDateRange.SelectedIndex == 2 ? _startDate : _startDate.AddMonths(-monthsBack);
            // For Month Over Month both prior bounds equal _startDate, which is not earlier than
            // _startDate, so DoWork fetches only the current range.
            _endDatePrior = radioDateRange.SelectedIndex == 2 ? _startDate : _endDate.AddMonths(-monthsBack);
        }

        private void radioDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDateRange();
        }

        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            // The IsBusy check blocks a second overlapping fetch; the progress panel is hidden
            // again in RunWorkerCompleted.
            if (!bgwFetchData.IsBusy)
            {
                progressPanel1.Show();
                bgwFetchData.RunWorkerAsync();
            }
        }

        private void btnShowFieldList_Click(object sender, EventArgs e)
        {
            // Opens the pivot's field list, where users can drag fields in and out of the grid.
            pivotReportInventory.FieldsCustomization();
        }

        private void btnPrintGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints the current period's bounds only, under the header from the last restored
                // layout.
                string header = _defaultHeader + Environment.NewLine + _startDate.ToShortDateString() + " to " + _endDate.ToShortDateString();
                POS2_5.Utilities.PrintGridUtility.PrintGrid(pivotReportInventory, header, this.IconOptions.Icon, this.LookAndFeel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the sales of the current period and of the one it is compared with.
        /// </summary>
        private void bgwFetchData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread and only reads the date fields the UI thread set
                // before the worker was started.
                var items = new List<viewProductSalesViewModel>();
                using (var ts = new viewProductSalesService())
                {
                    var ranges = new List<Tuple<DateTime, DateTime>> { Tuple.Create(_startDate, _endDate) };
                    // The prior range is queried only when it ends before the current one starts,
                    // so overlapping ranges are never fetched twice.
                    if (_endDatePrior < _startDate)
                        ranges.Add(Tuple.Create(_startDatePrior, _endDatePrior));
                    foreach (var range in ranges)
                    {
                        // Each request differs only in its dates; rows from both periods go into
                        // one list and nothing here tags which period a row came from.
                        var request = new viewProductSalesSearchDTO();
                        request.CompanyCode = GlobalPM.Instance.CompanyCode;
                        request.InvGroupId = GlobalPM.Instance.InvGroupId;
                        request.StartDate = range.Item1;
                        request.EndDate = range.Item2;
                        var entityList = ts.SearchBy(GlobalPM.Instance.PersistenceManager, request, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        foreach (viewProductSales s in entityList)
                        {
                            items.Add(new viewProductSalesViewModel(s));
                        }
                    }
                }
                // The collection is replaced only when every query succeeds; after an exception
                // _tempData keeps the previous rows and the completion handler rebinds those.
                _tempData = new ObservableCollection<viewProductSalesViewModel>(items);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Runs on the UI thread, so rebinding and refreshing the grid are allowed here.
        /// </summary>
        private void bgwFetchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the form was closed during the fetch, the rows are discarded and the panel is
                // left as it is.
                if (pivotReportInventory == null || pivotReportInventory.IsDisposed)
                    return;
                _dataList = _tempData;
                bsDataList.DataSource = _dataList;
                progressPanel1.Hide();
                // Rebuilds the pivot from the new rows of both periods.
                pivotReportInventory.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Any change of area, order, visibility or width enables the layout widget's save button.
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
        }

        /// <summary>
        /// A fall against the earlier period shows in red.
        /// </summary>
        private void pivotReportInventory_CustomAppearance(object sender, PivotCustomAppearanceEventArgs e)
        {
            // Every other data field keeps its normal appearance.
            if (e.DataField != fieldUnitPrice2) return;
            // Collects the column and row field values at this cell so the cell value can be
            // looked up from them.
            object[] columns = e.GetColumnFields().Select(f => e.GetFieldValue(f, e.ColumnIndex)).ToArray();
            object[] rows = e.GetRowFields().Select(f => e.GetFieldValue(f, e.RowIndex)).ToArray();
            // A null or unparsable value leaves change at 0, so only a value such as "-12.50"
            // turns red.
            decimal.TryParse(e.GetCellValue(columns, rows, e.DataField)?.ToString() ?? string.Empty, out decimal change);
            if (change < 0)
                e.Appearance.ForeColor = Color.Red;
        }

        private void SetShowTopX()
        {
            // Skipped during RestoreLayout, which sets the editors from the layout and would
            // otherwise write them back to the grid.
            if (_isUpdatingLayout) return;
            try
            {
                // A cleared lookup yields null, which matches no field name, so the loop removes
                // every top-value limit.
                string s = lookupTopFieldName.EditValue?.ToString();
                foreach (PivotGridField pgField in pivotReportInventory.Fields)
                {
                    // Only the chosen field gets the count and every other field is reset to 0, so
                    // at most one field is limited at a time; Convert.ToInt32 rounds a decimal
                    // half to even, so 2.5 becomes 2.
                    pgField.TopValueCount = pgField.Name == s ? Convert.ToInt32(spinTopCount.Value) : 0;
                    // Show Others applies only to the chosen field and only while the box is
                    // checked.
                    pgField.TopValueShowOthers = pgField.Name == s && chkTopShowOthers.Checked;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            // Runs even after a caught exception, so the layout can still be saved.
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        /// <summary>
        /// The field, count and Show Others editors all rerun SetShowTopX, which rereads all three
        /// values.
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
    }
}
