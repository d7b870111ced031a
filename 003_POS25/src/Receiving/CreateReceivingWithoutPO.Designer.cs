using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace POS2_5.Receiving
{
    partial class CreateReceivingWithoutPO
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsVendors = new System.Windows.Forms.BindingSource(this.components);
            this.bsVendorProductOrders = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new GridView();
            this.gcVendorProductOrders = new GridControl();
            this.gvVendorProductOrders = new GridView();
            this.colVendorStyleGroup = new GridColumn();
            this.colSku = new GridColumn();
            this.colSkuExtended = new GridColumn();
            this.colDescription = new GridColumn();
            this.colSize1 = new GridColumn();
            this.colSize2 = new GridColumn();
            this.colColor = new GridColumn();
            this.colDepartment = new GridColumn();
            this.colCategory = new GridColumn();
            this.colSubCategory = new GridColumn();
            this.colCost = new GridColumn();
            this.colQuantity = new GridColumn();
            this.colPrintLabels = new GridColumn();
            this.txtFreight = new SpinEdit();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lblVendorName = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.txtInvoiceNumber = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.memoInternalNotes = new MemoEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.lblEmployee = new LabelControl();
            this.lblWorkstation = new LabelControl();
            this.lblInvGroup = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.lblLocation = new LabelControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsReceiving = new System.Windows.Forms.ToolStripLabel();
            this.txtReceiving = new System.Windows.Forms.ToolStripTextBox();
            this.tsTotalCost = new System.Windows.Forms.ToolStripLabel();
            this.txtTotalCost = new System.Windows.Forms.ToolStripTextBox();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnSave = new SimpleButton();
            this.btnOpenProductVendorList = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.btnClearQuantitiesOnly = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.groupControl1 = new GroupControl();
            this.lblReceivingNumVal = new LabelControl();
            this.lblReceivingNum = new LabelControl();
            this.gridView2 = new GridView();
            this.repositoryItemCost = new RepositoryItemSpinEdit();
            this.bgwSave = new System.ComponentModel.BackgroundWorker();
            this.progresspanelSave = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnImportCounts = new SimpleButton();
            this.bgwImportCounts = new System.ComponentModel.BackgroundWorker();
            this.progressImportCounts = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwProcessStyles = new System.ComponentModel.BackgroundWorker();
            this.btnStyleView = new SimpleButton();
            this.groupControl2 = new GroupControl();
            this.btnLabelsSelectNone = new SimpleButton();
            this.btnLabelsSelectAll = new SimpleButton();
            this.spinDiscount = new SpinEdit();
            this.labelControl5 = new LabelControl();
            this.btnSetFreightDiscount = new SimpleButton();
            this.colMfgPartNum = new GridColumn();
            this.colCostAfterFreightAndDiscount = new GridColumn();
            this.colDiscountSpreadAmount = new GridColumn();
            this.colFreightSpreadAmount = new GridColumn();
            this.btnViewBarcodes = new SimpleButton();
            this.colDescription2 = new GridColumn();
            this.colDescription3 = new GridColumn();
            this.colDescription4 = new GridColumn();
            this.colExtCost = new GridColumn();
            this.btnCreateNewProduct = new SimpleButton();
            this.colUDF1 = new GridColumn();
            this.colUDF2 = new GridColumn();
            this.colUDF3 = new GridColumn();
            this.colUDF4 = new GridColumn();
            this.colUDF5 = new GridColumn();
            this.colUDF6 = new GridColumn();
            this.btnRemoveRow = new SimpleButton();
            this.groupControl3 = new GroupControl();
            this.scanTextEdit1 = new RT_CoreUi.Controls.ScanVendorUPCTextEdit();
            this.colCaseQty = new GridColumn();
            this.repositoryItemCaseQty = new RepositoryItemSpinEdit();
            this.repositoryItemUnitQty = new RepositoryItemSpinEdit();
            this.colPalletPrice = new GridColumn();
            this.repositoryItemCaseCost = new RepositoryItemSpinEdit();
            this.colByPalletOnly = new GridColumn();
            this.chkQuickScan = new CheckEdit();
            this.btnPrintLabels = new SimpleButton();
            this.rtGroupClosable1 = new RT_CoreUi.Controls.RtGroupClosable();
            this.SuspendLayout();
            // bsVendors
            // bsVendorProductOrders
            // gridView1
            this.gridView1.Name = "gridView1";
            // gcVendorProductOrders
            this.gcVendorProductOrders.DataSource = this.bsVendorProductOrders;
            this.gcVendorProductOrders.MainView = this.gvVendorProductOrders;
            this.gcVendorProductOrders.ViewCollection.Add(this.gvVendorProductOrders);
            this.gcVendorProductOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVendorProductOrders.RepositoryItems.Add(this.repositoryItemCost);
            this.gcVendorProductOrders.RepositoryItems.Add(this.repositoryItemCaseQty);
            this.gcVendorProductOrders.RepositoryItems.Add(this.repositoryItemUnitQty);
            this.gcVendorProductOrders.RepositoryItems.Add(this.repositoryItemCaseCost);
            this.gcVendorProductOrders.Name = "gcVendorProductOrders";
            // gvVendorProductOrders
            this.gvVendorProductOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colVendorStyleGroup, this.colSku, this.colSkuExtended, this.colDescription, this.colSize1, this.colSize2, this.colColor, this.colDepartment, this.colCategory, this.colSubCategory, this.colCost, this.colQuantity, this.colPrintLabels, this.colMfgPartNum, this.colCostAfterFreightAndDiscount, this.colDiscountSpreadAmount, this.colFreightSpreadAmount, this.colDescription2, this.colDescription3, this.colDescription4, this.colExtCost, this.colUDF1, this.colUDF2, this.colUDF3, this.colUDF4, this.colUDF5, this.colUDF6, this.colCaseQty, this.colPalletPrice, this.colByPalletOnly });
            this.gvVendorProductOrders.GridControl = this.gcVendorProductOrders;
            this.gvVendorProductOrders.Name = "gvVendorProductOrders";
            this.gvVendorProductOrders.CellValueChanged += this.gvVendorProductOrders_CellValueChanged;
            this.gvVendorProductOrders.CellValueChanging += this.gvVendorProductOrders_CellValueChanging;
            this.gvVendorProductOrders.CustomColumnSort += this.gvVendorProductOrders_CustomColumnSort;
            this.gvVendorProductOrders.ShowCustomizationForm += this.gvVendorProductOrders_ShowCustomizationForm;
            this.gvVendorProductOrders.ShownEditor += this.gvVendorProductOrders_ShownEditor;
            // colVendorStyleGroup
            this.colVendorStyleGroup.Caption = "Vendor Style Group";
            this.colVendorStyleGroup.FieldName = "VendorStyleGroup";
            this.colVendorStyleGroup.Visible = true;
            this.colVendorStyleGroup.VisibleIndex = 0;
            // colSku
            this.colSku.Caption = "Sku";
            this.colSku.FieldName = "Sku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            // colSkuExtended
            this.colSkuExtended.Caption = "Sku Extended";
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 2;
            // colDescription
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // colSize1
            this.colSize1.Caption = "Size1";
            this.colSize1.FieldName = "Size1";
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 4;
            // colSize2
            this.colSize2.Caption = "Size2";
            this.colSize2.FieldName = "Size2";
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 5;
            // colColor
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 6;
            // colDepartment
            this.colDepartment.Caption = "Department";
            this.colDepartment.FieldName = "Department";
            this.colDepartment.Visible = true;
            this.colDepartment.VisibleIndex = 7;
            // colCategory
            this.colCategory.Caption = "Category";
            this.colCategory.FieldName = "Category";
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 8;
            // colSubCategory
            this.colSubCategory.Caption = "Sub Category";
            this.colSubCategory.FieldName = "SubCategory";
            this.colSubCategory.Visible = true;
            this.colSubCategory.VisibleIndex = 9;
            // colCost
            this.colCost.Caption = "Cost";
            this.colCost.FieldName = "Cost";
            this.colCost.ColumnEdit = this.repositoryItemCost;
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 10;
            // colQuantity
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.ColumnEdit = this.repositoryItemUnitQty;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 11;
            // colPrintLabels
            this.colPrintLabels.Caption = "Print Labels";
            this.colPrintLabels.FieldName = "PrintLabels";
            this.colPrintLabels.Visible = true;
            this.colPrintLabels.VisibleIndex = 12;
            // txtFreight
            this.txtFreight.Size = new System.Drawing.Size(180, 24);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.EditValueChanged += this.txtFreight_EditValueChanged;
            // tablePanel1
            this.tablePanel1.Name = "tablePanel1";
            // lblVendorName
            this.lblVendorName.Text = "Vendor Name";
            this.lblVendorName.Name = "lblVendorName";
            this.lblVendorName.Click += this.lblVendorName_Click;
            // labelControl4
            this.labelControl4.Text = "Invoice #:";
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Click += this.labelControl4_Click;
            // txtInvoiceNumber
            this.txtInvoiceNumber.Size = new System.Drawing.Size(180, 24);
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.EditValueChanged += this.txtInvoiceNumber_EditValueChanged;
            // labelControl3
            this.labelControl3.Text = "Internal Notes:";
            this.labelControl3.Name = "labelControl3";
            // memoInternalNotes
            this.memoInternalNotes.Size = new System.Drawing.Size(180, 24);
            this.memoInternalNotes.Size = new System.Drawing.Size(260, 60);
            this.memoInternalNotes.Name = "memoInternalNotes";
            // labelControl2
            this.labelControl2.Text = "Store:";
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Click += this.labelControl2_Click;
            // labelControl1
            this.labelControl1.Text = "Vendor:";
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Click += this.labelControl1_Click;
            // lblEmployee
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Click += this.lblEmployee_Click;
            // lblWorkstation
            this.lblWorkstation.Text = "Workstation";
            this.lblWorkstation.Name = "lblWorkstation";
            this.lblWorkstation.Click += this.lblWorkstation_Click;
            // lblInvGroup
            this.lblInvGroup.Text = "Inv Group";
            this.lblInvGroup.Name = "lblInvGroup";
            this.lblInvGroup.Click += this.lblInvGroup_Click;
            // labelControl7
            this.labelControl7.Text = "Employee:";
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Click += this.labelControl7_Click;
            // labelControl6
            this.labelControl6.Text = "Location:";
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Click += this.labelControl6_Click;
            // lblLocation
            this.lblLocation.Text = "Location";
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Click += this.lblLocation_Click;
            // toolStrip1
            this.toolStrip1.Name = "toolStrip1";
            // tsReceiving
            this.tsReceiving.Name = "tsReceiving";
            // txtReceiving
            this.txtReceiving.Name = "txtReceiving";
            // tsTotalCost
            this.tsTotalCost.Name = "tsTotalCost";
            // txtTotalCost
            this.txtTotalCost.Name = "txtTotalCost";
            // stackPanel1
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Paint += this.stackPanel1_Paint;
            // btnSave
            this.btnSave.Text = "Save";
            this.btnSave.Size = new System.Drawing.Size(130, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += this.btnSave_Click;
            // btnOpenProductVendorList
            this.btnOpenProductVendorList.Text = "Open Product Vendor List";
            this.btnOpenProductVendorList.Size = new System.Drawing.Size(130, 36);
            this.btnOpenProductVendorList.Name = "btnOpenProductVendorList";
            this.btnOpenProductVendorList.Click += this.btnOpenProductVendorList_Click;
            // btnClear
            this.btnClear.Text = "Clear";
            this.btnClear.Size = new System.Drawing.Size(130, 36);
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += this.btnClear_Click;
            // btnClearQuantitiesOnly
            this.btnClearQuantitiesOnly.Text = "Clear Quantities Only";
            this.btnClearQuantitiesOnly.Size = new System.Drawing.Size(130, 36);
            this.btnClearQuantitiesOnly.Name = "btnClearQuantitiesOnly";
            this.btnClearQuantitiesOnly.Click += this.btnClearQuantitiesOnly_Click;
            // btnCancel
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 36);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += this.btnCancel_Click;
            // progressPanel1
            this.progressPanel1.Name = "progressPanel1";
            // groupControl1
            this.groupControl1.Text = "Control1";
            this.groupControl1.Name = "groupControl1";
            // lblReceivingNumVal
            this.lblReceivingNumVal.Text = "";
            this.lblReceivingNumVal.Name = "lblReceivingNumVal";
            this.lblReceivingNumVal.Click += this.lblReceivingNumVal_Click;
            // lblReceivingNum
            this.lblReceivingNum.Text = "Receiving #:";
            this.lblReceivingNum.Name = "lblReceivingNum";
            this.lblReceivingNum.Click += this.lblReceivingNum_Click;
            // gridView2
            this.gridView2.Name = "gridView2";
            // repositoryItemCost
            this.repositoryItemCost.EditValueChanged += this.repositoryItemCost_EditValueChanged;
            this.repositoryItemCost.EditValueChanging += this.repositoryItemCost_EditValueChanging;
            // bgwSave
            this.bgwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSave_DoWork);
            this.bgwSave.WorkerReportsProgress = true;
            this.bgwSave.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSave_ProgressChanged);
            this.bgwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSave_RunWorkerCompleted);
            // progresspanelSave
            this.progresspanelSave.Name = "progresspanelSave";
            // btnImportCounts
            this.btnImportCounts.Text = "Import Counts";
            this.btnImportCounts.Size = new System.Drawing.Size(130, 36);
            this.btnImportCounts.Name = "btnImportCounts";
            this.btnImportCounts.Click += this.btnImportCounts_Click;
            // bgwImportCounts
            this.bgwImportCounts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwImportCounts_DoWork);
            this.bgwImportCounts.WorkerReportsProgress = true;
            this.bgwImportCounts.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwImportCounts_ProgressChanged);
            this.bgwImportCounts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwImportCounts_RunWorkerCompleted);
            // progressImportCounts
            this.progressImportCounts.Name = "progressImportCounts";
            // bgwProcessStyles
            this.bgwProcessStyles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessStyles_DoWork);
            this.bgwProcessStyles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessStyles_RunWorkerCompleted);
            // btnStyleView
            this.btnStyleView.Text = "Style View";
            this.btnStyleView.Size = new System.Drawing.Size(130, 36);
            this.btnStyleView.Name = "btnStyleView";
            this.btnStyleView.Click += this.btnStyleView_Click;
            // groupControl2
            this.groupControl2.Text = "Control2";
            this.groupControl2.Name = "groupControl2";
            // btnLabelsSelectNone
            this.btnLabelsSelectNone.Text = "Labels Select None";
            this.btnLabelsSelectNone.Size = new System.Drawing.Size(130, 36);
            this.btnLabelsSelectNone.Name = "btnLabelsSelectNone";
            this.btnLabelsSelectNone.Click += this.btnLabelsSelectNone_Click;
            // btnLabelsSelectAll
            this.btnLabelsSelectAll.Text = "Labels Select All";
            this.btnLabelsSelectAll.Size = new System.Drawing.Size(130, 36);
            this.btnLabelsSelectAll.Name = "btnLabelsSelectAll";
            this.btnLabelsSelectAll.Click += this.btnLabelsSelectAll_Click;
            // spinDiscount
            this.spinDiscount.Size = new System.Drawing.Size(180, 24);
            this.spinDiscount.Name = "spinDiscount";
            // labelControl5
            this.labelControl5.Text = "Freight / Discount:";
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Click += this.labelControl5_Click;
            // btnSetFreightDiscount
            this.btnSetFreightDiscount.Text = "Set Freight Discount";
            this.btnSetFreightDiscount.Size = new System.Drawing.Size(130, 36);
            this.btnSetFreightDiscount.Name = "btnSetFreightDiscount";
            this.btnSetFreightDiscount.Click += this.btnSetFreightDiscount_Click;
            // colMfgPartNum
            this.colMfgPartNum.Caption = "Mfg Part Num";
            this.colMfgPartNum.FieldName = "MfgPartNum";
            this.colMfgPartNum.Visible = true;
            this.colMfgPartNum.VisibleIndex = 13;
            // colCostAfterFreightAndDiscount
            this.colCostAfterFreightAndDiscount.Caption = "Cost After Freight And Discount";
            this.colCostAfterFreightAndDiscount.FieldName = "CostAfterFreightAndDiscount";
            this.colCostAfterFreightAndDiscount.Visible = true;
            this.colCostAfterFreightAndDiscount.VisibleIndex = 14;
            // colDiscountSpreadAmount
            this.colDiscountSpreadAmount.Caption = "Discount Spread Amount";
            this.colDiscountSpreadAmount.FieldName = "DiscountSpreadAmount";
            this.colDiscountSpreadAmount.Visible = true;
            this.colDiscountSpreadAmount.VisibleIndex = 15;
            // colFreightSpreadAmount
            this.colFreightSpreadAmount.Caption = "Freight Spread Amount";
            this.colFreightSpreadAmount.FieldName = "FreightSpreadAmount";
            this.colFreightSpreadAmount.Visible = true;
            this.colFreightSpreadAmount.VisibleIndex = 16;
            // btnViewBarcodes
            this.btnViewBarcodes.Text = "View Barcodes";
            this.btnViewBarcodes.Size = new System.Drawing.Size(130, 36);
            this.btnViewBarcodes.Name = "btnViewBarcodes";
            this.btnViewBarcodes.Click += this.btnViewBarcodes_Click;
            // colDescription2
            this.colDescription2.Caption = "Description2";
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 17;
            // colDescription3
            this.colDescription3.Caption = "Description3";
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 18;
            // colDescription4
            this.colDescription4.Caption = "Description4";
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 19;
            // colExtCost
            this.colExtCost.Caption = "Ext Cost";
            this.colExtCost.FieldName = "ExtCost";
            this.colExtCost.Visible = true;
            this.colExtCost.VisibleIndex = 20;
            // btnCreateNewProduct
            this.btnCreateNewProduct.Text = "Create New Product";
            this.btnCreateNewProduct.Size = new System.Drawing.Size(130, 36);
            this.btnCreateNewProduct.Name = "btnCreateNewProduct";
            this.btnCreateNewProduct.Click += this.btnCreateNewProduct_Click;
            // colUDF1
            this.colUDF1.Caption = "UDF1";
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Visible = true;
            this.colUDF1.VisibleIndex = 21;
            // colUDF2
            this.colUDF2.Caption = "UDF2";
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Visible = true;
            this.colUDF2.VisibleIndex = 22;
            // colUDF3
            this.colUDF3.Caption = "UDF3";
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Visible = true;
            this.colUDF3.VisibleIndex = 23;
            // colUDF4
            this.colUDF4.Caption = "UDF4";
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Visible = true;
            this.colUDF4.VisibleIndex = 24;
            // colUDF5
            this.colUDF5.Caption = "UDF5";
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Visible = true;
            this.colUDF5.VisibleIndex = 25;
            // colUDF6
            this.colUDF6.Caption = "UDF6";
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Visible = true;
            this.colUDF6.VisibleIndex = 26;
            // btnRemoveRow
            this.btnRemoveRow.Text = "Remove Row";
            this.btnRemoveRow.Size = new System.Drawing.Size(130, 36);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.Click += this.btnRemoveRow_Click;
            // groupControl3
            this.groupControl3.Text = "Control3";
            this.groupControl3.Name = "groupControl3";
            // scanTextEdit1
            this.scanTextEdit1.Name = "scanTextEdit1";
            // colCaseQty
            this.colCaseQty.Caption = "Case Qty";
            this.colCaseQty.FieldName = "CaseQty";
            this.colCaseQty.ColumnEdit = this.repositoryItemCaseQty;
            this.colCaseQty.Visible = true;
            this.colCaseQty.VisibleIndex = 27;
            // repositoryItemCaseQty
            this.repositoryItemCaseQty.EditValueChanged += this.repositoryItemCaseQty_EditValueChanged;
            this.repositoryItemCaseQty.EditValueChanging += this.repositoryItemCaseQty_EditValueChanging;
            // repositoryItemUnitQty
            this.repositoryItemUnitQty.EditValueChanging += this.repositoryItemUnitQty_EditValueChanging;
            // colPalletPrice
            this.colPalletPrice.Caption = "Pallet Price";
            this.colPalletPrice.FieldName = "PalletPrice";
            this.colPalletPrice.ColumnEdit = this.repositoryItemCaseCost;
            this.colPalletPrice.Visible = true;
            this.colPalletPrice.VisibleIndex = 28;
            // repositoryItemCaseCost
            this.repositoryItemCaseCost.EditValueChanged += this.repositoryItemCaseCost_EditValueChanged;
            this.repositoryItemCaseCost.EditValueChanging += this.repositoryItemCaseCost_EditValueChanging;
            // colByPalletOnly
            this.colByPalletOnly.Caption = "By Pallet Only";
            this.colByPalletOnly.FieldName = "ByPalletOnly";
            this.colByPalletOnly.Visible = true;
            this.colByPalletOnly.VisibleIndex = 29;
            // chkQuickScan
            this.chkQuickScan.Text = "Quick Scan";
            this.chkQuickScan.Name = "chkQuickScan";
            // btnPrintLabels
            this.btnPrintLabels.Text = "Print Labels";
            this.btnPrintLabels.Size = new System.Drawing.Size(130, 36);
            this.btnPrintLabels.Name = "btnPrintLabels";
            this.btnPrintLabels.Click += this.btnPrintLabels_Click;
            // rtGroupClosable1
            this.rtGroupClosable1.Name = "rtGroupClosable1";
            // layout: buttons along the bottom, the header fields in a table at the top, the grid fills the rest
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel1.Height = 48;
            this.stackPanel1.Controls.Add(this.btnSave);
            this.stackPanel1.Controls.Add(this.btnOpenProductVendorList);
            this.stackPanel1.Controls.Add(this.btnClear);
            this.stackPanel1.Controls.Add(this.btnClearQuantitiesOnly);
            this.stackPanel1.Controls.Add(this.btnCancel);
            this.stackPanel1.Controls.Add(this.btnImportCounts);
            this.stackPanel1.Controls.Add(this.btnStyleView);
            this.stackPanel1.Controls.Add(this.btnLabelsSelectNone);
            this.stackPanel1.Controls.Add(this.btnLabelsSelectAll);
            this.stackPanel1.Controls.Add(this.btnSetFreightDiscount);
            this.stackPanel1.Controls.Add(this.btnViewBarcodes);
            this.stackPanel1.Controls.Add(this.btnCreateNewProduct);
            this.stackPanel1.Controls.Add(this.btnRemoveRow);
            this.stackPanel1.Controls.Add(this.btnPrintLabels);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel1.Height = 104;
            for (int i = 0; i < 8; i++) this.tablePanel1.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn());
            for (int i = 0; i < 3; i++) this.tablePanel1.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32F));
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.tablePanel1.Controls.Add(this.lblVendorName);
            this.tablePanel1.SetRow(this.lblVendorName, 0);
            this.tablePanel1.SetColumn(this.lblVendorName, 1);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.SetRow(this.labelControl2, 0);
            this.tablePanel1.SetColumn(this.labelControl2, 2);
            this.tablePanel1.Controls.Add(this.lblInvGroup);
            this.tablePanel1.SetRow(this.lblInvGroup, 0);
            this.tablePanel1.SetColumn(this.lblInvGroup, 3);
            this.tablePanel1.Controls.Add(this.labelControl6);
            this.tablePanel1.SetRow(this.labelControl6, 0);
            this.tablePanel1.SetColumn(this.labelControl6, 4);
            this.tablePanel1.Controls.Add(this.lblLocation);
            this.tablePanel1.SetRow(this.lblLocation, 0);
            this.tablePanel1.SetColumn(this.lblLocation, 5);
            this.tablePanel1.Controls.Add(this.lblReceivingNum);
            this.tablePanel1.SetRow(this.lblReceivingNum, 0);
            this.tablePanel1.SetColumn(this.lblReceivingNum, 6);
            this.tablePanel1.Controls.Add(this.lblReceivingNumVal);
            this.tablePanel1.SetRow(this.lblReceivingNumVal, 0);
            this.tablePanel1.SetColumn(this.lblReceivingNumVal, 7);
            this.tablePanel1.Controls.Add(this.labelControl7);
            this.tablePanel1.SetRow(this.labelControl7, 1);
            this.tablePanel1.SetColumn(this.labelControl7, 0);
            this.tablePanel1.Controls.Add(this.lblEmployee);
            this.tablePanel1.SetRow(this.lblEmployee, 1);
            this.tablePanel1.SetColumn(this.lblEmployee, 1);
            this.tablePanel1.Controls.Add(this.lblWorkstation);
            this.tablePanel1.SetRow(this.lblWorkstation, 1);
            this.tablePanel1.SetColumn(this.lblWorkstation, 2);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.SetRow(this.labelControl4, 1);
            this.tablePanel1.SetColumn(this.labelControl4, 3);
            this.tablePanel1.Controls.Add(this.txtInvoiceNumber);
            this.tablePanel1.SetRow(this.txtInvoiceNumber, 1);
            this.tablePanel1.SetColumn(this.txtInvoiceNumber, 4);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.SetRow(this.labelControl3, 1);
            this.tablePanel1.SetColumn(this.labelControl3, 5);
            this.tablePanel1.Controls.Add(this.memoInternalNotes);
            this.tablePanel1.SetRow(this.memoInternalNotes, 1);
            this.tablePanel1.SetColumn(this.memoInternalNotes, 6);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.SetRow(this.labelControl5, 1);
            this.tablePanel1.SetColumn(this.labelControl5, 7);
            this.tablePanel1.Controls.Add(this.txtFreight);
            this.tablePanel1.SetRow(this.txtFreight, 2);
            this.tablePanel1.SetColumn(this.txtFreight, 0);
            this.tablePanel1.Controls.Add(this.spinDiscount);
            this.tablePanel1.SetRow(this.spinDiscount, 2);
            this.tablePanel1.SetColumn(this.spinDiscount, 1);
            this.tablePanel1.Controls.Add(this.chkQuickScan);
            this.tablePanel1.SetRow(this.chkQuickScan, 2);
            this.tablePanel1.SetColumn(this.chkQuickScan, 2);
            this.tablePanel1.Controls.Add(this.scanTextEdit1);
            this.tablePanel1.SetRow(this.scanTextEdit1, 2);
            this.tablePanel1.SetColumn(this.scanTextEdit1, 3);
            this.tablePanel1.Controls.Add(this.progressPanel1);
            this.tablePanel1.SetRow(this.progressPanel1, 2);
            this.tablePanel1.SetColumn(this.progressPanel1, 4);
            this.tablePanel1.Controls.Add(this.progresspanelSave);
            this.tablePanel1.SetRow(this.progresspanelSave, 2);
            this.tablePanel1.SetColumn(this.progresspanelSave, 5);
            this.tablePanel1.Controls.Add(this.progressImportCounts);
            this.tablePanel1.SetRow(this.progressImportCounts, 2);
            this.tablePanel1.SetColumn(this.progressImportCounts, 6);
            this.Controls.Add(this.gcVendorProductOrders);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsReceiving, this.txtReceiving, this.tsTotalCost, this.txtTotalCost });
            this.tsReceiving.Text = "Receiving #";
            this.txtReceiving.ReadOnly = true;
            this.tsTotalCost.Text = "Total Cost";
            this.txtTotalCost.ReadOnly = true;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel1);
            this.Controls.Add(this.rtGroupClosable1);
            this.rtGroupClosable1.Dock = System.Windows.Forms.DockStyle.Right;
            // CreateReceivingWithoutPO
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Name = "CreateReceivingWithoutPO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receive Without Purchase Order";
            this.FormClosing += this.CreateReceivingWithoutPO_FormClosing;
            this.Load += this.CreateReceivingWithoutPO_Load;
            this.ResumeLayout(false);
        }
    }
}
