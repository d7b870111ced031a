namespace POS2_5.WorkOrders
{
    partial class ViewWorkOrdersOnTransaction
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

        private static System.Drawing.Font BoldFont()
        {
            return new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
        }

        private static void SetupColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName)
        {
            column.AppearanceCell.Font = BoldFont();
            column.AppearanceCell.Options.UseFont = true;
            column.AppearanceHeader.Font = BoldFont();
            column.AppearanceHeader.Options.UseFont = true;
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            column.OptionsColumn.AllowEdit = false;
        }

        private static void ShowColumn(DevExpress.XtraGrid.Columns.GridColumn column, int visibleIndex)
        {
            column.Visible = true;
            column.VisibleIndex = visibleIndex;
        }

        private static void SetCurrency(DevExpress.XtraGrid.Columns.GridColumn column)
        {
            column.DisplayFormat.FormatString = "C";
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }

        private static void StyleButton(DevExpress.XtraEditors.SimpleButton button, System.Drawing.Color backColor)
        {
            button.Appearance.BackColor = backColor;
            button.Appearance.Font = BoldFont();
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseFont = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewWorkOrdersOnTransaction));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderTech = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWorkOrders = new DevExpress.XtraGrid.GridControl();
            this.bsWorkOrders = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTechnicianName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTechnicianUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvWorkOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWorkOrderNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTaxExempt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsVoided = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalDiscounts = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoidedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoidedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnViewWO = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwLoadWO = new System.ComponentModel.BackgroundWorker();
            this.btnComplete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSkuExtended,
            this.colDescription,
            this.colDepartment,
            this.colCategory,
            this.colPrice,
            this.colQuantity,
            this.colSerialNumber,
            this.colSize1,
            this.colSize2,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colUDF7,
            this.colUDF8,
            this.colWorkOrderTech,
            this.colStatus});
            this.gridView1.GridControl = this.gcWorkOrders;
            this.gridView1.Name = "gridView1";
            // 
            // product columns
            // 
            SetupColumn(this.colSkuExtended, "SkuExtended");
            ShowColumn(this.colSkuExtended, 1);
            SetupColumn(this.colDescription, "Description");
            ShowColumn(this.colDescription, 2);
            SetupColumn(this.colDepartment, "Department");
            ShowColumn(this.colDepartment, 4);
            SetupColumn(this.colCategory, "Category");
            SetupColumn(this.colPrice, "Price");
            ShowColumn(this.colPrice, 5);
            SetupColumn(this.colQuantity, "Quantity");
            ShowColumn(this.colQuantity, 0);
            SetupColumn(this.colSerialNumber, "SerialNumber");
            SetupColumn(this.colSize1, "Size1");
            ShowColumn(this.colSize1, 3);
            SetupColumn(this.colSize2, "Size2");
            SetupColumn(this.colUDF1, "UDF1");
            SetupColumn(this.colUDF2, "UDF2");
            SetupColumn(this.colUDF3, "UDF3");
            SetupColumn(this.colUDF4, "UDF4");
            SetupColumn(this.colUDF5, "UDF5");
            SetupColumn(this.colUDF6, "UDF6");
            SetupColumn(this.colUDF7, "UDF7");
            SetupColumn(this.colUDF8, "UDF8");
            SetupColumn(this.colWorkOrderTech, "WorkOrderTech");
            ShowColumn(this.colWorkOrderTech, 6);
            SetupColumn(this.colStatus, "Status");
            ShowColumn(this.colStatus, 7);
            // 
            // gcWorkOrders
            // 
            this.tablePanel1.SetColumn(this.gcWorkOrders, 0);
            this.gcWorkOrders.DataSource = this.bsWorkOrders;
            this.gcWorkOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "WorkOrderProducts";
            gridLevelNode2.LevelTemplate = this.gridView2;
            gridLevelNode2.RelationName = "WorkOrderProperties";
            gridLevelNode3.LevelTemplate = this.gridView3;
            gridLevelNode3.RelationName = "WorkOrderTechnicians";
            this.gcWorkOrders.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3});
            this.gcWorkOrders.Location = new System.Drawing.Point(3, 45);
            this.gcWorkOrders.MainView = this.gvWorkOrders;
            this.gcWorkOrders.Name = "gcWorkOrders";
            this.tablePanel1.SetRow(this.gcWorkOrders, 1);
            this.gcWorkOrders.Size = new System.Drawing.Size(957, 430);
            this.gcWorkOrders.TabIndex = 0;
            this.gcWorkOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            this.gridView3,
            this.gvWorkOrders,
            this.gridView1});
            // 
            // bsWorkOrders
            // 
            this.bsWorkOrders.DataSource = typeof(POS2_5.ViewModels.WorkOrderViewModel);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcWorkOrders;
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTechnicianName,
            this.colTotalHours,
            this.colTechnicianUserName});
            this.gridView3.GridControl = this.gcWorkOrders;
            this.gridView3.Name = "gridView3";
            // 
            // technician columns
            // 
            SetupColumn(this.colTechnicianName, "TechnicianName");
            ShowColumn(this.colTechnicianName, 0);
            SetupColumn(this.colTotalHours, "TotalHours");
            ShowColumn(this.colTotalHours, 1);
            SetupColumn(this.colTechnicianUserName, "TechnicianUserName");
            // 
            // gvWorkOrders
            // 
            this.gvWorkOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWorkOrderNum,
            this.colIsTaxExempt,
            this.colIsVoided,
            this.colNotes,
            this.colStartDate,
            this.colSubTotal,
            this.colTotal,
            this.colTotalDiscounts,
            this.colVoidedBy,
            this.colVoidedDate,
            this.colWorkOrderStatus,
            this.colCustomerName,
            this.colCustomerEmail,
            this.colCustomerPhone,
            this.colDueDate,
            this.colAge,
            this.colAgeDisplay,
            this.colTaxes});
            this.gvWorkOrders.GridControl = this.gcWorkOrders;
            this.gvWorkOrders.Name = "gvWorkOrders";
            this.gvWorkOrders.OptionsCustomization.AllowGroup = false;
            this.gvWorkOrders.OptionsView.ShowGroupPanel = false;
            this.gvWorkOrders.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvWorkOrders_RowClick);
            // 
            // work order columns
            // 
            SetupColumn(this.colWorkOrderNum, "WorkOrderNum");
            ShowColumn(this.colWorkOrderNum, 0);
            this.colWorkOrderNum.Width = 200;
            SetupColumn(this.colIsTaxExempt, "IsTaxExempt");
            this.colIsTaxExempt.Width = 36;
            SetupColumn(this.colIsVoided, "IsVoided");
            this.colIsVoided.Width = 36;
            SetupColumn(this.colNotes, "Notes");
            this.colNotes.Width = 36;
            SetupColumn(this.colStartDate, "StartDate");
            this.colStartDate.Width = 36;
            SetupColumn(this.colSubTotal, "SubTotal");
            SetCurrency(this.colSubTotal);
            this.colSubTotal.Width = 36;
            SetupColumn(this.colTotal, "Total");
            SetCurrency(this.colTotal);
            ShowColumn(this.colTotal, 2);
            this.colTotal.Width = 138;
            SetupColumn(this.colTotalDiscounts, "TotalDiscounts");
            SetCurrency(this.colTotalDiscounts);
            ShowColumn(this.colTotalDiscounts, 3);
            this.colTotalDiscounts.Width = 159;
            SetupColumn(this.colVoidedBy, "VoidedBy");
            this.colVoidedBy.Width = 94;
            SetupColumn(this.colVoidedDate, "VoidedDate");
            this.colVoidedDate.Width = 41;
            SetupColumn(this.colWorkOrderStatus, "WorkOrderStatus");
            ShowColumn(this.colWorkOrderStatus, 4);
            this.colWorkOrderStatus.Width = 199;
            SetupColumn(this.colCustomerName, "CustomerName");
            ShowColumn(this.colCustomerName, 1);
            this.colCustomerName.Width = 122;
            SetupColumn(this.colCustomerEmail, "CustomerEmail");
            this.colCustomerEmail.Width = 41;
            SetupColumn(this.colCustomerPhone, "CustomerPhone");
            this.colCustomerPhone.Width = 41;
            SetupColumn(this.colDueDate, "DueDate");
            ShowColumn(this.colDueDate, 5);
            this.colDueDate.Width = 114;
            SetupColumn(this.colAge, "Age");
            this.colAge.Width = 41;
            SetupColumn(this.colAgeDisplay, "AgeDisplay");
            this.colAgeDisplay.Width = 41;
            SetupColumn(this.colTaxes, "Taxes");
            this.colTaxes.Width = 62;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 48.74F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 11.26F)});
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Controls.Add(this.gcWorkOrders);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 42F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1170, 478);
            this.tablePanel1.TabIndex = 0;
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.btnComplete);
            this.stackPanel1.Controls.Add(this.btnViewWO);
            this.stackPanel1.Controls.Add(this.btnExit);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(966, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.tablePanel1.SetRowSpan(this.stackPanel1, 2);
            this.stackPanel1.Size = new System.Drawing.Size(201, 472);
            this.stackPanel1.TabIndex = 2;
            // 
            // btnViewWO
            // 
            StyleButton(this.btnViewWO, DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary);
            this.btnViewWO.Location = new System.Drawing.Point(3, 44);
            this.btnViewWO.Name = "btnViewWO";
            this.btnViewWO.Size = new System.Drawing.Size(195, 35);
            this.btnViewWO.TabIndex = 0;
            this.btnViewWO.Text = "View Work Order Details";
            this.btnViewWO.Click += new System.EventHandler(this.btnViewWO_Click);
            // 
            // btnExit
            // 
            StyleButton(this.btnExit, DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger);
            this.btnExit.Location = new System.Drawing.Point(3, 85);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(195, 35);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(3, 126);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(195, 66);
            this.progressPanel1.TabIndex = 2;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.75F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(957, 36);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Work Orders on Transaction";
            // 
            // bgwLoadWO
            // 
            this.bgwLoadWO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadWO_DoWork);
            this.bgwLoadWO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadWO_RunWorkerCompleted);
            // 
            // btnComplete
            // 
            StyleButton(this.btnComplete, DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning);
            this.btnComplete.Location = new System.Drawing.Point(3, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(195, 35);
            this.btnComplete.TabIndex = 3;
            this.btnComplete.Text = "Complete Work Order";
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // ViewWorkOrdersOnTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1170, 478);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ViewWorkOrdersOnTransaction.IconOptions.Icon")));
            this.Name = "ViewWorkOrdersOnTransaction";
            this.Text = "ViewWorkOrdersOnTransaction";
            this.Load += new System.EventHandler(this.ViewWorkOrdersOnTransaction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraGrid.GridControl gcWorkOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkOrders;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnViewWO;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsWorkOrders;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderNum;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTaxExempt;
        private DevExpress.XtraGrid.Columns.GridColumn colIsVoided;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalDiscounts;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAge;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxes;
        private System.ComponentModel.BackgroundWorker bgwLoadWO;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderTech;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnicianName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalHours;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnicianUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraEditors.SimpleButton btnComplete;
    }
}
