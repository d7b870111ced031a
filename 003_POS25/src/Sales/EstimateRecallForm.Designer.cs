namespace POS2_5.Sales
{
    partial class EstimateRecallForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue3 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue4 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateRecallForm));
            this.colIsShipped = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSalesOrderRecall = new DevExpress.XtraGrid.GridControl();
            this.bsHeldTransactions = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProductSku1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductColor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExtPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShipToAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipToAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipToCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipToName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipToState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipToZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalItemWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrackingNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCharge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipStationTrackingNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShipStationCarrier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvEstimateRecall = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            this.colInvGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkstationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPayments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransferReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchaseOrderReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFillRequestCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrimaryVendors = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCashierUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotesLong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgeSinceStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwLoadData = new System.ComponentModel.BackgroundWorker();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.generalListSelectWidget1 = new RT_CoreUi.Widgets.GeneralListSelectWidget();
            this.dateRangeWidget1 = new POS2_5.UserControls.Widgets.DateRangeWidget();
            this.btnApplyFilters = new DevExpress.XtraEditors.SimpleButton();
            this.btnEstimateCreate = new DevExpress.XtraEditors.SimpleButton();
            this.btnEstimateRecall = new DevExpress.XtraEditors.SimpleButton();
            this.btnConvertToSales = new DevExpress.XtraEditors.SimpleButton();
            this.btnConvertToSalesOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnEstimatePreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnEstimateEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendSms = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnEstimateVoid = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesOrderRecall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHeldTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEstimateRecall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colIsShipped
            // 
            this.colIsShipped.FieldName = "IsShipped";
            this.colIsShipped.Name = "colIsShipped";
            this.colIsShipped.OptionsColumn.AllowEdit = false;
            this.colIsShipped.Visible = true;
            this.colIsShipped.VisibleIndex = 9;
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
            this.colQuantity,
            this.colUnitPrice,
            this.colExtPrice,
            this.colIsShipped});
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colIsShipped;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.Silver;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = true;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gridView1.FormatRules.Add(gridFormatRule1);
            this.gridView1.GridControl = this.gcSalesOrderRecall;
            this.gridView1.Name = "gridView1";
            // 
            // colProductSku
            // 
            this.colProductSku.FieldName = "ProductSku";
            this.colProductSku.Name = "colProductSku";
            this.colProductSku.OptionsColumn.AllowEdit = false;
            this.colProductSku.Visible = true;
            this.colProductSku.VisibleIndex = 0;
            // 
            // colProductSkuExtended
            // 
            this.colProductSkuExtended.FieldName = "ProductSkuExtended";
            this.colProductSkuExtended.Name = "colProductSkuExtended";
            this.colProductSkuExtended.OptionsColumn.AllowEdit = false;
            this.colProductSkuExtended.Visible = true;
            this.colProductSkuExtended.VisibleIndex = 1;
            // 
            // colProductDescription
            // 
            this.colProductDescription.FieldName = "ProductDescription";
            this.colProductDescription.Name = "colProductDescription";
            this.colProductDescription.OptionsColumn.AllowEdit = false;
            this.colProductDescription.Visible = true;
            this.colProductDescription.VisibleIndex = 2;
            // 
            // colProductSize1
            // 
            this.colProductSize1.FieldName = "ProductSize1";
            this.colProductSize1.Name = "colProductSize1";
            this.colProductSize1.OptionsColumn.AllowEdit = false;
            this.colProductSize1.Visible = true;
            this.colProductSize1.VisibleIndex = 3;
            // 
            // colProductSize2
            // 
            this.colProductSize2.FieldName = "ProductSize2";
            this.colProductSize2.Name = "colProductSize2";
            this.colProductSize2.OptionsColumn.AllowEdit = false;
            this.colProductSize2.Visible = true;
            this.colProductSize2.VisibleIndex = 4;
            // 
            // colProductColor
            // 
            this.colProductColor.FieldName = "ProductColor";
            this.colProductColor.Name = "colProductColor";
            this.colProductColor.OptionsColumn.AllowEdit = false;
            this.colProductColor.Visible = true;
            this.colProductColor.VisibleIndex = 5;
            // 
            // colQuantity
            // 
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.DisplayFormat.FormatString = "C";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowEdit = false;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 7;
            // 
            // colExtPrice
            // 
            this.colExtPrice.DisplayFormat.FormatString = "C";
            this.colExtPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExtPrice.FieldName = "ExtPrice";
            this.colExtPrice.Name = "colExtPrice";
            this.colExtPrice.OptionsColumn.AllowEdit = false;
            this.colExtPrice.Visible = true;
            this.colExtPrice.VisibleIndex = 8;
            // 
            // gcSalesOrderRecall
            // 
            this.tablePanel1.SetColumn(this.gcSalesOrderRecall, 0);
            this.gcSalesOrderRecall.DataSource = this.bsHeldTransactions;
            this.gcSalesOrderRecall.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "TransactionDetails";
            gridLevelNode2.LevelTemplate = this.gridView2;
            gridLevelNode2.RelationName = "TransactionDetailsConsolidated";
            gridLevelNode3.LevelTemplate = this.gridView3;
            gridLevelNode3.RelationName = "ReceiptTenders";
            gridLevelNode4.LevelTemplate = this.gridView4;
            gridLevelNode4.RelationName = "ShippingDetails";
            this.gcSalesOrderRecall.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode4});
            this.gcSalesOrderRecall.Location = new System.Drawing.Point(3, 3);
            this.gcSalesOrderRecall.MainView = this.gvEstimateRecall;
            this.gcSalesOrderRecall.Name = "gcSalesOrderRecall";
            this.tablePanel1.SetRow(this.gcSalesOrderRecall, 0);
            this.gcSalesOrderRecall.ShowOnlyPredefinedDetails = true;
            this.gcSalesOrderRecall.Size = new System.Drawing.Size(1052, 813);
            this.gcSalesOrderRecall.TabIndex = 1;
            this.gcSalesOrderRecall.Tag = "gcSalesOrderRecallList";
            this.gcSalesOrderRecall.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            this.gridView3,
            this.gridView4,
            this.gvEstimateRecall,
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
            this.colProductColor1,
            this.colQuantity1,
            this.colUnitPrice1,
            this.colExtPrice1});
            this.gridView2.GridControl = this.gcSalesOrderRecall;
            this.gridView2.Name = "gridView2";
            // 
            // colProductSku1
            // 
            this.colProductSku1.FieldName = "ProductSku";
            this.colProductSku1.Name = "colProductSku1";
            this.colProductSku1.OptionsColumn.AllowEdit = false;
            this.colProductSku1.Visible = true;
            this.colProductSku1.VisibleIndex = 0;
            // 
            // colProductSkuExtended1
            // 
            this.colProductSkuExtended1.FieldName = "ProductSkuExtended";
            this.colProductSkuExtended1.Name = "colProductSkuExtended1";
            this.colProductSkuExtended1.OptionsColumn.AllowEdit = false;
            this.colProductSkuExtended1.Visible = true;
            this.colProductSkuExtended1.VisibleIndex = 1;
            // 
            // colProductDescription1
            // 
            this.colProductDescription1.FieldName = "ProductDescription";
            this.colProductDescription1.Name = "colProductDescription1";
            this.colProductDescription1.OptionsColumn.AllowEdit = false;
            this.colProductDescription1.Visible = true;
            this.colProductDescription1.VisibleIndex = 2;
            // 
            // colProductSize11
            // 
            this.colProductSize11.FieldName = "ProductSize1";
            this.colProductSize11.Name = "colProductSize11";
            this.colProductSize11.OptionsColumn.AllowEdit = false;
            this.colProductSize11.Visible = true;
            this.colProductSize11.VisibleIndex = 3;
            // 
            // colProductSize21
            // 
            this.colProductSize21.FieldName = "ProductSize2";
            this.colProductSize21.Name = "colProductSize21";
            this.colProductSize21.OptionsColumn.AllowEdit = false;
            this.colProductSize21.Visible = true;
            this.colProductSize21.VisibleIndex = 4;
            // 
            // colProductColor1
            // 
            this.colProductColor1.FieldName = "ProductColor";
            this.colProductColor1.Name = "colProductColor1";
            this.colProductColor1.OptionsColumn.AllowEdit = false;
            this.colProductColor1.Visible = true;
            this.colProductColor1.VisibleIndex = 5;
            // 
            // colQuantity1
            // 
            this.colQuantity1.FieldName = "Quantity";
            this.colQuantity1.Name = "colQuantity1";
            this.colQuantity1.OptionsColumn.AllowEdit = false;
            this.colQuantity1.Visible = true;
            this.colQuantity1.VisibleIndex = 6;
            // 
            // colUnitPrice1
            // 
            this.colUnitPrice1.DisplayFormat.FormatString = "C";
            this.colUnitPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice1.FieldName = "UnitPrice";
            this.colUnitPrice1.Name = "colUnitPrice1";
            this.colUnitPrice1.OptionsColumn.AllowEdit = false;
            this.colUnitPrice1.Visible = true;
            this.colUnitPrice1.VisibleIndex = 7;
            // 
            // colExtPrice1
            // 
            this.colExtPrice1.DisplayFormat.FormatString = "C";
            this.colExtPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colExtPrice1.FieldName = "ExtPrice";
            this.colExtPrice1.Name = "colExtPrice1";
            this.colExtPrice1.OptionsColumn.AllowEdit = false;
            this.colExtPrice1.Visible = true;
            this.colExtPrice1.VisibleIndex = 8;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransactionDate,
            this.colTenderType,
            this.colAmount});
            this.gridView3.GridControl = this.gcSalesOrderRecall;
            this.gridView3.Name = "gridView3";
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.DisplayFormat.FormatString = "G";
            this.colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransactionDate.FieldName = "TransactionDate";
            this.colTransactionDate.Name = "colTransactionDate";
            this.colTransactionDate.OptionsColumn.AllowEdit = false;
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 0;
            // 
            // colTenderType
            // 
            this.colTenderType.FieldName = "TenderType";
            this.colTenderType.Name = "colTenderType";
            this.colTenderType.OptionsColumn.AllowEdit = false;
            this.colTenderType.Visible = true;
            this.colTenderType.VisibleIndex = 1;
            // 
            // colAmount
            // 
            this.colAmount.DisplayFormat.FormatString = "C";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowEdit = false;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 2;
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShipToAddress1,
            this.colShipToAddress2,
            this.colShipToCity,
            this.colShipToName,
            this.colShipToState,
            this.colShipToZip,
            this.colTotalItemWeight,
            this.colTrackingNumber,
            this.colDeliveryType,
            this.colShippingCharge,
            this.colNotes,
            this.colShipStationTrackingNum,
            this.colShipStationCarrier,
            this.colTimeStamp});
            this.gridView4.GridControl = this.gcSalesOrderRecall;
            this.gridView4.Name = "gridView4";
            // 
            // colShipToAddress1
            // 
            this.colShipToAddress1.FieldName = "ShipToAddress1";
            this.colShipToAddress1.Name = "colShipToAddress1";
            this.colShipToAddress1.Visible = true;
            this.colShipToAddress1.VisibleIndex = 1;
            this.colShipToAddress1.Width = 178;
            // 
            // colShipToAddress2
            // 
            this.colShipToAddress2.FieldName = "ShipToAddress2";
            this.colShipToAddress2.Name = "colShipToAddress2";
            this.colShipToAddress2.Width = 86;
            // 
            // colShipToCity
            // 
            this.colShipToCity.FieldName = "ShipToCity";
            this.colShipToCity.Name = "colShipToCity";
            this.colShipToCity.Visible = true;
            this.colShipToCity.VisibleIndex = 2;
            this.colShipToCity.Width = 157;
            // 
            // colShipToName
            // 
            this.colShipToName.FieldName = "ShipToName";
            this.colShipToName.Name = "colShipToName";
            this.colShipToName.Visible = true;
            this.colShipToName.VisibleIndex = 0;
            this.colShipToName.Width = 212;
            // 
            // colShipToState
            // 
            this.colShipToState.FieldName = "ShipToState";
            this.colShipToState.Name = "colShipToState";
            this.colShipToState.Visible = true;
            this.colShipToState.VisibleIndex = 3;
            this.colShipToState.Width = 132;
            // 
            // colShipToZip
            // 
            this.colShipToZip.FieldName = "ShipToZip";
            this.colShipToZip.Name = "colShipToZip";
            this.colShipToZip.Visible = true;
            this.colShipToZip.VisibleIndex = 4;
            this.colShipToZip.Width = 118;
            // 
            // colTotalItemWeight
            // 
            this.colTotalItemWeight.FieldName = "TotalItemWeight";
            this.colTotalItemWeight.Name = "colTotalItemWeight";
            this.colTotalItemWeight.Width = 82;
            // 
            // colTrackingNumber
            // 
            this.colTrackingNumber.FieldName = "TrackingNumber";
            this.colTrackingNumber.Name = "colTrackingNumber";
            this.colTrackingNumber.Width = 82;
            // 
            // colDeliveryType
            // 
            this.colDeliveryType.FieldName = "DeliveryType";
            this.colDeliveryType.Name = "colDeliveryType";
            this.colDeliveryType.Visible = true;
            this.colDeliveryType.VisibleIndex = 5;
            this.colDeliveryType.Width = 118;
            // 
            // colShippingCharge
            // 
            this.colShippingCharge.FieldName = "ShippingCharge";
            this.colShippingCharge.Name = "colShippingCharge";
            this.colShippingCharge.Visible = true;
            this.colShippingCharge.VisibleIndex = 7;
            this.colShippingCharge.Width = 248;
            // 
            // colNotes
            // 
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            this.colNotes.Width = 87;
            // 
            // colShipStationTrackingNum
            // 
            this.colShipStationTrackingNum.FieldName = "ShipStationTrackingNum";
            this.colShipStationTrackingNum.Name = "colShipStationTrackingNum";
            this.colShipStationTrackingNum.Width = 87;
            // 
            // colShipStationCarrier
            // 
            this.colShipStationCarrier.FieldName = "ShipStationCarrier";
            this.colShipStationCarrier.Name = "colShipStationCarrier";
            this.colShipStationCarrier.Width = 87;
            // 
            // colTimeStamp
            // 
            this.colTimeStamp.FieldName = "TimeStamp";
            this.colTimeStamp.Name = "colTimeStamp";
            this.colTimeStamp.Visible = true;
            this.colTimeStamp.VisibleIndex = 6;
            this.colTimeStamp.Width = 108;
            // 
            // gvEstimateRecall
            // 
            this.gvEstimateRecall.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.colInvGroupName,
            this.colWorkstationName,
            this.colTotalPayments,
            this.colAmountDue,
            this.colCustomerCompany,
            this.colTransferReceived,
            this.colPurchaseOrderReceived,
            this.colFillRequestCompleted,
            this.colPrimaryVendors,
            this.colCashierUsername,
            this.colNotes1,
            this.colNotes2,
            this.colNotes3,
            this.colNotes4,
            this.colNotesLong,
            this.colAgeSinceStart});
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colFillRequestCompleted;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue2.Value1 = true;
            gridFormatRule2.Rule = formatConditionRuleValue2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Column = this.colTransactionStatus;
            gridFormatRule3.Name = "Format0";
            formatConditionRuleValue3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            formatConditionRuleValue3.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue3.Value1 = "Voided";
            gridFormatRule3.Rule = formatConditionRuleValue3;
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Column = this.colTransactionStatus;
            gridFormatRule4.Name = "Format2";
            formatConditionRuleValue4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            formatConditionRuleValue4.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue4.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue4.Value1 = "Complete";
            gridFormatRule4.Rule = formatConditionRuleValue4;
            this.gvEstimateRecall.FormatRules.Add(gridFormatRule2);
            this.gvEstimateRecall.FormatRules.Add(gridFormatRule3);
            this.gvEstimateRecall.FormatRules.Add(gridFormatRule4);
            this.gvEstimateRecall.GridControl = this.gcSalesOrderRecall;
            this.gvEstimateRecall.Name = "gvEstimateRecall";
            this.gvEstimateRecall.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvEstimateRecall.OptionsBehavior.Editable = false;
            this.gvEstimateRecall.OptionsCustomization.AllowGroup = false;
            this.gvEstimateRecall.OptionsView.ShowGroupPanel = false;
            this.gvEstimateRecall.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTransactionType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvEstimateRecall.Tag = "gvEstimateRecall_POS";
            // 
            // colTransactionNumber
            // 
            this.colTransactionNumber.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransactionNumber.AppearanceCell.Options.UseFont = true;
            this.colTransactionNumber.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransactionNumber.AppearanceHeader.Options.UseFont = true;
            this.colTransactionNumber.FieldName = "TransactionNumber";
            this.colTransactionNumber.Name = "colTransactionNumber";
            this.colTransactionNumber.OptionsColumn.AllowEdit = false;
            this.colTransactionNumber.Visible = true;
            this.colTransactionNumber.VisibleIndex = 1;
            this.colTransactionNumber.Width = 106;
            // 
            // colTransactionStatus
            // 
            this.colTransactionStatus.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransactionStatus.AppearanceCell.Options.UseFont = true;
            this.colTransactionStatus.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransactionStatus.AppearanceHeader.Options.UseFont = true;
            this.colTransactionStatus.FieldName = "TransactionStatus";
            this.colTransactionStatus.Name = "colTransactionStatus";
            this.colTransactionStatus.OptionsColumn.AllowEdit = false;
            this.colTransactionStatus.Visible = true;
            this.colTransactionStatus.VisibleIndex = 8;
            this.colTransactionStatus.Width = 84;
            // 
            // colTransactionType
            // 
            this.colTransactionType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransactionType.AppearanceCell.Options.UseFont = true;
            this.colTransactionType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransactionType.AppearanceHeader.Options.UseFont = true;
            this.colTransactionType.FieldName = "TransactionType";
            this.colTransactionType.Name = "colTransactionType";
            this.colTransactionType.OptionsColumn.AllowEdit = false;
            this.colTransactionType.Width = 122;
            // 
            // colVoidedBy
            // 
            this.colVoidedBy.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoidedBy.AppearanceCell.Options.UseFont = true;
            this.colVoidedBy.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoidedBy.AppearanceHeader.Options.UseFont = true;
            this.colVoidedBy.FieldName = "VoidedBy";
            this.colVoidedBy.Name = "colVoidedBy";
            this.colVoidedBy.OptionsColumn.AllowEdit = false;
            this.colVoidedBy.Width = 82;
            // 
            // colVoidedDate
            // 
            this.colVoidedDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoidedDate.AppearanceCell.Options.UseFont = true;
            this.colVoidedDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoidedDate.AppearanceHeader.Options.UseFont = true;
            this.colVoidedDate.FieldName = "VoidedDate";
            this.colVoidedDate.Name = "colVoidedDate";
            this.colVoidedDate.OptionsColumn.AllowEdit = false;
            this.colVoidedDate.Width = 87;
            // 
            // colVoidedReason
            // 
            this.colVoidedReason.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoidedReason.AppearanceCell.Options.UseFont = true;
            this.colVoidedReason.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colVoidedReason.AppearanceHeader.Options.UseFont = true;
            this.colVoidedReason.FieldName = "VoidedReason";
            this.colVoidedReason.Name = "colVoidedReason";
            this.colVoidedReason.OptionsColumn.AllowEdit = false;
            this.colVoidedReason.Width = 87;
            // 
            // colTotal
            // 
            this.colTotal.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTotal.AppearanceCell.Options.UseFont = true;
            this.colTotal.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTotal.AppearanceHeader.Options.UseFont = true;
            this.colTotal.DisplayFormat.FormatString = "C";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.MaxWidth = 150;
            this.colTotal.MinWidth = 75;
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 3;
            // 
            // colStartDate
            // 
            this.colStartDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colStartDate.AppearanceCell.Options.UseFont = true;
            this.colStartDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colStartDate.AppearanceHeader.Options.UseFont = true;
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.OptionsColumn.AllowEdit = false;
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 2;
            this.colStartDate.Width = 63;
            // 
            // colInvGroupId
            // 
            this.colInvGroupId.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colInvGroupId.AppearanceCell.Options.UseFont = true;
            this.colInvGroupId.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colInvGroupId.AppearanceHeader.Options.UseFont = true;
            this.colInvGroupId.FieldName = "InvGroupId";
            this.colInvGroupId.Name = "colInvGroupId";
            this.colInvGroupId.OptionsColumn.AllowEdit = false;
            this.colInvGroupId.Width = 110;
            // 
            // colCustomerName
            // 
            this.colCustomerName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerName.AppearanceCell.Options.UseFont = true;
            this.colCustomerName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerName.AppearanceHeader.Options.UseFont = true;
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 5;
            this.colCustomerName.Width = 100;
            // 
            // colCustomerPhone
            // 
            this.colCustomerPhone.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerPhone.AppearanceCell.Options.UseFont = true;
            this.colCustomerPhone.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerPhone.AppearanceHeader.Options.UseFont = true;
            this.colCustomerPhone.FieldName = "CustomerPhone";
            this.colCustomerPhone.Name = "colCustomerPhone";
            this.colCustomerPhone.OptionsColumn.AllowEdit = false;
            this.colCustomerPhone.Visible = true;
            this.colCustomerPhone.VisibleIndex = 7;
            this.colCustomerPhone.Width = 79;
            // 
            // colCustomerEmail
            // 
            this.colCustomerEmail.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerEmail.AppearanceCell.Options.UseFont = true;
            this.colCustomerEmail.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerEmail.AppearanceHeader.Options.UseFont = true;
            this.colCustomerEmail.FieldName = "CustomerEmail";
            this.colCustomerEmail.Name = "colCustomerEmail";
            this.colCustomerEmail.OptionsColumn.AllowEdit = false;
            this.colCustomerEmail.Visible = true;
            this.colCustomerEmail.VisibleIndex = 6;
            this.colCustomerEmail.Width = 112;
            // 
            // colIsVoided
            // 
            this.colIsVoided.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colIsVoided.AppearanceCell.Options.UseFont = true;
            this.colIsVoided.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colIsVoided.AppearanceHeader.Options.UseFont = true;
            this.colIsVoided.FieldName = "IsVoided";
            this.colIsVoided.Name = "colIsVoided";
            this.colIsVoided.OptionsColumn.AllowEdit = false;
            this.colIsVoided.Width = 76;
            // 
            // colInvGroupName
            // 
            this.colInvGroupName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colInvGroupName.AppearanceCell.Options.UseFont = true;
            this.colInvGroupName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colInvGroupName.AppearanceHeader.Options.UseFont = true;
            this.colInvGroupName.Caption = "Store Name";
            this.colInvGroupName.FieldName = "InvGroupName";
            this.colInvGroupName.Name = "colInvGroupName";
            this.colInvGroupName.OptionsColumn.AllowEdit = false;
            this.colInvGroupName.Width = 101;
            // 
            // colWorkstationName
            // 
            this.colWorkstationName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colWorkstationName.AppearanceCell.Options.UseFont = true;
            this.colWorkstationName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colWorkstationName.AppearanceHeader.Options.UseFont = true;
            this.colWorkstationName.Caption = "Wkst Name";
            this.colWorkstationName.FieldName = "WorkstationName";
            this.colWorkstationName.Name = "colWorkstationName";
            this.colWorkstationName.OptionsColumn.AllowEdit = false;
            this.colWorkstationName.Visible = true;
            this.colWorkstationName.VisibleIndex = 0;
            this.colWorkstationName.Width = 69;
            // 
            // colTotalPayments
            // 
            this.colTotalPayments.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTotalPayments.AppearanceCell.Options.UseFont = true;
            this.colTotalPayments.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTotalPayments.AppearanceHeader.Options.UseFont = true;
            this.colTotalPayments.Caption = "Deposits";
            this.colTotalPayments.DisplayFormat.FormatString = "C";
            this.colTotalPayments.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalPayments.FieldName = "TotalPayments";
            this.colTotalPayments.MaxWidth = 150;
            this.colTotalPayments.MinWidth = 75;
            this.colTotalPayments.Name = "colTotalPayments";
            this.colTotalPayments.OptionsColumn.AllowEdit = false;
            // 
            // colAmountDue
            // 
            this.colAmountDue.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colAmountDue.AppearanceCell.Options.UseFont = true;
            this.colAmountDue.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colAmountDue.AppearanceHeader.Options.UseFont = true;
            this.colAmountDue.Caption = "Amount Due";
            this.colAmountDue.DisplayFormat.FormatString = "C";
            this.colAmountDue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountDue.FieldName = "AmountDue";
            this.colAmountDue.MaxWidth = 150;
            this.colAmountDue.MinWidth = 75;
            this.colAmountDue.Name = "colAmountDue";
            this.colAmountDue.OptionsColumn.AllowEdit = false;
            this.colAmountDue.Visible = true;
            this.colAmountDue.VisibleIndex = 4;
            // 
            // colCustomerCompany
            // 
            this.colCustomerCompany.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerCompany.AppearanceCell.Options.UseFont = true;
            this.colCustomerCompany.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCustomerCompany.AppearanceHeader.Options.UseFont = true;
            this.colCustomerCompany.FieldName = "CustomerCompany";
            this.colCustomerCompany.Name = "colCustomerCompany";
            this.colCustomerCompany.OptionsColumn.AllowEdit = false;
            this.colCustomerCompany.Width = 94;
            // 
            // colTransferReceived
            // 
            this.colTransferReceived.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransferReceived.AppearanceCell.Options.UseFont = true;
            this.colTransferReceived.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTransferReceived.AppearanceHeader.Options.UseFont = true;
            this.colTransferReceived.FieldName = "TransferReceived";
            this.colTransferReceived.Name = "colTransferReceived";
            this.colTransferReceived.OptionsColumn.AllowEdit = false;
            // 
            // colPurchaseOrderReceived
            // 
            this.colPurchaseOrderReceived.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPurchaseOrderReceived.AppearanceCell.Options.UseFont = true;
            this.colPurchaseOrderReceived.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPurchaseOrderReceived.AppearanceHeader.Options.UseFont = true;
            this.colPurchaseOrderReceived.FieldName = "PurchaseOrderReceived";
            this.colPurchaseOrderReceived.Name = "colPurchaseOrderReceived";
            this.colPurchaseOrderReceived.OptionsColumn.AllowEdit = false;
            // 
            // colFillRequestCompleted
            // 
            this.colFillRequestCompleted.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colFillRequestCompleted.AppearanceCell.Options.UseFont = true;
            this.colFillRequestCompleted.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colFillRequestCompleted.AppearanceHeader.Options.UseFont = true;
            this.colFillRequestCompleted.FieldName = "FillRequestCompleted";
            this.colFillRequestCompleted.Name = "colFillRequestCompleted";
            this.colFillRequestCompleted.OptionsColumn.AllowEdit = false;
            // 
            // colPrimaryVendors
            // 
            this.colPrimaryVendors.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPrimaryVendors.AppearanceCell.Options.UseFont = true;
            this.colPrimaryVendors.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPrimaryVendors.AppearanceHeader.Options.UseFont = true;
            this.colPrimaryVendors.FieldName = "PrimaryVendors";
            this.colPrimaryVendors.Name = "colPrimaryVendors";
            this.colPrimaryVendors.OptionsColumn.AllowEdit = false;
            this.colPrimaryVendors.Width = 76;
            // 
            // colCashierUsername
            // 
            this.colCashierUsername.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCashierUsername.AppearanceCell.Options.UseFont = true;
            this.colCashierUsername.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCashierUsername.AppearanceHeader.Options.UseFont = true;
            this.colCashierUsername.Caption = "Cashier";
            this.colCashierUsername.FieldName = "CashierUsername";
            this.colCashierUsername.Name = "colCashierUsername";
            this.colCashierUsername.OptionsColumn.AllowEdit = false;
            // 
            // colNotes1
            // 
            this.colNotes1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes1.AppearanceCell.Options.UseFont = true;
            this.colNotes1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes1.AppearanceHeader.Options.UseFont = true;
            this.colNotes1.FieldName = "Notes1";
            this.colNotes1.Name = "colNotes1";
            this.colNotes1.OptionsColumn.AllowEdit = false;
            // 
            // colNotes2
            // 
            this.colNotes2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes2.AppearanceCell.Options.UseFont = true;
            this.colNotes2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes2.AppearanceHeader.Options.UseFont = true;
            this.colNotes2.FieldName = "Notes2";
            this.colNotes2.Name = "colNotes2";
            this.colNotes2.OptionsColumn.AllowEdit = false;
            // 
            // colNotes3
            // 
            this.colNotes3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes3.AppearanceCell.Options.UseFont = true;
            this.colNotes3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes3.AppearanceHeader.Options.UseFont = true;
            this.colNotes3.FieldName = "Notes3";
            this.colNotes3.Name = "colNotes3";
            this.colNotes3.OptionsColumn.AllowEdit = false;
            // 
            // colNotes4
            // 
            this.colNotes4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes4.AppearanceCell.Options.UseFont = true;
            this.colNotes4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes4.AppearanceHeader.Options.UseFont = true;
            this.colNotes4.FieldName = "Notes4";
            this.colNotes4.Name = "colNotes4";
            this.colNotes4.OptionsColumn.AllowEdit = false;
            // 
            // colNotesLong
            // 
            this.colNotesLong.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotesLong.AppearanceCell.Options.UseFont = true;
            this.colNotesLong.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotesLong.AppearanceHeader.Options.UseFont = true;
            this.colNotesLong.FieldName = "NotesLong";
            this.colNotesLong.Name = "colNotesLong";
            this.colNotesLong.OptionsColumn.AllowEdit = false;
            // 
            // colAgeSinceStart
            // 
            this.colAgeSinceStart.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAgeSinceStart.AppearanceCell.Options.UseFont = true;
            this.colAgeSinceStart.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAgeSinceStart.AppearanceHeader.Options.UseFont = true;
            this.colAgeSinceStart.FieldName = "AgeSinceStart";
            this.colAgeSinceStart.Name = "colAgeSinceStart";
            this.colAgeSinceStart.OptionsColumn.AllowEdit = false;
            this.colAgeSinceStart.Visible = true;
            this.colAgeSinceStart.VisibleIndex = 9;
            // 
            // bgwLoadData
            // 
            this.bgwLoadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadData_DoWork);
            this.bgwLoadData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwLoadData_ProgressChanged);
            this.bgwLoadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadData_RunWorkerCompleted);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 220F)});
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Controls.Add(this.gcSalesOrderRecall);
            this.tablePanel1.Controls.Add(this.stackPanel1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(1306, 845);
            this.tablePanel1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 822);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 1);
            this.labelControl1.Size = new System.Drawing.Size(1052, 20);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Open and Held Estimates will be shown regardless of date range.";
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoScroll = true;
            this.stackPanel1.AutoSize = true;
            this.tablePanel1.SetColumn(this.stackPanel1, 1);
            this.stackPanel1.Controls.Add(this.generalListSelectWidget1);
            this.stackPanel1.Controls.Add(this.dateRangeWidget1);
            this.stackPanel1.Controls.Add(this.btnApplyFilters);
            this.stackPanel1.Controls.Add(this.btnEstimateCreate);
            this.stackPanel1.Controls.Add(this.btnEstimateRecall);
            this.stackPanel1.Controls.Add(this.btnConvertToSales);
            this.stackPanel1.Controls.Add(this.btnConvertToSalesOrder);
            this.stackPanel1.Controls.Add(this.btnEstimatePreview);
            this.stackPanel1.Controls.Add(this.btnEstimateEmail);
            this.stackPanel1.Controls.Add(this.btnSendSms);
            this.stackPanel1.Controls.Add(this.btnPrintGrid);
            this.stackPanel1.Controls.Add(this.btnEstimateVoid);
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.progressPanel1);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(1061, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel1.SetRow(this.stackPanel1, 0);
            this.tablePanel1.SetRowSpan(this.stackPanel1, 2);
            this.stackPanel1.Size = new System.Drawing.Size(242, 839);
            this.stackPanel1.TabIndex = 0;
            // 
            // generalListSelectWidget1
            // 
            this.generalListSelectWidget1.Location = new System.Drawing.Point(3, 3);
            this.generalListSelectWidget1.Name = "generalListSelectWidget1";
            this.generalListSelectWidget1.Size = new System.Drawing.Size(235, 243);
            this.generalListSelectWidget1.TabIndex = 6;
            // 
            // dateRangeWidget1
            // 
            this.dateRangeWidget1.Location = new System.Drawing.Point(10, 252);
            this.dateRangeWidget1.MaximumSize = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.MinimumSize = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.Name = "dateRangeWidget1";
            this.dateRangeWidget1.Size = new System.Drawing.Size(222, 111);
            this.dateRangeWidget1.TabIndex = 5;
            // 
            // btnApplyFilters
            // 
            this.btnApplyFilters.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnApplyFilters.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyFilters.Appearance.Options.UseBackColor = true;
            this.btnApplyFilters.Appearance.Options.UseFont = true;
            this.btnApplyFilters.Location = new System.Drawing.Point(3, 369);
            this.btnApplyFilters.Name = "btnApplyFilters";
            this.btnApplyFilters.Size = new System.Drawing.Size(236, 33);
            this.btnApplyFilters.TabIndex = 7;
            this.btnApplyFilters.Text = "Apply Filters";
            this.btnApplyFilters.Click += new System.EventHandler(this.btnApplyFilters_Click);
            // 
            // btnEstimateCreate
            // 
            this.btnEstimateCreate.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnEstimateCreate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimateCreate.Appearance.Options.UseBackColor = true;
            this.btnEstimateCreate.Appearance.Options.UseFont = true;
            this.btnEstimateCreate.Location = new System.Drawing.Point(3, 408);
            this.btnEstimateCreate.Name = "btnEstimateCreate";
            this.btnEstimateCreate.Size = new System.Drawing.Size(236, 33);
            this.btnEstimateCreate.TabIndex = 1;
            this.btnEstimateCreate.Text = "Create Estimate";
            this.btnEstimateCreate.Click += new System.EventHandler(this.btnEstimateCreate_Click);
            // 
            // btnEstimateRecall
            // 
            this.btnEstimateRecall.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEstimateRecall.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimateRecall.Appearance.Options.UseBackColor = true;
            this.btnEstimateRecall.Appearance.Options.UseFont = true;
            this.btnEstimateRecall.Location = new System.Drawing.Point(3, 447);
            this.btnEstimateRecall.Name = "btnEstimateRecall";
            this.btnEstimateRecall.Size = new System.Drawing.Size(236, 33);
            this.btnEstimateRecall.TabIndex = 2;
            this.btnEstimateRecall.Text = "Recall Estimate";
            this.btnEstimateRecall.Click += new System.EventHandler(this.btnEstimateRecall_Click);
            // 
            // btnConvertToSales
            // 
            this.btnConvertToSales.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnConvertToSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvertToSales.Appearance.Options.UseBackColor = true;
            this.btnConvertToSales.Appearance.Options.UseFont = true;
            this.btnConvertToSales.Location = new System.Drawing.Point(3, 486);
            this.btnConvertToSales.Name = "btnConvertToSales";
            this.btnConvertToSales.Size = new System.Drawing.Size(236, 33);
            this.btnConvertToSales.TabIndex = 13;
            this.btnConvertToSales.Text = "Convert to Sales";
            this.btnConvertToSales.Click += new System.EventHandler(this.btnConvertToSales_Click);
            // 
            // btnConvertToSalesOrder
            // 
            this.btnConvertToSalesOrder.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnConvertToSalesOrder.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvertToSalesOrder.Appearance.Options.UseBackColor = true;
            this.btnConvertToSalesOrder.Appearance.Options.UseFont = true;
            this.btnConvertToSalesOrder.Location = new System.Drawing.Point(3, 525);
            this.btnConvertToSalesOrder.Name = "btnConvertToSalesOrder";
            this.btnConvertToSalesOrder.Size = new System.Drawing.Size(236, 33);
            this.btnConvertToSalesOrder.TabIndex = 11;
            this.btnConvertToSalesOrder.Text = "Convert to Sales Order";
            this.btnConvertToSalesOrder.Click += new System.EventHandler(this.btnConvertToSalesOrder_Click);
            // 
            // btnEstimatePreview
            // 
            this.btnEstimatePreview.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEstimatePreview.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimatePreview.Appearance.Options.UseBackColor = true;
            this.btnEstimatePreview.Appearance.Options.UseFont = true;
            this.btnEstimatePreview.Location = new System.Drawing.Point(3, 564);
            this.btnEstimatePreview.Name = "btnEstimatePreview";
            this.btnEstimatePreview.Size = new System.Drawing.Size(236, 33);
            this.btnEstimatePreview.TabIndex = 4;
            this.btnEstimatePreview.Text = "Preview Estimate";
            this.btnEstimatePreview.Click += new System.EventHandler(this.btnEstimatePreview_Click);
            // 
            // btnEstimateEmail
            // 
            this.btnEstimateEmail.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnEstimateEmail.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimateEmail.Appearance.Options.UseBackColor = true;
            this.btnEstimateEmail.Appearance.Options.UseFont = true;
            this.btnEstimateEmail.Location = new System.Drawing.Point(3, 603);
            this.btnEstimateEmail.Name = "btnEstimateEmail";
            this.btnEstimateEmail.Size = new System.Drawing.Size(236, 33);
            this.btnEstimateEmail.TabIndex = 8;
            this.btnEstimateEmail.Text = "Email Estimate";
            this.btnEstimateEmail.Click += new System.EventHandler(this.btnEstimateEmail_Click);
            // 
            // btnSendSms
            // 
            this.btnSendSms.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSendSms.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendSms.Appearance.Options.UseBackColor = true;
            this.btnSendSms.Appearance.Options.UseFont = true;
            this.btnSendSms.Location = new System.Drawing.Point(3, 642);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new System.Drawing.Size(236, 33);
            this.btnSendSms.TabIndex = 10;
            this.btnSendSms.Text = "Send SMS";
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // btnPrintGrid
            // 
            this.btnPrintGrid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintGrid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintGrid.Appearance.Options.UseBackColor = true;
            this.btnPrintGrid.Appearance.Options.UseFont = true;
            this.btnPrintGrid.Location = new System.Drawing.Point(3, 681);
            this.btnPrintGrid.Name = "btnPrintGrid";
            this.btnPrintGrid.Size = new System.Drawing.Size(236, 33);
            this.btnPrintGrid.TabIndex = 12;
            this.btnPrintGrid.Text = "Print Grid";
            this.btnPrintGrid.Click += new System.EventHandler(this.btnPrintGrid_Click);
            // 
            // btnEstimateVoid
            // 
            this.btnEstimateVoid.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnEstimateVoid.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstimateVoid.Appearance.Options.UseBackColor = true;
            this.btnEstimateVoid.Appearance.Options.UseFont = true;
            this.btnEstimateVoid.Location = new System.Drawing.Point(3, 720);
            this.btnEstimateVoid.Name = "btnEstimateVoid";
            this.btnEstimateVoid.Size = new System.Drawing.Size(236, 33);
            this.btnEstimateVoid.TabIndex = 9;
            this.btnEstimateVoid.Text = "Void Estimate";
            this.btnEstimateVoid.Click += new System.EventHandler(this.btnEstimateVoid_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(3, 759);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(236, 33);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(9, 798);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(223, 49);
            this.progressPanel1.TabIndex = 3;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // EstimateRecallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1306, 845);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EstimateRecallForm.IconOptions.Icon")));
            this.Name = "EstimateRecallForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recall Estimate";
            this.Load += new System.EventHandler(this.EstimateRecallForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesOrderRecall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHeldTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEstimateRecall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsHeldTransactions;
        private System.ComponentModel.BackgroundWorker bgwLoadData;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gcSalesOrderRecall;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSku;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colProductColor;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colIsShipped;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSku1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSkuExtended1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize11;
        private DevExpress.XtraGrid.Columns.GridColumn colProductSize21;
        private DevExpress.XtraGrid.Columns.GridColumn colProductColor1;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colExtPrice1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colShipToAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colShipToAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colShipToCity;
        private DevExpress.XtraGrid.Columns.GridColumn colShipToName;
        private DevExpress.XtraGrid.Columns.GridColumn colShipToState;
        private DevExpress.XtraGrid.Columns.GridColumn colShipToZip;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalItemWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colTrackingNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryType;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCharge;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colShipStationTrackingNum;
        private DevExpress.XtraGrid.Columns.GridColumn colShipStationCarrier;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeStamp;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEstimateRecall;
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
        private DevExpress.XtraGrid.Columns.GridColumn colInvGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkstationName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountDue;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferReceived;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchaseOrderReceived;
        private DevExpress.XtraGrid.Columns.GridColumn colFillRequestCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colPrimaryVendors;
        private DevExpress.XtraGrid.Columns.GridColumn colCashierUsername;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes1;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes2;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes3;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes4;
        private DevExpress.XtraGrid.Columns.GridColumn colNotesLong;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Widgets.GeneralListSelectWidget generalListSelectWidget1;
        private POS2_5.UserControls.Widgets.DateRangeWidget dateRangeWidget1;
        private DevExpress.XtraEditors.SimpleButton btnApplyFilters;
        private DevExpress.XtraEditors.SimpleButton btnEstimateCreate;
        private DevExpress.XtraEditors.SimpleButton btnEstimateRecall;
        private DevExpress.XtraEditors.SimpleButton btnEstimatePreview;
        private DevExpress.XtraEditors.SimpleButton btnEstimateEmail;
        private DevExpress.XtraEditors.SimpleButton btnSendSms;
        private DevExpress.XtraEditors.SimpleButton btnEstimateVoid;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton btnConvertToSalesOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colAgeSinceStart;
        private DevExpress.XtraEditors.SimpleButton btnPrintGrid;
        private DevExpress.XtraEditors.SimpleButton btnConvertToSales;
    }
}
