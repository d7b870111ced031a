/*
 * Shows transaction tender records in a pivot grid where the user can filter by date range, keep
 * only a field's top N values, print, and save or restore named layouts. The refresh button starts
 * a background worker. It clears the bound list on the UI thread, searches tenders by company,
 * date range and inventory group into _tempData, and the completion handler rebinds the grid to a
 * copy of that list. Layout widget events drive RestoreLayout and SaveLayout. While RestoreLayout
 * syncs the top-N editors, _isUpdatingLayout stops their change handlers from writing back to the
 * grid. Pivot edits enable the widget's save button.
 */
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWaitForm;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Enumerations;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Controls;
using RT_CoreUi.Controls.Ppic;
using RT_CoreUi.RT_CoreEvents;
using POS2_5.UserControls.Widgets;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace POS2_5.Reporting.Forms
{
    public partial class TransactionTenderReportsForm : XtraForm
    {
        /// <summary>
        /// Acts as the key for saving and loading layouts. DoWork also compares it with
        /// "rpt_DepositsHistoryPOS" to decide whether to filter rows.
        /// </summary>
        private string _reportName;
        /// <summary>
        /// RestoreLayout overwrites this with the header returned by LoadLayout. It becomes the
        /// form title and the first line of the print header.
        /// </summary>
        private string _defaultHeader = "Product Sales Report";
        private PrintingSystem printingSystem1 = new PrintingSystem();
        /// <summary>
        /// The constructor replaces this initial link with one from
        /// BuildDefaultPrintableComponentLink and points it at the pivot grid.
        /// </summary>
        private PrintableComponentLink printableComponentLink1 = new PrintableComponentLink();
        /// <summary>
        /// bsDataList is bound to this collection. Each completed fetch replaces it with a new
        /// instance and rebinds bsDataList to that instance.
        /// </summary>
        private ObservableCollection<viewTransactionTenderViewModel> _dataList;
        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted. If a fetch throws, it still
        /// holds the previous result, so the grid reloads the earlier rows.
        /// </summary>
        private ObservableCollection<viewTransactionTenderViewModel> _tempData;
        /// <summary>
        /// Holds one entry per pivot field and feeds the top-N field lookup through bsFieldNames.
        /// SetShowTopX matches the lookup value against each field's Name.
        /// </summary>
        private ObservableCollection<FieldNamesViewModel> _fieldNames;
        private LayoutViewModel _currentLayout;
        /// <summary>
        /// Stays true for the duration of RestoreLayout, so that editor changes made there do not
        /// trigger SetShowTopX.
        /// </summary>
        private bool _isUpdatingLayout;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private PivotGridControl pivotReportInventory;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Widgets.LayoutWidget layoutWidget1;
        private RT_CoreUi.Controls.SimpleButton_Question btnRefreshData;
        private RT_CoreUi.Controls.SimpleButton_Question btnPrintGrid;
        private RT_CoreUi.Controls.SimpleButton_Question btnShowFieldList;
        private ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwFetchData;
        private System.Windows.Forms.BindingSource bsDataList;
        private DateRangeWidget dateRangeWidget1;
        private GroupControl groupControl1;
        private LookUpEdit lookupTopFieldName;
        private SpinEdit spinTopCount;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsFieldNames;
        private CheckEdit chkTopShowOthers;
        private PivotGridField fieldAmount;
        private PivotGridField fieldCardType;
        private PivotGridField fieldCheckNumber;
        private PivotGridField fieldReason;
        private PivotGridField fieldStoreName;
        private PivotGridField fieldTenderTimeStamp;
        private PivotGridField fieldTenderType;
        private PivotGridField fieldTransactionNumber;
        private PivotGridField fieldTransactionStatus;
        private PivotGridField fieldTransactionTotal;
        private PivotGridField fieldTransactionType;
        private PivotGridField fieldUserName;
        private PivotGridField fieldWorkstationName;
        private PivotGridField fieldTenderTimeStamp1;
        private PivotGridField fieldTenderTimeStamp2;
        private PivotGridField fieldTenderTimeStamp3;
        private PivotGridField fieldCashAdvantageAmt;
        private List<string> _transactionStatusList = new List<string>();
        private List<string> _transactionTypeList = new List<string>();


        /// <summary>
        /// InitializeComponent must run first because every control used below is created there.
        /// The handler is attached before SetProps, so the form also handles any layout event the
        /// widget raises during SetProps.
        /// </summary>
        public TransactionTenderReportsForm(string reportName)
        {
            InitializeComponent();
            _reportName = reportName;
            _dataList = new ObservableCollection<viewTransactionTenderViewModel>();
            this.bsDataList.DataSource = _dataList;
            _tempData = new ObservableCollection<viewTransactionTenderViewModel>();
            layoutWidget1.SendLayout += LayoutWidget1_SendLayout;
            layoutWidget1.SetProps(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _reportName);
            printableComponentLink1 = PrinterTools.BuildDefaultPrintableComponentLink(printingSystem1);
            printableComponentLink1.Component = pivotReportInventory;

            _fieldNames = new ObservableCollection<FieldNamesViewModel>();
            foreach (PivotGridField field in pivotReportInventory.Fields)
            {
                // A field with a blank caption is listed under its FieldName. For example, a field
                // with no caption and FieldName "Amount" appears as "Amount".
                string fieldCaption = string.IsNullOrWhiteSpace(field.Caption) ? field.FieldName : field.Caption;
                _fieldNames.Add(new FieldNamesViewModel(field.Name, fieldCaption, field.FieldName));
            }
            bsFieldNames.DataSource = _fieldNames;
            dateRangeWidget1.SetLabel("End Date");
        }

        /// <summary>
        /// ChangedLayout and RestoreLayout both apply the layout to the grid. ReceivedLayout only
        /// records it, SaveLayout persists the grid's current state, and DeleteLayout does nothing
        /// here.
        /// </summary>
        private void LayoutWidget1_SendLayout(LayoutWidgetActionEnum action, LayoutViewModel layout)
        {
            switch (action)
            {
                case LayoutWidgetActionEnum.ChangedLayout:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.ReceivedLayout:
                    _currentLayout = layout;
                    break;
                case LayoutWidgetActionEnum.RestoreLayout:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.SaveLayout:
                    SaveLayout(pivotReportInventory, layout);
                    break;
                case LayoutWidgetActionEnum.DeleteLayout:
                    break;
                default:
                    break;
            }
        }

        public void RestoreLayout(LayoutViewModel vm)
        {
            var layoutUtils = new LayoutMappingUtil(pivotReportInventory);
            // A null layout returns before any editor or flag is touched.
            if (vm == null) return;

            _currentLayout = vm;
            // Set before the editors change: their change handlers call SetShowTopX, which would
            // otherwise reset TopValueCount on every field while the layout is being applied.
            _isUpdatingLayout = true;
            // The editors are cleared first so they show no top-N setting when no field in the
            // loaded layout has one.
            lookupTopFieldName.EditValue = null;
            spinTopCount.Value = 0;

            _defaultHeader = LayoutsManager.LoadLayout(pivotReportInventory, vm.LayoutEntity, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

            layoutUtils.SetAllPivotGridFields(pivotReportInventory);
            this.Text = _defaultHeader;
            // When more than one field has TopValueCount above zero, the editors end up showing
            // the last such field.
            foreach (PivotGridField pgField in pivotReportInventory.Fields)
            {
                //set view controls to match current layout settings
                if (pgField.TopValueCount > 0)
                {
                    spinTopCount.Value = pgField.TopValueCount;
                    chkTopShowOthers.Checked = pgField.TopValueShowOthers;
                    lookupTopFieldName.EditValue = pgField.Name;
                }

                if (pgField.FieldName.Equals("Sku"))
                {
                    // Custom sort mode makes the grid raise CustomFieldSort for this field, where
                    // natural ordering is applied.
                    pgField.SortMode = GlobalPM.Instance.UseNaturalSortForSku ? PivotSortMode.Custom : PivotSortMode.Default;
                }

                if (pgField.FieldName.Equals("SkuExtended"))
                {
                    pgField.SortMode = GlobalPM.Instance.UseNaturalSortForSkuExt ? PivotSortMode.Custom : PivotSortMode.Default;
                }
            }

            // Runs after the layout is loaded, so a saved layout cannot make the field visible
            // again when the feature is off.
            if (!GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled)
            {
                PivotGridTools.FullyHideField(fieldCashAdvantageAmt);
            }

            _isUpdatingLayout = false;
        }

        /// <summary>
        /// Writes the string through a StreamWriter and rewinds the stream to position 0 so the
        /// caller reads from the start. The writer is left undisposed because disposing it would
        /// close the stream. On failure it logs the exception and returns null.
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
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// _currentLayout is assigned before the check, so it changes even when saving is refused.
        /// The name test is case-sensitive and matches only "DEFAULT" exactly.
        /// </summary>
        public void SaveLayout(PivotGridControl pivot, LayoutViewModel layoutVm)
        {
            try
            {
                _currentLayout = layoutVm;
                if (_currentLayout.LayoutName.Equals("DEFAULT"))
                {
                    XtraMessageBox.Show("Cannot save over Default, Please click 'New Layout', enter a new name then save");
                    return;
                }
                var gpm = GlobalPM.Instance;
                LayoutsManager.SaveLayout_Json(gpm.PersistenceManager
                                              , pivot
                                              , layoutVm
                                              , gpm.CompanyCode
                                              , gpm.Employee.EmployeeId
                                              , _reportName
                                              , gpm.GetQueryStrategy()
                                              , LoggingService.Instance
                                              , GlobalPM.Instance.ExCoreInfo);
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
                // The header is the layout header, a line break, then the start and end dates in
                // short-date form joined by " to ".
                string header = _defaultHeader + Environment.NewLine + dateRangeWidget1.GetStartDate().ToShortDateString() + " to " + dateRangeWidget1.GetEndDate().ToShortDateString();
                POS2_5.Utilities.PrintGridUtility.PrintGrid(pivotReportInventory, header, this.IconOptions.Icon, this.LookAndFeel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnPrintGrid_Click(object sender, EventArgs e)
        {
            try
            {
                PrintGrid();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }

        }


        private void btnShowFieldList_Click(object sender, EventArgs e)
        {
            // Opens the pivot grid's field customization window, where the user can add or remove
            // fields.
            pivotReportInventory.FieldsCustomization();
        }

        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is already running, so clicks during a fetch are
            // ignored. The completion handler hides the progress panel.
            if (!bgwFetchData.IsBusy)
            {
                progressPanel1.Show();
                bgwFetchData.RunWorkerAsync();
            }
        }

        private void bgwFetchData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The bound collection must be changed on the UI thread. Invoke blocks the worker
            // until the list has been cleared.
            this.Invoke((Action)(() => _dataList.Clear()));
            try
            {
                var items = new List<viewTransactionTenderViewModel>();
                using (var ts = new viewTransactionTenderService())
                {
                    var request = new viewTransactionTenderSearchDTO();
                    request.CompanyCode = GlobalPM.Instance.CompanyCode;
                    request.StartDate = dateRangeWidget1.GetStartDate();
                    request.EndDate = dateRangeWidget1.GetEndDate();
                    request.InvGroupId = GlobalPM.Instance.InvGroupId;

                    var entityList = ts.SearchBy(GlobalPM.Instance.PersistenceManager, request, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (viewTransactionTender s in entityList)
                    {
                        // Deposits History lists the tenders taken on sales orders, their deposits.
                        if (_reportName == "rpt_DepositsHistoryPOS" && s.TransactionTypeId != (long)TransactionTypeEnum.SalesOrder)
                        {
                            continue;
                        }
                        items.Add(new viewTransactionTenderViewModel(s));
                    }
                }
                // Assigned only after the whole search succeeds, so a failed search leaves the
                // previous result in _tempData.
                _tempData = new ObservableCollection<viewTransactionTenderViewModel>(items);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }


        }

        private void bgwFetchData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the form has been closed while the fetch ran, the method returns without
                // touching any controls.
                if (pivotReportInventory == null || pivotReportInventory.IsDisposed)
                {
                    return;
                }
                // The rows are copied into a new collection and the binding source is pointed at
                // it. RefreshData then makes the pivot grid recalculate.
                _dataList = new ObservableCollection<viewTransactionTenderViewModel>(_tempData);
                this.bsDataList.DataSource = _dataList;
                progressPanel1.Hide();
                pivotReportInventory.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }


        }


        /// <summary>
        /// This handler, and the ones below it for area index, visibility and width changes, mark
        /// the layout as modified so the user can save it.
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
                string fieldName = e.DataField.FieldName;

                if (e.DataField.SummaryType == DevExpress.Data.PivotGrid.PivotSummaryType.Custom) { }


            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }


        /// <summary>
        /// Gives the selected field the spinner's count and the checkbox's show-others setting, and
        /// clears both on every other field, so the limit applies to one field at a time. For
        /// example, a selected field with the spinner at 5 and the box checked gets TopValueCount 5
        /// and TopValueShowOthers true, and all other fields get 0 and false. A count of 0 means no
        /// limit.
        /// </summary>
        private void SetShowTopX()
        {
            if (_isUpdatingLayout) return;
            try
            {
                // When the lookup is cleared, s is null, so no named field matches and every named
                // field loses its limit.
                string s = lookupTopFieldName.EditValue?.ToString();
                foreach (PivotGridField pgField in pivotReportInventory.Fields)
                {
                    if (pgField.Name == s)
                    {
                        pgField.TopValueCount = Convert.ToInt32(spinTopCount.Value);
                        pgField.TopValueShowOthers = chkTopShowOthers.Checked;
                    }
                    else
                    {
                        pgField.TopValueCount = 0;
                        pgField.TopValueShowOthers = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // Sits outside the try, so the save button is enabled even when applying the limit
            // fails.
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        /// <summary>
        /// The lookup, the spinner and the checkbox all route to SetShowTopX, so changing any one
        /// of them re-applies all three settings.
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

        private void CreateExtAverageCostField()
        {
        }

        /// <summary>
        /// Applies to any field whose FieldName starts with "Sku", which covers both Sku and
        /// SkuExtended. Only fields that RestoreLayout set to custom sort mode reach this handler.
        /// Other fields are left unhandled and keep the grid's default ordering.
        /// </summary>
        private void pivotReportInventory_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            if (e.Field?.FieldName?.StartsWith("Sku") ?? false)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// A filter change also marks the layout as modified.
        /// </summary>
        private void pivotReportInventory_ActiveFilterCriteriaChanged(object sender, EventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
    }
}
