namespace POS2_5.Reporting
{
    partial class ReportingBaseUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement17 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement18 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement19 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement20 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement21 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement22 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement23 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement24 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement25 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement26 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement27 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl5 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup6 = new DevExpress.XtraEditors.TileGroup();
            this.tileInventoryOnHand = new DevExpress.XtraEditors.TileItem();
            this.tileInventoryStockLevel = new DevExpress.XtraEditors.TileItem();
            this.tileInvQtyVarianceReport = new DevExpress.XtraEditors.TileItem();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileDailySales = new DevExpress.XtraEditors.TileItem();
            this.tileDepositsHistory = new DevExpress.XtraEditors.TileItem();
            this.tileHourlyUnitsSold = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerSales = new DevExpress.XtraEditors.TileItem();
            this.tileAvgPerTransaction = new DevExpress.XtraEditors.TileItem();
            this.tileTransactionTenderReport = new DevExpress.XtraEditors.TileItem();
            this.tileTillAdjusts = new DevExpress.XtraEditors.TileItem();
            this.tileSalesByItem = new DevExpress.XtraEditors.TileItem();
            this.tileEpsHistory = new DevExpress.XtraEditors.TileItem();
            this.tileCashDrawerCount = new DevExpress.XtraEditors.TileItem();
            this.tileStoreCreditList = new DevExpress.XtraEditors.TileItem();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.tileEmployeeSales = new DevExpress.XtraEditors.TileItem();
            this.tileItemSalesByEmployee = new DevExpress.XtraEditors.TileItem();
            this.tileTendersByEmployee = new DevExpress.XtraEditors.TileItem();
            this.tileTimeCard = new DevExpress.XtraEditors.TileItem();
            this.tileTimeCardDetail = new DevExpress.XtraEditors.TileItem();
            this.tileCommissionDetail = new DevExpress.XtraEditors.TileItem();
            this.tileCommissionSummary = new DevExpress.XtraEditors.TileItem();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tilsSalesByCategory = new DevExpress.XtraEditors.TileItem();
            this.tileSalesByDepartment = new DevExpress.XtraEditors.TileItem();
            this.tileTopSellers = new DevExpress.XtraEditors.TileItem();
            this.tileGroup5 = new DevExpress.XtraEditors.TileGroup();
            this.tileOpenSalesOrders = new DevExpress.XtraEditors.TileItem();
            this.tileSalesOrderJobCost = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompDeptYOY = new DevExpress.XtraEditors.TileItem();
            this.SuspendLayout();
            // 
            // tileControl5
            // 
            this.tileControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl5.Groups.Add(this.tileGroup6);
            this.tileControl5.Groups.Add(this.tileGroup2);
            this.tileControl5.Groups.Add(this.tileGroup3);
            this.tileControl5.Groups.Add(this.tileGroup1);
            this.tileControl5.Groups.Add(this.tileGroup5);
            this.tileControl5.Location = new System.Drawing.Point(0, 0);
            this.tileControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tileControl5.MaxId = 51;
            this.tileControl5.Name = "tileControl5";
            this.tileControl5.Padding = new System.Windows.Forms.Padding(21, 24, 21, 24);
            this.tileControl5.Position = 387;
            this.tileControl5.Size = new System.Drawing.Size(1247, 695);
            this.tileControl5.TabIndex = 7;
            this.tileControl5.Text = "Reports";
            // 
            // tileGroup6
            // 
            this.tileGroup6.Items.Add(this.tileInventoryOnHand);
            this.tileGroup6.Items.Add(this.tileInventoryStockLevel);
            this.tileGroup6.Items.Add(this.tileInvQtyVarianceReport);
            this.tileGroup6.Name = "tileGroup6";
            // 
            // tileInventoryOnHand
            // 
            tileItemElement1.Text = "Inventory On Hand";
            this.tileInventoryOnHand.Elements.Add(tileItemElement1);
            this.tileInventoryOnHand.Id = 30;
            this.tileInventoryOnHand.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileInventoryOnHand.Name = "tileInventoryOnHand";
            this.tileInventoryOnHand.Tag = "rpt_InventoryOnHandPOS";
            this.tileInventoryOnHand.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileInventoryOnHand_ItemClick);
            // 
            // tileInventoryStockLevel
            // 
            tileItemElement2.Text = "Inventory Stock Level";
            this.tileInventoryStockLevel.Elements.Add(tileItemElement2);
            this.tileInventoryStockLevel.Id = 31;
            this.tileInventoryStockLevel.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileInventoryStockLevel.Name = "tileInventoryStockLevel";
            this.tileInventoryStockLevel.Tag = "rpt_InventoryStockLevelPOS";
            this.tileInventoryStockLevel.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileInventoryOnHand_ItemClick);
            // 
            // tileInvQtyVarianceReport
            // 
            tileItemElement3.Text = "Inventory Qty Variance";
            this.tileInvQtyVarianceReport.Elements.Add(tileItemElement3);
            this.tileInvQtyVarianceReport.Id = 49;
            this.tileInvQtyVarianceReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileInvQtyVarianceReport.Name = "tileInvQtyVarianceReport";
            this.tileInvQtyVarianceReport.Tag = "rptInvQtyVariance_POS";
            this.tileInvQtyVarianceReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileInvQtyVarianceReport_ItemClick);
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileDailySales);
            this.tileGroup2.Items.Add(this.tileDepositsHistory);
            this.tileGroup2.Items.Add(this.tileHourlyUnitsSold);
            this.tileGroup2.Items.Add(this.tileCustomerSales);
            this.tileGroup2.Items.Add(this.tileAvgPerTransaction);
            this.tileGroup2.Items.Add(this.tileTransactionTenderReport);
            this.tileGroup2.Items.Add(this.tileTillAdjusts);
            this.tileGroup2.Items.Add(this.tileSalesByItem);
            this.tileGroup2.Items.Add(this.tileEpsHistory);
            this.tileGroup2.Items.Add(this.tileCashDrawerCount);
            this.tileGroup2.Items.Add(this.tileStoreCreditList);
            this.tileGroup2.Name = "tileGroup2";
            // 
            // tileDailySales
            // 
            tileItemElement4.Text = "Daily Sales Report";
            this.tileDailySales.Elements.Add(tileItemElement4);
            this.tileDailySales.Id = 29;
            this.tileDailySales.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileDailySales.Name = "tileDailySales";
            this.tileDailySales.Tag = "rpt_DailySalesPOS";
            this.tileDailySales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDailySales_ItemClick);
            // 
            // tileDepositsHistory
            // 
            tileItemElement5.Text = "Deposits History";
            this.tileDepositsHistory.Elements.Add(tileItemElement5);
            this.tileDepositsHistory.Id = 43;
            this.tileDepositsHistory.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileDepositsHistory.Name = "tileDepositsHistory";
            this.tileDepositsHistory.Tag = "rpt_DepositsHistoryPOS";
            this.tileDepositsHistory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTransactionTenderReport_ItemClick);
            // 
            // tileHourlyUnitsSold
            // 
            tileItemElement6.Text = "Hourly Units Sold";
            this.tileHourlyUnitsSold.Elements.Add(tileItemElement6);
            this.tileHourlyUnitsSold.Id = 32;
            this.tileHourlyUnitsSold.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileHourlyUnitsSold.Name = "tileHourlyUnitsSold";
            this.tileHourlyUnitsSold.Tag = "rpt_HourlyUnitsSoldPOS";
            this.tileHourlyUnitsSold.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerSales
            // 
            tileItemElement7.Text = "Customer Sales";
            this.tileCustomerSales.Elements.Add(tileItemElement7);
            this.tileCustomerSales.Id = 28;
            this.tileCustomerSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileCustomerSales.Name = "tileCustomerSales";
            this.tileCustomerSales.Tag = "rpt_CustomerSalesPOS";
            this.tileCustomerSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileAvgPerTransaction
            // 
            tileItemElement8.Text = "Avg Per Transaction";
            this.tileAvgPerTransaction.Elements.Add(tileItemElement8);
            this.tileAvgPerTransaction.Id = 33;
            this.tileAvgPerTransaction.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileAvgPerTransaction.Name = "tileAvgPerTransaction";
            this.tileAvgPerTransaction.Tag = "rpt_AvgPerTransactionPOS";
            this.tileAvgPerTransaction.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileTransactionTenderReport
            // 
            tileItemElement9.Text = "Transaction Tender Report";
            this.tileTransactionTenderReport.Elements.Add(tileItemElement9);
            this.tileTransactionTenderReport.Id = 36;
            this.tileTransactionTenderReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileTransactionTenderReport.Name = "tileTransactionTenderReport";
            this.tileTransactionTenderReport.Tag = "rpt_TransactionTenderReportPOS";
            this.tileTransactionTenderReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTransactionTenderReport_ItemClick);
            // 
            // tileTillAdjusts
            // 
            tileItemElement10.Text = "Till Adjusts";
            this.tileTillAdjusts.Elements.Add(tileItemElement10);
            this.tileTillAdjusts.Id = 47;
            this.tileTillAdjusts.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileTillAdjusts.Name = "tileTillAdjusts";
            this.tileTillAdjusts.Tag = "rpt_TillAdjustsPOS";
            this.tileTillAdjusts.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTillAdjusts_ItemClick);
            // 
            // tileSalesByItem
            // 
            tileItemElement11.Text = "Sales By Item";
            this.tileSalesByItem.Elements.Add(tileItemElement11);
            this.tileSalesByItem.Id = 17;
            this.tileSalesByItem.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileSalesByItem.Name = "tileSalesByItem";
            this.tileSalesByItem.Tag = "rpt_SalesByItemPOS";
            this.tileSalesByItem.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileEpsHistory
            // 
            tileItemElement12.Text = "EPS History";
            this.tileEpsHistory.Elements.Add(tileItemElement12);
            this.tileEpsHistory.Id = 44;
            this.tileEpsHistory.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileEpsHistory.Name = "tileEpsHistory";
            this.tileEpsHistory.Tag = "rpt_EpsHistoryPOS";
            this.tileEpsHistory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileEpsHistory_ItemClick);
            // 
            // tileCashDrawerCount
            // 
            tileItemElement13.Text = "Cash Drawer Counts";
            this.tileCashDrawerCount.Elements.Add(tileItemElement13);
            this.tileCashDrawerCount.Id = 46;
            this.tileCashDrawerCount.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileCashDrawerCount.Name = "tileCashDrawerCount";
            this.tileCashDrawerCount.Tag = "rpt_CashDrawerCountPOS";
            this.tileCashDrawerCount.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCashDrawerCount_ItemClick);
            // 
            // tileStoreCreditList
            // 
            tileItemElement14.Text = "Current Store Credit List";
            this.tileStoreCreditList.Elements.Add(tileItemElement14);
            this.tileStoreCreditList.Id = 48;
            this.tileStoreCreditList.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileStoreCreditList.Name = "tileStoreCreditList";
            this.tileStoreCreditList.Tag = "rpt_StoreCreditList_POS";
            this.tileStoreCreditList.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileStoreCreditList_ItemClick);
            // 
            // tileGroup3
            // 
            this.tileGroup3.Items.Add(this.tileEmployeeSales);
            this.tileGroup3.Items.Add(this.tileItemSalesByEmployee);
            this.tileGroup3.Items.Add(this.tileTendersByEmployee);
            this.tileGroup3.Items.Add(this.tileTimeCard);
            this.tileGroup3.Items.Add(this.tileTimeCardDetail);
            this.tileGroup3.Items.Add(this.tileCommissionDetail);
            this.tileGroup3.Items.Add(this.tileCommissionSummary);
            this.tileGroup3.Name = "tileGroup3";
            // 
            // tileEmployeeSales
            // 
            tileItemElement15.Text = "Employee Sales";
            this.tileEmployeeSales.Elements.Add(tileItemElement15);
            this.tileEmployeeSales.Id = 27;
            this.tileEmployeeSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileEmployeeSales.Name = "tileEmployeeSales";
            this.tileEmployeeSales.Tag = "rpt_EmployeeSalesPOS";
            this.tileEmployeeSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileItemSalesByEmployee
            // 
            tileItemElement16.Text = "Item Sales By Employee";
            this.tileItemSalesByEmployee.Elements.Add(tileItemElement16);
            this.tileItemSalesByEmployee.Id = 35;
            this.tileItemSalesByEmployee.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileItemSalesByEmployee.Name = "tileItemSalesByEmployee";
            this.tileItemSalesByEmployee.Tag = "rpt_ItemSalesByEmployeePOS";
            this.tileItemSalesByEmployee.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileTendersByEmployee
            // 
            tileItemElement17.Text = "Tenders By Employee";
            this.tileTendersByEmployee.Elements.Add(tileItemElement17);
            this.tileTendersByEmployee.Id = 38;
            this.tileTendersByEmployee.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileTendersByEmployee.Name = "tileTendersByEmployee";
            this.tileTendersByEmployee.Tag = "rpt_TendersByEmployeePOS";
            this.tileTendersByEmployee.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTransactionTenderReport_ItemClick);
            // 
            // tileTimeCard
            // 
            tileItemElement18.Text = "Time Card Summary";
            this.tileTimeCard.Elements.Add(tileItemElement18);
            this.tileTimeCard.Id = 39;
            this.tileTimeCard.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileTimeCard.Name = "tileTimeCard";
            this.tileTimeCard.Tag = "rpt_TimeCardPOS";
            this.tileTimeCard.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTimeCard_ItemClick);
            // 
            // tileTimeCardDetail
            // 
            tileItemElement19.Text = "Time Card Detail";
            this.tileTimeCardDetail.Elements.Add(tileItemElement19);
            this.tileTimeCardDetail.Id = 40;
            this.tileTimeCardDetail.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileTimeCardDetail.Name = "tileTimeCardDetail";
            this.tileTimeCardDetail.Tag = "rpt_TimeCardDetailPOS";
            this.tileTimeCardDetail.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTimeCard_ItemClick);
            // 
            // tileCommissionDetail
            // 
            tileItemElement20.Text = "Commission Detail";
            this.tileCommissionDetail.Elements.Add(tileItemElement20);
            this.tileCommissionDetail.Id = 42;
            this.tileCommissionDetail.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileCommissionDetail.Name = "tileCommissionDetail";
            this.tileCommissionDetail.Tag = "rpt_CommissionDetailPOS";
            this.tileCommissionDetail.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCommissionSummary_ItemClick);
            // 
            // tileCommissionSummary
            // 
            tileItemElement21.Text = "Commission Summary";
            this.tileCommissionSummary.Elements.Add(tileItemElement21);
            this.tileCommissionSummary.Id = 41;
            this.tileCommissionSummary.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileCommissionSummary.Name = "tileCommissionSummary";
            this.tileCommissionSummary.Tag = "rpt_CommissionSummaryPOS";
            this.tileCommissionSummary.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCommissionSummary_ItemClick);
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tilsSalesByCategory);
            this.tileGroup1.Items.Add(this.tileSalesByDepartment);
            this.tileGroup1.Items.Add(this.tileTopSellers);
            this.tileGroup1.Items.Add(this.tileSalesCompDeptYOY);
            this.tileGroup1.Name = "tileGroup1";
            // 
            // tilsSalesByCategory
            // 
            tileItemElement22.Text = "Sales By Category";
            this.tilsSalesByCategory.Elements.Add(tileItemElement22);
            this.tilsSalesByCategory.Id = 34;
            this.tilsSalesByCategory.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tilsSalesByCategory.Name = "tilsSalesByCategory";
            this.tilsSalesByCategory.Tag = "rpt_SalesByCategoryPOS";
            this.tilsSalesByCategory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileSalesByDepartment
            // 
            tileItemElement23.Text = "Sales By Department";
            this.tileSalesByDepartment.Elements.Add(tileItemElement23);
            this.tileSalesByDepartment.Id = 26;
            this.tileSalesByDepartment.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileSalesByDepartment.Name = "tileSalesByDepartment";
            this.tileSalesByDepartment.Tag = "rpt_SalesByDepartmentPOS";
            this.tileSalesByDepartment.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileTopSellers
            // 
            tileItemElement24.Text = "Top Sellers";
            this.tileTopSellers.Elements.Add(tileItemElement24);
            this.tileTopSellers.Id = 25;
            this.tileTopSellers.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileTopSellers.Name = "tileTopSellers";
            this.tileTopSellers.Tag = "rpt_TopSellersPOS";
            this.tileTopSellers.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileGroup5
            // 
            this.tileGroup5.Items.Add(this.tileOpenSalesOrders);
            this.tileGroup5.Items.Add(this.tileSalesOrderJobCost);
            this.tileGroup5.Name = "tileGroup5";
            // 
            // tileOpenSalesOrders
            // 
            tileItemElement25.Text = "Open Sales Orders";
            this.tileOpenSalesOrders.Elements.Add(tileItemElement25);
            this.tileOpenSalesOrders.Id = 37;
            this.tileOpenSalesOrders.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileOpenSalesOrders.Name = "tileOpenSalesOrders";
            this.tileOpenSalesOrders.Tag = "rpt_OpenSalesOrdersPOS";
            this.tileOpenSalesOrders.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileOpenSalesOrders_ItemClick);
            // 
            // tileSalesOrderJobCost
            // 
            tileItemElement26.Text = "Sales Order Job Cost";
            this.tileSalesOrderJobCost.Elements.Add(tileItemElement26);
            this.tileSalesOrderJobCost.Id = 45;
            this.tileSalesOrderJobCost.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileSalesOrderJobCost.Name = "tileSalesOrderJobCost";
            this.tileSalesOrderJobCost.Tag = "rpt_SalesOrderJobCostPOS";
            this.tileSalesOrderJobCost.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileOpenSalesOrders_ItemClick);
            // 
            // tileSalesCompDeptYOY
            // 
            tileItemElement27.Text = "Department Year Over Year";
            this.tileSalesCompDeptYOY.Elements.Add(tileItemElement27);
            this.tileSalesCompDeptYOY.Id = 50;
            this.tileSalesCompDeptYOY.ItemSize = DevExpress.XtraEditors.TileItemSize.Medium;
            this.tileSalesCompDeptYOY.Name = "tileSalesCompDeptYOY";
            this.tileSalesCompDeptYOY.Tag = "rpt_ProductSalesComp_POS";
            this.tileSalesCompDeptYOY.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // ReportingBaseUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileControl5);
            this.Name = "ReportingBaseUserControl";
            this.Size = new System.Drawing.Size(1247, 695);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TileControl tileControl5;
        private DevExpress.XtraEditors.TileGroup tileGroup6;
        private DevExpress.XtraEditors.TileItem tileSalesByItem;
        private DevExpress.XtraEditors.TileItem tileTopSellers;
        private DevExpress.XtraEditors.TileItem tileSalesByDepartment;
        private DevExpress.XtraEditors.TileItem tileEmployeeSales;
        private DevExpress.XtraEditors.TileItem tileCustomerSales;
        private DevExpress.XtraEditors.TileItem tileDailySales;
        private DevExpress.XtraEditors.TileItem tileInventoryOnHand;
        private DevExpress.XtraEditors.TileItem tileInventoryStockLevel;
        private DevExpress.XtraEditors.TileItem tileHourlyUnitsSold;
        private DevExpress.XtraEditors.TileItem tileAvgPerTransaction;
        private DevExpress.XtraEditors.TileItem tilsSalesByCategory;
        private DevExpress.XtraEditors.TileItem tileItemSalesByEmployee;
        private DevExpress.XtraEditors.TileItem tileTransactionTenderReport;
        private DevExpress.XtraEditors.TileItem tileOpenSalesOrders;
        private DevExpress.XtraEditors.TileItem tileTendersByEmployee;
        private DevExpress.XtraEditors.TileItem tileTimeCard;
        private DevExpress.XtraEditors.TileItem tileTimeCardDetail;
        private DevExpress.XtraEditors.TileItem tileCommissionSummary;
        private DevExpress.XtraEditors.TileItem tileCommissionDetail;
        private DevExpress.XtraEditors.TileItem tileDepositsHistory;
        private DevExpress.XtraEditors.TileItem tileEpsHistory;
        private DevExpress.XtraEditors.TileItem tileSalesOrderJobCost;
        private DevExpress.XtraEditors.TileItem tileCashDrawerCount;
        private DevExpress.XtraEditors.TileItem tileTillAdjusts;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileGroup tileGroup5;
        private DevExpress.XtraEditors.TileItem tileStoreCreditList;
        private DevExpress.XtraEditors.TileItem tileInvQtyVarianceReport;
        private DevExpress.XtraEditors.TileItem tileSalesCompDeptYOY;
    }
}
