using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace POS2_5.WorkOrders
{
    partial class AddOrUpdateWorkOrder
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcLaborRecords = new DevExpress.XtraGrid.GridControl();
            this.gvLaborRecords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bsTechnicians = new System.Windows.Forms.BindingSource(this.components);
            this.bsProducts = new System.Windows.Forms.BindingSource(this.components);
            this.gcWorkOrderProducts = new DevExpress.XtraGrid.GridControl();
            this.gvWorkOrderProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.bsWorkOrderStatuses = new System.Windows.Forms.BindingSource(this.components);
            this.lblWorkOrderNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkMobile = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkName = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkEmail = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkAddProperty = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.lblCashier = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.bsWorkOrderProducts = new System.Windows.Forms.BindingSource(this.components);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcWorkOrderProperties = new DevExpress.XtraGrid.GridControl();
            this.gvWorkOrderProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bsWorkOrderProperties = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colLabelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLabelValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.colSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsLabor = new System.Windows.Forms.BindingSource(this.components);
            this.colTechnicianName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMarkedForDeletion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contextMenuLabor = new System.Windows.Forms.ContextMenuStrip();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblNotes1CharsLeft = new DevExpress.XtraEditors.LabelControl();
            this.colTotalHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.contextMenuProducts = new System.Windows.Forms.ContextMenuStrip();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.colIsMarkedForDeletion1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoNotes = new DevExpress.XtraEditors.MemoEdit();
            this.hyperlinkAddComment = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.gcComments = new DevExpress.XtraGrid.GridControl();
            this.gvComments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.bsComments = new System.Windows.Forms.BindingSource(this.components);
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnComplete = new DevExpress.XtraEditors.SimpleButton();
            this.btnTender = new DevExpress.XtraEditors.SimpleButton();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmployeeUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.gcImages = new DevExpress.XtraGrid.GridControl();
            this.gvImages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bsWorkOrderImages = new System.Windows.Forms.BindingSource(this.components);
            this.colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hyperlinkAddImage = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.addTechnicianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colWorkOrderTech = new DevExpress.XtraGrid.Columns.GridColumn();
            this.removeTechnicianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveAndClose = new DevExpress.XtraEditors.SimpleButton();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.colIsMarkedForDeletion2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateDueDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.btnAddFlashItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendSms = new DevExpress.XtraEditors.SimpleButton();
            this.colLineCustomerFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsStatuses = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.assignCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSaleOrderNum = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddFromCatalog = new DevExpress.XtraEditors.SimpleButton();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.pageProperties = new DevExpress.XtraTab.XtraTabPage();
            this.pageImages = new DevExpress.XtraTab.XtraTabPage();
            this.pageComments = new DevExpress.XtraTab.XtraTabPage();
            this.pageLabor = new DevExpress.XtraTab.XtraTabPage();
            this.hyperlinkLabor = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblEstLaborCharge = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCount = new DevExpress.XtraEditors.LabelControl();
            this.lblVOID = new DevExpress.XtraEditors.LabelControl();
            this.btnVoid = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerHorizontal = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerVertical = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlTotals = new DevExpress.XtraEditors.PanelControl();
            this.pnlWOInfo = new DevExpress.XtraEditors.PanelControl();
            this.pnlCustomerInfo = new DevExpress.XtraEditors.PanelControl();
            this.flowMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flowProducts = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.flowActions = new System.Windows.Forms.FlowLayoutPanel();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.completedOnLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblCompletedOn = new DevExpress.XtraEditors.LabelControl();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.removeCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddNewProduct = new DevExpress.XtraEditors.SimpleButton();
            this.colCategory1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategory1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.repositoryPriceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colMSRP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.groupBarcode = new DevExpress.XtraEditors.LabelControl();
            this.groupProductLookup = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colUEP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOnOrderQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asyncProductSearch1 = new POS2_5.UserControls.Widgets.AsyncProductSearch();
            this.bgwLoadWorkOrder = new System.ComponentModel.BackgroundWorker();
            this.bgwLoadCustAndTechs = new System.ComponentModel.BackgroundWorker();
            this.lblSubtotal = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // gcLaborRecords
            this.gcLaborRecords.DataSource = this.bsLabor;
            this.gcLaborRecords.MainView = this.gvLaborRecords;
            this.gcLaborRecords.ViewCollection.Add(this.gvLaborRecords);
            this.gcLaborRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLaborRecords.RepositoryItems.Add(this.repositoryItemSpinEdit1);
            this.gcLaborRecords.Name = "gcLaborRecords";
            // gvLaborRecords
            this.gvLaborRecords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colTechnicianName, this.colTotalHours, this.colIsMarkedForDeletion2 });
            this.gvLaborRecords.GridControl = this.gcLaborRecords;
            this.gvLaborRecords.Name = "gvLaborRecords";
            this.gvLaborRecords.CellValueChanged += this.gvLaborRecords_CellValueChanged;
            // bsTechnicians
            // bsProducts
            // gcWorkOrderProducts
            this.gcWorkOrderProducts.DataSource = this.bsWorkOrderProducts;
            this.gcWorkOrderProducts.MainView = this.gvWorkOrderProducts;
            this.gcWorkOrderProducts.ViewCollection.Add(this.gvWorkOrderProducts);
            this.gcWorkOrderProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkOrderProducts.RepositoryItems.Add(this.repositoryPriceEdit);
            this.gcWorkOrderProducts.RepositoryItems.Add(this.repositoryItemLookUpEdit1);
            this.gcWorkOrderProducts.Name = "gcWorkOrderProducts";
            // gvWorkOrderProducts
            this.gvWorkOrderProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSkuExtended1, this.colPrice1, this.colIsMarkedForDeletion1, this.colNotes, this.colWorkOrderTech, this.colLineCustomerFullName, this.colDescription, this.colStatus, this.colQuantity, this.colSelected, this.colCategory1, this.colColor, this.colDepartment1, this.colDescription2, this.colDescription3, this.colDescription4, this.colSize1, this.colSize2, this.colSku, this.colSubCategory1, this.colUDF1, this.colUDF2, this.colUDF3, this.colUDF4, this.colUDF5, this.colUDF6, this.colUDF7, this.colUDF8, this.colMSRP, this.colDiscountAmount, this.colUEP });
            this.gvWorkOrderProducts.GridControl = this.gcWorkOrderProducts;
            this.gvWorkOrderProducts.Name = "gvWorkOrderProducts";
            this.gvWorkOrderProducts.CellValueChanged += this.gvWorkOrderProducts_CellValueChanged;
            this.gvWorkOrderProducts.DoubleClick += this.gvWorkOrderProducts_DoubleClick;
            this.gvWorkOrderProducts.RowClick += this.gvWorkOrderProducts_RowClick;
            this.gvWorkOrderProducts.ShowingEditor += this.gvWorkOrderProducts_ShowingEditor;
            // lblStartDate
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.Name = "lblStartDate";
            // labelControl8
            this.labelControl8.Text = "Start Date:";
            this.labelControl8.Name = "labelControl8";
            // bsWorkOrderStatuses
            // lblWorkOrderNumber
            this.lblWorkOrderNumber.Text = "Work Order Number";
            this.lblWorkOrderNumber.Name = "lblWorkOrderNumber";
            // labelControl2
            this.labelControl2.Text = "Work Order #:";
            this.labelControl2.Name = "labelControl2";
            // hyperlinkMobile
            this.hyperlinkMobile.Text = "Mobile";
            this.hyperlinkMobile.Name = "hyperlinkMobile";
            this.hyperlinkMobile.Click += this.hyperlinkMobile_Click;
            // labelControl3
            this.labelControl3.Text = "Mobile:";
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Click += this.labelControl3_Click;
            // hyperlinkName
            this.hyperlinkName.Text = "Name";
            this.hyperlinkName.Name = "hyperlinkName";
            this.hyperlinkName.Click += this.hyperlinkName_Click;
            // labelControl4
            this.labelControl4.Text = "Name:";
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Click += this.labelControl4_Click;
            // hyperlinkEmail
            this.hyperlinkEmail.Text = "Email";
            this.hyperlinkEmail.Name = "hyperlinkEmail";
            this.hyperlinkEmail.Click += this.hyperlinkEmail_Click;
            // labelControl5
            this.labelControl5.Text = "Email:";
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Click += this.labelControl5_Click;
            // labelControl1
            this.labelControl1.Text = "1";
            this.labelControl1.Name = "labelControl1";
            // hyperlinkAddProperty
            this.hyperlinkAddProperty.Text = "Add Property";
            this.hyperlinkAddProperty.Name = "hyperlinkAddProperty";
            this.hyperlinkAddProperty.Click += this.hyperlinkAddProperty_Click;
            // lblCashier
            this.lblCashier.Text = "Cashier";
            this.lblCashier.Name = "lblCashier";
            // labelControl14
            this.labelControl14.Text = "Cashier:";
            this.labelControl14.Name = "labelControl14";
            // lblPhone
            this.lblPhone.Text = "Phone";
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Click += this.lblPhone_Click;
            // labelControl15
            this.labelControl15.Text = "Phone:";
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Click += this.labelControl15_Click;
            // bsWorkOrderProducts
            // btnSave
            this.btnSave.Text = "Save";
            this.btnSave.Size = new System.Drawing.Size(130, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += this.btnSave_Click;
            // btnCancel
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 36);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += this.btnCancel_Click;
            // gcWorkOrderProperties
            this.gcWorkOrderProperties.DataSource = this.bsWorkOrderProperties;
            this.gcWorkOrderProperties.MainView = this.gvWorkOrderProperties;
            this.gcWorkOrderProperties.ViewCollection.Add(this.gvWorkOrderProperties);
            this.gcWorkOrderProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWorkOrderProperties.Name = "gcWorkOrderProperties";
            // gvWorkOrderProperties
            this.gvWorkOrderProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colLabelName, this.colLabelValue, this.colIsMarkedForDeletion });
            this.gvWorkOrderProperties.GridControl = this.gcWorkOrderProperties;
            this.gvWorkOrderProperties.Name = "gvWorkOrderProperties";
            this.gvWorkOrderProperties.DoubleClick += this.gvWorkOrderProperties_DoubleClick;
            this.gvWorkOrderProperties.RowClick += this.gvWorkOrderProperties_RowClick;
            // bsWorkOrderProperties
            // contextMenuStrip1
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // deleteToolStripMenuItem
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += this.deleteToolStripMenuItem_Click;
            // colLabelName
            this.colLabelName.Caption = "Label Name";
            this.colLabelName.FieldName = "LabelName";
            this.colLabelName.Visible = true;
            this.colLabelName.VisibleIndex = 0;
            // colLabelValue
            this.colLabelValue.Caption = "Label Value";
            this.colLabelValue.FieldName = "LabelValue";
            this.colLabelValue.Visible = true;
            this.colLabelValue.VisibleIndex = 1;
            // progressPanel1
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Click += this.progressPanel1_Click;
            // colSkuExtended1
            this.colSkuExtended1.Caption = "Sku Extended1";
            this.colSkuExtended1.FieldName = "SkuExtended";
            this.colSkuExtended1.Visible = true;
            this.colSkuExtended1.VisibleIndex = 0;
            // colPrice1
            this.colPrice1.Caption = "Price1";
            this.colPrice1.FieldName = "Price";
            this.colPrice1.ColumnEdit = this.repositoryPriceEdit;
            this.colPrice1.Visible = true;
            this.colPrice1.VisibleIndex = 1;
            // bsLabor
            // colTechnicianName
            this.colTechnicianName.Caption = "Technician Name";
            this.colTechnicianName.FieldName = "TechnicianName";
            this.colTechnicianName.Visible = true;
            this.colTechnicianName.VisibleIndex = 0;
            // colIsMarkedForDeletion
            this.colIsMarkedForDeletion.Caption = "Is Marked For Deletion";
            this.colIsMarkedForDeletion.FieldName = "IsMarkedForDeletion";
            this.colIsMarkedForDeletion.Visible = true;
            this.colIsMarkedForDeletion.VisibleIndex = 2;
            // contextMenuLabor
            this.contextMenuLabor.Name = "contextMenuLabor";
            // deleteToolStripMenuItem1
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Click += this.deleteToolStripMenuItem1_Click;
            // lblNotes1CharsLeft
            this.lblNotes1CharsLeft.Text = "Notes1 Chars Left";
            this.lblNotes1CharsLeft.Name = "lblNotes1CharsLeft";
            this.lblNotes1CharsLeft.Click += this.lblNotes1CharsLeft_Click;
            // colTotalHours
            this.colTotalHours.Caption = "Total Hours";
            this.colTotalHours.FieldName = "TotalHours";
            this.colTotalHours.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colTotalHours.Visible = true;
            this.colTotalHours.VisibleIndex = 1;
            // repositoryItemSpinEdit1
            // contextMenuProducts
            this.contextMenuProducts.Name = "contextMenuProducts";
            // deleteToolStripMenuItem2
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Click += this.deleteToolStripMenuItem2_Click;
            // colIsMarkedForDeletion1
            this.colIsMarkedForDeletion1.Caption = "Is Marked For Deletion1";
            this.colIsMarkedForDeletion1.FieldName = "IsMarkedForDeletion";
            this.colIsMarkedForDeletion1.Visible = true;
            this.colIsMarkedForDeletion1.VisibleIndex = 2;
            // memoNotes
            this.memoNotes.Size = new System.Drawing.Size(180, 24);
            this.memoNotes.Size = new System.Drawing.Size(260, 60);
            this.memoNotes.Name = "memoNotes";
            this.memoNotes.EditValueChanged += this.memoNotes_EditValueChanged;
            // hyperlinkAddComment
            this.hyperlinkAddComment.Text = "Add Comment";
            this.hyperlinkAddComment.Name = "hyperlinkAddComment";
            this.hyperlinkAddComment.Click += this.hyperlinkAddComment_Click;
            // gcComments
            this.gcComments.DataSource = this.bsComments;
            this.gcComments.MainView = this.gvComments;
            this.gcComments.ViewCollection.Add(this.gvComments);
            this.gcComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcComments.Name = "gcComments";
            // gvComments
            this.gvComments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colComment, this.colEmployeeUsername, this.colCreateDate });
            this.gvComments.GridControl = this.gcComments;
            this.gvComments.Name = "gvComments";
            this.gvComments.DoubleClick += this.gvComments_DoubleClick;
            this.gvComments.RowClick += this.gvComments_RowClick;
            // panelControl7
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Paint += this.panelControl7_Paint;
            // bsComments
            // btnPrint
            this.btnPrint.Text = "Print";
            this.btnPrint.Size = new System.Drawing.Size(130, 36);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Click += this.btnPrint_Click;
            // btnComplete
            this.btnComplete.Text = "Complete";
            this.btnComplete.Size = new System.Drawing.Size(130, 36);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Click += this.btnComplete_Click;
            // btnTender
            this.btnTender.Text = "Tender";
            this.btnTender.Size = new System.Drawing.Size(130, 36);
            this.btnTender.Name = "btnTender";
            this.btnTender.Click += this.btnTender_Click;
            // colComment
            this.colComment.Caption = "Comment";
            this.colComment.FieldName = "Comment";
            this.colComment.Visible = true;
            this.colComment.VisibleIndex = 0;
            // colEmployeeUsername
            this.colEmployeeUsername.Caption = "Employee Username";
            this.colEmployeeUsername.FieldName = "EmployeeUsername";
            this.colEmployeeUsername.Visible = true;
            this.colEmployeeUsername.VisibleIndex = 1;
            // colCreateDate
            this.colCreateDate.Caption = "Create Date";
            this.colCreateDate.FieldName = "CreateDate";
            this.colCreateDate.Visible = true;
            this.colCreateDate.VisibleIndex = 2;
            // lblStatus
            this.lblStatus.Text = "Status";
            this.lblStatus.Name = "lblStatus";
            // labelControl13
            this.labelControl13.Text = "Status:";
            this.labelControl13.Name = "labelControl13";
            // gcImages
            this.gcImages.DataSource = this.bsWorkOrderImages;
            this.gcImages.MainView = this.gvImages;
            this.gcImages.ViewCollection.Add(this.gvImages);
            this.gcImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcImages.Name = "gcImages";
            // gvImages
            this.gvImages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colNotes1, this.colImage, this.colSelectedImage });
            this.gvImages.GridControl = this.gcImages;
            this.gvImages.Name = "gvImages";
            this.gvImages.DoubleClick += this.gvImages_DoubleClick;
            this.gvImages.RowClick += this.gvImages_RowClick;
            // bsWorkOrderImages
            // colNotes1
            this.colNotes1.Caption = "Notes1";
            this.colNotes1.FieldName = "Notes";
            this.colNotes1.Visible = true;
            this.colNotes1.VisibleIndex = 0;
            // hyperlinkAddImage
            this.hyperlinkAddImage.Text = "Add Image";
            this.hyperlinkAddImage.Name = "hyperlinkAddImage";
            this.hyperlinkAddImage.Click += this.hyperlinkAddImage_Click;
            // colImage
            this.colImage.Caption = "Image";
            this.colImage.FieldName = "Image";
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 1;
            // labelControl16
            this.labelControl16.Text = "16";
            this.labelControl16.Name = "labelControl16";
            // colNotes
            this.colNotes.Caption = "Notes";
            this.colNotes.FieldName = "Notes";
            this.colNotes.Visible = true;
            this.colNotes.VisibleIndex = 3;
            // addTechnicianToolStripMenuItem
            this.addTechnicianToolStripMenuItem.Name = "addTechnicianToolStripMenuItem";
            this.addTechnicianToolStripMenuItem.Click += this.addTechnicianToolStripMenuItem_Click;
            // colWorkOrderTech
            this.colWorkOrderTech.Caption = "Work Order Tech";
            this.colWorkOrderTech.FieldName = "WorkOrderTech";
            this.colWorkOrderTech.Visible = true;
            this.colWorkOrderTech.VisibleIndex = 4;
            // removeTechnicianToolStripMenuItem
            this.removeTechnicianToolStripMenuItem.Name = "removeTechnicianToolStripMenuItem";
            this.removeTechnicianToolStripMenuItem.Click += this.removeTechnicianToolStripMenuItem_Click;
            // btnSaveAndClose
            this.btnSaveAndClose.Text = "Save And Close";
            this.btnSaveAndClose.Size = new System.Drawing.Size(130, 36);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Click += this.btnSaveAndClose_Click;
            // stackPanel1
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Paint += this.stackPanel1_Paint;
            this.stackPanel1.Paint += this.stackPanel1_Paint_1;
            // colIsMarkedForDeletion2
            this.colIsMarkedForDeletion2.Caption = "Is Marked For Deletion2";
            this.colIsMarkedForDeletion2.FieldName = "IsMarkedForDeletion";
            this.colIsMarkedForDeletion2.Visible = true;
            this.colIsMarkedForDeletion2.VisibleIndex = 2;
            // dateDueDate
            this.dateDueDate.Size = new System.Drawing.Size(180, 24);
            this.dateDueDate.Name = "dateDueDate";
            this.dateDueDate.EditValueChanged += this.dateDueDate_EditValueChanged;
            // labelControl19
            this.labelControl19.Text = "Due Date:";
            this.labelControl19.Name = "labelControl19";
            // btnAddFlashItem
            this.btnAddFlashItem.Text = "Add Flash Item";
            this.btnAddFlashItem.Size = new System.Drawing.Size(130, 36);
            this.btnAddFlashItem.Name = "btnAddFlashItem";
            this.btnAddFlashItem.Click += this.btnAddFlashItem_Click;
            // btnSendSms
            this.btnSendSms.Text = "Send Sms";
            this.btnSendSms.Size = new System.Drawing.Size(130, 36);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Click += this.btnSendSms_Click;
            // colLineCustomerFullName
            this.colLineCustomerFullName.Caption = "Line Customer Full Name";
            this.colLineCustomerFullName.FieldName = "LineCustomerFullName";
            this.colLineCustomerFullName.Visible = true;
            this.colLineCustomerFullName.VisibleIndex = 5;
            // colDescription
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 6;
            // colStatus
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 7;
            // bsStatuses
            // repositoryItemLookUpEdit1
            this.repositoryItemLookUpEdit1.EditValueChanged += this.repositoryItemLookUpEdit1_EditValueChanged;
            // assignCustomerToolStripMenuItem
            this.assignCustomerToolStripMenuItem.Name = "assignCustomerToolStripMenuItem";
            this.assignCustomerToolStripMenuItem.Click += this.assignCustomerToolStripMenuItem_Click;
            // lblSaleOrderNum
            this.lblSaleOrderNum.Text = "Sale Order Num";
            this.lblSaleOrderNum.Name = "lblSaleOrderNum";
            this.lblSaleOrderNum.Click += this.lblSaleOrderNum_Click;
            // labelControl24
            this.labelControl24.Text = "Sales Order #:";
            this.labelControl24.Name = "labelControl24";
            // colQuantity
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 8;
            // btnAddFromCatalog
            this.btnAddFromCatalog.Text = "Add From Catalog";
            this.btnAddFromCatalog.Size = new System.Drawing.Size(130, 36);
            this.btnAddFromCatalog.Name = "btnAddFromCatalog";
            this.btnAddFromCatalog.Click += this.btnAddFromCatalog_Click;
            // txtBarcode
            this.txtBarcode.Size = new System.Drawing.Size(180, 24);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.EditValueChanged += this.txtBarcode_EditValueChanged;
            this.txtBarcode.KeyDown += this.txtBarcode_KeyDown;
            // tabControl
            this.tabControl.Name = "tabControl";
            // pageProperties
            this.pageProperties.Text = "page Properties";
            this.pageProperties.Name = "pageProperties";
            // pageImages
            this.pageImages.Text = "page Images";
            this.pageImages.Name = "pageImages";
            // pageComments
            this.pageComments.Text = "page Comments";
            this.pageComments.Name = "pageComments";
            // pageLabor
            this.pageLabor.Text = "page Labor";
            this.pageLabor.Name = "pageLabor";
            // hyperlinkLabor
            this.hyperlinkLabor.Text = "Add Labor";
            this.hyperlinkLabor.Name = "hyperlinkLabor";
            this.hyperlinkLabor.Click += this.hyperlinkLabelControl1_Click;
            // labelControl7
            this.labelControl7.Text = "Est. Labor:";
            this.labelControl7.Name = "labelControl7";
            // lblEstLaborCharge
            this.lblEstLaborCharge.Text = "Est Labor Charge";
            this.lblEstLaborCharge.Name = "lblEstLaborCharge";
            this.lblEstLaborCharge.Click += this.lblEstLaborCharge_Click;
            // labelControl18
            this.labelControl18.Text = "18";
            this.labelControl18.Name = "labelControl18";
            // labelControl22
            this.labelControl22.Text = "22";
            this.labelControl22.Name = "labelControl22";
            // labelControl17
            this.labelControl17.Text = "Products:";
            this.labelControl17.Name = "labelControl17";
            // lblProductCount
            this.lblProductCount.Text = "Product Count";
            this.lblProductCount.Name = "lblProductCount";
            // lblVOID
            this.lblVOID.Text = "VOID";
            this.lblVOID.Name = "lblVOID";
            // btnVoid
            this.btnVoid.Text = "Void";
            this.btnVoid.Size = new System.Drawing.Size(130, 36);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Click += this.btnVoid_Click;
            // tablePanel1
            this.tablePanel1.Name = "tablePanel1";
            // panelControl3
            this.panelControl3.Name = "panelControl3";
            // splitContainerHorizontal
            this.splitContainerHorizontal.Name = "splitContainerHorizontal";
            this.splitContainerHorizontal.SplitterPositionChanged += this.splitContainerHorizontal_SplitterPositionChanged;
            // splitContainerVertical
            this.splitContainerVertical.Name = "splitContainerVertical";
            this.splitContainerVertical.SplitterPositionChanged += this.splitContainerVertical_SplitterPositionChanged;
            // pnlTotals
            this.pnlTotals.Name = "pnlTotals";
            // pnlWOInfo
            this.pnlWOInfo.Name = "pnlWOInfo";
            // pnlCustomerInfo
            this.pnlCustomerInfo.Name = "pnlCustomerInfo";
            // flowMain
            this.flowMain.Name = "flowMain";
            this.flowMain.Resize += this.flowMain_Resize;
            // flowProducts
            this.flowProducts.Name = "flowProducts";
            // flowLayoutPanel3
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // groupControl2
            this.groupControl2.Text = "Control2";
            this.groupControl2.Name = "groupControl2";
            // flowActions
            this.flowActions.Name = "flowActions";
            // tablePanel2
            this.tablePanel2.Name = "tablePanel2";
            // completedOnLabel
            this.completedOnLabel.Text = "Completed On:";
            this.completedOnLabel.Name = "completedOnLabel";
            // lblCompletedOn
            this.lblCompletedOn.Text = "Completed On";
            this.lblCompletedOn.Name = "lblCompletedOn";
            // colSelected
            this.colSelected.Caption = "Selected";
            this.colSelected.FieldName = "Selected";
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 9;
            // colSelectedImage
            this.colSelectedImage.Caption = "Selected Image";
            this.colSelectedImage.FieldName = "Selected";
            this.colSelectedImage.Visible = true;
            this.colSelectedImage.VisibleIndex = 2;
            // removeCustomerToolStripMenuItem
            this.removeCustomerToolStripMenuItem.Name = "removeCustomerToolStripMenuItem";
            this.removeCustomerToolStripMenuItem.Click += this.removeCustomerToolStripMenuItem_Click;
            // btnAddNewProduct
            this.btnAddNewProduct.Text = "Add New Product";
            this.btnAddNewProduct.Size = new System.Drawing.Size(130, 36);
            this.btnAddNewProduct.Name = "btnAddNewProduct";
            this.btnAddNewProduct.Click += this.btnAddNewProduct_Click;
            // colCategory1
            this.colCategory1.Caption = "Category1";
            this.colCategory1.FieldName = "Category";
            this.colCategory1.Visible = true;
            this.colCategory1.VisibleIndex = 10;
            // colColor
            this.colColor.Caption = "Color";
            this.colColor.FieldName = "Color";
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 11;
            // colDepartment1
            this.colDepartment1.Caption = "Department1";
            this.colDepartment1.FieldName = "Department";
            this.colDepartment1.Visible = true;
            this.colDepartment1.VisibleIndex = 12;
            // colDescription2
            this.colDescription2.Caption = "Description2";
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 13;
            // colDescription3
            this.colDescription3.Caption = "Description3";
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Visible = true;
            this.colDescription3.VisibleIndex = 14;
            // colDescription4
            this.colDescription4.Caption = "Description4";
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 15;
            // colSize1
            this.colSize1.Caption = "Size1";
            this.colSize1.FieldName = "Size1";
            this.colSize1.Visible = true;
            this.colSize1.VisibleIndex = 16;
            // colSize2
            this.colSize2.Caption = "Size2";
            this.colSize2.FieldName = "Size2";
            this.colSize2.Visible = true;
            this.colSize2.VisibleIndex = 17;
            // colSku
            this.colSku.Caption = "Sku";
            this.colSku.FieldName = "Sku";
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 18;
            // colSubCategory1
            this.colSubCategory1.Caption = "Sub Category1";
            this.colSubCategory1.FieldName = "SubCategory";
            this.colSubCategory1.Visible = true;
            this.colSubCategory1.VisibleIndex = 19;
            // colUDF1
            this.colUDF1.Caption = "UDF1";
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Visible = true;
            this.colUDF1.VisibleIndex = 20;
            // colUDF2
            this.colUDF2.Caption = "UDF2";
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Visible = true;
            this.colUDF2.VisibleIndex = 21;
            // colUDF3
            this.colUDF3.Caption = "UDF3";
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Visible = true;
            this.colUDF3.VisibleIndex = 22;
            // colUDF4
            this.colUDF4.Caption = "UDF4";
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Visible = true;
            this.colUDF4.VisibleIndex = 23;
            // colUDF5
            this.colUDF5.Caption = "UDF5";
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Visible = true;
            this.colUDF5.VisibleIndex = 24;
            // colUDF6
            this.colUDF6.Caption = "UDF6";
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Visible = true;
            this.colUDF6.VisibleIndex = 25;
            // colUDF7
            this.colUDF7.Caption = "UDF7";
            this.colUDF7.FieldName = "UDF7";
            this.colUDF7.Visible = true;
            this.colUDF7.VisibleIndex = 26;
            // colUDF8
            this.colUDF8.Caption = "UDF8";
            this.colUDF8.FieldName = "UDF8";
            this.colUDF8.Visible = true;
            this.colUDF8.VisibleIndex = 27;
            // labelControl6
            this.labelControl6.Text = "Subtotal:";
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Click += this.labelControl6_Click;
            // repositoryPriceEdit
            this.repositoryPriceEdit.EditValueChanged += this.repositoryPriceEdit_EditValueChanged;
            // colMSRP
            this.colMSRP.Caption = "MSRP";
            this.colMSRP.FieldName = "MSRP";
            this.colMSRP.Visible = true;
            this.colMSRP.VisibleIndex = 28;
            // colDiscountAmount
            this.colDiscountAmount.Caption = "Discount Amount";
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.Visible = true;
            this.colDiscountAmount.VisibleIndex = 29;
            // tablePanel3
            this.tablePanel3.Name = "tablePanel3";
            // groupBarcode
            this.groupBarcode.Text = "Barcode:";
            this.groupBarcode.Name = "groupBarcode";
            // groupProductLookup
            this.groupProductLookup.Name = "groupProductLookup";
            this.groupProductLookup.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn());
            this.groupProductLookup.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow());
            // labelControl10
            this.labelControl10.Text = "10";
            this.labelControl10.Name = "labelControl10";
            // colUEP
            this.colUEP.Caption = "UEP";
            this.colUEP.FieldName = "UEP";
            this.colUEP.Visible = true;
            this.colUEP.VisibleIndex = 30;
            // colSkuExtended
            this.colSkuExtended.Caption = "Sku Extended";
            this.colSkuExtended.FieldName = "SkuExtended";
            // colDepartment
            this.colDepartment.Caption = "Department";
            this.colDepartment.FieldName = "Department";
            // colCategory
            this.colCategory.Caption = "Category";
            this.colCategory.FieldName = "Category";
            // colSubCategory
            this.colSubCategory.Caption = "Sub Category";
            this.colSubCategory.FieldName = "SubCategory";
            // colPrice
            this.colPrice.Caption = "Price";
            this.colPrice.FieldName = "Price";
            // colStoreQuantity
            this.colStoreQuantity.Caption = "Store Quantity";
            this.colStoreQuantity.FieldName = "StoreQuantity";
            // colOnOrderQty
            this.colOnOrderQty.Caption = "On Order Qty";
            this.colOnOrderQty.FieldName = "OnOrderQty";
            // colDescription1
            this.colDescription1.Caption = "Description1";
            this.colDescription1.FieldName = "Description";
            // openNotesToolStripMenuItem
            this.openNotesToolStripMenuItem.Name = "openNotesToolStripMenuItem";
            this.openNotesToolStripMenuItem.Click += this.openNotesToolStripMenuItem_Click;
            // asyncProductSearch1
            this.asyncProductSearch1.Name = "asyncProductSearch1";
            // bgwLoadWorkOrder
            this.bgwLoadWorkOrder.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadWorkOrder_DoWork);
            this.bgwLoadWorkOrder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadWorkOrder_RunWorkerCompleted);
            // bgwLoadCustAndTechs
            this.bgwLoadCustAndTechs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadCustAndTechs_DoWork);
            // lblSubtotal
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Name = "lblSubtotal";
            // layout: buttons along the bottom, the header fields in a table at the top, the grid fills the rest
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel1.Height = 48;
            this.stackPanel1.Controls.Add(this.btnSave);
            this.stackPanel1.Controls.Add(this.btnCancel);
            this.stackPanel1.Controls.Add(this.btnPrint);
            this.stackPanel1.Controls.Add(this.btnComplete);
            this.stackPanel1.Controls.Add(this.btnTender);
            this.stackPanel1.Controls.Add(this.btnSaveAndClose);
            this.stackPanel1.Controls.Add(this.btnAddFlashItem);
            this.stackPanel1.Controls.Add(this.btnSendSms);
            this.stackPanel1.Controls.Add(this.btnAddFromCatalog);
            this.stackPanel1.Controls.Add(this.btnVoid);
            this.stackPanel1.Controls.Add(this.btnAddNewProduct);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel1.Height = 168;
            for (int i = 0; i < 8; i++) this.tablePanel1.Columns.Add(new DevExpress.Utils.Layout.TablePanelColumn());
            for (int i = 0; i < 5; i++) this.tablePanel1.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32F));
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.SetRow(this.labelControl2, 0);
            this.tablePanel1.SetColumn(this.labelControl2, 0);
            this.tablePanel1.Controls.Add(this.lblWorkOrderNumber);
            this.tablePanel1.SetRow(this.lblWorkOrderNumber, 0);
            this.tablePanel1.SetColumn(this.lblWorkOrderNumber, 1);
            this.tablePanel1.Controls.Add(this.labelControl13);
            this.tablePanel1.SetRow(this.labelControl13, 0);
            this.tablePanel1.SetColumn(this.labelControl13, 2);
            this.tablePanel1.Controls.Add(this.lblStatus);
            this.tablePanel1.SetRow(this.lblStatus, 0);
            this.tablePanel1.SetColumn(this.lblStatus, 3);
            this.tablePanel1.Controls.Add(this.labelControl8);
            this.tablePanel1.SetRow(this.labelControl8, 0);
            this.tablePanel1.SetColumn(this.labelControl8, 4);
            this.tablePanel1.Controls.Add(this.lblStartDate);
            this.tablePanel1.SetRow(this.lblStartDate, 0);
            this.tablePanel1.SetColumn(this.lblStartDate, 5);
            this.tablePanel1.Controls.Add(this.labelControl19);
            this.tablePanel1.SetRow(this.labelControl19, 0);
            this.tablePanel1.SetColumn(this.labelControl19, 6);
            this.tablePanel1.Controls.Add(this.dateDueDate);
            this.tablePanel1.SetRow(this.dateDueDate, 0);
            this.tablePanel1.SetColumn(this.dateDueDate, 7);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.SetRow(this.labelControl4, 1);
            this.tablePanel1.SetColumn(this.labelControl4, 0);
            this.tablePanel1.Controls.Add(this.hyperlinkName);
            this.tablePanel1.SetRow(this.hyperlinkName, 1);
            this.tablePanel1.SetColumn(this.hyperlinkName, 1);
            this.tablePanel1.Controls.Add(this.labelControl15);
            this.tablePanel1.SetRow(this.labelControl15, 1);
            this.tablePanel1.SetColumn(this.labelControl15, 2);
            this.tablePanel1.Controls.Add(this.lblPhone);
            this.tablePanel1.SetRow(this.lblPhone, 1);
            this.tablePanel1.SetColumn(this.lblPhone, 3);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.SetRow(this.labelControl3, 1);
            this.tablePanel1.SetColumn(this.labelControl3, 4);
            this.tablePanel1.Controls.Add(this.hyperlinkMobile);
            this.tablePanel1.SetRow(this.hyperlinkMobile, 1);
            this.tablePanel1.SetColumn(this.hyperlinkMobile, 5);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.SetRow(this.labelControl5, 1);
            this.tablePanel1.SetColumn(this.labelControl5, 6);
            this.tablePanel1.Controls.Add(this.hyperlinkEmail);
            this.tablePanel1.SetRow(this.hyperlinkEmail, 1);
            this.tablePanel1.SetColumn(this.hyperlinkEmail, 7);
            this.tablePanel1.Controls.Add(this.labelControl14);
            this.tablePanel1.SetRow(this.labelControl14, 2);
            this.tablePanel1.SetColumn(this.labelControl14, 0);
            this.tablePanel1.Controls.Add(this.lblCashier);
            this.tablePanel1.SetRow(this.lblCashier, 2);
            this.tablePanel1.SetColumn(this.lblCashier, 1);
            this.tablePanel1.Controls.Add(this.labelControl24);
            this.tablePanel1.SetRow(this.labelControl24, 2);
            this.tablePanel1.SetColumn(this.labelControl24, 2);
            this.tablePanel1.Controls.Add(this.lblSaleOrderNum);
            this.tablePanel1.SetRow(this.lblSaleOrderNum, 2);
            this.tablePanel1.SetColumn(this.lblSaleOrderNum, 3);
            this.tablePanel1.Controls.Add(this.completedOnLabel);
            this.tablePanel1.SetRow(this.completedOnLabel, 2);
            this.tablePanel1.SetColumn(this.completedOnLabel, 4);
            this.tablePanel1.Controls.Add(this.lblCompletedOn);
            this.tablePanel1.SetRow(this.lblCompletedOn, 2);
            this.tablePanel1.SetColumn(this.lblCompletedOn, 5);
            this.tablePanel1.Controls.Add(this.lblVOID);
            this.tablePanel1.SetRow(this.lblVOID, 2);
            this.tablePanel1.SetColumn(this.lblVOID, 6);
            this.tablePanel1.Controls.Add(this.progressPanel1);
            this.tablePanel1.SetRow(this.progressPanel1, 2);
            this.tablePanel1.SetColumn(this.progressPanel1, 7);
            this.tablePanel1.Controls.Add(this.labelControl17);
            this.tablePanel1.SetRow(this.labelControl17, 3);
            this.tablePanel1.SetColumn(this.labelControl17, 0);
            this.tablePanel1.Controls.Add(this.lblProductCount);
            this.tablePanel1.SetRow(this.lblProductCount, 3);
            this.tablePanel1.SetColumn(this.lblProductCount, 1);
            this.tablePanel1.Controls.Add(this.labelControl7);
            this.tablePanel1.SetRow(this.labelControl7, 3);
            this.tablePanel1.SetColumn(this.labelControl7, 2);
            this.tablePanel1.Controls.Add(this.lblEstLaborCharge);
            this.tablePanel1.SetRow(this.lblEstLaborCharge, 3);
            this.tablePanel1.SetColumn(this.lblEstLaborCharge, 3);
            this.tablePanel1.Controls.Add(this.labelControl6);
            this.tablePanel1.SetRow(this.labelControl6, 3);
            this.tablePanel1.SetColumn(this.labelControl6, 4);
            this.tablePanel1.Controls.Add(this.lblSubtotal);
            this.tablePanel1.SetRow(this.lblSubtotal, 3);
            this.tablePanel1.SetColumn(this.lblSubtotal, 5);
            this.tablePanel1.Controls.Add(this.lblNotes1CharsLeft);
            this.tablePanel1.SetRow(this.lblNotes1CharsLeft, 3);
            this.tablePanel1.SetColumn(this.lblNotes1CharsLeft, 6);
            this.tablePanel1.Controls.Add(this.memoNotes);
            this.tablePanel1.SetRow(this.memoNotes, 3);
            this.tablePanel1.SetColumn(this.memoNotes, 7);
            this.tablePanel1.Controls.Add(this.groupBarcode);
            this.tablePanel1.SetRow(this.groupBarcode, 4);
            this.tablePanel1.SetColumn(this.groupBarcode, 0);
            this.tablePanel1.Controls.Add(this.txtBarcode);
            this.tablePanel1.SetRow(this.txtBarcode, 4);
            this.tablePanel1.SetColumn(this.txtBarcode, 1);
            this.tablePanel1.Controls.Add(this.groupProductLookup);
            this.tablePanel1.SetRow(this.groupProductLookup, 4);
            this.tablePanel1.SetColumn(this.groupProductLookup, 2);
            this.tablePanel1.Controls.Add(this.hyperlinkAddProperty);
            this.tablePanel1.SetRow(this.hyperlinkAddProperty, 4);
            this.tablePanel1.SetColumn(this.hyperlinkAddProperty, 3);
            this.tablePanel1.Controls.Add(this.hyperlinkAddImage);
            this.tablePanel1.SetRow(this.hyperlinkAddImage, 4);
            this.tablePanel1.SetColumn(this.hyperlinkAddImage, 4);
            this.tablePanel1.Controls.Add(this.hyperlinkAddComment);
            this.tablePanel1.SetRow(this.hyperlinkAddComment, 4);
            this.tablePanel1.SetColumn(this.hyperlinkAddComment, 5);
            this.tablePanel1.Controls.Add(this.hyperlinkLabor);
            this.tablePanel1.SetRow(this.hyperlinkLabor, 4);
            this.tablePanel1.SetColumn(this.hyperlinkLabor, 6);
            this.Controls.Add(this.gcWorkOrderProducts);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.stackPanel1);
            // repositoryItemLookUpEdit1 picks a line status
            this.repositoryItemLookUpEdit1.DataSource = this.bsStatuses;
            this.repositoryItemLookUpEdit1.DisplayMember = "Display";
            this.repositoryItemLookUpEdit1.ValueMember = "Display";
            // context menus of the grids
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem2.Text = "Delete";
            this.addTechnicianToolStripMenuItem.Text = "Assign Technician";
            this.removeTechnicianToolStripMenuItem.Text = "Remove Technician";
            this.assignCustomerToolStripMenuItem.Text = "Assign Customer";
            this.removeCustomerToolStripMenuItem.Text = "Remove Customer";
            this.openNotesToolStripMenuItem.Text = "Open Notes";
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteToolStripMenuItem });
            this.contextMenuLabor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteToolStripMenuItem1 });
            this.contextMenuProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteToolStripMenuItem2, this.addTechnicianToolStripMenuItem, this.removeTechnicianToolStripMenuItem, this.assignCustomerToolStripMenuItem, this.removeCustomerToolStripMenuItem, this.openNotesToolStripMenuItem });
            this.gcWorkOrderProperties.ContextMenuStrip = this.contextMenuStrip1;
            this.gcLaborRecords.ContextMenuStrip = this.contextMenuLabor;
            this.gcWorkOrderProducts.ContextMenuStrip = this.contextMenuProducts;
            // properties, images, comments and labor on tabs below the products
            this.pageProperties.Text = "Properties";
            this.pageImages.Text = "Images";
            this.pageComments.Text = "Comments";
            this.pageLabor.Text = "Labor";
            this.pageProperties.Controls.Add(this.gcWorkOrderProperties);
            this.pageImages.Controls.Add(this.gcImages);
            this.pageComments.Controls.Add(this.gcComments);
            this.pageLabor.Controls.Add(this.gcLaborRecords);
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.pageProperties, this.pageImages, this.pageComments, this.pageLabor });
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl.Height = 240;
            this.Controls.Add(this.tabControl);
            // AddOrUpdateWorkOrder
            this.ClientSize = new System.Drawing.Size(1280, 860);
            this.Name = "AddOrUpdateWorkOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Work Order";
            this.FormClosing += this.AddOrUpdateWorkOrder_FormClosing;
            this.Load += this.AddOrUpdateWorkOrder_Load;
            this.Resize += this.AddOrUpdateWorkOrder_Resize;
            this.ResizeEnd += this.AddOrUpdateWorkOrder_ResizeEnd;
            this.SizeChanged += this.AddOrUpdateWorkOrder_SizeChanged;
            this.ResumeLayout(false);
        }
    }
}
