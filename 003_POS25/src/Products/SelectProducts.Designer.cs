namespace POS2_5.Products
{
    partial class SelectProducts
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectProducts));
            this.colAvailableQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.stackButtons = new DevExpress.Utils.Layout.StackPanel();
            this.btnAddQuantites = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddSelected = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateProduct = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearSelection = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddQuantity = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnSubtractQuantity = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnAddFromStyle = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnViewStyleMatrix = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlEditPrices = new DevExpress.XtraEditors.PanelControl();
            this.btnSavePrices = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPrice = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gcProductSelectionList = new DevExpress.XtraGrid.GridControl();
            this.bsProductList = new System.Windows.Forms.BindingSource(this.components);
            this.gvProductSelectionList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBrand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMSRP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatalogPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUseStorePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStorePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMfgPartNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMfgPartNum1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsVariablePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAgeRestricted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInternalNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendorCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsUOM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.bgwLoadData = new System.ComponentModel.BackgroundWorker();
            this.toolTipPanel = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackButtons)).BeginInit();
            this.stackButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditPrices)).BeginInit();
            this.pnlEditPrices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProductSelectionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProductSelectionList)).BeginInit();
            this.toolTipPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // colAvailableQuantity
            // 
            this.colAvailableQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.colAvailableQuantity.AppearanceCell.Options.UseFont = true;
            this.colAvailableQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAvailableQuantity.AppearanceHeader.Options.UseFont = true;
            this.colAvailableQuantity.Caption = "Available Qty";
            this.colAvailableQuantity.DisplayFormat.FormatString = "0.##";
            this.colAvailableQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAvailableQuantity.FieldName = "AvailableQuantity";
            this.colAvailableQuantity.Name = "colAvailableQuantity";
            this.colAvailableQuantity.OptionsColumn.AllowEdit = false;
            this.colAvailableQuantity.OptionsColumn.AllowFocus = false;
            this.colAvailableQuantity.Visible = true;
            this.colAvailableQuantity.VisibleIndex = 1;
            this.colAvailableQuantity.Width = 110;
            // 
            // colSelectedQuantity
            // 
            this.colSelectedQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSelectedQuantity.AppearanceCell.Options.UseFont = true;
            this.colSelectedQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSelectedQuantity.AppearanceHeader.Options.UseFont = true;
            this.colSelectedQuantity.Caption = "QTY";
            this.colSelectedQuantity.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colSelectedQuantity.FieldName = "SelectedQuantity";
            this.colSelectedQuantity.MinWidth = 80;
            this.colSelectedQuantity.Name = "colSelectedQuantity";
            this.colSelectedQuantity.Visible = true;
            this.colSelectedQuantity.VisibleIndex = 0;
            this.colSelectedQuantity.Width = 80;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemSpinEdit1_EditValueChanged);
            this.repositoryItemSpinEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemSpinEdit1_EditValueChanging);
            this.repositoryItemSpinEdit1.Leave += new System.EventHandler(this.repositoryItemSpinEdit1_Leave);
            // 
            // tablePanel1
            // 
            this.tablePanel1.AutoSize = true;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 47.56F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 12.44F)});
            this.tablePanel1.Controls.Add(this.stackButtons);
            this.tablePanel1.Controls.Add(this.gcProductSelectionList);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1099, 642);
            this.tablePanel1.TabIndex = 0;
            // 
            // stackButtons
            // 
            this.stackButtons.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackButtons, 1);
            this.stackButtons.Controls.Add(this.btnAddQuantites);
            this.stackButtons.Controls.Add(this.btnAddSelected);
            this.stackButtons.Controls.Add(this.btnAddNewProduct);
            this.stackButtons.Controls.Add(this.btnUpdateProduct);
            this.stackButtons.Controls.Add(this.btnClearSelection);
            this.stackButtons.Controls.Add(this.btnAddQuantity);
            this.stackButtons.Controls.Add(this.btnSubtractQuantity);
            this.stackButtons.Controls.Add(this.btnAddFromStyle);
            this.stackButtons.Controls.Add(this.btnViewStyleMatrix);
            this.stackButtons.Controls.Add(this.btnCancel);
            this.stackButtons.Controls.Add(this.pnlEditPrices);
            this.stackButtons.Controls.Add(this.progressPanel1);
            this.stackButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackButtons.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackButtons.Location = new System.Drawing.Point(852, 3);
            this.stackButtons.Name = "stackButtons";
            this.tablePanel1.SetRow(this.stackButtons, 0);
            this.stackButtons.Size = new System.Drawing.Size(244, 636);
            this.stackButtons.TabIndex = 1;
            // 
            // btnAddQuantites
            // 
            this.btnAddQuantites.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddQuantites.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddQuantites.Appearance.Options.UseBackColor = true;
            this.btnAddQuantites.Appearance.Options.UseFont = true;
            this.btnAddQuantites.Location = new System.Drawing.Point(7, 3);
            this.btnAddQuantites.Name = "btnAddQuantites";
            this.btnAddQuantites.Size = new System.Drawing.Size(230, 41);
            this.btnAddQuantites.TabIndex = 0;
            this.btnAddQuantites.Text = "Add Quantities";
            this.btnAddQuantites.Click += new System.EventHandler(this.btnAddQuantites_Click);
            // 
            // btnAddSelected
            // 
            this.btnAddSelected.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddSelected.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSelected.Appearance.Options.UseBackColor = true;
            this.btnAddSelected.Appearance.Options.UseFont = true;
            this.btnAddSelected.Location = new System.Drawing.Point(7, 50);
            this.btnAddSelected.Name = "btnAddSelected";
            this.btnAddSelected.Size = new System.Drawing.Size(230, 41);
            this.btnAddSelected.TabIndex = 9;
            this.btnAddSelected.Text = "Add Selected";
            this.btnAddSelected.Visible = false;
            this.btnAddSelected.Click += new System.EventHandler(this.btnAddSelected_Click);
            // 
            // btnAddNewProduct
            // 
            this.btnAddNewProduct.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddNewProduct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNewProduct.Appearance.Options.UseBackColor = true;
            this.btnAddNewProduct.Appearance.Options.UseFont = true;
            this.btnAddNewProduct.Location = new System.Drawing.Point(7, 97);
            this.btnAddNewProduct.Name = "btnAddNewProduct";
            this.btnAddNewProduct.Size = new System.Drawing.Size(230, 41);
            this.btnAddNewProduct.TabIndex = 12;
            this.btnAddNewProduct.Text = "Add New Product";
            this.btnAddNewProduct.Visible = false;
            this.btnAddNewProduct.Click += new System.EventHandler(this.btnAddNewProduct_Click);
            // 
            // btnUpdateProduct
            // 
            this.btnUpdateProduct.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnUpdateProduct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateProduct.Appearance.Options.UseBackColor = true;
            this.btnUpdateProduct.Appearance.Options.UseFont = true;
            this.btnUpdateProduct.Location = new System.Drawing.Point(7, 144);
            this.btnUpdateProduct.Name = "btnUpdateProduct";
            this.btnUpdateProduct.Size = new System.Drawing.Size(230, 41);
            this.btnUpdateProduct.TabIndex = 11;
            this.btnUpdateProduct.Text = "Update Product";
            this.btnUpdateProduct.Visible = false;
            this.btnUpdateProduct.Click += new System.EventHandler(this.btnUpdateProduct_Click);
            // 
            // btnClearSelection
            // 
            this.btnClearSelection.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnClearSelection.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearSelection.Appearance.Options.UseBackColor = true;
            this.btnClearSelection.Appearance.Options.UseFont = true;
            this.btnClearSelection.Location = new System.Drawing.Point(7, 191);
            this.btnClearSelection.Name = "btnClearSelection";
            this.btnClearSelection.Size = new System.Drawing.Size(230, 41);
            this.btnClearSelection.TabIndex = 2;
            this.btnClearSelection.Text = "Clear Selection";
            this.btnClearSelection.Click += new System.EventHandler(this.btnClearSelection_Click);
            // 
            // btnAddQuantity
            // 
            this.btnAddQuantity.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnAddQuantity.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddQuantity.Appearance.Options.UseBackColor = true;
            this.btnAddQuantity.Appearance.Options.UseFont = true;
            this.btnAddQuantity.Location = new System.Drawing.Point(7, 239);
            this.btnAddQuantity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddQuantity.Name = "btnAddQuantity";
            this.btnAddQuantity.Size = new System.Drawing.Size(230, 41);
            this.btnAddQuantity.TabIndex = 4;
            this.btnAddQuantity.Text = "Increment Quantity";
            this.btnAddQuantity.Click += new System.EventHandler(this.btnAddQuantity_Click);
            // 
            // btnSubtractQuantity
            // 
            this.btnSubtractQuantity.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSubtractQuantity.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubtractQuantity.Appearance.Options.UseBackColor = true;
            this.btnSubtractQuantity.Appearance.Options.UseFont = true;
            this.btnSubtractQuantity.Location = new System.Drawing.Point(7, 288);
            this.btnSubtractQuantity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSubtractQuantity.Name = "btnSubtractQuantity";
            this.btnSubtractQuantity.Size = new System.Drawing.Size(230, 41);
            this.btnSubtractQuantity.TabIndex = 5;
            this.btnSubtractQuantity.Text = "Subtract Quantity";
            this.btnSubtractQuantity.Click += new System.EventHandler(this.btnSubtractQuantity_Click);
            // 
            // btnAddFromStyle
            // 
            this.btnAddFromStyle.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnAddFromStyle.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFromStyle.Appearance.Options.UseBackColor = true;
            this.btnAddFromStyle.Appearance.Options.UseFont = true;
            this.btnAddFromStyle.Location = new System.Drawing.Point(7, 337);
            this.btnAddFromStyle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddFromStyle.Name = "btnAddFromStyle";
            this.btnAddFromStyle.Size = new System.Drawing.Size(230, 41);
            this.btnAddFromStyle.TabIndex = 6;
            this.btnAddFromStyle.Text = "Add From Selected Style";
            this.btnAddFromStyle.Click += new System.EventHandler(this.btnAddFromStyle_Click);
            // 
            // btnViewStyleMatrix
            // 
            this.btnViewStyleMatrix.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewStyleMatrix.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewStyleMatrix.Appearance.Options.UseBackColor = true;
            this.btnViewStyleMatrix.Appearance.Options.UseFont = true;
            this.btnViewStyleMatrix.Location = new System.Drawing.Point(7, 386);
            this.btnViewStyleMatrix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewStyleMatrix.Name = "btnViewStyleMatrix";
            this.btnViewStyleMatrix.Size = new System.Drawing.Size(230, 41);
            this.btnViewStyleMatrix.TabIndex = 8;
            this.btnViewStyleMatrix.Tag = "rpt_ViewStyleMatrix_POS";
            this.btnViewStyleMatrix.Text = "View Style Matrix";
            this.btnViewStyleMatrix.Click += new System.EventHandler(this.btnViewStyleMatrix_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(7, 434);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(230, 41);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel Selection";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlEditPrices
            // 
            this.pnlEditPrices.Controls.Add(this.btnSavePrices);
            this.pnlEditPrices.Controls.Add(this.btnEditPrice);
            this.pnlEditPrices.Location = new System.Drawing.Point(3, 481);
            this.pnlEditPrices.Name = "pnlEditPrices";
            this.pnlEditPrices.Size = new System.Drawing.Size(238, 47);
            this.pnlEditPrices.TabIndex = 10;
            this.pnlEditPrices.Visible = false;
            // 
            // btnSavePrices
            // 
            this.btnSavePrices.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSavePrices.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSavePrices.Appearance.Options.UseBackColor = true;
            this.btnSavePrices.Appearance.Options.UseFont = true;
            this.btnSavePrices.Location = new System.Drawing.Point(121, 4);
            this.btnSavePrices.Name = "btnSavePrices";
            this.btnSavePrices.Size = new System.Drawing.Size(117, 37);
            this.btnSavePrices.TabIndex = 1;
            this.btnSavePrices.Text = "Save Edits";
            this.btnSavePrices.Visible = false;
            this.btnSavePrices.Click += new System.EventHandler(this.btnSavePrices_Click);
            // 
            // btnEditPrice
            // 
            this.btnEditPrice.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEditPrice.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnEditPrice.Appearance.Options.UseBackColor = true;
            this.btnEditPrice.Appearance.Options.UseFont = true;
            this.btnEditPrice.Location = new System.Drawing.Point(3, 4);
            this.btnEditPrice.Name = "btnEditPrice";
            this.btnEditPrice.Size = new System.Drawing.Size(117, 37);
            this.btnEditPrice.TabIndex = 0;
            this.btnEditPrice.Text = "Edit Price";
            this.btnEditPrice.Click += new System.EventHandler(this.btnEditPrice_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Please Wait";
            this.progressPanel1.Description = "Fetching Inventory Stock Data";
            this.progressPanel1.Location = new System.Drawing.Point(12, 534);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(219, 65);
            this.progressPanel1.TabIndex = 3;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // gcProductSelectionList
            // 
            this.tablePanel1.SetColumn(this.gcProductSelectionList, 0);
            this.gcProductSelectionList.DataSource = this.bsProductList;
            this.gcProductSelectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProductSelectionList.Location = new System.Drawing.Point(3, 3);
            this.gcProductSelectionList.MainView = this.gvProductSelectionList;
            this.gcProductSelectionList.Name = "gcProductSelectionList";
            this.gcProductSelectionList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.tablePanel1.SetRow(this.gcProductSelectionList, 0);
            this.gcProductSelectionList.ShowOnlyPredefinedDetails = true;
            this.gcProductSelectionList.Size = new System.Drawing.Size(843, 636);
            this.gcProductSelectionList.TabIndex = 0;
            this.gcProductSelectionList.ToolTipController = this.toolTipController1;
            this.gcProductSelectionList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProductSelectionList});
            // 
            // bsProductList
            // 
            this.bsProductList.DataSource = typeof(POS2_5.ViewModels.SelectCartItemViewModel);
            // 
            // gvProductSelectionList
            // 
            this.gvProductSelectionList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAvailableQuantity,
            this.colSku,
            this.colSkuExtended,
            this.colBrand,
            this.colDescription,
            this.colDescription2,
            this.colDescription3,
            this.colSelectedQuantity,
            this.colDescription4,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colSize1,
            this.colSize1Description,
            this.colPrimaryVendor,
            this.colSize2,
            this.colSize2Description,
            this.colDepartment,
            this.colCategory,
            this.colSubCategory,
            this.colColor,
            this.colMSRP,
            this.colCost,
            this.colCatalogPrice,
            this.colMargin,
            this.colUseStorePrice,
            this.colStorePrice,
            this.colMfgPartNum,
            this.colMfgPartNum1,
            this.colIsVariablePrice,
            this.colIsAgeRestricted,
            this.colInternalNotes,
            this.colVendorCost,
            this.colUDF7,
            this.colUDF8,
            this.colIsUOM});
            gridFormatRule1.Column = this.colAvailableQuantity;
            gridFormatRule1.Name = "Format1";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue1.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colSelectedQuantity;
            gridFormatRule2.Name = "Format0";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleValue2.Appearance.ForeColor = System.Drawing.Color.Black;
            formatConditionRuleValue2.Appearance.Options.HighPriority = true;
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Greater;
            formatConditionRuleValue2.Value1 = ((short)(0));
            gridFormatRule2.Rule = formatConditionRuleValue2;
            this.gvProductSelectionList.FormatRules.Add(gridFormatRule1);
            this.gvProductSelectionList.FormatRules.Add(gridFormatRule2);
            this.gvProductSelectionList.GridControl = this.gcProductSelectionList;
            this.gvProductSelectionList.Name = "gvProductSelectionList";
            this.gvProductSelectionList.OptionsFind.AlwaysVisible = true;
            this.gvProductSelectionList.OptionsView.ShowAutoFilterRow = true;
            this.gvProductSelectionList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCatalogPrice, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvProductSelectionList.Tag = "gvProductSelectionList_POS";
            this.gvProductSelectionList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvProductSelectionList_CellValueChanged);
            this.gvProductSelectionList.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvProductSelectionList_CustomColumnSort);
            this.gvProductSelectionList.DoubleClick += new System.EventHandler(this.gvProductSelectionList_DoubleClick);
            // 
            // colSku
            // 
            this.colSku.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSku.AppearanceCell.Options.UseFont = true;
            this.colSku.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSku.AppearanceHeader.Options.UseFont = true;
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.OptionsColumn.AllowFocus = false;
            this.colSku.Width = 83;
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended.AppearanceCell.Options.UseFont = true;
            this.colSkuExtended.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended.AppearanceHeader.Options.UseFont = true;
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.OptionsColumn.AllowFocus = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 2;
            this.colSkuExtended.Width = 114;
            // 
            // colBrand
            // 
            this.colBrand.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colBrand.AppearanceCell.Options.UseFont = true;
            this.colBrand.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colBrand.AppearanceHeader.Options.UseFont = true;
            this.colBrand.FieldName = "Brand";
            this.colBrand.Name = "colBrand";
            this.colBrand.OptionsColumn.AllowEdit = false;
            this.colBrand.OptionsColumn.AllowFocus = false;
            this.colBrand.Width = 82;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 115;
            // 
            // colDescription2
            // 
            this.colDescription2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription2.AppearanceCell.Options.UseFont = true;
            this.colDescription2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription2.AppearanceHeader.Options.UseFont = true;
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.OptionsColumn.AllowFocus = false;
            this.colDescription2.Width = 40;
            // 
            // colDescription3
            // 
            this.colDescription3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription3.AppearanceCell.Options.UseFont = true;
            this.colDescription3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription3.AppearanceHeader.Options.UseFont = true;
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            this.colDescription3.OptionsColumn.AllowFocus = false;
            this.colDescription3.Width = 40;
            // 
            // colDescription4
            // 
            this.colDescription4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription4.AppearanceCell.Options.UseFont = true;
            this.colDescription4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription4.AppearanceHeader.Options.UseFont = true;
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.OptionsColumn.AllowFocus = false;
            this.colDescription4.Width = 40;
            // 
            // colUDF1
            // 
            this.colUDF1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF1.AppearanceCell.Options.UseFont = true;
            this.colUDF1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF1.AppearanceHeader.Options.UseFont = true;
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Name = "colUDF1";
            this.colUDF1.OptionsColumn.AllowEdit = false;
            this.colUDF1.OptionsColumn.AllowFocus = false;
            this.colUDF1.Width = 40;
            // 
            // colUDF2
            // 
            this.colUDF2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF2.AppearanceCell.Options.UseFont = true;
            this.colUDF2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF2.AppearanceHeader.Options.UseFont = true;
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Name = "colUDF2";
            this.colUDF2.OptionsColumn.AllowEdit = false;
            this.colUDF2.OptionsColumn.AllowFocus = false;
            this.colUDF2.Width = 40;
            // 
            // colUDF3
            // 
            this.colUDF3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF3.AppearanceCell.Options.UseFont = true;
            this.colUDF3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF3.AppearanceHeader.Options.UseFont = true;
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Name = "colUDF3";
            this.colUDF3.OptionsColumn.AllowEdit = false;
            this.colUDF3.OptionsColumn.AllowFocus = false;
            this.colUDF3.Width = 40;
            // 
            // colUDF4
            // 
            this.colUDF4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF4.AppearanceCell.Options.UseFont = true;
            this.colUDF4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF4.AppearanceHeader.Options.UseFont = true;
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Name = "colUDF4";
            this.colUDF4.OptionsColumn.AllowEdit = false;
            this.colUDF4.OptionsColumn.AllowFocus = false;
            this.colUDF4.Width = 40;
            // 
            // colUDF5
            // 
            this.colUDF5.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF5.AppearanceCell.Options.UseFont = true;
            this.colUDF5.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF5.AppearanceHeader.Options.UseFont = true;
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Name = "colUDF5";
            this.colUDF5.OptionsColumn.AllowEdit = false;
            this.colUDF5.OptionsColumn.AllowFocus = false;
            this.colUDF5.Width = 40;
            // 
            // colUDF6
            // 
            this.colUDF6.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF6.AppearanceCell.Options.UseFont = true;
            this.colUDF6.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF6.AppearanceHeader.Options.UseFont = true;
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Name = "colUDF6";
            this.colUDF6.OptionsColumn.AllowEdit = false;
            this.colUDF6.OptionsColumn.AllowFocus = false;
            this.colUDF6.Width = 40;
            // 
            // colSize1
            // 
            this.colSize1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceCell.Options.UseFont = true;
            this.colSize1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceHeader.Options.UseFont = true;
            this.colSize1.FieldName = "Size1";
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.OptionsColumn.AllowFocus = false;
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 4;
            this.colSize1.Width = 73;
            // 
            // colSize1Description
            // 
            this.colSize1Description.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1Description.AppearanceCell.Options.UseFont = true;
            this.colSize1Description.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1Description.AppearanceHeader.Options.UseFont = true;
            this.colSize1Description.FieldName = "Size1Description";
            this.colSize1Description.Name = "colSize1Description";
            this.colSize1Description.OptionsColumn.AllowEdit = false;
            this.colSize1Description.OptionsColumn.AllowFocus = false;
            this.colSize1Description.Width = 55;
            // 
            // colPrimaryVendor
            // 
            this.colPrimaryVendor.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendor.AppearanceCell.Options.UseFont = true;
            this.colPrimaryVendor.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendor.AppearanceHeader.Options.UseFont = true;
            this.colPrimaryVendor.Caption = "Vendor";
            this.colPrimaryVendor.FieldName = "PrimaryVendor";
            this.colPrimaryVendor.Name = "colPrimaryVendor";
            this.colPrimaryVendor.OptionsColumn.AllowEdit = false;
            this.colPrimaryVendor.OptionsColumn.AllowFocus = false;
            this.colPrimaryVendor.Width = 65;
            // 
            // colSize2
            // 
            this.colSize2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceCell.Options.UseFont = true;
            this.colSize2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceHeader.Options.UseFont = true;
            this.colSize2.FieldName = "Size2";
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.OptionsColumn.AllowFocus = false;
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 5;
            this.colSize2.Width = 61;
            // 
            // colSize2Description
            // 
            this.colSize2Description.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2Description.AppearanceCell.Options.UseFont = true;
            this.colSize2Description.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2Description.AppearanceHeader.Options.UseFont = true;
            this.colSize2Description.FieldName = "Size2Description";
            this.colSize2Description.Name = "colSize2Description";
            this.colSize2Description.OptionsColumn.AllowEdit = false;
            this.colSize2Description.OptionsColumn.AllowFocus = false;
            this.colSize2Description.Width = 96;
            // 
            // colDepartment
            // 
            this.colDepartment.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment.AppearanceCell.Options.UseFont = true;
            this.colDepartment.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment.AppearanceHeader.Options.UseFont = true;
            this.colDepartment.FieldName = "Department";
            this.colDepartment.Name = "colDepartment";
            this.colDepartment.OptionsColumn.AllowEdit = false;
            this.colDepartment.OptionsColumn.AllowFocus = false;
            this.colDepartment.Width = 101;
            // 
            // colCategory
            // 
            this.colCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory.AppearanceCell.Options.UseFont = true;
            this.colCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory.AppearanceHeader.Options.UseFont = true;
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.OptionsColumn.AllowEdit = false;
            this.colCategory.OptionsColumn.AllowFocus = false;
            this.colCategory.Width = 91;
            // 
            // colSubCategory
            // 
            this.colSubCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSubCategory.AppearanceCell.Options.UseFont = true;
            this.colSubCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSubCategory.AppearanceHeader.Options.UseFont = true;
            this.colSubCategory.FieldName = "SubCategory";
            this.colSubCategory.Name = "colSubCategory";
            this.colSubCategory.OptionsColumn.AllowEdit = false;
            this.colSubCategory.OptionsColumn.AllowFocus = false;
            this.colSubCategory.Width = 129;
            // 
            // colColor
            // 
            this.colColor.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colColor.AppearanceCell.Options.UseFont = true;
            this.colColor.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colColor.AppearanceHeader.Options.UseFont = true;
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.OptionsColumn.AllowFocus = false;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 6;
            this.colColor.Width = 59;
            // 
            // colMSRP
            // 
            this.colMSRP.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMSRP.AppearanceCell.Options.UseFont = true;
            this.colMSRP.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMSRP.AppearanceHeader.Options.UseFont = true;
            this.colMSRP.FieldName = "MSRP";
            this.colMSRP.Name = "colMSRP";
            this.colMSRP.OptionsColumn.AllowEdit = false;
            this.colMSRP.OptionsColumn.AllowFocus = false;
            this.colMSRP.Width = 44;
            // 
            // colCost
            // 
            this.colCost.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCost.AppearanceCell.Options.UseFont = true;
            this.colCost.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCost.AppearanceHeader.Options.UseFont = true;
            this.colCost.Caption = "Avg Cost";
            this.colCost.FieldName = "AverageCost";
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.OptionsColumn.AllowFocus = false;
            this.colCost.Width = 52;
            // 
            // colCatalogPrice
            // 
            this.colCatalogPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCatalogPrice.AppearanceCell.Options.UseFont = true;
            this.colCatalogPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCatalogPrice.AppearanceHeader.Options.UseFont = true;
            this.colCatalogPrice.FieldName = "CatalogPrice";
            this.colCatalogPrice.Name = "colCatalogPrice";
            this.colCatalogPrice.OptionsColumn.AllowEdit = false;
            this.colCatalogPrice.OptionsColumn.AllowFocus = false;
            this.colCatalogPrice.Visible = true;
            this.colCatalogPrice.VisibleIndex = 7;
            this.colCatalogPrice.Width = 64;
            // 
            // colMargin
            // 
            this.colMargin.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMargin.AppearanceCell.Options.UseFont = true;
            this.colMargin.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMargin.AppearanceHeader.Options.UseFont = true;
            this.colMargin.FieldName = "Margin";
            this.colMargin.Name = "colMargin";
            this.colMargin.OptionsColumn.AllowEdit = false;
            this.colMargin.OptionsColumn.AllowFocus = false;
            this.colMargin.Width = 44;
            // 
            // colUseStorePrice
            // 
            this.colUseStorePrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUseStorePrice.AppearanceCell.Options.UseFont = true;
            this.colUseStorePrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUseStorePrice.AppearanceHeader.Options.UseFont = true;
            this.colUseStorePrice.FieldName = "UseStorePrice";
            this.colUseStorePrice.Name = "colUseStorePrice";
            this.colUseStorePrice.OptionsColumn.AllowEdit = false;
            this.colUseStorePrice.OptionsColumn.AllowFocus = false;
            this.colUseStorePrice.Visible = true;
            this.colUseStorePrice.VisibleIndex = 9;
            this.colUseStorePrice.Width = 87;
            // 
            // colStorePrice
            // 
            this.colStorePrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStorePrice.AppearanceCell.Options.UseFont = true;
            this.colStorePrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStorePrice.AppearanceHeader.Options.UseFont = true;
            this.colStorePrice.FieldName = "StorePrice";
            this.colStorePrice.Name = "colStorePrice";
            this.colStorePrice.OptionsColumn.AllowEdit = false;
            this.colStorePrice.OptionsColumn.AllowFocus = false;
            this.colStorePrice.Visible = true;
            this.colStorePrice.VisibleIndex = 8;
            this.colStorePrice.Width = 77;
            // 
            // colMfgPartNum
            // 
            this.colMfgPartNum.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMfgPartNum.AppearanceCell.Options.UseFont = true;
            this.colMfgPartNum.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMfgPartNum.AppearanceHeader.Options.UseFont = true;
            this.colMfgPartNum.Caption = "Vendor Item Num";
            this.colMfgPartNum.FieldName = "VendorItemNum";
            this.colMfgPartNum.Name = "colMfgPartNum";
            this.colMfgPartNum.OptionsColumn.AllowEdit = false;
            this.colMfgPartNum.OptionsColumn.AllowFocus = false;
            // 
            // colMfgPartNum1
            // 
            this.colMfgPartNum1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMfgPartNum1.AppearanceCell.Options.UseFont = true;
            this.colMfgPartNum1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMfgPartNum1.AppearanceHeader.Options.UseFont = true;
            this.colMfgPartNum1.FieldName = "MfgPartNum";
            this.colMfgPartNum1.Name = "colMfgPartNum1";
            this.colMfgPartNum1.OptionsColumn.AllowEdit = false;
            this.colMfgPartNum1.OptionsColumn.AllowFocus = false;
            // 
            // colIsVariablePrice
            // 
            this.colIsVariablePrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsVariablePrice.AppearanceCell.Options.UseFont = true;
            this.colIsVariablePrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsVariablePrice.AppearanceHeader.Options.UseFont = true;
            this.colIsVariablePrice.FieldName = "IsVariablePrice";
            this.colIsVariablePrice.Name = "colIsVariablePrice";
            this.colIsVariablePrice.OptionsColumn.AllowEdit = false;
            this.colIsVariablePrice.OptionsColumn.AllowFocus = false;
            // 
            // colIsAgeRestricted
            // 
            this.colIsAgeRestricted.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsAgeRestricted.AppearanceCell.Options.UseFont = true;
            this.colIsAgeRestricted.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsAgeRestricted.AppearanceHeader.Options.UseFont = true;
            this.colIsAgeRestricted.FieldName = "IsAgeRestricted";
            this.colIsAgeRestricted.Name = "colIsAgeRestricted";
            this.colIsAgeRestricted.OptionsColumn.AllowEdit = false;
            this.colIsAgeRestricted.OptionsColumn.AllowFocus = false;
            // 
            // colInternalNotes
            // 
            this.colInternalNotes.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colInternalNotes.AppearanceCell.Options.UseFont = true;
            this.colInternalNotes.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colInternalNotes.AppearanceHeader.Options.UseFont = true;
            this.colInternalNotes.FieldName = "InternalNotes";
            this.colInternalNotes.Name = "colInternalNotes";
            this.colInternalNotes.OptionsColumn.AllowEdit = false;
            this.colInternalNotes.OptionsColumn.AllowFocus = false;
            // 
            // colVendorCost
            // 
            this.colVendorCost.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVendorCost.AppearanceCell.Options.UseFont = true;
            this.colVendorCost.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVendorCost.AppearanceHeader.Options.UseFont = true;
            this.colVendorCost.FieldName = "VendorCost";
            this.colVendorCost.Name = "colVendorCost";
            this.colVendorCost.OptionsColumn.AllowEdit = false;
            this.colVendorCost.OptionsColumn.AllowFocus = false;
            // 
            // colUDF7
            // 
            this.colUDF7.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF7.AppearanceCell.Options.UseFont = true;
            this.colUDF7.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF7.AppearanceHeader.Options.UseFont = true;
            this.colUDF7.FieldName = "UDF7";
            this.colUDF7.Name = "colUDF7";
            this.colUDF7.OptionsColumn.AllowEdit = false;
            this.colUDF7.OptionsColumn.AllowFocus = false;
            // 
            // colUDF8
            // 
            this.colUDF8.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF8.AppearanceCell.Options.UseFont = true;
            this.colUDF8.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUDF8.AppearanceHeader.Options.UseFont = true;
            this.colUDF8.FieldName = "UDF8";
            this.colUDF8.Name = "colUDF8";
            this.colUDF8.OptionsColumn.AllowEdit = false;
            this.colUDF8.OptionsColumn.AllowFocus = false;
            // 
            // colIsUOM
            // 
            this.colIsUOM.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsUOM.AppearanceHeader.Options.UseFont = true;
            this.colIsUOM.FieldName = "IsUOM";
            this.colIsUOM.Name = "colIsUOM";
            this.colIsUOM.OptionsColumn.AllowEdit = false;
            this.colIsUOM.OptionsColumn.AllowFocus = false;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // bgwLoadData
            // 
            this.bgwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadData_DoWork);
            this.bgwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadData_RunWorkerCompleted);
            // 
            // toolTipPanel
            // 
            this.toolTipPanel.Controls.Add(this.webBrowser1);
            this.toolTipPanel.Location = new System.Drawing.Point(419, 26);
            this.toolTipPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolTipPanel.Name = "toolTipPanel";
            this.toolTipPanel.Size = new System.Drawing.Size(262, 422);
            this.toolTipPanel.TabIndex = 6;
            this.toolTipPanel.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(23, 26);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(262, 422);
            this.webBrowser1.TabIndex = 0;
            // 
            // SelectProducts
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 642);
            this.Controls.Add(this.toolTipPanel);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SelectProducts.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectProducts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectProducts_FormClosing);
            this.Load += new System.EventHandler(this.SelectProducts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackButtons)).EndInit();
            this.stackButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditPrices)).EndInit();
            this.pnlEditPrices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProductSelectionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProductSelectionList)).EndInit();
            this.toolTipPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackButtons;
        private DevExpress.XtraEditors.SimpleButton btnAddQuantites;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl gcProductSelectionList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProductSelectionList;
        private System.Windows.Forms.BindingSource bsProductList;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailableQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colBrand;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1Description;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2Description;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colMSRP;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalogPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colMargin;
        private DevExpress.XtraGrid.Columns.GridColumn colUseStorePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colStorePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedQuantity;
        private DevExpress.XtraEditors.SimpleButton btnClearSelection;
        private System.ComponentModel.BackgroundWorker bgwLoadData;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private RT_CoreUi.Controls.SimpleButton_Question btnAddQuantity;
        private RT_CoreUi.Controls.SimpleButton_Question btnSubtractQuantity;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.Panel toolTipPanel;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colMfgPartNum;
        private DevExpress.XtraGrid.Columns.GridColumn colMfgPartNum1;
        private RT_CoreUi.Controls.SimpleButton_Question btnAddFromStyle;
        private RT_CoreUi.Controls.SimpleButton_Question btnViewStyleMatrix;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.SimpleButton btnAddSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colIsVariablePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAgeRestricted;
        private DevExpress.XtraGrid.Columns.GridColumn colInternalNotes;
        private DevExpress.XtraEditors.PanelControl pnlEditPrices;
        private DevExpress.XtraEditors.SimpleButton btnSavePrices;
        private DevExpress.XtraEditors.SimpleButton btnEditPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colVendorCost;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private DevExpress.XtraEditors.SimpleButton btnUpdateProduct;
        private DevExpress.XtraEditors.SimpleButton btnAddNewProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colIsUOM;
    }
}
