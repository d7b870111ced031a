namespace POS2_5.HeldTransactionScreens
{
    partial class HeldTransactions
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeldTransactions));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcHeldTransactions = new DevExpress.XtraGrid.GridControl();
            this.bsHeldTransactions = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductSku1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalLineItemPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvHeldTransactions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransactionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoidedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoidedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVoidedReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsVoided = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPayments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnRecover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnVoidHeldTransaction = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwLoadData = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHeldTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHeldTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeldTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProductSku,
            this.colProductSkuExtended,
            this.colProductDescription,
            this.colProductSize1,
            this.colProductSize2,
            this.colProductColor,
            this.colUnitPrice,
            this.colQuantity});
            this.gridView1.GridControl = this.gcHeldTransactions;
            this.gridView1.Name = "gridView1";
            // 
            // colProductSku
            // 
            this.colProductSku.Caption = "Sku";
            this.colProductSku.FieldName = "ProductSku";
            this.colProductSku.Name = "colProductSku";
            this.colProductSku.OptionsColumn.AllowEdit = false;
            this.colProductSku.Visible = true;
            this.colProductSku.VisibleIndex = 0;
            // 
            // colProductSkuExtended
            // 
            this.colProductSkuExtended.Caption = "Sku Extended";
            this.colProductSkuExtended.FieldName = "ProductSkuExtended";
            this.colProductSkuExtended.Name = "colProductSkuExtended";
            this.colProductSkuExtended.OptionsColumn.AllowEdit = false;
            this.colProductSkuExtended.Visible = true;
            this.colProductSkuExtended.VisibleIndex = 1;
            // 
            // colProductDescription
            // 
            this.colProductDescription.Caption = "Description";
            this.colProductDescription.FieldName = "ProductDescription";
            this.colProductDescription.Name = "colProductDescription";
            this.colProductDescription.OptionsColumn.AllowEdit = false;
            this.colProductDescription.Visible = true;
            this.colProductDescription.VisibleIndex = 2;
            // 
            // colProductSize1
            // 
            this.colProductSize1.Caption = "Size 1";
            this.colProductSize1.FieldName = "ProductSize1";
            this.colProductSize1.Name = "colProductSize1";
            this.colProductSize1.OptionsColumn.AllowEdit = false;
            this.colProductSize1.Visible = true;
            this.colProductSize1.VisibleIndex = 3;
            // 
            // colProductSize2
            // 
            this.colProductSize2.Caption = "Size 2";
            this.colProductSize2.FieldName = "ProductSize2";
            this.colProductSize2.Name = "colProductSize2";
            this.colProductSize2.OptionsColumn.AllowEdit = false;
            this.colProductSize2.Visible = true;
            this.colProductSize2.VisibleIndex = 4;
            // 
            // colProductColor
            // 
            this.colProductColor.Caption = "Color";
            this.colProductColor.FieldName = "ProductColor";
            this.colProductColor.Name = "colProductColor";
            this.colProductColor.OptionsColumn.AllowEdit = false;
            this.colProductColor.Visible = true;
            this.colProductColor.VisibleIndex = 5;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowEdit = false;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 6;
            // 
            // colQuantity
            // 
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 7;
            // 
            // gcHeldTransactions
            // 
            this.tablePanel1.SetColumn(this.gcHeldTransactions, 0);
            this.gcHeldTransactions.DataSource = this.bsHeldTransactions;
            this.gcHeldTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "TransactionDetails";
            gridLevelNode2.LevelTemplate = this.gridView2;
            gridLevelNode2.RelationName = "TransactionDetailsConsolidated";
            gridLevelNode3.LevelTemplate = this.gridView3;
            gridLevelNode3.RelationName = "ReceiptTenders";
            this.gcHeldTransactions.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3});
            this.gcHeldTransactions.Location = new System.Drawing.Point(3, 3);
            this.gcHeldTransactions.MainView = this.gvHeldTransactions;
            this.gcHeldTransactions.Name = "gcHeldTransactions";
            this.tablePanel1.SetRow(this.gcHeldTransactions, 0);
            this.gcHeldTransactions.ShowOnlyPredefinedDetails = true;
            this.gcHeldTransactions.Size = new System.Drawing.Size(1071, 459);
            this.gcHeldTransactions.TabIndex = 0;
            this.gcHeldTransactions.Tag = "";
            this.gcHeldTransactions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            this.gridView3,
            this.gvHeldTransactions,
            this.gridView1});
            // 
            // bsHeldTransactions
            // 
            this.bsHeldTransactions.DataSource = typeof(POS2_5.ViewModels.HeldTransactionViewModel);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProductSku1,
            this.colProductSkuExtended1,
            this.colProductDescription1,
            this.colProductSize11,
            this.colProductSize21,
            this.colUnitPrice1,
            this.colQuantity1,
            this.colTotalLineItemPrice});
            this.gridView2.GridControl = this.gcHeldTransactions;
            this.gridView2.Name = "gridView2";
            // 
            // colProductSku1
            // 
            this.colProductSku1.Caption = "Sku";
            this.colProductSku1.FieldName = "ProductSku";
            this.colProductSku1.Name = "colProductSku1";
            this.colProductSku1.OptionsColumn.AllowEdit = false;
            this.colProductSku1.Visible = true;
            this.colProductSku1.VisibleIndex = 0;
            // 
            // colProductSkuExtended1
            // 
            this.colProductSkuExtended1.Caption = "Sku Extended";
            this.colProductSkuExtended1.FieldName = "ProductSkuExtended";
            this.colProductSkuExtended1.Name = "colProductSkuExtended1";
            this.colProductSkuExtended1.OptionsColumn.AllowEdit = false;
            this.colProductSkuExtended1.Visible = true;
            this.colProductSkuExtended1.VisibleIndex = 1;
            // 
            // colProductDescription1
            // 
            this.colProductDescription1.Caption = "Description";
            this.colProductDescription1.FieldName = "ProductDescription";
            this.colProductDescription1.Name = "colProductDescription1";
            this.colProductDescription1.OptionsColumn.AllowEdit = false;
            this.colProductDescription1.Visible = true;
            this.colProductDescription1.VisibleIndex = 2;
            // 
            // colProductSize11
            // 
            this.colProductSize11.Caption = "Size 1";
            this.colProductSize11.FieldName = "ProductSize1";
            this.colProductSize11.Name = "colProductSize11";
            this.colProductSize11.OptionsColumn.AllowEdit = false;
            this.colProductSize11.Visible = true;
            this.colProductSize11.VisibleIndex = 3;
            // 
            // colProductSize21
            // 
            this.colProductSize21.Caption = "Size 2";
            this.colProductSize21.FieldName = "ProductSize2";
            this.colProductSize21.Name = "colProductSize21";
            this.colProductSize21.OptionsColumn.AllowEdit = false;
            this.colProductSize21.Visible = true;
            this.colProductSize21.VisibleIndex = 4;
            // 
            // colUnitPrice1
            // 
            this.colUnitPrice1.FieldName = "UnitPrice";
            this.colUnitPrice1.Name = "colUnitPrice1";
            this.colUnitPrice1.OptionsColumn.AllowEdit = false;
            this.colUnitPrice1.Visible = true;
            this.colUnitPrice1.VisibleIndex = 5;
            // 
            // colQuantity1
            // 
            this.colQuantity1.FieldName = "Quantity";
            this.colQuantity1.Name = "colQuantity1";
            this.colQuantity1.OptionsColumn.AllowEdit = false;
            this.colQuantity1.Visible = true;
            this.colQuantity1.VisibleIndex = 6;
            // 
            // colTotalLineItemPrice
            // 
            this.colTotalLineItemPrice.FieldName = "TotalLineItemPrice";
            this.colTotalLineItemPrice.Name = "colTotalLineItemPrice";
            this.colTotalLineItemPrice.OptionsColumn.AllowEdit = false;
            this.colTotalLineItemPrice.Visible = true;
            this.colTotalLineItemPrice.VisibleIndex = 7;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenderType,
            this.colAmount,
            this.colTransactionDate});
            this.gridView3.GridControl = this.gcHeldTransactions;
            this.gridView3.Name = "gridView3";
            // 
            // colTenderType
            // 
            this.colTenderType.FieldName = "TenderType";
            this.colTenderType.Name = "colTenderType";
            this.colTenderType.OptionsColumn.AllowEdit = false;
            this.colTenderType.Visible = true;
            this.colTenderType.VisibleIndex = 0;
            // 
            // colAmount
            // 
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 1;
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.DisplayFormat.FormatString = "G";
            this.colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransactionDate.FieldName = "TransactionDate";
            this.colTransactionDate.Name = "colTransactionDate";
            this.colTransactionDate.OptionsColumn.AllowEdit = false;
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 2;
            // 
            // gvHeldTransactions
            // 
            this.gvHeldTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransactionNumber,
            this.colTransactionStatus,
            this.colTransactionType,
            this.colVoidedBy,
            this.colVoidedDate,
            this.colVoidedReason,
            this.colTotal,
            this.colStartDate,
            this.colInvGroupId,
            this.colCustomerName,
            this.colCustomerPhone,
            this.colCustomerEmail,
            this.colIsVoided,
            this.colTotalPayments,
            this.colAmountDue,
            this.colTotal1,
            this.colCustomerCompany});
            this.gvHeldTransactions.GridControl = this.gcHeldTransactions;
            this.gvHeldTransactions.Name = "gvHeldTransactions";
            this.gvHeldTransactions.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvHeldTransactions.OptionsBehavior.Editable = false;
            this.gvHeldTransactions.OptionsCustomization.AllowGroup = false;
            this.gvHeldTransactions.OptionsView.ShowGroupPanel = false;
            this.gvHeldTransactions.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colStartDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvHeldTransactions.Tag = "gvHeldTransactions";
            this.gvHeldTransactions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvHeldTransactions_FocusedRowChanged);
            this.gvHeldTransactions.DoubleClick += new System.EventHandler(this.gvHeldTransactions_DoubleClick);
            // 
            // colTransactionNumber
            // 
            this.colTransactionNumber.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionNumber.AppearanceCell.Options.UseFont = true;
            this.colTransactionNumber.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionNumber.AppearanceHeader.Options.UseFont = true;
            this.colTransactionNumber.FieldName = "TransactionNumber";
            this.colTransactionNumber.Name = "colTransactionNumber";
            this.colTransactionNumber.Visible = true;
            this.colTransactionNumber.VisibleIndex = 1;
            this.colTransactionNumber.Width = 90;
            // 
            // colTransactionStatus
            // 
            this.colTransactionStatus.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionStatus.AppearanceCell.Options.UseFont = true;
            this.colTransactionStatus.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionStatus.AppearanceHeader.Options.UseFont = true;
            this.colTransactionStatus.FieldName = "TransactionStatus";
            this.colTransactionStatus.Name = "colTransactionStatus";
            this.colTransactionStatus.Width = 120;
            // 
            // colTransactionType
            // 
            this.colTransactionType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionType.AppearanceCell.Options.UseFont = true;
            this.colTransactionType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionType.AppearanceHeader.Options.UseFont = true;
            this.colTransactionType.FieldName = "TransactionType";
            this.colTransactionType.Name = "colTransactionType";
            this.colTransactionType.Visible = true;
            this.colTransactionType.VisibleIndex = 2;
            this.colTransactionType.Width = 85;
            // 
            // colVoidedBy
            // 
            this.colVoidedBy.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVoidedBy.AppearanceCell.Options.UseFont = true;
            this.colVoidedBy.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVoidedBy.AppearanceHeader.Options.UseFont = true;
            this.colVoidedBy.FieldName = "VoidedBy";
            this.colVoidedBy.Name = "colVoidedBy";
            this.colVoidedBy.Width = 82;
            // 
            // colVoidedDate
            // 
            this.colVoidedDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVoidedDate.AppearanceCell.Options.UseFont = true;
            this.colVoidedDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVoidedDate.AppearanceHeader.Options.UseFont = true;
            this.colVoidedDate.FieldName = "VoidedDate";
            this.colVoidedDate.Name = "colVoidedDate";
            this.colVoidedDate.Width = 87;
            // 
            // colVoidedReason
            // 
            this.colVoidedReason.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVoidedReason.AppearanceCell.Options.UseFont = true;
            this.colVoidedReason.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVoidedReason.AppearanceHeader.Options.UseFont = true;
            this.colVoidedReason.FieldName = "VoidedReason";
            this.colVoidedReason.Name = "colVoidedReason";
            this.colVoidedReason.Width = 87;
            // 
            // colTotal
            // 
            this.colTotal.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotal.AppearanceCell.Options.UseFont = true;
            this.colTotal.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotal.AppearanceHeader.Options.UseFont = true;
            this.colTotal.FieldName = "Taxes";
            this.colTotal.MaxWidth = 170;
            this.colTotal.MinWidth = 120;
            this.colTotal.Name = "colTotal";
            this.colTotal.Width = 120;
            // 
            // colStartDate
            // 
            this.colStartDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStartDate.AppearanceCell.Options.UseFont = true;
            this.colStartDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStartDate.AppearanceHeader.Options.UseFont = true;
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 3;
            this.colStartDate.Width = 130;
            // 
            // colInvGroupId
            // 
            this.colInvGroupId.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colInvGroupId.AppearanceCell.Options.UseFont = true;
            this.colInvGroupId.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colInvGroupId.AppearanceHeader.Options.UseFont = true;
            this.colInvGroupId.FieldName = "InvGroupId";
            this.colInvGroupId.Name = "colInvGroupId";
            this.colInvGroupId.Width = 110;
            // 
            // colCustomerName
            // 
            this.colCustomerName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerName.AppearanceCell.Options.UseFont = true;
            this.colCustomerName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerName.AppearanceHeader.Options.UseFont = true;
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 4;
            this.colCustomerName.Width = 108;
            // 
            // colCustomerPhone
            // 
            this.colCustomerPhone.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerPhone.AppearanceCell.Options.UseFont = true;
            this.colCustomerPhone.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerPhone.AppearanceHeader.Options.UseFont = true;
            this.colCustomerPhone.FieldName = "CustomerPhone";
            this.colCustomerPhone.Name = "colCustomerPhone";
            this.colCustomerPhone.Visible = true;
            this.colCustomerPhone.VisibleIndex = 6;
            this.colCustomerPhone.Width = 81;
            // 
            // colCustomerEmail
            // 
            this.colCustomerEmail.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerEmail.AppearanceCell.Options.UseFont = true;
            this.colCustomerEmail.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerEmail.AppearanceHeader.Options.UseFont = true;
            this.colCustomerEmail.FieldName = "CustomerEmail";
            this.colCustomerEmail.Name = "colCustomerEmail";
            this.colCustomerEmail.Visible = true;
            this.colCustomerEmail.VisibleIndex = 5;
            this.colCustomerEmail.Width = 123;
            // 
            // colIsVoided
            // 
            this.colIsVoided.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsVoided.AppearanceCell.Options.UseFont = true;
            this.colIsVoided.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsVoided.AppearanceHeader.Options.UseFont = true;
            this.colIsVoided.FieldName = "IsVoided";
            this.colIsVoided.Name = "colIsVoided";
            this.colIsVoided.Visible = true;
            this.colIsVoided.VisibleIndex = 0;
            this.colIsVoided.Width = 73;
            // 
            // colTotalPayments
            // 
            this.colTotalPayments.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotalPayments.AppearanceCell.Options.UseFont = true;
            this.colTotalPayments.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotalPayments.AppearanceHeader.Options.UseFont = true;
            this.colTotalPayments.DisplayFormat.FormatString = "C";
            this.colTotalPayments.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPayments.FieldName = "TotalPayments";
            this.colTotalPayments.MaxWidth = 170;
            this.colTotalPayments.MinWidth = 120;
            this.colTotalPayments.Name = "colTotalPayments";
            this.colTotalPayments.OptionsColumn.AllowEdit = false;
            this.colTotalPayments.Visible = true;
            this.colTotalPayments.VisibleIndex = 8;
            this.colTotalPayments.Width = 120;
            // 
            // colAmountDue
            // 
            this.colAmountDue.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAmountDue.AppearanceCell.Options.UseFont = true;
            this.colAmountDue.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAmountDue.AppearanceHeader.Options.UseFont = true;
            this.colAmountDue.DisplayFormat.FormatString = "C";
            this.colAmountDue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountDue.FieldName = "AmountDue";
            this.colAmountDue.MaxWidth = 170;
            this.colAmountDue.MinWidth = 120;
            this.colAmountDue.Name = "colAmountDue";
            this.colAmountDue.OptionsColumn.AllowEdit = false;
            this.colAmountDue.Visible = true;
            this.colAmountDue.VisibleIndex = 9;
            this.colAmountDue.Width = 120;
            // 
            // colTotal1
            // 
            this.colTotal1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotal1.AppearanceCell.Options.UseFont = true;
            this.colTotal1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotal1.AppearanceHeader.Options.UseFont = true;
            this.colTotal1.DisplayFormat.FormatString = "C";
            this.colTotal1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal1.FieldName = "Total";
            this.colTotal1.MaxWidth = 170;
            this.colTotal1.MinWidth = 120;
            this.colTotal1.Name = "colTotal1";
            this.colTotal1.OptionsColumn.AllowEdit = false;
            this.colTotal1.Visible = true;
            this.colTotal1.VisibleIndex = 7;
            this.colTotal1.Width = 120;
            // 
            // colCustomerCompany
            // 
            this.colCustomerCompany.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerCompany.AppearanceCell.Options.UseFont = true;
            this.colCustomerCompany.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerCompany.AppearanceHeader.Options.UseFont = true;
            this.colCustomerCompany.FieldName = "CustomerCompany";
            this.colCustomerCompany.Name = "colCustomerCompany";
            this.colCustomerCompany.OptionsColumn.AllowEdit = false;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45.18F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 14.82F)});
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Controls.Add(this.gcHeldTransactions);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1307, 465);
            this.tablePanel1.TabIndex = 0;
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.btnRecover);
            this.stackPanel1.Controls.Add(this.simpleButton1);
            this.stackPanel1.Controls.Add(this.simpleButton2);
            this.stackPanel1.Controls.Add(this.btnVoidHeldTransaction);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(1080, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(224, 459);
            this.stackPanel1.TabIndex = 1;
            // 
            // btnRecover
            // 
            this.btnRecover.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnRecover.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecover.Appearance.Options.UseBackColor = true;
            this.btnRecover.Appearance.Options.UseFont = true;
            this.btnRecover.Location = new System.Drawing.Point(3, 3);
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Size = new System.Drawing.Size(217, 47);
            this.btnRecover.TabIndex = 0;
            this.btnRecover.Text = "Recover Held Transaction";
            this.btnRecover.Click += new System.EventHandler(this.btnRecover_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseBackColor = true;
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(3, 56);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(217, 47);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "Print Held Receipt";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton2.Appearance.Options.UseBackColor = true;
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new System.Drawing.Point(3, 109);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(217, 47);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "Preview Held Receipt";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnVoidHeldTransaction
            // 
            this.btnVoidHeldTransaction.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnVoidHeldTransaction.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVoidHeldTransaction.Appearance.Options.UseBackColor = true;
            this.btnVoidHeldTransaction.Appearance.Options.UseFont = true;
            this.btnVoidHeldTransaction.Location = new System.Drawing.Point(3, 162);
            this.btnVoidHeldTransaction.Name = "btnVoidHeldTransaction";
            this.btnVoidHeldTransaction.Size = new System.Drawing.Size(218, 44);
            this.btnVoidHeldTransaction.TabIndex = 1;
            this.btnVoidHeldTransaction.Text = "Void Selected";
            this.btnVoidHeldTransaction.Click += new System.EventHandler(this.btnVoidHeldTransaction_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(4, 212);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(216, 66);
            this.progressPanel1.TabIndex = 2;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwLoadData
            // 
            this.bgwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadData_DoWork);
            this.bgwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadData_RunWorkerCompleted);
            // 
            // HeldTransactions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1307, 465);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("HeldTransactions.IconOptions.Icon")));
            this.Name = "HeldTransactions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HeldTransactions";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HeldTransactions_FormClosing);
            this.Load += new System.EventHandler(this.HeldTransactions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHeldTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHeldTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeldTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraGrid.GridControl gcHeldTransactions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHeldTransactions;
        private System.Windows.Forms.BindingSource bsHeldTransactions;
        private DevExpress.XtraEditors.SimpleButton btnRecover;
        private DevExpress.XtraEditors.SimpleButton btnVoidHeldTransaction;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionType;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colVoidedReason;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colIsVoided;
        private System.ComponentModel.BackgroundWorker bgwLoadData;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountDue;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSku;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colProductColor;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSku1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSkuExtended1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize11;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize21;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalLineItemPrice;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCompany;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
