namespace POS2_5.Customers
{
    partial class AddOrUpdateCustomer
    {
        private void InitializeComponentPart3()
        {
            DevExpress.XtraGrid.GridLevelNode m = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode n = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode o = new DevExpress.XtraGrid.GridLevelNode();
            m.RelationName = "Commissions";
            n.RelationName = "Spiffs";
            o.RelationName = "SerialNumbers";
            ((DevExpress.XtraGrid.GridLevelNode)(this.gcTransactionHistory.LevelTree)).Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            m,
            n,
            o});
            this.gcTransactionHistory.Location = new System.Drawing.Point(3, 3);
            this.gcTransactionHistory.MainView = this.gvTransactionHistory;
            this.gcTransactionHistory.Name = "gcTransactionHistory";
            this.tablePanel6.SetRow(this.gcTransactionHistory, 0);
            this.gcTransactionHistory.ShowOnlyPredefinedDetails = true;
            this.gcTransactionHistory.Size = new System.Drawing.Size(847, 575);
            this.gcTransactionHistory.TabIndex = 0;
            this.gcTransactionHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTransactionHistory});
            this.gcTransactionHistory.Click += new System.EventHandler(this.gcTransactionHistory_Click);
            // 
            // bsTransactionHistory
            // 
            this.bsTransactionHistory.DataSource = typeof(POS2_5.ViewModels.FlatTransactionHistoryViewModel);
            // 
            // gvTransactionHistory
            // 
            this.gvTransactionHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBarcode2,
            this.colCapturedDL,
            this.colCapturedDOB,
            this.colCategory2,
            this.colCost,
            this.colDepartment2,
            this.colDescriptionPrint2,
            this.colDiscAmount,
            this.colIsReturned,
            this.colIsShipped,
            this.colIsSpecialOrder,
            this.colIsTaxable,
            this.colLineItemCustomerPrint1,
            this.colNotes7,
            this.colOnWorkOrder,
            this.colPickedUp,
            this.colProductColor3,
            this.colProductDescription5,
            this.colProductDescription23,
            this.colProductDescription32,
            this.colProductDescription42,
            this.colProductSize13,
            this.colProductSize23,
            this.colProductSku,
            this.colProductSkuExtended3,
            this.colProductStatus,
            this.colQtyComplete,
            this.colQtyOpen,
            this.colQuantity,
            this.colQuantityPrint1,
            this.colRecordedTaxRate,
            this.colReturnReason,
            this.colEndDate2,
            this.colStartDate1,
            this.colSerialNumber,
            this.colTax,
            this.colTaxRate,
            this.colTotalLineItemPrice,
            this.colUnitPrice3,
            this.colVariablePriceUsed,
            this.colManualPriceChange,
            this.colExtPrice2,
            this.colDiscPercent,
            this.colCustomerEmail,
            this.colCustomerName,
            this.colCustomerPhone,
            this.colTransactionNumber2,
            this.colTransactionStatus1,
            this.colTransactionType1});
            this.gvTransactionHistory.CustomizationFormBounds = new System.Drawing.Rectangle(1063, 245, 308, 356);
            this.gvTransactionHistory.GridControl = this.gcTransactionHistory;
            this.gvTransactionHistory.Name = "gvTransactionHistory";
            this.gvTransactionHistory.OptionsLayout.StoreAppearance = true;
            this.gvTransactionHistory.OptionsLayout.StoreDataSettings = false;
            this.gvTransactionHistory.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProductSku, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colBarcode2
            // 
            this.colBarcode2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colBarcode2.AppearanceCell.Options.UseFont = true;
            this.colBarcode2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colBarcode2.AppearanceHeader.Options.UseFont = true;
            this.colBarcode2.FieldName = "Barcode";
            this.colBarcode2.MinWidth = 80;
            this.colBarcode2.Name = "colBarcode2";
            this.colBarcode2.OptionsColumn.AllowEdit = false;
            this.colBarcode2.Width = 80;
            // 
            // colCapturedDL
            // 
            this.colCapturedDL.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCapturedDL.AppearanceCell.Options.UseFont = true;
            this.colCapturedDL.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCapturedDL.AppearanceHeader.Options.UseFont = true;
            this.colCapturedDL.FieldName = "CapturedDL";
            this.colCapturedDL.MinWidth = 80;
            this.colCapturedDL.Name = "colCapturedDL";
            this.colCapturedDL.OptionsColumn.AllowEdit = false;
            this.colCapturedDL.Width = 157;
            // 
            // colCapturedDOB
            // 
            this.colCapturedDOB.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCapturedDOB.AppearanceCell.Options.UseFont = true;
            this.colCapturedDOB.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCapturedDOB.AppearanceHeader.Options.UseFont = true;
            this.colCapturedDOB.FieldName = "CapturedDOB";
            this.colCapturedDOB.MinWidth = 80;
            this.colCapturedDOB.Name = "colCapturedDOB";
            this.colCapturedDOB.OptionsColumn.AllowEdit = false;
            this.colCapturedDOB.Width = 34;
            // 
            // colCategory2
            // 
            this.colCategory2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory2.AppearanceCell.Options.UseFont = true;
            this.colCategory2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCategory2.AppearanceHeader.Options.UseFont = true;
            this.colCategory2.FieldName = "Category";
            this.colCategory2.MinWidth = 80;
            this.colCategory2.Name = "colCategory2";
            this.colCategory2.OptionsColumn.AllowEdit = false;
            this.colCategory2.Width = 34;
            // 
            // colCost
            // 
            this.colCost.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCost.AppearanceCell.Options.UseFont = true;
            this.colCost.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCost.AppearanceHeader.Options.UseFont = true;
            this.colCost.FieldName = "Cost";
            this.colCost.MinWidth = 80;
            this.colCost.Name = "colCost";
            this.colCost.OptionsColumn.AllowEdit = false;
            this.colCost.Width = 34;
            // 
            // colDepartment2
            // 
            this.colDepartment2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment2.AppearanceCell.Options.UseFont = true;
            this.colDepartment2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDepartment2.AppearanceHeader.Options.UseFont = true;
            this.colDepartment2.FieldName = "Department";
            this.colDepartment2.MinWidth = 80;
            this.colDepartment2.Name = "colDepartment2";
            this.colDepartment2.OptionsColumn.AllowEdit = false;
            this.colDepartment2.Width = 34;
            // 
            // colDescriptionPrint2
            // 
            this.colDescriptionPrint2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescriptionPrint2.AppearanceCell.Options.UseFont = true;
            this.colDescriptionPrint2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDescriptionPrint2.AppearanceHeader.Options.UseFont = true;
            this.colDescriptionPrint2.Caption = "Description";
            this.colDescriptionPrint2.FieldName = "DescriptionPrint";
            this.colDescriptionPrint2.MinWidth = 80;
            this.colDescriptionPrint2.Name = "colDescriptionPrint2";
            this.colDescriptionPrint2.OptionsColumn.AllowEdit = false;
            this.colDescriptionPrint2.Width = 34;
            // 
            // colDiscAmount
            // 
            this.colDiscAmount.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDiscAmount.AppearanceCell.Options.UseFont = true;
            this.colDiscAmount.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDiscAmount.AppearanceHeader.Options.UseFont = true;
            this.colDiscAmount.FieldName = "DiscAmount";
            this.colDiscAmount.MinWidth = 80;
            this.colDiscAmount.Name = "colDiscAmount";
            this.colDiscAmount.OptionsColumn.AllowEdit = false;
            this.colDiscAmount.Width = 34;
            // 
            // colIsReturned
            // 
            this.colIsReturned.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsReturned.AppearanceCell.Options.UseFont = true;
            this.colIsReturned.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsReturned.AppearanceHeader.Options.UseFont = true;
            this.colIsReturned.FieldName = "IsReturned";
            this.colIsReturned.MinWidth = 80;
            this.colIsReturned.Name = "colIsReturned";
            this.colIsReturned.OptionsColumn.AllowEdit = false;
            this.colIsReturned.Width = 34;
            // 
            // colIsShipped
            // 
            this.colIsShipped.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsShipped.AppearanceCell.Options.UseFont = true;
            this.colIsShipped.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsShipped.AppearanceHeader.Options.UseFont = true;
            this.colIsShipped.Caption = "Shipped";
            this.colIsShipped.FieldName = "IsShipped";
            this.colIsShipped.MinWidth = 80;
            this.colIsShipped.Name = "colIsShipped";
            this.colIsShipped.OptionsColumn.AllowEdit = false;
            this.colIsShipped.Width = 108;
            // 
            // colIsSpecialOrder
            // 
            this.colIsSpecialOrder.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsSpecialOrder.AppearanceCell.Options.UseFont = true;
            this.colIsSpecialOrder.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsSpecialOrder.AppearanceHeader.Options.UseFont = true;
            this.colIsSpecialOrder.Caption = "Special Order";
            this.colIsSpecialOrder.FieldName = "IsSpecialOrder";
            this.colIsSpecialOrder.MinWidth = 80;
            this.colIsSpecialOrder.Name = "colIsSpecialOrder";
            this.colIsSpecialOrder.OptionsColumn.AllowEdit = false;
            this.colIsSpecialOrder.Width = 108;
            // 
            // colIsTaxable
            // 
            this.colIsTaxable.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsTaxable.AppearanceCell.Options.UseFont = true;
            this.colIsTaxable.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsTaxable.AppearanceHeader.Options.UseFont = true;
            this.colIsTaxable.Caption = "Taxable";
            this.colIsTaxable.FieldName = "IsTaxable";
            this.colIsTaxable.MinWidth = 80;
            this.colIsTaxable.Name = "colIsTaxable";
            this.colIsTaxable.OptionsColumn.AllowEdit = false;
            this.colIsTaxable.Width = 34;
            // 
            // colLineItemCustomerPrint1
            // 
            this.colLineItemCustomerPrint1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colLineItemCustomerPrint1.AppearanceCell.Options.UseFont = true;
            this.colLineItemCustomerPrint1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colLineItemCustomerPrint1.AppearanceHeader.Options.UseFont = true;
            this.colLineItemCustomerPrint1.FieldName = "LineItemCustomerPrint";
            this.colLineItemCustomerPrint1.MinWidth = 80;
            this.colLineItemCustomerPrint1.Name = "colLineItemCustomerPrint1";
            this.colLineItemCustomerPrint1.OptionsColumn.AllowEdit = false;
            this.colLineItemCustomerPrint1.Width = 34;
            // 
            // colNotes7
            // 
            this.colNotes7.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes7.AppearanceCell.Options.UseFont = true;
            this.colNotes7.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNotes7.AppearanceHeader.Options.UseFont = true;
            this.colNotes7.FieldName = "Notes";
            this.colNotes7.MinWidth = 80;
            this.colNotes7.Name = "colNotes7";
            this.colNotes7.OptionsColumn.AllowEdit = false;
            this.colNotes7.Visible = true;
            this.colNotes7.VisibleIndex = 10;
            this.colNotes7.Width = 80;
            // 
            // colOnWorkOrder
            // 
            this.colOnWorkOrder.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colOnWorkOrder.AppearanceCell.Options.UseFont = true;
            this.colOnWorkOrder.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colOnWorkOrder.AppearanceHeader.Options.UseFont = true;
            this.colOnWorkOrder.FieldName = "OnWorkOrder";
            this.colOnWorkOrder.MinWidth = 80;
            this.colOnWorkOrder.Name = "colOnWorkOrder";
            this.colOnWorkOrder.OptionsColumn.AllowEdit = false;
            this.colOnWorkOrder.Width = 34;
            // 
            // colPickedUp
            // 
            this.colPickedUp.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPickedUp.AppearanceCell.Options.UseFont = true;
            this.colPickedUp.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colPickedUp.AppearanceHeader.Options.UseFont = true;
            this.colPickedUp.FieldName = "PickedUp";
            this.colPickedUp.MinWidth = 80;
            this.colPickedUp.Name = "colPickedUp";
            this.colPickedUp.OptionsColumn.AllowEdit = false;
            this.colPickedUp.Width = 108;
            // 
            // colProductColor3
            // 
            this.colProductColor3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductColor3.AppearanceCell.Options.UseFont = true;
            this.colProductColor3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductColor3.AppearanceHeader.Options.UseFont = true;
            this.colProductColor3.Caption = "Color";
            this.colProductColor3.FieldName = "ProductColor";
            this.colProductColor3.MinWidth = 80;
            this.colProductColor3.Name = "colProductColor3";
            this.colProductColor3.OptionsColumn.AllowEdit = false;
            this.colProductColor3.Visible = true;
            this.colProductColor3.VisibleIndex = 9;
            this.colProductColor3.Width = 104;
            // 
            // colProductDescription5
            // 
            this.colProductDescription5.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription5.AppearanceCell.Options.UseFont = true;
            this.colProductDescription5.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription5.AppearanceHeader.Options.UseFont = true;
            this.colProductDescription5.Caption = "Description";
            this.colProductDescription5.FieldName = "ProductDescription";
            this.colProductDescription5.MinWidth = 80;
            this.colProductDescription5.Name = "colProductDescription5";
            this.colProductDescription5.OptionsColumn.AllowEdit = false;
            this.colProductDescription5.Visible = true;
            this.colProductDescription5.VisibleIndex = 6;
            this.colProductDescription5.Width = 104;
            // 
            // colProductDescription23
            // 
            this.colProductDescription23.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription23.AppearanceCell.Options.UseFont = true;
            this.colProductDescription23.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription23.AppearanceHeader.Options.UseFont = true;
            this.colProductDescription23.Caption = "Description2";
            this.colProductDescription23.FieldName = "ProductDescription2";
            this.colProductDescription23.MinWidth = 80;
            this.colProductDescription23.Name = "colProductDescription23";
            this.colProductDescription23.OptionsColumn.AllowEdit = false;
            this.colProductDescription23.Width = 34;
            // 
            // colProductDescription32
            // 
            this.colProductDescription32.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription32.AppearanceCell.Options.UseFont = true;
            this.colProductDescription32.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription32.AppearanceHeader.Options.UseFont = true;
            this.colProductDescription32.Caption = "Description3";
            this.colProductDescription32.FieldName = "ProductDescription3";
            this.colProductDescription32.MinWidth = 80;
            this.colProductDescription32.Name = "colProductDescription32";
            this.colProductDescription32.OptionsColumn.AllowEdit = false;
            this.colProductDescription32.Width = 34;
            // 
            // colProductDescription42
            // 
            this.colProductDescription42.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription42.AppearanceCell.Options.UseFont = true;
            this.colProductDescription42.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductDescription42.AppearanceHeader.Options.UseFont = true;
            this.colProductDescription42.Caption = "Description4";
            this.colProductDescription42.FieldName = "ProductDescription4";
            this.colProductDescription42.MinWidth = 80;
            this.colProductDescription42.Name = "colProductDescription42";
            this.colProductDescription42.OptionsColumn.AllowEdit = false;
            this.colProductDescription42.Width = 34;
            // 
            // colProductSize13
            // 
            this.colProductSize13.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSize13.AppearanceCell.Options.UseFont = true;
            this.colProductSize13.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSize13.AppearanceHeader.Options.UseFont = true;
            this.colProductSize13.Caption = "Size1";
            this.colProductSize13.FieldName = "ProductSize1";
            this.colProductSize13.MinWidth = 80;
            this.colProductSize13.Name = "colProductSize13";
            this.colProductSize13.OptionsColumn.AllowEdit = false;
            this.colProductSize13.Visible = true;
            this.colProductSize13.VisibleIndex = 7;
            this.colProductSize13.Width = 104;
            // 
            // colProductSize23
            // 
            this.colProductSize23.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSize23.AppearanceCell.Options.UseFont = true;
            this.colProductSize23.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSize23.AppearanceHeader.Options.UseFont = true;
            this.colProductSize23.Caption = "Size2";
            this.colProductSize23.FieldName = "ProductSize2";
            this.colProductSize23.MinWidth = 80;
            this.colProductSize23.Name = "colProductSize23";
            this.colProductSize23.OptionsColumn.AllowEdit = false;
            this.colProductSize23.Visible = true;
            this.colProductSize23.VisibleIndex = 8;
            this.colProductSize23.Width = 104;
            // 
            // colProductSku
            // 
            this.colProductSku.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSku.AppearanceCell.Options.UseFont = true;
            this.colProductSku.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSku.AppearanceHeader.Options.UseFont = true;
            this.colProductSku.Caption = "SKU";
            this.colProductSku.FieldName = "ProductSku";
            this.colProductSku.MinWidth = 80;
            this.colProductSku.Name = "colProductSku";
            this.colProductSku.OptionsColumn.AllowEdit = false;
            this.colProductSku.Visible = true;
            this.colProductSku.VisibleIndex = 5;
            this.colProductSku.Width = 122;
            // 
            // colProductSkuExtended3
            // 
            this.colProductSkuExtended3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSkuExtended3.AppearanceCell.Options.UseFont = true;
            this.colProductSkuExtended3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductSkuExtended3.AppearanceHeader.Options.UseFont = true;
            this.colProductSkuExtended3.Caption = "SKUExtended";
            this.colProductSkuExtended3.FieldName = "ProductSkuExtended";
            this.colProductSkuExtended3.MinWidth = 80;
            this.colProductSkuExtended3.Name = "colProductSkuExtended3";
            this.colProductSkuExtended3.OptionsColumn.AllowEdit = false;
            this.colProductSkuExtended3.Width = 34;
            // 
            // colProductStatus
            // 
            this.colProductStatus.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductStatus.AppearanceCell.Options.UseFont = true;
            this.colProductStatus.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colProductStatus.AppearanceHeader.Options.UseFont = true;
            this.colProductStatus.Caption = "Product Status";
            this.colProductStatus.FieldName = "ProductStatus";
            this.colProductStatus.MinWidth = 80;
            this.colProductStatus.Name = "colProductStatus";
            this.colProductStatus.OptionsColumn.AllowEdit = false;
            this.colProductStatus.Width = 34;
            // 
            // colQtyComplete
            // 
            this.colQtyComplete.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQtyComplete.AppearanceCell.Options.UseFont = true;
            this.colQtyComplete.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQtyComplete.AppearanceHeader.Options.UseFont = true;
            this.colQtyComplete.Caption = "Fulfilled Qty";
            this.colQtyComplete.FieldName = "QtyComplete";
            this.colQtyComplete.MinWidth = 80;
            this.colQtyComplete.Name = "colQtyComplete";
            this.colQtyComplete.OptionsColumn.AllowEdit = false;
            this.colQtyComplete.Width = 34;
            // 
            // colQtyOpen
            // 
            this.colQtyOpen.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQtyOpen.AppearanceCell.Options.UseFont = true;
            this.colQtyOpen.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQtyOpen.AppearanceHeader.Options.UseFont = true;
            this.colQtyOpen.Caption = "Left to Fulfill";
            this.colQtyOpen.FieldName = "QtyOpen";
            this.colQtyOpen.MinWidth = 80;
            this.colQtyOpen.Name = "colQtyOpen";
            this.colQtyOpen.OptionsColumn.AllowEdit = false;
            this.colQtyOpen.Width = 34;
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQuantity.AppearanceCell.Options.UseFont = true;
            this.colQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQuantity.AppearanceHeader.Options.UseFont = true;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.MinWidth = 80;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowEdit = false;
            this.colQuantity.Width = 34;
            // 
            // colQuantityPrint1
            // 
            this.colQuantityPrint1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQuantityPrint1.AppearanceCell.Options.UseFont = true;
            this.colQuantityPrint1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colQuantityPrint1.AppearanceHeader.Options.UseFont = true;
            this.colQuantityPrint1.FieldName = "QuantityPrint";
            this.colQuantityPrint1.MinWidth = 80;
            this.colQuantityPrint1.Name = "colQuantityPrint1";
            this.colQuantityPrint1.OptionsColumn.AllowEdit = false;
            this.colQuantityPrint1.Width = 34;
            // 
            // colRecordedTaxRate
            // 
            this.colRecordedTaxRate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colRecordedTaxRate.AppearanceCell.Options.UseFont = true;
            this.colRecordedTaxRate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colRecordedTaxRate.AppearanceHeader.Options.UseFont = true;
            this.colRecordedTaxRate.FieldName = "RecordedTaxRate";
            this.colRecordedTaxRate.MinWidth = 80;
            this.colRecordedTaxRate.Name = "colRecordedTaxRate";
            this.colRecordedTaxRate.OptionsColumn.AllowEdit = false;
            this.colRecordedTaxRate.Width = 34;
            // 
            // colReturnReason
            // 
            this.colReturnReason.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colReturnReason.AppearanceCell.Options.UseFont = true;
            this.colReturnReason.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colReturnReason.AppearanceHeader.Options.UseFont = true;
            this.colReturnReason.FieldName = "ReturnReason";
            this.colReturnReason.MinWidth = 80;
            this.colReturnReason.Name = "colReturnReason";
            this.colReturnReason.OptionsColumn.AllowEdit = false;
            this.colReturnReason.Width = 34;
            // 
            // colEndDate2
            // 
            this.colEndDate2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colEndDate2.AppearanceCell.Options.UseFont = true;
            this.colEndDate2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colEndDate2.AppearanceHeader.Options.UseFont = true;
            this.colEndDate2.FieldName = "EndDate";
            this.colEndDate2.MinWidth = 80;
            this.colEndDate2.Name = "colEndDate2";
            this.colEndDate2.OptionsColumn.AllowEdit = false;
            this.colEndDate2.Visible = true;
            this.colEndDate2.VisibleIndex = 4;
            this.colEndDate2.Width = 100;
            // 
            // colStartDate1
            // 
            this.colStartDate1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStartDate1.AppearanceCell.Options.UseFont = true;
            this.colStartDate1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colStartDate1.AppearanceHeader.Options.UseFont = true;
            this.colStartDate1.FieldName = "StartDate";
            this.colStartDate1.MinWidth = 80;
            this.colStartDate1.Name = "colStartDate1";
            this.colStartDate1.OptionsColumn.AllowEdit = false;
            this.colStartDate1.Visible = true;
            this.colStartDate1.VisibleIndex = 3;
            this.colStartDate1.Width = 83;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSerialNumber.AppearanceCell.Options.UseFont = true;
            this.colSerialNumber.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colSerialNumber.AppearanceHeader.Options.UseFont = true;
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.MinWidth = 80;
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.AllowEdit = false;
            this.colSerialNumber.Width = 34;
            // 
            // colTax
            // 
            this.colTax.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTax.AppearanceCell.Options.UseFont = true;
            this.colTax.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTax.AppearanceHeader.Options.UseFont = true;
            this.colTax.FieldName = "Tax";
            this.colTax.MinWidth = 80;
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowEdit = false;
            this.colTax.Width = 34;
            // 
            // colTaxRate
            // 
            this.colTaxRate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTaxRate.AppearanceCell.Options.UseFont = true;
            this.colTaxRate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTaxRate.AppearanceHeader.Options.UseFont = true;
            this.colTaxRate.FieldName = "TaxRate";
            this.colTaxRate.MinWidth = 80;
            this.colTaxRate.Name = "colTaxRate";
            this.colTaxRate.OptionsColumn.AllowEdit = false;
            this.colTaxRate.Width = 34;
            // 
            // colTotalLineItemPrice
            // 
            this.colTotalLineItemPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotalLineItemPrice.AppearanceCell.Options.UseFont = true;
            this.colTotalLineItemPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTotalLineItemPrice.AppearanceHeader.Options.UseFont = true;
            this.colTotalLineItemPrice.FieldName = "TotalLineItemPrice";
            this.colTotalLineItemPrice.MinWidth = 80;
            this.colTotalLineItemPrice.Name = "colTotalLineItemPrice";
            this.colTotalLineItemPrice.OptionsColumn.AllowEdit = false;
            this.colTotalLineItemPrice.Visible = true;
            this.colTotalLineItemPrice.VisibleIndex = 12;
            this.colTotalLineItemPrice.Width = 80;
            // 
            // colUnitPrice3
            // 
            this.colUnitPrice3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUnitPrice3.AppearanceCell.Options.UseFont = true;
            this.colUnitPrice3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colUnitPrice3.AppearanceHeader.Options.UseFont = true;
            this.colUnitPrice3.FieldName = "UnitPrice";
            this.colUnitPrice3.MinWidth = 80;
            this.colUnitPrice3.Name = "colUnitPrice3";
            this.colUnitPrice3.OptionsColumn.AllowEdit = false;
            this.colUnitPrice3.Visible = true;
            this.colUnitPrice3.VisibleIndex = 11;
            this.colUnitPrice3.Width = 80;
            // 
            // colVariablePriceUsed
            // 
            this.colVariablePriceUsed.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVariablePriceUsed.AppearanceCell.Options.UseFont = true;
            this.colVariablePriceUsed.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colVariablePriceUsed.AppearanceHeader.Options.UseFont = true;
            this.colVariablePriceUsed.FieldName = "VariablePriceUsed";
            this.colVariablePriceUsed.MinWidth = 80;
            this.colVariablePriceUsed.Name = "colVariablePriceUsed";
            this.colVariablePriceUsed.OptionsColumn.AllowEdit = false;
            this.colVariablePriceUsed.Width = 34;
            // 
            // colManualPriceChange
            // 
            this.colManualPriceChange.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colManualPriceChange.AppearanceCell.Options.UseFont = true;
            this.colManualPriceChange.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colManualPriceChange.AppearanceHeader.Options.UseFont = true;
            this.colManualPriceChange.FieldName = "ManualPriceChange";
            this.colManualPriceChange.MinWidth = 80;
            this.colManualPriceChange.Name = "colManualPriceChange";
            this.colManualPriceChange.OptionsColumn.AllowEdit = false;
            this.colManualPriceChange.Width = 34;
            // 
            // colExtPrice2
            // 
            this.colExtPrice2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colExtPrice2.AppearanceCell.Options.UseFont = true;
            this.colExtPrice2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colExtPrice2.AppearanceHeader.Options.UseFont = true;
            this.colExtPrice2.FieldName = "ExtPrice";
            this.colExtPrice2.MinWidth = 80;
            this.colExtPrice2.Name = "colExtPrice2";
            this.colExtPrice2.OptionsColumn.AllowEdit = false;
            this.colExtPrice2.Width = 184;
            // 
            // colDiscPercent
            // 
            this.colDiscPercent.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDiscPercent.AppearanceCell.Options.UseFont = true;
            this.colDiscPercent.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colDiscPercent.AppearanceHeader.Options.UseFont = true;
            this.colDiscPercent.FieldName = "DiscPercent";
            this.colDiscPercent.MinWidth = 80;
            this.colDiscPercent.Name = "colDiscPercent";
            this.colDiscPercent.OptionsColumn.AllowEdit = false;
            this.colDiscPercent.Width = 83;
            // 
            // colCustomerEmail
            // 
            this.colCustomerEmail.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerEmail.AppearanceCell.Options.UseFont = true;
            this.colCustomerEmail.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerEmail.AppearanceHeader.Options.UseFont = true;
            this.colCustomerEmail.Caption = "Email";
            this.colCustomerEmail.FieldName = "CustomerEmail";
            this.colCustomerEmail.MinWidth = 80;
            this.colCustomerEmail.Name = "colCustomerEmail";
            this.colCustomerEmail.OptionsColumn.AllowEdit = false;
            this.colCustomerEmail.Width = 96;
            // 
            // colCustomerName
            // 
            this.colCustomerName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerName.AppearanceCell.Options.UseFont = true;
            this.colCustomerName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerName.AppearanceHeader.Options.UseFont = true;
            this.colCustomerName.Caption = "Full Name";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.MinWidth = 80;
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.Width = 127;
            // 
            // colCustomerPhone
            // 
            this.colCustomerPhone.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerPhone.AppearanceCell.Options.UseFont = true;
            this.colCustomerPhone.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCustomerPhone.AppearanceHeader.Options.UseFont = true;
            this.colCustomerPhone.Caption = "Phone";
            this.colCustomerPhone.FieldName = "CustomerPhone";
            this.colCustomerPhone.MinWidth = 80;
            this.colCustomerPhone.Name = "colCustomerPhone";
            this.colCustomerPhone.OptionsColumn.AllowEdit = false;
            this.colCustomerPhone.Width = 103;
            // 
            // colTransactionNumber2
            // 
            this.colTransactionNumber2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionNumber2.AppearanceCell.Options.UseFont = true;
            this.colTransactionNumber2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionNumber2.AppearanceHeader.Options.UseFont = true;
            this.colTransactionNumber2.FieldName = "TransactionNumber";
            this.colTransactionNumber2.MaxWidth = 150;
            this.colTransactionNumber2.MinWidth = 150;
            this.colTransactionNumber2.Name = "colTransactionNumber2";
            this.colTransactionNumber2.OptionsColumn.AllowEdit = false;
            this.colTransactionNumber2.Visible = true;
            this.colTransactionNumber2.VisibleIndex = 0;
            this.colTransactionNumber2.Width = 169;
            // 
            // colTransactionStatus1
            // 
            this.colTransactionStatus1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionStatus1.AppearanceCell.Options.UseFont = true;
            this.colTransactionStatus1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionStatus1.AppearanceHeader.Options.UseFont = true;
            this.colTransactionStatus1.FieldName = "TransactionStatus";
            this.colTransactionStatus1.MaxWidth = 134;
            this.colTransactionStatus1.MinWidth = 134;
            this.colTransactionStatus1.Name = "colTransactionStatus1";
            this.colTransactionStatus1.OptionsColumn.AllowEdit = false;
            this.colTransactionStatus1.Visible = true;
            this.colTransactionStatus1.VisibleIndex = 2;
            this.colTransactionStatus1.Width = 134;
            // 
            // colTransactionType1
            // 
            this.colTransactionType1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionType1.AppearanceCell.Options.UseFont = true;
            this.colTransactionType1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colTransactionType1.AppearanceHeader.Options.UseFont = true;
            this.colTransactionType1.FieldName = "TransactionType";
            this.colTransactionType1.MaxWidth = 122;
            this.colTransactionType1.MinWidth = 122;
            this.colTransactionType1.Name = "colTransactionType1";
            this.colTransactionType1.OptionsColumn.AllowEdit = false;
            this.colTransactionType1.Visible = true;
            this.colTransactionType1.VisibleIndex = 1;
            this.colTransactionType1.Width = 122;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControl.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageGeneral;
            this.tabControl.Size = new System.Drawing.Size(1105, 615);
            this.tabControl.TabIndex = 3;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabMisc,
            this.tabPageCustomerTransactions,
            this.tabPagePurchasedProducts,
            this.tabPageTransactionHistory,
            this.tabCustomerPriceBooks,
            this.tabWOHistory,
            this.tabSalesArchive});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControl_SelectedPageChanging);
            this.tabPageGeneral.Controls.Add(this.custTotalsGeneral);
            this.tabPageGeneral.Controls.Add(this.panelControl2);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(1103, 581);
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageGeneral_Paint);
            this.custTotalsGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.custTotalsGeneral.Location = new System.Drawing.Point(845, 3);
            this.custTotalsGeneral.Name = "custTotalsGeneral";
            this.custTotalsGeneral.Size = new System.Drawing.Size(247, 177);
            this.custTotalsGeneral.TabIndex = 1;
            this.custTotalsGeneral.Load += new System.EventHandler(this.custTotalsGeneral_Load);
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.Controls.Add(this.tablePanel1);
            this.panelControl2.Location = new System.Drawing.Point(3, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(840, 554);
            this.panelControl2.TabIndex = 38;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32.56F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F)});
            this.tablePanel1.Controls.Add(this.gcCustomerAddress);
            this.tablePanel1.Controls.Add(this.tablePanel8);

            this.tablePanel1.Controls.Add(this.lblCustomerAddresses);
            this.tablePanel1.Controls.Add(this.stackPanel1);

            this.tablePanel1.Controls.Add(this.chkFarmer);
            this.tablePanel1.Controls.Add(this.txtCompany);
            this.tablePanel1.Controls.Add(this.labelControl7);
            this.tablePanel1.Controls.Add(this.lblFirstName);
            this.tablePanel1.Controls.Add(this.groupNotes);
            this.tablePanel1.Controls.Add(this.chkInactive);
            this.tablePanel1.Controls.Add(this.txtMobilePhone);
            this.tablePanel1.Controls.Add(this.txtFirstName);
            this.tablePanel1.Controls.Add(this.txtAccountNumber);
            this.tablePanel1.Controls.Add(this.chkIsWholesaler);
            this.tablePanel1.Controls.Add(this.lblAccountNum);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.Controls.Add(this.txtTaxCertificateNum);
            this.tablePanel1.Controls.Add(this.txtFax);
            this.tablePanel1.Controls.Add(this.lblFax);
            this.tablePanel1.Controls.Add(this.txtEmail);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.Controls.Add(this.lblLastName);
            this.tablePanel1.Controls.Add(this.lblEmail);
            this.tablePanel1.Controls.Add(this.chkIsTaxExempt);
            this.tablePanel1.Controls.Add(this.txtLastName);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.Controls.Add(this.lblPhone);
            this.tablePanel1.Controls.Add(this.txtCustomerId);
            this.tablePanel1.Controls.Add(this.txtPhone);
            this.tablePanel1.Controls.Add(this.txtSuffix);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(3, 3);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 25F)});
            this.tablePanel1.Size = new System.Drawing.Size(834, 548);
            this.tablePanel1.TabIndex = 37;
            this.tablePanel1.SetColumn(this.gcCustomerAddress, 0);
            this.tablePanel1.SetColumnSpan(this.gcCustomerAddress, 8);
            this.gcCustomerAddress.DataSource = this.bsCustomerAddresses;
            this.gcCustomerAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCustomerAddress.Location = new System.Drawing.Point(3, 395);
            this.gcCustomerAddress.MainView = this.gvCustomerAddress;
            this.gcCustomerAddress.Name = "gcCustomerAddress";
            this.tablePanel1.SetRow(this.gcCustomerAddress, 7);
            this.gcCustomerAddress.Size = new System.Drawing.Size(648, 150);
            this.gcCustomerAddress.TabIndex = 16;
            this.gcCustomerAddress.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustomerAddress});
            this.bsCustomerAddresses.DataSource = typeof(EntityServices.ViewModels.CustomerAddressViewModel);
            this.gvCustomerAddress.ActiveFilterString = "[MarkedForDeletion] = False";
            this.gvCustomerAddress.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAddress1,
            this.colAddress2,
            this.colCity,
            this.colState,
            this.colZip,
            this.colNickName,
            this.colIsPrimary,
            this.colMarkedForDeletion});
            this.gvCustomerAddress.GridControl = this.gcCustomerAddress;
            this.gvCustomerAddress.Name = "gvCustomerAddress";
            this.gvCustomerAddress.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvCustomerAddress.OptionsBehavior.Editable = false;
            this.gvCustomerAddress.OptionsCustomization.AllowGroup = false;
            this.gvCustomerAddress.OptionsView.ShowGroupPanel = false;
            this.gvCustomerAddress.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCustomerAddress_FocusedRowChanged);
            this.colAddress1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colAddress1.AppearanceCell.Options.UseFont = true;
            this.colAddress1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAddress1.AppearanceHeader.Options.UseFont = true;
            this.colAddress1.FieldName = "Address1";
            this.colAddress1.Name = "colAddress1";
            this.colAddress1.Visible = true;
            this.colAddress1.VisibleIndex = 0;
            this.colAddress2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colAddress2.AppearanceCell.Options.UseFont = true;
            this.colAddress2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colAddress2.AppearanceHeader.Options.UseFont = true;
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.Name = "colAddress2";
            this.colAddress2.Visible = true;
            this.colAddress2.VisibleIndex = 1;
            this.colCity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCity.AppearanceCell.Options.UseFont = true;
            this.colCity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colCity.AppearanceHeader.Options.UseFont = true;
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 2;
            this.colState.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colState.AppearanceCell.Options.UseFont = true;
            this.colState.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colState.AppearanceHeader.Options.UseFont = true;
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.Visible = true;
            this.colState.VisibleIndex = 3;
            this.colZip.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colZip.AppearanceCell.Options.UseFont = true;
            this.colZip.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colZip.AppearanceHeader.Options.UseFont = true;
            this.colZip.FieldName = "Zip";
            this.colZip.Name = "colZip";
            this.colZip.Visible = true;
            this.colZip.VisibleIndex = 4;
            this.colNickName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNickName.AppearanceCell.Options.UseFont = true;
            this.colNickName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colNickName.AppearanceHeader.Options.UseFont = true;
            this.colNickName.FieldName = "NickName";
            this.colNickName.Name = "colNickName";
            this.colNickName.Visible = true;
            this.colNickName.VisibleIndex = 5;
            this.colIsPrimary.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colIsPrimary.AppearanceCell.Options.UseFont = true;
            this.colIsPrimary.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colIsPrimary.AppearanceHeader.Options.UseFont = true;
            this.colIsPrimary.FieldName = "IsPrimary";
            this.colIsPrimary.Name = "colIsPrimary";
            this.colIsPrimary.Visible = true;
            this.colIsPrimary.VisibleIndex = 6;
            this.colMarkedForDeletion.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colMarkedForDeletion.AppearanceCell.Options.UseFont = true;
            this.colMarkedForDeletion.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.colMarkedForDeletion.AppearanceHeader.Options.UseFont = true;
            this.colMarkedForDeletion.FieldName = "MarkedForDeletion";
            this.colMarkedForDeletion.Name = "colMarkedForDeletion";
            // 
            // tablePanel8
            // 
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 55F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F)});
            this.tablePanel1.SetColumn(this.tablePanel8, 8);
            this.tablePanel1.SetColumnSpan(this.tablePanel8, 3);
            this.tablePanel8.Controls.Add(this.btnAddImage);
            this.tablePanel8.Controls.Add(this.pictureBox1);
            this.tablePanel8.Controls.Add(this.btnClearImage);
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel8.Location = new System.Drawing.Point(657, 3);
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel1.SetRow(this.tablePanel8, 0);
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 90F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel1.SetRowSpan(this.tablePanel8, 5);
            this.tablePanel8.Size = new System.Drawing.Size(174, 94);
            this.tablePanel8.TabIndex = 40;
        }
    }
}
