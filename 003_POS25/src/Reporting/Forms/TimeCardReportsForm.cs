/*
 * Shows time-card rows in a pivot grid that the user shapes with saved layouts, a top-X filter and
 * a clock-in date range. Refresh starts a background worker that queries the time-card service by
 * company, inventory group and dates, wraps each row in a view model, and hands the result to the
 * completion handler through _tempData, which then rebinds the grid. The layout widget raises
 * SendLayout to restore or persist pivot layouts. RestoreLayout sets _isUpdatingLayout so that the
 * top-X editors it resets do not write back to the fields. A custom summary turns summed seconds
 * into hours-and-minutes text, and a custom sort orders Sku fields naturally.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using POS2_5.Utilities;
using RT_CoreUi.RT_CoreEvents;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace POS2_5.Reporting.Forms
{
    /// <summary>
    /// Fields, editors and event wiring are all created in InitializeComponent, so the constructor
    /// and every handler rely on it having run first.
    /// </summary>
    public class TimeCardReportsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which the layout widget and SaveLayout_Json store layouts for this report.
        /// </summary>
        private string _reportName;
        private ObservableCollection<viewTimeCardViewModel> _dataList;
        /// <summary>
        /// Written by the worker thread once a fetch finishes, then copied into a fresh _dataList
        /// by the completion handler.
        /// </summary>
        private ObservableCollection<viewTimeCardViewModel> _tempData;
        private ObservableCollection<FieldNamesViewModel> _fieldNames;
        private LayoutViewModel _currentLayout;
        /// <summary>
        /// True only while RestoreLayout runs, so that SetShowTopX ignores the editor change events
        /// RestoreLayout itself causes.
        /// </summary>
        private bool _isUpdatingLayout;
        /// <summary>
        /// Used as the print header and replaced by whatever title LayoutsManager.LoadLayout
        /// returns when a layout is restored.
        /// </summary>
        private string _defaultHeader = "Product Sales Report";

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotReportInventory;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Widgets.LayoutWidget layoutWidget1;
        private RT_CoreUi.Controls.SimpleButton_Question btnRefreshData;
        private RT_CoreUi.Controls.SimpleButton_Question btnPrintGrid;
        private RT_CoreUi.Controls.SimpleButton_Question btnShowFieldList;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwFetchData;
        private System.Windows.Forms.BindingSource bsDataList;
        private POS2_5.UserControls.Widgets.DateRangeWidget dateRangeWidget1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit lookupTopFieldName;
        private DevExpress.XtraEditors.SpinEdit spinTopCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsFieldNames;
        private DevExpress.XtraEditors.CheckEdit chkTopShowOthers;
        private DevExpress.XtraPivotGrid.PivotGridField fieldClockInDateTime;
        private DevExpress.XtraPivotGrid.PivotGridField fieldClockOutDateTime;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNotes;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTotalSeconds;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUserName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTimeDisplay;
        private DevExpress.XtraPivotGrid.PivotGridField fieldClockInDateTime1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldClockInDateTime2;

        DevExpress.XtraPrinting.PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
        DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink();
        private System.ComponentModel.IContainer components = null;



        public TimeCardReportsForm(string reportName)
        {
            InitializeComponent();
            _reportName = reportName;
            _dataList = new ObservableCollection<viewTimeCardViewModel>();
            // Replaces the design-time type set in InitializeComponent with the live collection,
            // so Clear() on _dataList empties the grid at once.
            bsDataList.DataSource = _dataList;
            _tempData = new ObservableCollection<viewTimeCardViewModel>();

            layoutWidget1.SendLayout += LayoutWidget1_SendLayout;
            layoutWidget1.SetProps(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), _reportName);

            printableComponentLink1 = EntityServices.Utilities.PrinterTools.BuildDefaultPrintableComponentLink(printingSystem1);
            printableComponentLink1.Component = pivotReportInventory;

            //Field Names
            _fieldNames = new ObservableCollection<FieldNamesViewModel>();
            // One lookup entry per pivot field, so fields sharing a column stay separate: the
            // three ClockInDateTime fields appear as "ClockInDateTime", "Clock In Date" and "Clock
            // In Week of Year", because a missing caption falls back to FieldName.
            foreach (DevExpress.XtraPivotGrid.PivotGridField field in pivotReportInventory.Fields)
            {
                string caption = string.IsNullOrWhiteSpace(field.Caption) ? field.FieldName : field.Caption;
                _fieldNames.Add(new FieldNamesViewModel(field.Name, caption, field.FieldName));
            }
            bsFieldNames.DataSource = _fieldNames;

            dateRangeWidget1.SetLabel("End Date");
        }

        /// <summary>
        /// ChangeLayout and SaveAsNewLayout both apply the sent layout to the grid. SaveLayout only
        /// records it as current, Save writes the grid's present state under it, and Clear does
        /// nothing here.
        /// </summary>
        private void LayoutWidget1_SendLayout(LayoutWidgetActionEnum action, LayoutViewModel layout)
        {
            switch (action)
            {
                case LayoutWidgetActionEnum.ChangeLayout:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.SaveLayout:
                    _currentLayout = layout;
                    break;
                case LayoutWidgetActionEnum.SaveAsNewLayout:
                    RestoreLayout(layout);
                    break;
                case LayoutWidgetActionEnum.Save:
                    // Save the layout
                    SaveLayout(pivotReportInventory, layout);
                    break;
                case LayoutWidgetActionEnum.Clear:
                    break;
            }
        }
        /// <summary>
        /// The top-X editors are reset before loading, and each reset raises an EditValueChanged
        /// that reaches SetShowTopX; the flag set just before makes those calls return early, so
        /// they cannot strip top-X settings from the layout being loaded.
        /// </summary>
        public void RestoreLayout(LayoutViewModel vm)
        {
            var mappingUtil = new LayoutMappingUtil(pivotReportInventory, false);

            if (vm == null) return;

            _currentLayout = vm;
            _isUpdatingLayout = true;

            lookupTopFieldName.EditValue = null;
            spinTopCount.Value = 0;

            // The returned header becomes both the window title and the first line of the print
            // header.
            _defaultHeader = LayoutsManager.LoadLayout(pivotReportInventory, vm.LayoutEntity, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            mappingUtil.SetAllPivotGridFields(pivotReportInventory, true, false, false);
            this.Text = _defaultHeader;

            foreach (DevExpress.XtraPivotGrid.PivotGridField field in pivotReportInventory.Fields)
            {
                // If several loaded fields carry a top count, the editors end up showing the last
                // such field in Fields order.
                if (field.TopValueCount > 0)
                {
                    spinTopCount.Value = field.TopValueCount;
                    chkTopShowOthers.Checked = field.TopValueShowOthers;
                    lookupTopFieldName.EditValue = field.Name;
                }

                // Re-apply natural sort flag
                if (field.FieldName.Equals("Sku"))
                {
                    field.SortMode = GlobalPM.Instance.UseNaturalSortForSku
                        ? DevExpress.XtraPivotGrid.PivotSortMode.Custom
                        : DevExpress.XtraPivotGrid.PivotSortMode.Default;
                }

                if (field.FieldName.Equals("SkuExtended"))
                {
                    field.SortMode = GlobalPM.Instance.UseNaturalSortForSkuExt
                        ? DevExpress.XtraPivotGrid.PivotSortMode.Custom
                        : DevExpress.XtraPivotGrid.PivotSortMode.Default;
                }
            }

            _isUpdatingLayout = false;
        }
        /// <summary>
        /// Writes s with the StreamWriter's default encoding and rewinds the stream so a reader
        /// starts at byte 0. Disposing the writer would also close the returned stream, so it is
        /// left open. On failure the exception is logged and null is returned.
        /// </summary>
        public static System.IO.Stream GenerateStreamFromString(string s)
        {
            try
            {
                var stream = new System.IO.MemoryStream();
                var writer = new System.IO.StreamWriter(stream);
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
        /// The current layout is recorded even when the save is refused. The "DEFAULT" check is
        /// case-sensitive, so any other name, including "Default", is persisted under the company,
        /// employee and report name.
        /// </summary>
        public void SaveLayout(DevExpress.XtraPivotGrid.PivotGridControl pivot, LayoutViewModel layoutVm)
        {
            try
            {
                // Check if it's the default layout
                _currentLayout = layoutVm;
                if (_currentLayout.LayoutName.Equals("DEFAULT"))
                {
                    XtraMessageBox.Show("Cannot save over Default, Please click 'New Layout', enter a new name then save");
                    return;
                }

                var currentGlobalPM = GlobalPM.Instance;

                LayoutsManager.SaveLayout_Json(
                    currentGlobalPM.PersistenceManager, pivot, layoutVm,
                    currentGlobalPM.CompanyCode, currentGlobalPM.Employee.EmployeeId,
                    _reportName, currentGlobalPM.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
                XtraMessageBox.Show(ex.Message);
            }
        }

        //Print Grid
        private void PrintGrid()
        {
            try
            {
                // For example, a header of "Time Card Report" over 1/1/2024 to 1/31/2024 prints as
                // two lines, with the dates formatted by the current culture's short date pattern.
                string header = _defaultHeader + Environment.NewLine + dateRangeWidget1.GetStartDate().ToShortDateString() + " to " + dateRangeWidget1.GetEndDate().ToShortDateString();
                Utilities.PrintGridUtility.PrintGrid(pivotReportInventory, header, this.IconOptions.Icon, this.LookAndFeel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        #region BUTTONS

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
        /// <summary>
        /// Opens the pivot's field list, which is how hidden fields are dragged onto the grid when
        /// no layout shows them.
        /// </summary>
        private void btnShowFieldList_Click(object sender, EventArgs e)
        {
            pivotReportInventory.FieldsCustomization();
        }

        #endregion

        #region REFRESH DATA

        /// <summary>
        /// The IsBusy guard ignores clicks during a fetch, because BackgroundWorker throws if
        /// RunWorkerAsync is called while it is running. Clearing _dataList blanks the bound grid
        /// until the completion handler rebinds it.
        /// </summary>
        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            // Run the process
            if (!bgwFetchData.IsBusy)
            {
                progressPanel1.Show();
                _dataList.Clear();
                bgwFetchData.RunWorkerAsync();
            }
        }
        private void bgwFetchData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Rows are gathered in a local list and published to _tempData in one assignment,
                // so a failure partway through never leaves a partial result there.
                var list = new List<viewTimeCardViewModel>();
                using (var svc = new EntityServices.Services.viewTimeCardService())
                {
                    var searchDto = new EntityServices.DTO.viewTimeCardSearchDTO();
                    searchDto.CompanyCode = GlobalPM.Instance.CompanyCode;
                    searchDto.ClockInDateTime_StartDate = dateRangeWidget1.GetStartDate();
                    searchDto.ClockInDateTime_EndDate = dateRangeWidget1.GetEndDate();
                    searchDto.InvGroupId = GlobalPM.Instance.InvGroupId;

                    var tempList = svc.SearchBy(GlobalPM.Instance.PersistenceManager, searchDto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    foreach (var item in tempList)
                    {
                        list.Add(new viewTimeCardViewModel(item));
                    }
                }
                _tempData = new ObservableCollection<viewTimeCardViewModel>(list);
            }
            catch (Exception ex)
            {
                // If the query throws, the error is logged and passed on to RunWorkerCompleted,
                // and _tempData keeps the previous result, so the grid shows the last successful
                // fetch again.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                throw;
            }
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so touching the controls
        /// here is allowed; it runs after both success and failure.
        /// </summary>
        private void bgwFetchData_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Check if pivot control exists and is valid before accessing it
                if (pivotReportInventory == null || pivotReportInventory.IsDisposed)
                {
                    // Form is closing, don't update UI
                    return;
                }
                
                _dataList = new ObservableCollection<viewTimeCardViewModel>(_tempData);
                bsDataList.DataSource = _dataList;
                progressPanel1.Hide();
                pivotReportInventory.RefreshData();
                // The grid is refreshed before the error is shown, so the message appears over the
                // previous data rather than an empty grid.
                if (e.Error != null)
                {
                    XtraMessageBox.Show(e.Error.Message);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion

        #region LAYOUT CHANGES

        /// <summary>
        /// These four handlers and the filter handler below only enable the widget's save button;
        /// they never save by themselves.
        /// </summary>
        private void pivotReportInventory_FieldAreaChanged(object sender, DevExpress.XtraPivotGrid.PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
        private void pivotReportInventory_FieldAreaIndexChanged(object sender, DevExpress.XtraPivotGrid.PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
        private void pivotReportInventory_FieldVisibleChanged(object sender, DevExpress.XtraPivotGrid.PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
        private void pivotReportInventory_FieldWidthChanged(object sender, DevExpress.XtraPivotGrid.PivotFieldEventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        #endregion

        #region CUSTOM FIELD IMP

        /// <summary>
        /// Only fieldTimeDisplay is handled. Its TotalSeconds values are summed over the cell's
        /// drill-down rows, and a value that fails to parse counts as 0. For example, 9000 s gives
        /// 2 hours and 30 minutes, so "2 hours &amp; 30 minutes"; 3660 s gives "1 hour &amp; 1
        /// minute"; 90000 s gives "25 hours", since TotalHours is not capped at a day. Leftover
        /// seconds are dropped, so 45 s gives an empty cell.
        /// </summary>
        private void pivotReportInventory_CustomSummary(object sender, DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventArgs e)
        {
            try
            {
                var currentFieldName = e.DataField.FieldName;
                
                if (e.DataField.SummaryType == DevExpress.Data.PivotGrid.PivotSummaryType.Custom)
                {
                    if(e.DataField == fieldTimeDisplay)
                    {
                        double TotalSeconds = 0;
                        IList ItemList = e.CreateDrillDownDataSource();
                        Hashtable dtable = new Hashtable();
                        for (int i = 0; i < ItemList.Count; i++)
                        {
                            DevExpress.XtraPivotGrid.PivotDrillDownDataRow row = ItemList[i] as DevExpress.XtraPivotGrid.PivotDrillDownDataRow;
                            string value = row["TotalSeconds"]?.ToString()??string.Empty;
                            double dblValue;
                            double.TryParse(value, out dblValue);
                            TotalSeconds += dblValue;
                        }
                        TimeSpan timeSpan = TimeSpan.FromSeconds(TotalSeconds);
                        // Separate hours and minutes
                        double hours = Math.Floor(timeSpan.TotalHours);
                        int minutes = timeSpan.Minutes;
                        // Format the output
                        string result = string.Empty;
                        if (hours > 0)
                        {
                            string pluralHours = hours > 1 ? "hours" : "hour";
                            result += $"{hours} {pluralHours}";
                        }
                        if (minutes > 0)
                        {
                            string pluralMinutes = minutes > 1 ? "minutes" : "minute";
                            if(hours>0)
                            {
                                result += $" & {minutes} {pluralMinutes}";
                            }
                            else
                            {
                                result += $"{minutes} {pluralMinutes}";
                            }
                        }
                        e.CustomValue = result;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion

        #region SHOWTOPX

        /// <summary>
        /// At most one field keeps a top-X setting: the field picked in the lookup gets the spin
        /// count and the Show Others flag, and every other field is reset to 0 and false. With no
        /// field picked the value is null, nothing matches, and all fields are cleared.
        /// </summary>
        void SetShowTopX()
        {
            if (_isUpdatingLayout) return;  // never update while applying a layout

            try
            {
                string fieldName = lookupTopFieldName.EditValue?.ToString();

                foreach (DevExpress.XtraPivotGrid.PivotGridField field in pivotReportInventory.Fields)
                {
                    // The lookup value is compared with the pivot control name, not the data
                    // column name, which keeps the two ClockInDateTime grouping fields apart.
                    if (field.Name == fieldName)
                    {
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
            
            // Only mark dirty if this is a user change, not a layout restore
            layoutWidget1.SetSaveButtonEnabledState(true);
        }
        /// <summary>
        /// This handler and the two below route every editor change through SetShowTopX, so the
        /// three editors always apply together.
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

        #endregion

        
        #region CUSTOM SORT

        /// <summary>
        /// Fires only for fields whose SortMode is Custom. Any field whose name starts with "Sku",
        /// including SkuExtended, is compared by the string forms of its values; other fields leave
        /// Handled false and keep the grid's default order.
        /// </summary>
        private void pivotReportInventory_CustomFieldSort(object sender, DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventArgs e)
        {
            if (e.Field?.FieldName?.StartsWith("Sku") == true)
            {
                e.Result = NaturalSort.NatCompare(e.Value1?.ToString(), e.Value2?.ToString());
                e.Handled = true;
            }
        }
        #endregion
        
        /// <summary>
        /// Changing a filter counts as a layout change, just like moving or resizing a field.
        /// </summary>
        private void pivotReportInventory_ActiveFilterCriteriaChanged(object sender, EventArgs e)
        {
            layoutWidget1.SetSaveButtonEnabledState(true);
        }

        /// <summary>
        /// Disposes the designer container, which owns both binding sources and the buttons built
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// All nine pivot fields start hidden in the column area, so the grid shows nothing until a
        /// layout is restored or fields are added from the field list. fieldClockInDateTime1 and
        /// fieldClockInDateTime2 read the same ClockInDateTime column, grouped by date and by week
        /// of year. fieldTimeDisplay uses the Custom summary type, which routes it through
        /// CustomSummary. The binding sources get design-time types here, and the constructor
        /// replaces them afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeCardReportsForm));
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            pivotReportInventory = new DevExpress.XtraPivotGrid.PivotGridControl();
            bsDataList = new System.Windows.Forms.BindingSource(components);
            fieldClockInDateTime = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldClockOutDateTime = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldNotes = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldStoreName = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldTotalSeconds = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldUserName = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldTimeDisplay = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldClockInDateTime1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldClockInDateTime2 = new DevExpress.XtraPivotGrid.PivotGridField();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            layoutWidget1 = new RT_CoreUi.Widgets.LayoutWidget();
            dateRangeWidget1 = new POS2_5.UserControls.Widgets.DateRangeWidget();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            chkTopShowOthers = new DevExpress.XtraEditors.CheckEdit();
            lookupTopFieldName = new DevExpress.XtraEditors.LookUpEdit();
            bsFieldNames = new System.Windows.Forms.BindingSource(components);
            spinTopCount = new DevExpress.XtraEditors.SpinEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            btnRefreshData = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnPrintGrid = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnShowFieldList = new RT_CoreUi.Controls.SimpleButton_Question(components);
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            bgwFetchData = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(tablePanel1)).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pivotReportInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackPanel1)).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkTopShowOthers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookupTopFieldName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsFieldNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinTopCount.Properties)).BeginInit();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 75F),
                new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 252F)});
            tablePanel1.Controls.Add(pivotReportInventory);
            tablePanel1.Controls.Add(stackPanel1);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
                new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            tablePanel1.Size = new System.Drawing.Size(1042, 571);
            tablePanel1.TabIndex = 2;
            // 
            // pivotReportInventory
            // 
            tablePanel1.SetColumn(pivotReportInventory, 0);
            pivotReportInventory.DataSource = bsDataList;
            pivotReportInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            pivotReportInventory.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
                fieldClockInDateTime,
                fieldClockOutDateTime,
                fieldNotes,
                fieldStoreName,
                fieldTotalSeconds,
                fieldUserName,
                fieldTimeDisplay,
                fieldClockInDateTime1,
                fieldClockInDateTime2});
            pivotReportInventory.Location = new System.Drawing.Point(3, 3);
            pivotReportInventory.Name = "pivotReportInventory";
            tablePanel1.SetRow(pivotReportInventory, 0);
            pivotReportInventory.Size = new System.Drawing.Size(785, 565);
            pivotReportInventory.TabIndex = 1;
            pivotReportInventory.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(pivotReportInventory_CustomSummary);
            pivotReportInventory.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(pivotReportInventory_CustomFieldSort);
            pivotReportInventory.FieldAreaChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(pivotReportInventory_FieldAreaChanged);
            pivotReportInventory.FieldWidthChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(pivotReportInventory_FieldWidthChanged);
            pivotReportInventory.FieldVisibleChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(pivotReportInventory_FieldVisibleChanged);
            pivotReportInventory.FieldAreaIndexChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(pivotReportInventory_FieldAreaIndexChanged);
            pivotReportInventory.ActiveFilterCriteriaChanged += new System.EventHandler(pivotReportInventory_ActiveFilterCriteriaChanged);
            // 
            // bsDataList
            // 
            bsDataList.DataSource = typeof(EntityServices.ViewModels.viewTimeCardViewModel);
            // 
            // fieldClockInDateTime
            // 
            fieldClockInDateTime.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.Cell.Options.UseFont = true;
            fieldClockInDateTime.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldClockInDateTime.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.CellTotal.Options.UseFont = true;
            fieldClockInDateTime.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.Header.Options.UseFont = true;
            fieldClockInDateTime.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.Value.Options.UseFont = true;
            fieldClockInDateTime.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldClockInDateTime.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime.Appearance.ValueTotal.Options.UseFont = true;
            fieldClockInDateTime.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldClockInDateTime.AreaIndex = 0;
            fieldClockInDateTime.CellFormat.FormatString = "G";
            fieldClockInDateTime.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            fieldClockInDateTime.FieldName = "ClockInDateTime";
            fieldClockInDateTime.Name = "fieldClockInDateTime";
            fieldClockInDateTime.Options.AllowEdit = false;
            fieldClockInDateTime.ValueFormat.FormatString = "G";
            fieldClockInDateTime.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            fieldClockInDateTime.Visible = false;
            // 
            // fieldClockOutDateTime
            // 
            fieldClockOutDateTime.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.Cell.Options.UseFont = true;
            fieldClockOutDateTime.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldClockOutDateTime.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.CellTotal.Options.UseFont = true;
            fieldClockOutDateTime.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.Header.Options.UseFont = true;
            fieldClockOutDateTime.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.Value.Options.UseFont = true;
            fieldClockOutDateTime.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldClockOutDateTime.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockOutDateTime.Appearance.ValueTotal.Options.UseFont = true;
            fieldClockOutDateTime.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldClockOutDateTime.AreaIndex = 0;
            fieldClockOutDateTime.CellFormat.FormatString = "G";
            fieldClockOutDateTime.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            fieldClockOutDateTime.FieldName = "ClockOutDateTime";
            fieldClockOutDateTime.Name = "fieldClockOutDateTime";
            fieldClockOutDateTime.Options.AllowEdit = false;
            fieldClockOutDateTime.ValueFormat.FormatString = "G";
            fieldClockOutDateTime.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            fieldClockOutDateTime.Visible = false;
            // 
            // fieldNotes
            // 
            fieldNotes.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.Cell.Options.UseFont = true;
            fieldNotes.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldNotes.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.CellTotal.Options.UseFont = true;
            fieldNotes.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.Header.Options.UseFont = true;
            fieldNotes.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.Value.Options.UseFont = true;
            fieldNotes.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldNotes.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.ValueTotal.Options.UseFont = true;
            fieldNotes.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldNotes.AreaIndex = 0;
            fieldNotes.FieldName = "Notes";
            fieldNotes.Name = "fieldNotes";
            fieldNotes.Options.AllowEdit = false;
            fieldNotes.Visible = false;
            // 
            // fieldStoreName
            // 
            fieldStoreName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.Cell.Options.UseFont = true;
            fieldStoreName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldStoreName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.CellTotal.Options.UseFont = true;
            fieldStoreName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.Header.Options.UseFont = true;
            fieldStoreName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.Value.Options.UseFont = true;
            fieldStoreName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldStoreName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldStoreName.Appearance.ValueTotal.Options.UseFont = true;
            fieldStoreName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldStoreName.AreaIndex = 0;
            fieldStoreName.FieldName = "StoreName";
            fieldStoreName.Name = "fieldStoreName";
            fieldStoreName.Options.AllowEdit = false;
            fieldStoreName.Visible = false;
            // 
            // fieldTotalSeconds
            // 
            fieldTotalSeconds.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.Cell.Options.UseFont = true;
            fieldTotalSeconds.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldTotalSeconds.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.CellTotal.Options.UseFont = true;
            fieldTotalSeconds.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.Header.Options.UseFont = true;
            fieldTotalSeconds.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.Value.Options.UseFont = true;
            fieldTotalSeconds.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldTotalSeconds.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTotalSeconds.Appearance.ValueTotal.Options.UseFont = true;
            fieldTotalSeconds.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldTotalSeconds.AreaIndex = 0;
            fieldTotalSeconds.FieldName = "TotalSeconds";
            fieldTotalSeconds.Name = "fieldTotalSeconds";
            fieldTotalSeconds.Options.AllowEdit = false;
            fieldTotalSeconds.Visible = false;
            // 
            // fieldUserName
            // 
            fieldUserName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.Cell.Options.UseFont = true;
            fieldUserName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldUserName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.CellTotal.Options.UseFont = true;
            fieldUserName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.Header.Options.UseFont = true;
            fieldUserName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.Value.Options.UseFont = true;
            fieldUserName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldUserName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUserName.Appearance.ValueTotal.Options.UseFont = true;
            fieldUserName.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldUserName.AreaIndex = 0;
            fieldUserName.FieldName = "UserName";
            fieldUserName.Name = "fieldUserName";
            fieldUserName.Options.AllowEdit = false;
            fieldUserName.Visible = false;
            // 
            // fieldTimeDisplay
            // 
            fieldTimeDisplay.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.Cell.Options.UseFont = true;
            fieldTimeDisplay.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldTimeDisplay.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.CellTotal.Options.UseFont = true;
            fieldTimeDisplay.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.Header.Options.UseFont = true;
            fieldTimeDisplay.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.Value.Options.UseFont = true;
            fieldTimeDisplay.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldTimeDisplay.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTimeDisplay.Appearance.ValueTotal.Options.UseFont = true;
            fieldTimeDisplay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldTimeDisplay.AreaIndex = 0;
            fieldTimeDisplay.FieldName = "TimeDisplay";
            fieldTimeDisplay.Name = "fieldTimeDisplay";
            fieldTimeDisplay.Options.AllowEdit = false;
            fieldTimeDisplay.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            fieldTimeDisplay.Visible = false;
            // 
            // fieldClockInDateTime1
            // 
            fieldClockInDateTime1.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.Cell.Options.UseFont = true;
            fieldClockInDateTime1.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldClockInDateTime1.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.CellTotal.Options.UseFont = true;
            fieldClockInDateTime1.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.Header.Options.UseFont = true;
            fieldClockInDateTime1.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.Value.Options.UseFont = true;
            fieldClockInDateTime1.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldClockInDateTime1.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime1.Appearance.ValueTotal.Options.UseFont = true;
            fieldClockInDateTime1.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldClockInDateTime1.AreaIndex = 0;
            fieldClockInDateTime1.Caption = "Clock In Date";
            fieldClockInDateTime1.FieldName = "ClockInDateTime";
            fieldClockInDateTime1.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            fieldClockInDateTime1.Name = "fieldClockInDateTime1";
            fieldClockInDateTime1.Options.AllowEdit = false;
            fieldClockInDateTime1.UnboundFieldName = "fieldClockInDateTime1";
            fieldClockInDateTime1.Visible = false;
            // 
            // fieldClockInDateTime2
            // 
            fieldClockInDateTime2.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.Cell.Options.UseFont = true;
            fieldClockInDateTime2.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldClockInDateTime2.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.CellTotal.Options.UseFont = true;
            fieldClockInDateTime2.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.Header.Options.UseFont = true;
            fieldClockInDateTime2.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.Value.Options.UseFont = true;
            fieldClockInDateTime2.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldClockInDateTime2.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldClockInDateTime2.Appearance.ValueTotal.Options.UseFont = true;
            fieldClockInDateTime2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldClockInDateTime2.AreaIndex = 0;
            fieldClockInDateTime2.Caption = "Clock In Week of Year";
            fieldClockInDateTime2.FieldName = "ClockInDateTime";
            fieldClockInDateTime2.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekYear;
            fieldClockInDateTime2.Name = "fieldClockInDateTime2";
            fieldClockInDateTime2.Options.AllowEdit = false;
            fieldClockInDateTime2.UnboundFieldName = "fieldClockInDateTime2";
            fieldClockInDateTime2.Visible = false;
            // 
            // stackPanel1
            // 
            stackPanel1.AutoSize = true;
            stackPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tablePanel1.SetColumn(stackPanel1, 1);
            stackPanel1.Controls.Add(layoutWidget1);
            stackPanel1.Controls.Add(dateRangeWidget1);
            stackPanel1.Controls.Add(groupControl1);
            stackPanel1.Controls.Add(btnRefreshData);
            stackPanel1.Controls.Add(btnPrintGrid);
            stackPanel1.Controls.Add(btnShowFieldList);
            stackPanel1.Controls.Add(progressPanel1);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(794, 3);
            stackPanel1.Name = "stackPanel1";
            tablePanel1.SetRow(stackPanel1, 0);
            stackPanel1.Size = new System.Drawing.Size(245, 547);
            stackPanel1.TabIndex = 0;
            // 
            // layoutWidget1
            // 
            layoutWidget1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layoutWidget1.Location = new System.Drawing.Point(3, 3);
            layoutWidget1.MinimumSize = new System.Drawing.Size(190, 65);
            layoutWidget1.Name = "layoutWidget1";
            layoutWidget1.Size = new System.Drawing.Size(239, 93);
            layoutWidget1.TabIndex = 10;
            // 
            // dateRangeWidget1
            // 
            dateRangeWidget1.Location = new System.Drawing.Point(11, 102);
            dateRangeWidget1.MaximumSize = new System.Drawing.Size(222, 111);
            dateRangeWidget1.MinimumSize = new System.Drawing.Size(222, 111);
            dateRangeWidget1.Name = "dateRangeWidget1";
            dateRangeWidget1.Size = new System.Drawing.Size(222, 111);
            dateRangeWidget1.TabIndex = 13;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(chkTopShowOthers);
            groupControl1.Controls.Add(lookupTopFieldName);
            groupControl1.Controls.Add(spinTopCount);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Location = new System.Drawing.Point(3, 219);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(239, 140);
            groupControl1.TabIndex = 14;
            groupControl1.Text = "Show Top X";
            // 
            // chkTopShowOthers
            // 
            chkTopShowOthers.Location = new System.Drawing.Point(8, 110);
            chkTopShowOthers.Name = "chkTopShowOthers";
            chkTopShowOthers.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            chkTopShowOthers.Properties.Appearance.Options.UseFont = true;
            chkTopShowOthers.Properties.Caption = "Show Others";
            chkTopShowOthers.Size = new System.Drawing.Size(210, 21);
            chkTopShowOthers.TabIndex = 4;
            chkTopShowOthers.CheckedChanged += new System.EventHandler(chkTopShowOthers_CheckedChanged);
            // 
            // lookupTopFieldName
            // 
            lookupTopFieldName.Location = new System.Drawing.Point(49, 26);
            lookupTopFieldName.Name = "lookupTopFieldName";
            lookupTopFieldName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            lookupTopFieldName.Properties.Appearance.Options.UseFont = true;
            lookupTopFieldName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookupTopFieldName.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            lookupTopFieldName.Properties.DataSource = bsFieldNames;
            lookupTopFieldName.Properties.DisplayMember = "DisplayName";
            lookupTopFieldName.Properties.NullText = "[No Field Selected]";
            lookupTopFieldName.Properties.ValueMember = "ControlName";
            lookupTopFieldName.Size = new System.Drawing.Size(169, 36);
            lookupTopFieldName.TabIndex = 3;
            lookupTopFieldName.EditValueChanged += new System.EventHandler(lookupTopFieldName_EditValueChanged);
            // 
            // bsFieldNames
            // 
            bsFieldNames.DataSource = typeof(EntityServices.ViewModels.FieldNamesViewModel);
            // 
            // spinTopCount
            // 
            spinTopCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinTopCount.Location = new System.Drawing.Point(49, 68);
            spinTopCount.Name = "spinTopCount";
            spinTopCount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            spinTopCount.Properties.Appearance.Options.UseFont = true;
            spinTopCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            spinTopCount.Properties.MaxLength = 100000000;
            spinTopCount.Size = new System.Drawing.Size(169, 36);
            spinTopCount.TabIndex = 2;
            spinTopCount.EditValueChanged += new System.EventHandler(spinTopCount_EditValueChanged);
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(8, 77);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(37, 17);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Top X";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(8, 35);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(30, 17);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Field";
            // 
            // btnRefreshData
            // 
            btnRefreshData.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnRefreshData.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnRefreshData.Appearance.Options.UseBackColor = true;
            btnRefreshData.Appearance.Options.UseFont = true;
            btnRefreshData.Location = new System.Drawing.Point(3, 365);
            btnRefreshData.Name = "btnRefreshData";
            btnRefreshData.Size = new System.Drawing.Size(239, 33);
            btnRefreshData.TabIndex = 1;
            btnRefreshData.Text = "Refresh Data";
            btnRefreshData.Click += new System.EventHandler(btnRefreshData_Click);
            // 
            // btnPrintGrid
            // 
            btnPrintGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnPrintGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnPrintGrid.Appearance.Options.UseBackColor = true;
            btnPrintGrid.Appearance.Options.UseFont = true;
            btnPrintGrid.Location = new System.Drawing.Point(3, 404);
            btnPrintGrid.Name = "btnPrintGrid";
            btnPrintGrid.Size = new System.Drawing.Size(239, 33);
            btnPrintGrid.TabIndex = 11;
            btnPrintGrid.Text = "Print Grid";
            btnPrintGrid.Click += new System.EventHandler(btnPrintGrid_Click);
            // 
            // btnShowFieldList
            // 
            btnShowFieldList.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnShowFieldList.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnShowFieldList.Appearance.Options.UseBackColor = true;
            btnShowFieldList.Appearance.Options.UseFont = true;
            btnShowFieldList.Location = new System.Drawing.Point(3, 443);
            btnShowFieldList.Name = "btnShowFieldList";
            btnShowFieldList.Size = new System.Drawing.Size(239, 33);
            btnShowFieldList.TabIndex = 12;
            btnShowFieldList.Text = "Show Field List";
            btnShowFieldList.Click += new System.EventHandler(btnShowFieldList_Click);
            // 
            // progressPanel1
            // 
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.Caption = "Please wait";
            progressPanel1.Description = "Fetching Product Catalog";
            progressPanel1.Location = new System.Drawing.Point(23, 483);
            progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(199, 60);
            progressPanel1.TabIndex = 6;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            // 
            // bgwFetchData
            // 
            bgwFetchData.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwFetchData_DoWork);
            bgwFetchData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwFetchData_RunWorkerCompleted);
            // 
            // TimeCardReportsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1042, 571);
            Controls.Add(tablePanel1);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TimeCardReportsForm.IconOptions.Icon")));
            Name = "TimeCardReportsForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Time Card Report";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(tablePanel1)).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pivotReportInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackPanel1)).EndInit();
            stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chkTopShowOthers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookupTopFieldName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsFieldNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinTopCount.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
