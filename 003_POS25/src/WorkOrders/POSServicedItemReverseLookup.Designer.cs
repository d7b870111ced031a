namespace POS2_5.WorkOrders
{
    partial class POSServicedItemReverseLookup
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
            this.bsServicedItems = new System.Windows.Forms.BindingSource(this.components);
            this.bgwSearchData = new System.ComponentModel.BackgroundWorker();
            this.bsAudits = new System.Windows.Forms.BindingSource(this.components);
            this.bgwAudits = new System.ComponentModel.BackgroundWorker();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnPrintWO = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnPrintSO = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnClose = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtIdNumberSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.gcAudits = new DevExpress.XtraGrid.GridControl();
            this.gvAudits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCreateDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkstationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionTypeString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gcServicedItems = new DevExpress.XtraGrid.GridControl();
            this.gvServicedItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIdNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMiddleInitial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwPrintWO = new System.ComponentModel.BackgroundWorker();
            this.bgwPrintSO = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.bsServicedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAudits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdNumberSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAudits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAudits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcServicedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvServicedItems)).BeginInit();
            this.SuspendLayout();
            // 
            // bsServicedItems
            // 
            this.bsServicedItems.DataSource = typeof(EntityServices.ViewModels.ServicedItemViewModel);
            // 
            // bgwSearchData
            // 
            this.bgwSearchData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSearchData_DoWork);
            this.bgwSearchData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSearchData_RunWorkerCompleted);
            // 
            // bsAudits
            // 
            this.bsAudits.DataSource = typeof(EntityServices.ViewModels.ServicedItemAuditViewModel);
            // 
            // bgwAudits
            // 
            this.bgwAudits.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAudits_DoWork);
            this.bgwAudits.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAudits_RunWorkerCompleted);
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.btnPrintWO);
            this.stackPanel1.Controls.Add(this.btnPrintSO);
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(864, 0);
            this.stackPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(160, 579);
            this.stackPanel1.TabIndex = 1;
            // 
            // btnPrintWO
            // 
            this.btnPrintWO.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintWO.Appearance.Options.UseBackColor = true;
            this.btnPrintWO.Location = new System.Drawing.Point(5, 3);
            this.btnPrintWO.Name = "btnPrintWO";
            this.btnPrintWO.Size = new System.Drawing.Size(150, 27);
            this.btnPrintWO.TabIndex = 2;
            this.btnPrintWO.Text = "Print Work Order";
            this.btnPrintWO.Click += new System.EventHandler(this.btnPrintWO_Click);
            // 
            // btnPrintSO
            // 
            this.btnPrintSO.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintSO.Appearance.Options.UseBackColor = true;
            this.btnPrintSO.Location = new System.Drawing.Point(5, 36);
            this.btnPrintSO.Name = "btnPrintSO";
            this.btnPrintSO.Size = new System.Drawing.Size(150, 27);
            this.btnPrintSO.TabIndex = 3;
            this.btnPrintSO.Text = "Print Sales Order";
            this.btnPrintSO.Click += new System.EventHandler(this.btnPrintSO_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Location = new System.Drawing.Point(5, 68);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 27);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(5, 100);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(150, 66);
            this.progressPanel1.TabIndex = 1;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // stackPanel2
            // 
            this.stackPanel2.Controls.Add(this.labelControl1);
            this.stackPanel2.Controls.Add(this.txtIdNumberSearch);
            this.stackPanel2.Controls.Add(this.btnSearch);
            this.stackPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.stackPanel2.Location = new System.Drawing.Point(0, 0);
            this.stackPanel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stackPanel2.Name = "stackPanel2";
            this.stackPanel2.Size = new System.Drawing.Size(864, 38);
            this.stackPanel2.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 12);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Id Number:";
            // 
            // txtIdNumberSearch
            // 
            this.txtIdNumberSearch.Location = new System.Drawing.Point(63, 9);
            this.txtIdNumberSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtIdNumberSearch.Name = "txtIdNumberSearch";
            this.txtIdNumberSearch.Size = new System.Drawing.Size(300, 20);
            this.txtIdNumberSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSearch.Appearance.Options.UseBackColor = true;
            this.btnSearch.Location = new System.Drawing.Point(369, 10);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(86, 18);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Controls.Add(this.gcAudits);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.Controls.Add(this.gcServicedItems);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 38);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 250F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(864, 541);
            this.tablePanel1.TabIndex = 5;
            // 
            // gcAudits
            // 
            this.tablePanel1.SetColumn(this.gcAudits, 0);
            this.tablePanel1.SetColumnSpan(this.gcAudits, 2);
            this.gcAudits.DataSource = this.bsAudits;
            this.gcAudits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAudits.Location = new System.Drawing.Point(3, 270);
            this.gcAudits.MainView = this.gvAudits;
            this.gcAudits.Name = "gcAudits";
            this.tablePanel1.SetRow(this.gcAudits, 2);
            this.gcAudits.ShowOnlyPredefinedDetails = true;
            this.gcAudits.Size = new System.Drawing.Size(858, 268);
            this.gcAudits.TabIndex = 5;
            this.gcAudits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAudits});
            // 
            // gvAudits
            // 
            this.gvAudits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCreateDate1,
            this.colStoreName,
            this.colWorkstationName,
            this.colWorkOrderNum,
            this.colUsername,
            this.colActionTypeString});
            this.gvAudits.GridControl = this.gcAudits;
            this.gvAudits.Name = "gvAudits";
            this.gvAudits.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCreateDate1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colCreateDate1
            // 
            this.colCreateDate1.Caption = "TimeStamp";
            this.colCreateDate1.DisplayFormat.FormatString = "g";
            this.colCreateDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreateDate1.FieldName = "CreateDate";
            this.colCreateDate1.Name = "colCreateDate1";
            this.colCreateDate1.OptionsColumn.AllowEdit = false;
            this.colCreateDate1.Visible = true;
            this.colCreateDate1.VisibleIndex = 0;
            // 
            // colStoreName
            // 
            this.colStoreName.FieldName = "StoreName";
            this.colStoreName.Name = "colStoreName";
            this.colStoreName.OptionsColumn.AllowEdit = false;
            this.colStoreName.Visible = true;
            this.colStoreName.VisibleIndex = 1;
            // 
            // colWorkstationName
            // 
            this.colWorkstationName.FieldName = "WorkstationName";
            this.colWorkstationName.Name = "colWorkstationName";
            this.colWorkstationName.OptionsColumn.AllowEdit = false;
            this.colWorkstationName.Visible = true;
            this.colWorkstationName.VisibleIndex = 2;
            // 
            // colWorkOrderNum
            // 
            this.colWorkOrderNum.FieldName = "WorkOrderNum";
            this.colWorkOrderNum.Name = "colWorkOrderNum";
            this.colWorkOrderNum.OptionsColumn.AllowEdit = false;
            this.colWorkOrderNum.Visible = true;
            this.colWorkOrderNum.VisibleIndex = 3;
            // 
            // colUsername
            // 
            this.colUsername.FieldName = "Username";
            this.colUsername.Name = "colUsername";
            this.colUsername.OptionsColumn.AllowEdit = false;
            this.colUsername.Visible = true;
            this.colUsername.VisibleIndex = 4;
            // 
            // colActionTypeString
            // 
            this.colActionTypeString.Caption = "Action Type";
            this.colActionTypeString.FieldName = "ActionTypeString";
            this.colActionTypeString.Name = "colActionTypeString";
            this.colActionTypeString.OptionsColumn.AllowEdit = false;
            this.colActionTypeString.Visible = true;
            this.colActionTypeString.VisibleIndex = 5;
            // 
            // labelControl2
            // 
            this.tablePanel1.SetColumn(this.labelControl2, 0);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 252);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel1.SetRow(this.labelControl2, 1);
            this.labelControl2.Size = new System.Drawing.Size(63, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Item History:";
            // 
            // gcServicedItems
            // 
            this.tablePanel1.SetColumn(this.gcServicedItems, 0);
            this.tablePanel1.SetColumnSpan(this.gcServicedItems, 2);
            this.gcServicedItems.DataSource = this.bsServicedItems;
            this.gcServicedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcServicedItems.Location = new System.Drawing.Point(3, 3);
            this.gcServicedItems.MainView = this.gvServicedItems;
            this.gcServicedItems.Name = "gcServicedItems";
            this.tablePanel1.SetRow(this.gcServicedItems, 0);
            this.gcServicedItems.ShowOnlyPredefinedDetails = true;
            this.gcServicedItems.Size = new System.Drawing.Size(858, 244);
            this.gcServicedItems.TabIndex = 3;
            this.gcServicedItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvServicedItems});
            // 
            // gvServicedItems
            // 
            this.gvServicedItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIdNumber,
            this.colDescription1,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colCustomerId,
            this.colFirstName,
            this.colMiddleInitial,
            this.colLastName,
            this.colCustomerCompany,
            this.colCreateDate});
            this.gvServicedItems.GridControl = this.gcServicedItems;
            this.gvServicedItems.Name = "gvServicedItems";
            this.gvServicedItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvServicedItems_FocusedRowChanged);
            // 
            // colIdNumber
            // 
            this.colIdNumber.FieldName = "IdNumber";
            this.colIdNumber.Name = "colIdNumber";
            this.colIdNumber.OptionsColumn.AllowEdit = false;
            this.colIdNumber.Visible = true;
            this.colIdNumber.VisibleIndex = 0;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description1";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 1;
            // 
            // colDescription2
            // 
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 2;
            // 
            // colDescription3
            // 
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 3;
            // 
            // colDescription4
            // 
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 4;
            // 
            // colCustomerId
            // 
            this.colCustomerId.FieldName = "CustomerId";
            this.colCustomerId.Name = "colCustomerId";
            this.colCustomerId.OptionsColumn.AllowEdit = false;
            this.colCustomerId.Visible = true;
            this.colCustomerId.VisibleIndex = 5;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.OptionsColumn.AllowEdit = false;
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 6;
            // 
            // colMiddleInitial
            // 
            this.colMiddleInitial.FieldName = "MiddleInitial";
            this.colMiddleInitial.Name = "colMiddleInitial";
            this.colMiddleInitial.OptionsColumn.AllowEdit = false;
            this.colMiddleInitial.Visible = true;
            this.colMiddleInitial.VisibleIndex = 7;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.OptionsColumn.AllowEdit = false;
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 8;
            // 
            // colCustomerCompany
            // 
            this.colCustomerCompany.FieldName = "CustomerCompany";
            this.colCustomerCompany.Name = "colCustomerCompany";
            this.colCustomerCompany.OptionsColumn.AllowEdit = false;
            this.colCustomerCompany.Visible = true;
            this.colCustomerCompany.VisibleIndex = 9;
            // 
            // colCreateDate
            // 
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.OptionsColumn.AllowEdit = false;
            this.colCreateDate.Visible = true;
            this.colCreateDate.VisibleIndex = 10;
            // 
            // bgwPrintWO
            // 
            this.bgwPrintWO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrintWO_DoWork);
            this.bgwPrintWO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPrintWO_RunWorkerCompleted);
            // 
            // bgwPrintSO
            // 
            this.bgwPrintSO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrintSO_DoWork);
            this.bgwPrintSO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPrintSO_RunWorkerCompleted);
            // 
            // POSServicedItemReverseLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 579);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel2);
            this.Controls.Add(this.stackPanel1);
            this.Name = "POSServicedItemReverseLookup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serviced Item Lookup";
            this.Load += new System.EventHandler(this.ServicedItemReverseLookup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsServicedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAudits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            this.stackPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdNumberSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAudits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAudits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcServicedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvServicedItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bsServicedItems;
        private System.ComponentModel.BackgroundWorker bgwSearchData;
        private System.Windows.Forms.BindingSource bsAudits;
        private System.ComponentModel.BackgroundWorker bgwAudits;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintWO;
        private RT_CoreUi.Controls.SimpleButton_Danger btnClose;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtIdNumberSearch;
        private RT_CoreUi.Controls.SimpleButton_Primary btnSearch;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraGrid.GridControl gcAudits;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAudits;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkstationName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderNum;
        private DevExpress.XtraGrid.Columns.GridColumn colUsername;
        private DevExpress.XtraGrid.Columns.GridColumn colActionTypeString;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gcServicedItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvServicedItems;
        private DevExpress.XtraGrid.Columns.GridColumn colIdNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerId;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colMiddleInitial;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintSO;
        private System.ComponentModel.BackgroundWorker bgwPrintWO;
        private System.ComponentModel.BackgroundWorker bgwPrintSO;
    }
}
