namespace POS2_5.Transfers
{
    partial class CreateTransfer
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.gcTransferDetails = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupDestination = new DevExpress.XtraEditors.GroupControl();
            this.lblDestinationAddress = new DevExpress.XtraEditors.LabelControl();
            this.lookupDestination = new DevExpress.XtraEditors.LookUpEdit();
            this.groupSource = new DevExpress.XtraEditors.GroupControl();
            this.lblSourceAddress = new DevExpress.XtraEditors.LabelControl();
            this.lookupSource = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.lblDestinationCityStateZip = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceCityStateZip = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectProducts = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrentStore = new DevExpress.XtraEditors.TextEdit();
            this.txtWorkstation = new DevExpress.XtraEditors.TextEdit();
            this.txtEmployee = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferNum = new DevExpress.XtraEditors.LabelControl();
            this.lblEmployee = new DevExpress.XtraEditors.LabelControl();
            this.lblWorkstation = new DevExpress.XtraEditors.LabelControl();
            this.spinFreight = new DevExpress.XtraEditors.SpinEdit();
            this.bsProductsToTransfer = new System.Windows.Forms.BindingSource(this.components);
            this.dateTransfer = new DevExpress.XtraEditors.DateEdit();
            this.bsInvGroups = new System.Windows.Forms.BindingSource(this.components);
            this.bgwLoadInvGroups = new System.ComponentModel.BackgroundWorker();
            this.barcodeQtyScan1 = new POS2_5.UserControls.Widgets.BarcodeQtyScan();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMSRP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInitialPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinAdvertisedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRemoveDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.bsInvGroupsDest = new System.Windows.Forms.BindingSource(this.components);
            this.btnViewComments = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectStyles = new DevExpress.XtraEditors.SimpleButton();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.btnImportCounts = new DevExpress.XtraEditors.SimpleButton();
            this.bgwImportCounts = new System.ComponentModel.BackgroundWorker();
            this.progressImportCounts = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnSaveAndShip = new DevExpress.XtraEditors.SimpleButton();
            this.bgwShip = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // tablePanel1
            this.tablePanel1.Name = "tablePanel1";
            // stackPanel1
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Paint += this.stackPanel1_Paint;
            // gcTransferDetails
            this.gcTransferDetails.DataSource = this.bsProductsToTransfer;
            this.gcTransferDetails.MainView = this.gridView1;
            this.gcTransferDetails.ViewCollection.Add(this.gridView1);
            this.gcTransferDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTransferDetails.RepositoryItems.Add(this.repositoryItemSpinEdit1);
            this.gcTransferDetails.Name = "gcTransferDetails";
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colQuantity, this.colSku, this.colSkuExtended, this.colBrand, this.colDescription, this.colDescription2, this.colDescription3, this.colDescription4, this.colUDF1, this.colUDF2, this.colUDF3, this.colUDF4, this.colUDF5, this.colUDF6, this.colSize1, this.colSize1Description, this.colSize2, this.colSize2Description, this.colDepartment, this.colCategory, this.colSubCategory, this.colColor, this.colMSRP, this.colCost, this.colInitialPrice, this.colMinAdvertisedPrice, this.colMargin, this.colSelected });
            this.gridView1.GridControl = this.gcTransferDetails;
            this.gridView1.Name = "gridView1";
            this.gridView1.CellValueChanged += this.gridView1_CellValueChanged;
            this.gridView1.FocusedRowChanged += this.gridView1_FocusedRowChanged;
            // groupControl1
            this.groupControl1.Text = "Control1";
            this.groupControl1.Name = "groupControl1";
            // groupDestination
            this.groupDestination.Text = "Destination";
            this.groupDestination.Name = "groupDestination";
            // lblDestinationAddress
            this.lblDestinationAddress.Text = "Destination Address";
            this.lblDestinationAddress.Name = "lblDestinationAddress";
            // lookupDestination
            this.lookupDestination.Size = new System.Drawing.Size(180, 24);
            this.lookupDestination.Properties.DataSource = this.bsInvGroupsDest;
            this.lookupDestination.Properties.DisplayMember = "DisplayName";
            this.lookupDestination.Properties.ValueMember = "InvGroupId";
            this.lookupDestination.Name = "lookupDestination";
            // groupSource
            this.groupSource.Text = "Source";
            this.groupSource.Name = "groupSource";
            // lblSourceAddress
            this.lblSourceAddress.Text = "Source Address";
            this.lblSourceAddress.Name = "lblSourceAddress";
            // lookupSource
            this.lookupSource.Size = new System.Drawing.Size(180, 24);
            this.lookupSource.Properties.DataSource = this.bsInvGroups;
            this.lookupSource.Properties.DisplayMember = "DisplayName";
            this.lookupSource.Properties.ValueMember = "InvGroupId";
            this.lookupSource.Name = "lookupSource";
            // btnSave
            this.btnSave.Text = "Save";
            this.btnSave.Size = new System.Drawing.Size(130, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += this.btnSave_Click;
            // btnClear
            this.btnClear.Text = "Clear";
            this.btnClear.Size = new System.Drawing.Size(130, 36);
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += this.btnClear_Click;
            // lblDestinationCityStateZip
            this.lblDestinationCityStateZip.Text = "Destination City State Zip";
            this.lblDestinationCityStateZip.Name = "lblDestinationCityStateZip";
            // lblSourceCityStateZip
            this.lblSourceCityStateZip.Text = "Source City State Zip";
            this.lblSourceCityStateZip.Name = "lblSourceCityStateZip";
            // btnSelectProducts
            this.btnSelectProducts.Text = "Select Products";
            this.btnSelectProducts.Size = new System.Drawing.Size(130, 36);
            this.btnSelectProducts.Name = "btnSelectProducts";
            this.btnSelectProducts.Click += this.btnSelectProducts_Click;
            // tablePanel2
            this.tablePanel2.Name = "tablePanel2";
            // labelControl2
            this.labelControl2.Text = "2";
            this.labelControl2.Name = "labelControl2";
            // txtCurrentStore
            this.txtCurrentStore.Size = new System.Drawing.Size(180, 24);
            this.txtCurrentStore.Name = "txtCurrentStore";
            // txtWorkstation
            this.txtWorkstation.Size = new System.Drawing.Size(180, 24);
            this.txtWorkstation.Name = "txtWorkstation";
            // txtEmployee
            this.txtEmployee.Size = new System.Drawing.Size(180, 24);
            this.txtEmployee.Name = "txtEmployee";
            // labelControl1
            this.labelControl1.Text = "1";
            this.labelControl1.Name = "labelControl1";
            // lblTransferNum
            this.lblTransferNum.Text = "Transfer Num";
            this.lblTransferNum.Name = "lblTransferNum";
            // lblEmployee
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.Name = "lblEmployee";
            // lblWorkstation
            this.lblWorkstation.Text = "Workstation";
            this.lblWorkstation.Name = "lblWorkstation";
            // spinFreight
            this.spinFreight.Size = new System.Drawing.Size(180, 24);
            this.spinFreight.Name = "spinFreight";
            // bsProductsToTransfer
            // dateTransfer
            this.dateTransfer.Size = new System.Drawing.Size(180, 24);
            this.dateTransfer.Name = "dateTransfer";
            // bsInvGroups
            // bgwLoadInvGroups
            this.bgwLoadInvGroups.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadInvGroups_DoWork);
            this.bgwLoadInvGroups.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadInvGroups_RunWorkerCompleted);
            // barcodeQtyScan1
            this.barcodeQtyScan1.Name = "barcodeQtyScan1";
            // colQuantity
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 0;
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
            // colBrand
            this.colBrand.Caption = "Brand";
            this.colBrand.FieldName = "Brand";
            this.colBrand.Visible = true;
            this.colBrand.VisibleIndex = 3;
            // colDescription
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            // colDescription2
            this.colDescription2.Caption = "Description2";
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 5;
            // colDescription3
            this.colDescription3.Caption = "Description3";
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 6;
            // colDescription4
            this.colDescription4.Caption = "Description4";
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 7;
            // colUDF1
            this.colUDF1.Caption = "UDF1";
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Visible = true;
            this.colUDF1.VisibleIndex = 8;
            // colUDF2
            this.colUDF2.Caption = "UDF2";
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Visible = true;
            this.colUDF2.VisibleIndex = 9;
            // colUDF3
            this.colUDF3.Caption = "UDF3";
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Visible = true;
            this.colUDF3.VisibleIndex = 10;
            // colUDF4
            this.colUDF4.Caption = "UDF4";
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Visible = true;
            this.colUDF4.VisibleIndex = 11;
            // colUDF5
            this.colUDF5.Caption = "UDF5";
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Visible = true;
            this.colUDF5.VisibleIndex = 12;
            // colUDF6
            this.colUDF6.Caption = "UDF6";
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Visible = true;
            this.colUDF6.VisibleIndex = 13;
            // colSize1
            this.colSize1.Caption = "Size1";
            this.colSize1.FieldName = "Size1";
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 14;
            // colSize1Description
            this.colSize1Description.Caption = "Size1 Description";
            this.colSize1Description.FieldName = "Size1Description";
            this.colSize1Description.Visible = true;
            this.colSize1Description.VisibleIndex = 15;
            // colSize2
            this.colSize2.Caption = "Size2";
            this.colSize2.FieldName = "Size2";
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 16;
            // colSize2Description
            this.colSize2Description.Caption = "Size2 Description";
            this.colSize2Description.FieldName = "Size2Description";
            this.colSize2Description.Visible = true;
            this.colSize2Description.VisibleIndex = 17;
            // colDepartment
            this.colDepartment.Caption = "Department";
            this.colDepartment.FieldName = "Department";
            this.colDepartment.Visible = true;
            this.colDepartment.VisibleIndex = 18;
            // colCategory
            this.colCategory.Caption = "Category";
            this.colCategory.FieldName = "Category";
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 19;
            // colSubCategory
            this.colSubCategory.Caption = "Sub Category";
            this.colSubCategory.FieldName = "SubCategory";
            this.colSubCategory.Visible = true;
            this.colSubCategory.VisibleIndex = 20;
            // colColor
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 21;
            // colMSRP
            this.colMSRP.Caption = "MSRP";
            this.colMSRP.FieldName = "MSRP";
            this.colMSRP.Visible = true;
            this.colMSRP.VisibleIndex = 22;
            // colCost
            this.colCost.Caption = "Cost";
            this.colCost.FieldName = "Cost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 23;
            // colInitialPrice
            this.colInitialPrice.Caption = "Initial Price";
            this.colInitialPrice.FieldName = "InitialPrice";
            this.colInitialPrice.Visible = true;
            this.colInitialPrice.VisibleIndex = 24;
            // colMinAdvertisedPrice
            this.colMinAdvertisedPrice.Caption = "Min Advertised Price";
            this.colMinAdvertisedPrice.FieldName = "MinAdvertisedPrice";
            this.colMinAdvertisedPrice.Visible = true;
            this.colMinAdvertisedPrice.VisibleIndex = 25;
            // colMargin
            this.colMargin.Caption = "Margin";
            this.colMargin.FieldName = "Margin";
            this.colMargin.Visible = true;
            this.colMargin.VisibleIndex = 26;
            // colSelected
            this.colSelected.Caption = "Selected";
            this.colSelected.FieldName = "Selected";
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 27;
            // btnRemoveDetail
            this.btnRemoveDetail.Text = "Remove Detail";
            this.btnRemoveDetail.Size = new System.Drawing.Size(130, 36);
            this.btnRemoveDetail.Name = "btnRemoveDetail";
            this.btnRemoveDetail.Click += this.btnRemoveDetail_Click;
            // btnExit
            this.btnExit.Text = "Exit";
            this.btnExit.Size = new System.Drawing.Size(130, 36);
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += this.btnExit_Click;
            // bsInvGroupsDest
            // btnViewComments
            this.btnViewComments.Text = "View Comments";
            this.btnViewComments.Size = new System.Drawing.Size(130, 36);
            this.btnViewComments.Name = "btnViewComments";
            this.btnViewComments.Click += this.btnViewComments_Click;
            // btnSelectStyles
            this.btnSelectStyles.Text = "Select Styles";
            this.btnSelectStyles.Size = new System.Drawing.Size(130, 36);
            this.btnSelectStyles.Name = "btnSelectStyles";
            this.btnSelectStyles.Click += this.btnSelectStyles_Click;
            // repositoryItemSpinEdit1
            // btnImportCounts
            this.btnImportCounts.Text = "Import Counts";
            this.btnImportCounts.Size = new System.Drawing.Size(130, 36);
            this.btnImportCounts.Name = "btnImportCounts";
            this.btnImportCounts.Click += this.btnImportCounts_Click;
            // bgwImportCounts
            this.bgwImportCounts.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwImportCounts_DoWork);
            this.bgwImportCounts.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwImportCounts_RunWorkerCompleted);
            // progressImportCounts
            this.progressImportCounts.Name = "progressImportCounts";
            // btnSaveAndShip
            this.btnSaveAndShip.Text = "Save And Ship";
            this.btnSaveAndShip.Size = new System.Drawing.Size(130, 36);
            this.btnSaveAndShip.Name = "btnSaveAndShip";
            this.btnSaveAndShip.Click += this.btnSaveAndShip_Click;
            // bgwShip
            this.bgwShip.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwShip_DoWork);
            this.bgwShip.WorkerReportsProgress = true;
            this.bgwShip.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwShip_ProgressChanged);
            this.bgwShip.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwShip_RunWorkerCompleted);
            // layout: buttons along the bottom, the header fields in a table at the top, the grid fills the rest
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel1.Height = 48;
            this.stackPanel1.Controls.Add(this.btnSave);
            this.stackPanel1.Controls.Add(this.btnClear);
            this.stackPanel1.Controls.Add(this.btnSelectProducts);
            this.stackPanel1.Controls.Add(this.btnRemoveDetail);
            this.stackPanel1.Controls.Add(this.btnExit);
            this.stackPanel1.Controls.Add(this.btnViewComments);
            this.stackPanel1.Controls.Add(this.btnSelectStyles);
            this.stackPanel1.Controls.Add(this.btnImportCounts);
            this.stackPanel1.Controls.Add(this.btnSaveAndShip);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel1.Height = 72;
            for (int i = 0; i < 8; i++) this.tablePanel1.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn());
            for (int i = 0; i < 2; i++) this.tablePanel1.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32F));
            this.tablePanel1.Controls.Add(this.lblDestinationAddress);
            this.tablePanel1.SetRow(this.lblDestinationAddress, 0);
            this.tablePanel1.SetColumn(this.lblDestinationAddress, 0);
            this.tablePanel1.Controls.Add(this.lookupDestination);
            this.tablePanel1.SetRow(this.lookupDestination, 0);
            this.tablePanel1.SetColumn(this.lookupDestination, 1);
            this.tablePanel1.Controls.Add(this.lblSourceAddress);
            this.tablePanel1.SetRow(this.lblSourceAddress, 0);
            this.tablePanel1.SetColumn(this.lblSourceAddress, 2);
            this.tablePanel1.Controls.Add(this.lookupSource);
            this.tablePanel1.SetRow(this.lookupSource, 0);
            this.tablePanel1.SetColumn(this.lookupSource, 3);
            this.tablePanel1.Controls.Add(this.lblDestinationCityStateZip);
            this.tablePanel1.SetRow(this.lblDestinationCityStateZip, 0);
            this.tablePanel1.SetColumn(this.lblDestinationCityStateZip, 4);
            this.tablePanel1.Controls.Add(this.lblSourceCityStateZip);
            this.tablePanel1.SetRow(this.lblSourceCityStateZip, 0);
            this.tablePanel1.SetColumn(this.lblSourceCityStateZip, 5);
            this.tablePanel1.Controls.Add(this.txtCurrentStore);
            this.tablePanel1.SetRow(this.txtCurrentStore, 0);
            this.tablePanel1.SetColumn(this.txtCurrentStore, 6);
            this.tablePanel1.Controls.Add(this.txtWorkstation);
            this.tablePanel1.SetRow(this.txtWorkstation, 0);
            this.tablePanel1.SetColumn(this.txtWorkstation, 7);
            this.tablePanel1.Controls.Add(this.txtEmployee);
            this.tablePanel1.SetRow(this.txtEmployee, 1);
            this.tablePanel1.SetColumn(this.txtEmployee, 0);
            this.tablePanel1.Controls.Add(this.lblTransferNum);
            this.tablePanel1.SetRow(this.lblTransferNum, 1);
            this.tablePanel1.SetColumn(this.lblTransferNum, 1);
            this.tablePanel1.Controls.Add(this.lblEmployee);
            this.tablePanel1.SetRow(this.lblEmployee, 1);
            this.tablePanel1.SetColumn(this.lblEmployee, 2);
            this.tablePanel1.Controls.Add(this.lblWorkstation);
            this.tablePanel1.SetRow(this.lblWorkstation, 1);
            this.tablePanel1.SetColumn(this.lblWorkstation, 3);
            this.tablePanel1.Controls.Add(this.spinFreight);
            this.tablePanel1.SetRow(this.spinFreight, 1);
            this.tablePanel1.SetColumn(this.spinFreight, 4);
            this.tablePanel1.Controls.Add(this.dateTransfer);
            this.tablePanel1.SetRow(this.dateTransfer, 1);
            this.tablePanel1.SetColumn(this.dateTransfer, 5);
            this.tablePanel1.Controls.Add(this.barcodeQtyScan1);
            this.tablePanel1.SetRow(this.barcodeQtyScan1, 1);
            this.tablePanel1.SetColumn(this.barcodeQtyScan1, 6);
            this.tablePanel1.Controls.Add(this.progressImportCounts);
            this.tablePanel1.SetRow(this.progressImportCounts, 1);
            this.tablePanel1.SetColumn(this.progressImportCounts, 7);
            this.Controls.Add(this.gcTransferDetails);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel1);
            // CreateTransfer
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Name = "CreateTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Transfer";
            this.Load += this.CreateTransfer_Load;
            this.ResumeLayout(false);
        }
    }
}
