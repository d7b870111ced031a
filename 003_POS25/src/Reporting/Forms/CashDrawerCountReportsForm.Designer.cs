namespace POS2_5.Reporting.Forms
{
    partial class CashDrawerCountReportsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashDrawerCountReportsForm));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.pivotReportInventory = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.bsDataList = new System.Windows.Forms.BindingSource(this.components);
            this.fieldDrawerOpenAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFiftyDollarCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFiftyDollarValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFiveCentCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFiveCentValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFiveDollarCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldFiveDollarValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldHasCounts = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOneCentCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOneCentValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOneDollarCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOneHundredDollarCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOneHundredDollarValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldOtherDenomCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldStoreName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTenCentCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTenCentValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTenDollarCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTenDollarValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTimeStamp = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTotalDenomAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTwentyDollarCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTwentyDollarValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTwentyFiveCentCount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldTwentyFiveCentValue = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldUserName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldWorkstationName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.layoutWidget1 = new RT_CoreUi.Widgets.LayoutWidget();
            this.dateRangeWidget1 = new POS2_5.UserControls.Widgets.DateRangeWidget();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkTopShowOthers = new DevExpress.XtraEditors.CheckEdit();
            this.lookupTopFieldName = new DevExpress.XtraEditors.LookUpEdit();
            this.bsFieldNames = new System.Windows.Forms.BindingSource(this.components);
            this.spinTopCount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshData = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnPrintGrid = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnShowFieldList = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwFetchData = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotReportInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTopShowOthers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupTopFieldName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFieldNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTopCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 75F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 252F)});
            this.tablePanel1.Controls.Add(this.pivotReportInventory);
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1042, 571);
            this.tablePanel1.TabIndex = 2;
            // 
            // pivotReportInventory
            // 
            this.tablePanel1.SetColumn(this.pivotReportInventory, 0);
            this.pivotReportInventory.DataSource = this.bsDataList;
            this.pivotReportInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotReportInventory.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldDrawerOpenAmount,
            this.fieldFiftyDollarCount,
            this.fieldFiftyDollarValue,
            this.fieldFiveCentCount,
            this.fieldFiveCentValue,
            this.fieldFiveDollarCount,
            this.fieldFiveDollarValue,
            this.fieldHasCounts,
            this.fieldOneCentCount,
            this.fieldOneCentValue,
            this.fieldOneDollarCount,
            this.fieldOneHundredDollarCount,
            this.fieldOneHundredDollarValue,
            this.fieldOtherDenomCount,
            this.fieldStoreName,
            this.fieldTenCentCount,
            this.fieldTenCentValue,
            this.fieldTenDollarCount,
            this.fieldTenDollarValue,
            this.fieldTimeStamp,
            this.fieldTotalDenomAmount,
            this.fieldTwentyDollarCount,
            this.fieldTwentyDollarValue,
            this.fieldTwentyFiveCentCount,
            this.fieldTwentyFiveCentValue,
            this.fieldUserName,
            this.fieldWorkstationName});
            this.pivotReportInventory.Location = new System.Drawing.Point(3, 3);
            this.pivotReportInventory.Name = "pivotReportInventory";
            this.tablePanel1.SetRow(this.pivotReportInventory, 0);
            this.pivotReportInventory.Size = new System.Drawing.Size(801, 565);
            this.pivotReportInventory.TabIndex = 1;
            this.pivotReportInventory.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler(this.pivotReportInventory_CustomSummary);
            this.pivotReportInventory.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(this.pivotReportInventory_CustomFieldSort);
            this.pivotReportInventory.FieldAreaChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(this.pivotReportInventory_FieldAreaChanged);
            this.pivotReportInventory.FieldWidthChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(this.pivotReportInventory_FieldWidthChanged);
            this.pivotReportInventory.FieldVisibleChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(this.pivotReportInventory_FieldVisibleChanged);
            this.pivotReportInventory.FieldAreaIndexChanged += new DevExpress.XtraPivotGrid.PivotFieldEventHandler(this.pivotReportInventory_FieldAreaIndexChanged);
            this.pivotReportInventory.ActiveFilterCriteriaChanged += new System.EventHandler(this.pivotReportInventory_ActiveFilterCriteriaChanged);
            // 
            // bsDataList
            // 
            this.bsDataList.DataSource = typeof(EntityServices.ViewModels.viewCashDrawerCountViewModel);
            // 
            // pivot fields
            // 
            SetupPivotField(this.fieldDrawerOpenAmount, "DrawerOpenAmount", 0);
            SetupPivotField(this.fieldFiftyDollarCount, "FiftyDollarCount", 1);
            SetCountFormat(this.fieldFiftyDollarCount);
            SetupPivotField(this.fieldFiftyDollarValue, "FiftyDollarValue", 1);
            SetupPivotField(this.fieldFiveCentCount, "FiveCentCount", 1);
            SetCountFormat(this.fieldFiveCentCount);
            SetupPivotField(this.fieldFiveCentValue, "FiveCentValue", 1);
            SetupPivotField(this.fieldFiveDollarCount, "FiveDollarCount", 1);
            SetCountFormat(this.fieldFiveDollarCount);
            SetupPivotField(this.fieldFiveDollarValue, "FiveDollarValue", 1);
            SetupPivotField(this.fieldHasCounts, "HasCounts", 1);
            SetupPivotField(this.fieldOneCentCount, "OneCentCount", 1);
            SetCountFormat(this.fieldOneCentCount);
            SetupPivotField(this.fieldOneCentValue, "OneCentValue", 1);
            SetupPivotField(this.fieldOneDollarCount, "OneDollarCount", 1);
            SetCountFormat(this.fieldOneDollarCount);
            SetupPivotField(this.fieldOneHundredDollarCount, "OneHundredDollarCount", 1);
            SetCountFormat(this.fieldOneHundredDollarCount);
            SetupPivotField(this.fieldOneHundredDollarValue, "OneHundredDollarValue", 1);
            SetupPivotField(this.fieldOtherDenomCount, "OtherDenomCount", 1);
            SetCountFormat(this.fieldOtherDenomCount);
            SetupPivotField(this.fieldStoreName, "StoreName", 1);
            SetupPivotField(this.fieldTenCentCount, "TenCentCount", 1);
            SetCountFormat(this.fieldTenCentCount);
            SetupPivotField(this.fieldTenCentValue, "TenCentValue", 1);
            SetupPivotField(this.fieldTenDollarCount, "TenDollarCount", 1);
            SetCountFormat(this.fieldTenDollarCount);
            SetupPivotField(this.fieldTenDollarValue, "TenDollarValue", 1);
            SetupPivotField(this.fieldTimeStamp, "TimeStamp", 1);
            this.fieldTimeStamp.CellFormat.FormatString = "G";
            this.fieldTimeStamp.CellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTimeStamp.GrandTotalCellFormat.FormatString = "G";
            this.fieldTimeStamp.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTimeStamp.TotalCellFormat.FormatString = "G";
            this.fieldTimeStamp.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTimeStamp.TotalValueFormat.FormatString = "G";
            this.fieldTimeStamp.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.fieldTimeStamp.ValueFormat.FormatString = "G";
            this.fieldTimeStamp.ValueFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            SetupPivotField(this.fieldTotalDenomAmount, "TotalDenomAmount", 1);
            SetupPivotField(this.fieldTwentyDollarCount, "TwentyDollarCount", 1);
            SetCountFormat(this.fieldTwentyDollarCount);
            SetupPivotField(this.fieldTwentyDollarValue, "TwentyDollarValue", 1);
            SetupPivotField(this.fieldTwentyFiveCentCount, "TwentyFiveCentCount", 1);
            SetCountFormat(this.fieldTwentyFiveCentCount);
            SetupPivotField(this.fieldTwentyFiveCentValue, "TwentyFiveCentValue", 1);
            SetupPivotField(this.fieldUserName, "UserName", 1);
            SetupPivotField(this.fieldWorkstationName, "WorkstationName", 1);
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.layoutWidget1);
            this.stackPanel1.Controls.Add(this.dateRangeWidget1);
            this.stackPanel1.Controls.Add(this.groupControl1);
            this.stackPanel1.Controls.Add(this.btnRefreshData);
            this.stackPanel1.Controls.Add(this.btnPrintGrid);
            this.stackPanel1.Controls.Add(this.btnShowFieldList);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(810, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(229, 565);
            this.stackPanel1.TabIndex = 0;
            // 
            // layoutWidget1
            // 
            this.layoutWidget1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutWidget1.Location = new System.Drawing.Point(3, 3);
            this.layoutWidget1.MinimumSize = new System.Drawing.Size(190, 65);
            this.layoutWidget1.Name = "layoutWidget1";
            this.layoutWidget1.Size = new System.Drawing.Size(223, 93);
            this.layoutWidget1.TabIndex = 10;
            // 
            // dateRangeWidget1
            // 
            this.dateRangeWidget1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateRangeWidget1.Location = new System.Drawing.Point(3, 102);
            this.dateRangeWidget1.MaximumSize = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.MinimumSize = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.Name = "dateRangeWidget1";
            this.dateRangeWidget1.Size = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.TabIndex = 13;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.chkTopShowOthers);
            this.groupControl1.Controls.Add(this.lookupTopFieldName);
            this.groupControl1.Controls.Add(this.spinTopCount);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 219);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(223, 139);
            this.groupControl1.TabIndex = 14;
            this.groupControl1.Text = "Show Top X";
            // 
            // chkTopShowOthers
            // 
            this.chkTopShowOthers.Location = new System.Drawing.Point(8, 110);
            this.chkTopShowOthers.Name = "chkTopShowOthers";
            this.chkTopShowOthers.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkTopShowOthers.Properties.Appearance.Options.UseFont = true;
            this.chkTopShowOthers.Properties.Caption = "Show Others";
            this.chkTopShowOthers.Size = new System.Drawing.Size(210, 21);
            this.chkTopShowOthers.TabIndex = 4;
            this.chkTopShowOthers.CheckedChanged += new System.EventHandler(this.chkTopShowOthers_CheckedChanged);
            // 
            // lookupTopFieldName
            // 
            this.lookupTopFieldName.Location = new System.Drawing.Point(49, 26);
            this.lookupTopFieldName.Name = "lookupTopFieldName";
            this.lookupTopFieldName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lookupTopFieldName.Properties.Appearance.Options.UseFont = true;
            this.lookupTopFieldName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupTopFieldName.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name")});
            this.lookupTopFieldName.Properties.DataSource = this.bsFieldNames;
            this.lookupTopFieldName.Properties.DisplayMember = "DisplayName";
            this.lookupTopFieldName.Properties.NullText = "[No Field Selected]";
            this.lookupTopFieldName.Properties.ValueMember = "ControlName";
            this.lookupTopFieldName.Size = new System.Drawing.Size(169, 36);
            this.lookupTopFieldName.TabIndex = 3;
            this.lookupTopFieldName.EditValueChanged += new System.EventHandler(this.lookupTopFieldName_EditValueChanged);
            // 
            // bsFieldNames
            // 
            this.bsFieldNames.DataSource = typeof(EntityServices.ViewModels.FieldNamesViewModel);
            // 
            // spinTopCount
            // 
            this.spinTopCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinTopCount.Location = new System.Drawing.Point(49, 68);
            this.spinTopCount.Name = "spinTopCount";
            this.spinTopCount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinTopCount.Properties.Appearance.Options.UseFont = true;
            this.spinTopCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinTopCount.Properties.MaxLength = 100000000;
            this.spinTopCount.Size = new System.Drawing.Size(169, 36);
            this.spinTopCount.TabIndex = 2;
            this.spinTopCount.EditValueChanged += new System.EventHandler(this.spinTopCount_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(8, 77);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(37, 17);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Top X";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(8, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Field";
            // 
            // btnRefreshData
            // 
            this.btnRefreshData.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnRefreshData.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshData.Appearance.Options.UseBackColor = true;
            this.btnRefreshData.Appearance.Options.UseFont = true;
            this.btnRefreshData.Location = new System.Drawing.Point(4, 364);
            this.btnRefreshData.Name = "btnRefreshData";
            this.btnRefreshData.Size = new System.Drawing.Size(220, 33);
            this.btnRefreshData.TabIndex = 1;
            this.btnRefreshData.Text = "Refresh Data";
            this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
            // 
            // btnPrintGrid
            // 
            this.btnPrintGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintGrid.Appearance.Options.UseBackColor = true;
            this.btnPrintGrid.Appearance.Options.UseFont = true;
            this.btnPrintGrid.Location = new System.Drawing.Point(4, 403);
            this.btnPrintGrid.Name = "btnPrintGrid";
            this.btnPrintGrid.Size = new System.Drawing.Size(220, 33);
            this.btnPrintGrid.TabIndex = 11;
            this.btnPrintGrid.Text = "Print Grid";
            this.btnPrintGrid.Click += new System.EventHandler(this.btnPrintGrid_Click);
            // 
            // btnShowFieldList
            // 
            this.btnShowFieldList.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnShowFieldList.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowFieldList.Appearance.Options.UseBackColor = true;
            this.btnShowFieldList.Appearance.Options.UseFont = true;
            this.btnShowFieldList.Location = new System.Drawing.Point(4, 442);
            this.btnShowFieldList.Name = "btnShowFieldList";
            this.btnShowFieldList.Size = new System.Drawing.Size(220, 33);
            this.btnShowFieldList.TabIndex = 12;
            this.btnShowFieldList.Text = "Show Field List";
            this.btnShowFieldList.Click += new System.EventHandler(this.btnShowFieldList_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Please wait";
            this.progressPanel1.Description = "Fetching Product Catalog";
            this.progressPanel1.Location = new System.Drawing.Point(15, 482);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(199, 60);
            this.progressPanel1.TabIndex = 6;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwFetchData
            // 
            this.bgwFetchData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwFetchData_DoWork);
            this.bgwFetchData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwFetchData_RunWorkerCompleted);
            // 
            // CashDrawerCountReportsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 571);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CashDrawerCountReportsForm.IconOptions.Icon")));
            this.Name = "CashDrawerCountReportsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProductSalesReportsForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotReportInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTopShowOthers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupTopFieldName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFieldNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTopCount.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private static void SetupPivotField(DevExpress.XtraPivotGrid.PivotGridField field, string fieldName, int areaIndex)
        {
            DevExpress.Utils.AppearanceObject[] appearances = new DevExpress.Utils.AppearanceObject[] {
                field.Appearance.Cell,
                field.Appearance.CellGrandTotal,
                field.Appearance.CellTotal,
                field.Appearance.Header,
                field.Appearance.Value,
                field.Appearance.ValueGrandTotal,
                field.Appearance.ValueTotal };
            foreach (DevExpress.Utils.AppearanceObject appearance in appearances)
            {
                appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
                appearance.Options.UseFont = true;
            }
            field.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            field.AreaIndex = areaIndex;
            field.FieldName = fieldName;
            field.Name = "field" + fieldName;
            field.Options.AllowEdit = false;
            field.Visible = false;
        }

        private static void SetCountFormat(DevExpress.XtraPivotGrid.PivotGridField field)
        {
            field.CellFormat.FormatString = "0.##";
            field.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }

        #endregion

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
        private DevExpress.XtraPivotGrid.PivotGridField fieldDrawerOpenAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFiftyDollarCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFiftyDollarValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFiveCentCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFiveCentValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFiveDollarCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFiveDollarValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHasCounts;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOneCentCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOneCentValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOneDollarCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOneHundredDollarCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOneHundredDollarValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOtherDenomCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStoreName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTenCentCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTenCentValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTenDollarCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTenDollarValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTimeStamp;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTotalDenomAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTwentyDollarCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTwentyDollarValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTwentyFiveCentCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTwentyFiveCentValue;
        private DevExpress.XtraPivotGrid.PivotGridField fieldUserName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWorkstationName;
    }
}
