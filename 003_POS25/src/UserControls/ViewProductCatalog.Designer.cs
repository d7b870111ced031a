namespace POS2_5.UserControls
{
    partial class ViewProductCatalog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewProductCatalog));
            this.bsProducts = new System.Windows.Forms.BindingSource(this.components);
            this.bgwLoadProducts = new System.ComponentModel.BackgroundWorker();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.gcPOS_ProductCatalog = new DevExpress.XtraGrid.GridControl();
            this.gvPOS_ProductCatalog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBrand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMSRP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinAdvertisedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatalogPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendorItemNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMfgPartNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTaxable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsVariablePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastRcvd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.barcodeScan1 = new POS2_5.UserControls.Widgets.BarcodeScan();
            this.groupFieldList = new RT_CoreUi.Controls.RtGroupClosable();
            this.btnAddNewProduct = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnUpdateProduct = new RT_CoreUi.Controls.SimpleButton_Success(this.components);
            this.btnViewCompanyQuantitiesGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewStyleMatrix = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintLabels = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnPrintLabelsVisible = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.btnMainMenuGrid = new RT_CoreUi.Controls.SimpleButton_Danger(this.components);
            this.progressGridPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressSorting = new DevExpress.XtraWaitForm.ProgressPanel();
            this.toolTipPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.colPrimaryVendorAbvName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeptShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPOS_ProductCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOS_ProductCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).BeginInit();
            this.toolTipPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bsProducts
            // 
            this.bsProducts.DataSource = typeof(EntityServices.ViewModels.ProductViewModel);
            // 
            // bgwLoadProducts
            // 
            this.bgwLoadProducts.WorkerReportsProgress = true;
            this.bgwLoadProducts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadProducts_DoWork);
            this.bgwLoadProducts.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLoadProducts_ProgressChanged);
            this.bgwLoadProducts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadProducts_RunWorkerCompleted);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 49.7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10.3F)});
            this.tablePanel1.Controls.Add(this.gcPOS_ProductCatalog);
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1005, 608);
            this.tablePanel1.TabIndex = 1;
            // 
            // gcPOS_ProductCatalog
            // 
            this.tablePanel1.SetColumn(this.gcPOS_ProductCatalog, 0);
            this.gcPOS_ProductCatalog.DataSource = this.bsProducts;
            this.gcPOS_ProductCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPOS_ProductCatalog.Location = new System.Drawing.Point(3, 3);
            this.gcPOS_ProductCatalog.MainView = this.gvPOS_ProductCatalog;
            this.gcPOS_ProductCatalog.Name = "gcPOS_ProductCatalog";
            this.tablePanel1.SetRow(this.gcPOS_ProductCatalog, 0);
            this.gcPOS_ProductCatalog.Size = new System.Drawing.Size(770, 602);
            this.gcPOS_ProductCatalog.TabIndex = 1;
            this.gcPOS_ProductCatalog.ToolTipController = this.toolTipController1;
            this.gcPOS_ProductCatalog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPOS_ProductCatalog});
            // 
            // gvPOS_ProductCatalog
            // 
            this.gvPOS_ProductCatalog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colSkuExtended,
            this.colBrand,
            this.colDescription,
            this.colSize1,
            this.colSize2,
            this.colDepartment,
            this.colCategory,
            this.colSubCategory,
            this.colColor,
            this.colMSRP,
            this.colMinAdvertisedPrice,
            this.colCatalogPrice,
            this.colVendorItemNum,
            this.colPrimaryVendor,
            this.colMfgPartNum,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colIsTaxable,
            this.colIsVariablePrice,
            this.colLastCost,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colUDF7,
            this.colUDF8,
            this.colLastRcvd,
            this.colPrimaryVendorAbvName,
            this.colDeptShortName});
            this.gvPOS_ProductCatalog.GridControl = this.gcPOS_ProductCatalog;
            this.gvPOS_ProductCatalog.Name = "gvPOS_ProductCatalog";
            this.gvPOS_ProductCatalog.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvPOS_ProductCatalog.OptionsBehavior.Editable = false;
            this.gvPOS_ProductCatalog.OptionsFind.AlwaysVisible = true;
            this.gvPOS_ProductCatalog.OptionsLayout.StoreAppearance = true;
            this.gvPOS_ProductCatalog.OptionsView.ShowAutoFilterRow = true;
            this.gvPOS_ProductCatalog.Tag = "gvPOS_ProductCatalog";
            this.gvPOS_ProductCatalog.ShowCustomizationForm += new System.EventHandler(this.gvPOS_ProductCatalog_ShowCustomizationForm);
            this.gvPOS_ProductCatalog.StartSorting += new System.EventHandler(this.gvPOS_ProductCatalog_StartSorting);
            this.gvPOS_ProductCatalog.EndSorting += new System.EventHandler(this.gvPOS_ProductCatalog_EndSorting);
            this.gvPOS_ProductCatalog.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPOS_ProductCatalog_FocusedRowChanged);
            this.gvPOS_ProductCatalog.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvPOS_ProductCatalog_CustomColumnSort);
            // 
            // colSku
            // 
            this.colSku.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSku.AppearanceCell.Options.UseFont = true;
            this.colSku.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSku.AppearanceHeader.Options.UseFont = true;
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            this.colSku.Width = 97;
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended.AppearanceCell.Options.UseFont = true;
            this.colSkuExtended.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSkuExtended.AppearanceHeader.Options.UseFont = true;
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 1;
            this.colSkuExtended.Width = 140;
            // 
            // colBrand
            // 
            this.colBrand.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colBrand.AppearanceCell.Options.UseFont = true;
            this.colBrand.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colBrand.AppearanceHeader.Options.UseFont = true;
            this.colBrand.FieldName = "Brand";
            this.colBrand.Name = "colBrand";
            this.colBrand.Visible = true;
            this.colBrand.VisibleIndex = 2;
            this.colBrand.Width = 97;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            this.colDescription.Width = 126;
            // 
            // colSize1
            // 
            this.colSize1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceCell.Options.UseFont = true;
            this.colSize1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize1.AppearanceHeader.Options.UseFont = true;
            this.colSize1.FieldName = "Size1";
            this.colSize1.Name = "colSize1";
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 4;
            this.colSize1.Width = 97;
            // 
            // colSize2
            // 
            this.colSize2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceCell.Options.UseFont = true;
            this.colSize2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSize2.AppearanceHeader.Options.UseFont = true;
            this.colSize2.FieldName = "Size2";
            this.colSize2.Name = "colSize2";
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 5;
            this.colSize2.Width = 97;
            // 
            // colDepartment
            // 
            this.colDepartment.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment.AppearanceCell.Options.UseFont = true;
            this.colDepartment.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment.AppearanceHeader.Options.UseFont = true;
            this.colDepartment.FieldName = "Department";
            this.colDepartment.Name = "colDepartment";
            this.colDepartment.Visible = true;
            this.colDepartment.VisibleIndex = 6;
            this.colDepartment.Width = 130;
            // 
            // colCategory
            // 
            this.colCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory.AppearanceCell.Options.UseFont = true;
            this.colCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory.AppearanceHeader.Options.UseFont = true;
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 7;
            this.colCategory.Width = 109;
            // 
            // colSubCategory
            // 
            this.colSubCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSubCategory.AppearanceCell.Options.UseFont = true;
            this.colSubCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSubCategory.AppearanceHeader.Options.UseFont = true;
            this.colSubCategory.FieldName = "SubCategory";
            this.colSubCategory.Name = "colSubCategory";
            this.colSubCategory.Visible = true;
            this.colSubCategory.VisibleIndex = 8;
            this.colSubCategory.Width = 143;
            // 
            // colColor
            // 
            this.colColor.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colColor.AppearanceCell.Options.UseFont = true;
            this.colColor.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colColor.AppearanceHeader.Options.UseFont = true;
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 9;
            this.colColor.Width = 97;
            // 
            // colMSRP
            // 
            this.colMSRP.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMSRP.AppearanceCell.Options.UseFont = true;
            this.colMSRP.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMSRP.AppearanceHeader.Options.UseFont = true;
            this.colMSRP.FieldName = "MSRP";
            this.colMSRP.Name = "colMSRP";
            this.colMSRP.Visible = true;
            this.colMSRP.VisibleIndex = 10;
            this.colMSRP.Width = 120;
            // 
            // colMinAdvertisedPrice
            // 
            this.colMinAdvertisedPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMinAdvertisedPrice.AppearanceCell.Options.UseFont = true;
            this.colMinAdvertisedPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMinAdvertisedPrice.AppearanceHeader.Options.UseFont = true;
            this.colMinAdvertisedPrice.Caption = "Min Price";
            this.colMinAdvertisedPrice.FieldName = "MinAdvertisedPrice";
            this.colMinAdvertisedPrice.Name = "colMinAdvertisedPrice";
            this.colMinAdvertisedPrice.Visible = true;
            this.colMinAdvertisedPrice.VisibleIndex = 11;
            this.colMinAdvertisedPrice.Width = 148;
            // 
            // colCatalogPrice
            // 
            this.colCatalogPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCatalogPrice.AppearanceCell.Options.UseFont = true;
            this.colCatalogPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCatalogPrice.AppearanceHeader.Options.UseFont = true;
            this.colCatalogPrice.FieldName = "CatalogPrice";
            this.colCatalogPrice.Name = "colCatalogPrice";
            this.colCatalogPrice.Visible = true;
            this.colCatalogPrice.VisibleIndex = 12;
            this.colCatalogPrice.Width = 171;
            // 
            // colVendorItemNum
            // 
            this.colVendorItemNum.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVendorItemNum.AppearanceCell.Options.UseFont = true;
            this.colVendorItemNum.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVendorItemNum.AppearanceHeader.Options.UseFont = true;
            this.colVendorItemNum.Caption = "Vendor Item #";
            this.colVendorItemNum.FieldName = "VendorItemNum";
            this.colVendorItemNum.Name = "colVendorItemNum";
            this.colVendorItemNum.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryVendor
            // 
            this.colPrimaryVendor.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendor.AppearanceCell.Options.UseFont = true;
            this.colPrimaryVendor.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendor.AppearanceHeader.Options.UseFont = true;
            this.colPrimaryVendor.FieldName = "PrimaryVendor";
            this.colPrimaryVendor.Name = "colPrimaryVendor";
            this.colPrimaryVendor.OptionsColumn.AllowEdit = false;
            // 
            // colMfgPartNum
            // 
            this.colMfgPartNum.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMfgPartNum.AppearanceCell.Options.UseFont = true;
            this.colMfgPartNum.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMfgPartNum.AppearanceHeader.Options.UseFont = true;
            this.colMfgPartNum.FieldName = "MfgPartNum";
            this.colMfgPartNum.Name = "colMfgPartNum";
            this.colMfgPartNum.OptionsColumn.AllowEdit = false;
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
            // 
            // colIsTaxable
            // 
            this.colIsTaxable.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsTaxable.AppearanceCell.Options.UseFont = true;
            this.colIsTaxable.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsTaxable.AppearanceHeader.Options.UseFont = true;
            this.colIsTaxable.FieldName = "IsTaxable";
            this.colIsTaxable.Name = "colIsTaxable";
            this.colIsTaxable.OptionsColumn.AllowEdit = false;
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
            // 
            // colLastCost
            // 
            this.colLastCost.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colLastCost.AppearanceCell.Options.UseFont = true;
            this.colLastCost.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colLastCost.AppearanceHeader.Options.UseFont = true;
            this.colLastCost.FieldName = "LastCost";
            this.colLastCost.Name = "colLastCost";
            this.colLastCost.OptionsColumn.AllowEdit = false;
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
            // 
            // colLastRcvd
            // 
            this.colLastRcvd.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colLastRcvd.AppearanceCell.Options.UseFont = true;
            this.colLastRcvd.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colLastRcvd.AppearanceHeader.Options.UseFont = true;
            this.colLastRcvd.FieldName = "LastRcvd";
            this.colLastRcvd.Name = "colLastRcvd";
            this.colLastRcvd.OptionsColumn.AllowEdit = false;
            this.colLastRcvd.Visible = true;
            this.colLastRcvd.VisibleIndex = 13;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.barcodeScan1);
            this.stackPanel1.Controls.Add(this.groupFieldList);
            this.stackPanel1.Controls.Add(this.btnAddNewProduct);
            this.stackPanel1.Controls.Add(this.btnUpdateProduct);
            this.stackPanel1.Controls.Add(this.btnViewCompanyQuantitiesGrid);
            this.stackPanel1.Controls.Add(this.btnViewStyleMatrix);
            this.stackPanel1.Controls.Add(this.btnPrintLabels);
            this.stackPanel1.Controls.Add(this.btnPrintLabelsVisible);
            this.stackPanel1.Controls.Add(this.btnMainMenuGrid);
            this.stackPanel1.Controls.Add(this.progressGridPanel);
            this.stackPanel1.Controls.Add(this.progressSorting);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(779, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(223, 602);
            this.stackPanel1.TabIndex = 0;
            // 
            // barcodeScan1
            // 
            this.barcodeScan1.Location = new System.Drawing.Point(4, 3);
            this.barcodeScan1.Name = "barcodeScan1";
            this.barcodeScan1.Size = new System.Drawing.Size(214, 105);
            this.barcodeScan1.TabIndex = 16;
            // 
            // groupFieldList
            // 
            this.groupFieldList.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("[Close]", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, true, true, null, -1)});
            this.groupFieldList.DefaultCaption = "Field List";
            this.groupFieldList.Location = new System.Drawing.Point(4, 114);
            this.groupFieldList.Name = "groupFieldList";
            this.groupFieldList.ShowChildLevelNames = false;
            this.groupFieldList.Size = new System.Drawing.Size(214, 70);
            this.groupFieldList.TabIndex = 19;
            this.groupFieldList.Visible = false;
            // 
            // btnAddNewProduct
            // 
            this.btnAddNewProduct.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnAddNewProduct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAddNewProduct.Appearance.Options.UseBackColor = true;
            this.btnAddNewProduct.Appearance.Options.UseFont = true;
            this.btnAddNewProduct.Location = new System.Drawing.Point(3, 190);
            this.btnAddNewProduct.Name = "btnAddNewProduct";
            this.btnAddNewProduct.Size = new System.Drawing.Size(217, 35);
            this.btnAddNewProduct.TabIndex = 16;
            this.btnAddNewProduct.Text = "Add Product";
            this.btnAddNewProduct.Visible = false;
            this.btnAddNewProduct.Click += new System.EventHandler(this.btnAddNewProduct_Click);
            // 
            // btnUpdateProduct
            // 
            this.btnUpdateProduct.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnUpdateProduct.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnUpdateProduct.Appearance.Options.UseBackColor = true;
            this.btnUpdateProduct.Appearance.Options.UseFont = true;
            this.btnUpdateProduct.Location = new System.Drawing.Point(3, 231);
            this.btnUpdateProduct.Name = "btnUpdateProduct";
            this.btnUpdateProduct.Size = new System.Drawing.Size(217, 35);
            this.btnUpdateProduct.TabIndex = 17;
            this.btnUpdateProduct.Text = "Update Product";
            this.btnUpdateProduct.Visible = false;
            this.btnUpdateProduct.Click += new System.EventHandler(this.btnUpdateProduct_Click);
            // 
            // btnViewCompanyQuantitiesGrid
            // 
            this.btnViewCompanyQuantitiesGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewCompanyQuantitiesGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewCompanyQuantitiesGrid.Appearance.Options.UseBackColor = true;
            this.btnViewCompanyQuantitiesGrid.Appearance.Options.UseFont = true;
            this.btnViewCompanyQuantitiesGrid.Location = new System.Drawing.Point(3, 272);
            this.btnViewCompanyQuantitiesGrid.Name = "btnViewCompanyQuantitiesGrid";
            this.btnViewCompanyQuantitiesGrid.Size = new System.Drawing.Size(217, 35);
            this.btnViewCompanyQuantitiesGrid.TabIndex = 4;
            this.btnViewCompanyQuantitiesGrid.Text = "Company Quantities";
            this.btnViewCompanyQuantitiesGrid.Click += new System.EventHandler(this.btnViewCompanyQuantitiesGrid_Click);
            // 
            // btnViewStyleMatrix
            // 
            this.btnViewStyleMatrix.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewStyleMatrix.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewStyleMatrix.Appearance.Options.UseBackColor = true;
            this.btnViewStyleMatrix.Appearance.Options.UseFont = true;
            this.btnViewStyleMatrix.Location = new System.Drawing.Point(3, 313);
            this.btnViewStyleMatrix.Name = "btnViewStyleMatrix";
            this.btnViewStyleMatrix.Size = new System.Drawing.Size(217, 35);
            this.btnViewStyleMatrix.TabIndex = 18;
            this.btnViewStyleMatrix.Tag = "rpt_ViewStyleMatrix_POS";
            this.btnViewStyleMatrix.Text = "View Style Matrix";
            this.btnViewStyleMatrix.Click += new System.EventHandler(this.btnViewStyleMatrix_Click);
            // 
            // btnPrintLabels
            // 
            this.btnPrintLabels.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintLabels.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintLabels.Appearance.Options.UseBackColor = true;
            this.btnPrintLabels.Appearance.Options.UseFont = true;
            this.btnPrintLabels.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLabels.ImageOptions.Image")));
            this.btnPrintLabels.Location = new System.Drawing.Point(3, 354);
            this.btnPrintLabels.Name = "btnPrintLabels";
            this.btnPrintLabels.Size = new System.Drawing.Size(217, 35);
            this.btnPrintLabels.TabIndex = 3;
            this.btnPrintLabels.Text = "Print Labels ";
            this.btnPrintLabels.Click += new System.EventHandler(this.btnPrintLabels_Click);
            // 
            // btnPrintLabelsVisible
            // 
            this.btnPrintLabelsVisible.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintLabelsVisible.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintLabelsVisible.Appearance.Options.UseBackColor = true;
            this.btnPrintLabelsVisible.Appearance.Options.UseFont = true;
            this.btnPrintLabelsVisible.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLabelsVisible.ImageOptions.Image")));
            this.btnPrintLabelsVisible.Location = new System.Drawing.Point(3, 395);
            this.btnPrintLabelsVisible.Name = "btnPrintLabelsVisible";
            this.btnPrintLabelsVisible.Size = new System.Drawing.Size(217, 35);
            this.btnPrintLabelsVisible.TabIndex = 5;
            this.btnPrintLabelsVisible.Text = "Print Labels Visible";
            this.btnPrintLabelsVisible.Click += new System.EventHandler(this.btnPrintLabelsVisible_Click);
            // 
            // btnMainMenuGrid
            // 
            this.btnMainMenuGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnMainMenuGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMainMenuGrid.Appearance.Options.UseBackColor = true;
            this.btnMainMenuGrid.Appearance.Options.UseFont = true;
            this.btnMainMenuGrid.Location = new System.Drawing.Point(3, 436);
            this.btnMainMenuGrid.Name = "btnMainMenuGrid";
            this.btnMainMenuGrid.Size = new System.Drawing.Size(217, 35);
            this.btnMainMenuGrid.TabIndex = 2;
            this.btnMainMenuGrid.Text = "Main Menu";
            this.btnMainMenuGrid.Click += new System.EventHandler(this.btnMainMenuGrid_Click_1);
            // 
            // progressGridPanel
            // 
            this.progressGridPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressGridPanel.Appearance.Options.UseBackColor = true;
            this.progressGridPanel.Caption = "Fetching Products";
            this.progressGridPanel.Description = "Just a moment";
            this.progressGridPanel.Location = new System.Drawing.Point(3, 477);
            this.progressGridPanel.Name = "progressGridPanel";
            this.progressGridPanel.Size = new System.Drawing.Size(217, 35);
            this.progressGridPanel.TabIndex = 1;
            this.progressGridPanel.Visible = false;
            this.progressGridPanel.Click += new System.EventHandler(this.progressGridPanel_Click);
            // 
            // progressSorting
            // 
            this.progressSorting.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressSorting.Appearance.Options.UseBackColor = true;
            this.progressSorting.Caption = "Sorting...";
            this.progressSorting.Description = "This wont take long.";
            this.progressSorting.Location = new System.Drawing.Point(3, 518);
            this.progressSorting.Name = "progressSorting";
            this.progressSorting.Size = new System.Drawing.Size(217, 35);
            this.progressSorting.TabIndex = 6;
            this.progressSorting.Visible = false;
            // 
            // toolTipPanel
            // 
            this.toolTipPanel.Controls.Add(this.pictureBox1);
            this.toolTipPanel.Location = new System.Drawing.Point(376, 217);
            this.toolTipPanel.Name = "toolTipPanel";
            this.toolTipPanel.Size = new System.Drawing.Size(225, 323);
            this.toolTipPanel.TabIndex = 2;
            this.toolTipPanel.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(225, 323);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // colPrimaryVendorAbvName
            // 
            this.colPrimaryVendorAbvName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendorAbvName.AppearanceCell.Options.UseFont = true;
            this.colPrimaryVendorAbvName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPrimaryVendorAbvName.AppearanceHeader.Options.UseFont = true;
            this.colPrimaryVendorAbvName.Caption = "Vendor Abv";
            this.colPrimaryVendorAbvName.FieldName = "PrimaryVendorAbvName";
            this.colPrimaryVendorAbvName.Name = "colPrimaryVendorAbvName";
            this.colPrimaryVendorAbvName.OptionsColumn.AllowEdit = false;
            // 
            // colDeptShortName
            // 
            this.colDeptShortName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDeptShortName.AppearanceCell.Options.UseFont = true;
            this.colDeptShortName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDeptShortName.AppearanceHeader.Options.UseFont = true;
            this.colDeptShortName.Caption = "Dept Short";
            this.colDeptShortName.FieldName = "DeptShortName";
            this.colDeptShortName.Name = "colDeptShortName";
            this.colDeptShortName.OptionsColumn.AllowEdit = false;
            // 
            // ViewProductCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolTipPanel);
            this.Controls.Add(this.tablePanel1);
            this.Name = "ViewProductCatalog";
            this.Size = new System.Drawing.Size(1005, 608);
            ((System.ComponentModel.ISupportInitialize)(this.bsProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPOS_ProductCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPOS_ProductCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).EndInit();
            this.toolTipPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsProducts;
        private System.ComponentModel.BackgroundWorker bgwLoadProducts;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraGrid.GridControl gcPOS_ProductCatalog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPOS_ProductCatalog;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colBrand;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colMSRP;
        private DevExpress.XtraGrid.Columns.GridColumn colMinAdvertisedPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colCatalogPrice;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Danger btnMainMenuGrid;
        private DevExpress.XtraWaitForm.ProgressPanel progressGridPanel;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintLabels;
        private DevExpress.XtraEditors.SimpleButton btnViewCompanyQuantitiesGrid;
        private System.Windows.Forms.Panel toolTipPanel;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colVendorItemNum;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colMfgPartNum;
        private RT_CoreUi.Controls.SimpleButton_Primary btnPrintLabelsVisible;
        private DevExpress.XtraWaitForm.ProgressPanel progressSorting;
        private POS2_5.UserControls.Widgets.BarcodeScan barcodeScan1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription4;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTaxable;
        private DevExpress.XtraGrid.Columns.GridColumn colIsVariablePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colLastCost;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        private RT_CoreUi.Controls.SimpleButton_Success btnAddNewProduct;
        private RT_CoreUi.Controls.SimpleButton_Success btnUpdateProduct;
        private DevExpress.XtraEditors.SimpleButton btnViewStyleMatrix;
        private DevExpress.XtraGrid.Columns.GridColumn colLastRcvd;
        private RT_CoreUi.Controls.RtGroupClosable groupFieldList;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryVendorAbvName;
        private DevExpress.XtraGrid.Columns.GridColumn colDeptShortName;
    }
}
