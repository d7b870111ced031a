namespace POS2_5.Reporting
{
    partial class ReportingBaseUserControlV2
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
            DevExpress.XtraEditors.TileItemElement tileItemElement28 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement29 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement30 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement31 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement32 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement33 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement34 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement35 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement36 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement37 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement38 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement39 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement40 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement41 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement42 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement43 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement44 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement45 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement46 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement47 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement48 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement49 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement50 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement51 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement52 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement53 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement54 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement55 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement56 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement57 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement58 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement59 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement60 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement61 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement62 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement63 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement64 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement65 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl5 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileSalesCompDeptYOY = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompDeptMOM = new DevExpress.XtraEditors.TileItem();
            this.tile_SalesCompDeptQtr = new DevExpress.XtraEditors.TileItem();
            this.tileDeptMonthVsLast = new DevExpress.XtraEditors.TileItem();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.tileSalesCompCatYOY = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompCatMOM = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompCatQtr = new DevExpress.XtraEditors.TileItem();
            this.tileCatgCurrentVsLast = new DevExpress.XtraEditors.TileItem();
            this.tileGroup9 = new DevExpress.XtraEditors.TileGroup();
            this.tileSalesCompSubcatYOY = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompSubcatMOM = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompSubCatQtr = new DevExpress.XtraEditors.TileItem();
            this.tileSubCatgCurrentVsLast = new DevExpress.XtraEditors.TileItem();
            this.tileGroup10 = new DevExpress.XtraEditors.TileGroup();
            this.tileSalesCompStyle = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompBrand = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompStore = new DevExpress.XtraEditors.TileItem();
            this.tileSalesCompVendor = new DevExpress.XtraEditors.TileItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pageInventory = new DevExpress.XtraTab.XtraTabPage();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup7 = new DevExpress.XtraEditors.TileGroup();
            this.tileInventoryStockLevel = new DevExpress.XtraEditors.TileItem();
            this.tileInvQtyVarianceReport = new DevExpress.XtraEditors.TileItem();
            this.tileTheftReport = new DevExpress.XtraEditors.TileItem();
            this.tileSerialNumberHistoryReport = new DevExpress.XtraEditors.TileItem();
            this.tileSN_QuickSearch = new DevExpress.XtraEditors.TileItem();
            this.pageProductSales = new DevExpress.XtraTab.XtraTabPage();
            this.tileControl2 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup4 = new DevExpress.XtraEditors.TileGroup();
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
            this.tileTaxCollectedReport = new DevExpress.XtraEditors.TileItem();
            this.tileGroup6 = new DevExpress.XtraEditors.TileGroup();
            this.tilsSalesByCategory = new DevExpress.XtraEditors.TileItem();
            this.tileSalesByDepartment = new DevExpress.XtraEditors.TileItem();
            this.tileTopSellers = new DevExpress.XtraEditors.TileItem();
            this.tileGroup8 = new DevExpress.XtraEditors.TileGroup();
            this.tileOpenSalesOrders = new DevExpress.XtraEditors.TileItem();
            this.tileSalesOrderJobCost = new DevExpress.XtraEditors.TileItem();
            this.pageEmployee = new DevExpress.XtraTab.XtraTabPage();
            this.tileControl3 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileEmployeeSales = new DevExpress.XtraEditors.TileItem();
            this.tileItemSalesByEmployee = new DevExpress.XtraEditors.TileItem();
            this.tileTendersByEmployee = new DevExpress.XtraEditors.TileItem();
            this.tileTimeCard = new DevExpress.XtraEditors.TileItem();
            this.tileTimeCardDetail = new DevExpress.XtraEditors.TileItem();
            this.tileCommissionDetail = new DevExpress.XtraEditors.TileItem();
            this.tileCommissionSummary = new DevExpress.XtraEditors.TileItem();
            this.pageSalesComp = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tileControl4 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup5 = new DevExpress.XtraEditors.TileGroup();
            this.tileCustMarketingStores = new DevExpress.XtraEditors.TileItem();
            this.tileItemSalesByCustomer = new DevExpress.XtraEditors.TileItem();
            this.tileStoreCreditAudit = new DevExpress.XtraEditors.TileItem();
            this.tileCustMarketingBrand = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerArReport = new DevExpress.XtraEditors.TileItem();
            this.tileSmsHistory = new DevExpress.XtraEditors.TileItem();
            this.tileGroup12 = new DevExpress.XtraEditors.TileGroup();
            this.tileCustMarketingCustomer = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerItemSales = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerHistorySummary = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerHistoryDetail = new DevExpress.XtraEditors.TileItem();
            this.tileGroup11 = new DevExpress.XtraEditors.TileGroup();
            this.tileCustomerMarketingData = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerMarketingByDepartment = new DevExpress.XtraEditors.TileItem();
            this.tileCustomerMarketingByCategory = new DevExpress.XtraEditors.TileItem();
            this.tileCustMarketingSubCat = new DevExpress.XtraEditors.TileItem();
            this.tileCustMarketingVendor = new DevExpress.XtraEditors.TileItem();
            this.tileCustMarketingStoreCredit = new DevExpress.XtraEditors.TileItem();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup13 = new DevExpress.XtraEditors.TileGroup();
            this.tileCustMarketingState = new DevExpress.XtraEditors.TileItem();
            this.tileCustMarketingCity = new DevExpress.XtraEditors.TileItem();
            this.tileCustMarketingZip = new DevExpress.XtraEditors.TileItem();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.pageInventory.SuspendLayout();
            this.pageProductSales.SuspendLayout();
            this.pageEmployee.SuspendLayout();
            this.pageSalesComp.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tileControl5
            // 
            this.tileControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl5.Groups.Add(this.tileGroup1);
            this.tileControl5.Groups.Add(this.tileGroup3);
            this.tileControl5.Groups.Add(this.tileGroup9);
            this.tileControl5.Groups.Add(this.tileGroup10);
            this.tileControl5.Location = new System.Drawing.Point(0, 0);
            this.tileControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tileControl5.MaxId = 69;
            this.tileControl5.Name = "tileControl5";
            this.tileControl5.Padding = new System.Windows.Forms.Padding(21, 24, 21, 24);
            this.tileControl5.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollBar;
            this.tileControl5.Size = new System.Drawing.Size(1245, 661);
            this.tileControl5.TabIndex = 7;
            this.tileControl5.Text = "Reports";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileSalesCompDeptYOY);
            this.tileGroup1.Items.Add(this.tileSalesCompDeptMOM);
            this.tileGroup1.Items.Add(this.tile_SalesCompDeptQtr);
            this.tileGroup1.Items.Add(this.tileDeptMonthVsLast);
            this.tileGroup1.Name = "tileGroup1";
            // 
            // tileSalesCompDeptYOY
            // 
            tileItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement1.Appearance.Normal.Options.UseFont = true;
            tileItemElement1.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement1.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement1.Text = "Department Year Over Year";
            this.tileSalesCompDeptYOY.Elements.Add(tileItemElement1);
            this.tileSalesCompDeptYOY.Id = 50;
            this.tileSalesCompDeptYOY.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompDeptYOY.Name = "tileSalesCompDeptYOY";
            this.tileSalesCompDeptYOY.Tag = "rpt_ProductSalesComp_POS";
            this.tileSalesCompDeptYOY.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompDeptMOM
            // 
            tileItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement2.Appearance.Normal.Options.UseFont = true;
            tileItemElement2.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement2.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement2.Text = "Department Month Over Month";
            this.tileSalesCompDeptMOM.Elements.Add(tileItemElement2);
            this.tileSalesCompDeptMOM.Id = 53;
            this.tileSalesCompDeptMOM.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompDeptMOM.Name = "tileSalesCompDeptMOM";
            this.tileSalesCompDeptMOM.Tag = "rpt_SalesCompDeptMonth_POS:2";
            this.tileSalesCompDeptMOM.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tile_SalesCompDeptQtr
            // 
            tileItemElement3.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement3.Appearance.Normal.Options.UseFont = true;
            tileItemElement3.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement3.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement3.Text = "Department Quarter Over Quarter";
            this.tile_SalesCompDeptQtr.Elements.Add(tileItemElement3);
            this.tile_SalesCompDeptQtr.Id = 54;
            this.tile_SalesCompDeptQtr.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tile_SalesCompDeptQtr.Name = "tile_SalesCompDeptQtr";
            this.tile_SalesCompDeptQtr.Tag = "rpt_SalesCompDeptQtr_POS:5";
            this.tile_SalesCompDeptQtr.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileDeptMonthVsLast
            // 
            tileItemElement4.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement4.Appearance.Normal.Options.UseFont = true;
            tileItemElement4.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement4.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement4.Text = "Department Current vs Last Month";
            this.tileDeptMonthVsLast.Elements.Add(tileItemElement4);
            this.tileDeptMonthVsLast.Id = 65;
            this.tileDeptMonthVsLast.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileDeptMonthVsLast.Name = "tileDeptMonthVsLast";
            this.tileDeptMonthVsLast.Tag = "rptDeptMonthVsLast_POS:6";
            this.tileDeptMonthVsLast.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileGroup3
            // 
            this.tileGroup3.Items.Add(this.tileSalesCompCatYOY);
            this.tileGroup3.Items.Add(this.tileSalesCompCatMOM);
            this.tileGroup3.Items.Add(this.tileSalesCompCatQtr);
            this.tileGroup3.Items.Add(this.tileCatgCurrentVsLast);
            this.tileGroup3.Name = "tileGroup3";
            // 
            // tileSalesCompCatYOY
            // 
            tileItemElement5.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement5.Appearance.Normal.Options.UseFont = true;
            tileItemElement5.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement5.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement5.Text = "Category Year Over Year";
            this.tileSalesCompCatYOY.Elements.Add(tileItemElement5);
            this.tileSalesCompCatYOY.Id = 55;
            this.tileSalesCompCatYOY.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompCatYOY.Name = "tileSalesCompCatYOY";
            this.tileSalesCompCatYOY.Tag = "rpt_SalesCompCatg_POS";
            this.tileSalesCompCatYOY.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompCatMOM
            // 
            tileItemElement6.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement6.Appearance.Normal.Options.UseFont = true;
            tileItemElement6.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement6.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement6.Text = "Category Month Over Month";
            this.tileSalesCompCatMOM.Elements.Add(tileItemElement6);
            this.tileSalesCompCatMOM.Id = 56;
            this.tileSalesCompCatMOM.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompCatMOM.Name = "tileSalesCompCatMOM";
            this.tileSalesCompCatMOM.Tag = "rpt_SalesCompCatgMonth_POS:2";
            this.tileSalesCompCatMOM.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompCatQtr
            // 
            tileItemElement7.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement7.Appearance.Normal.Options.UseFont = true;
            tileItemElement7.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement7.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement7.Text = "Category Quarter Over Quarter";
            this.tileSalesCompCatQtr.Elements.Add(tileItemElement7);
            this.tileSalesCompCatQtr.Id = 57;
            this.tileSalesCompCatQtr.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompCatQtr.Name = "tileSalesCompCatQtr";
            this.tileSalesCompCatQtr.Tag = "rpt_SalesCompCatgQrt_POS:5";
            this.tileSalesCompCatQtr.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileCatgCurrentVsLast
            // 
            tileItemElement8.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement8.Appearance.Normal.Options.UseFont = true;
            tileItemElement8.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement8.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement8.Text = "Category Current Vs Last Month";
            this.tileCatgCurrentVsLast.Elements.Add(tileItemElement8);
            this.tileCatgCurrentVsLast.Id = 67;
            this.tileCatgCurrentVsLast.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCatgCurrentVsLast.Name = "tileCatgCurrentVsLast";
            this.tileCatgCurrentVsLast.Tag = "rptCatgCurrentVsLast_POS:6";
            this.tileCatgCurrentVsLast.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileGroup9
            // 
            this.tileGroup9.Items.Add(this.tileSalesCompSubcatYOY);
            this.tileGroup9.Items.Add(this.tileSalesCompSubcatMOM);
            this.tileGroup9.Items.Add(this.tileSalesCompSubCatQtr);
            this.tileGroup9.Items.Add(this.tileSubCatgCurrentVsLast);
            this.tileGroup9.Name = "tileGroup9";
            // 
            // tileSalesCompSubcatYOY
            // 
            tileItemElement9.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement9.Appearance.Normal.Options.UseFont = true;
            tileItemElement9.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement9.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement9.Text = "SubCategory Year Over Year";
            this.tileSalesCompSubcatYOY.Elements.Add(tileItemElement9);
            this.tileSalesCompSubcatYOY.Id = 58;
            this.tileSalesCompSubcatYOY.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompSubcatYOY.Name = "tileSalesCompSubcatYOY";
            this.tileSalesCompSubcatYOY.Tag = "rpt_SalesCompSubCat_POS";
            this.tileSalesCompSubcatYOY.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompSubcatMOM
            // 
            tileItemElement10.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement10.Appearance.Normal.Options.UseFont = true;
            tileItemElement10.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement10.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement10.Text = "SubCategory Month Over Month";
            this.tileSalesCompSubcatMOM.Elements.Add(tileItemElement10);
            this.tileSalesCompSubcatMOM.Id = 59;
            this.tileSalesCompSubcatMOM.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompSubcatMOM.Name = "tileSalesCompSubcatMOM";
            this.tileSalesCompSubcatMOM.Tag = "rpt_SalesCompSubCatMonth_POS:2";
            this.tileSalesCompSubcatMOM.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompSubCatQtr
            // 
            tileItemElement11.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement11.Appearance.Normal.Options.UseFont = true;
            tileItemElement11.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement11.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement11.Text = "SubCategory Quarter Over Quarter";
            this.tileSalesCompSubCatQtr.Elements.Add(tileItemElement11);
            this.tileSalesCompSubCatQtr.Id = 60;
            this.tileSalesCompSubCatQtr.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompSubCatQtr.Name = "tileSalesCompSubCatQtr";
            this.tileSalesCompSubCatQtr.Tag = "rpt_SalesCompSubCatQtr_POS:5";
            this.tileSalesCompSubCatQtr.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSubCatgCurrentVsLast
            // 
            tileItemElement12.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement12.Appearance.Normal.Options.UseFont = true;
            tileItemElement12.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement12.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement12.Text = "SubCategory Current Vs Last Month";
            this.tileSubCatgCurrentVsLast.Elements.Add(tileItemElement12);
            this.tileSubCatgCurrentVsLast.Id = 68;
            this.tileSubCatgCurrentVsLast.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSubCatgCurrentVsLast.Name = "tileSubCatgCurrentVsLast";
            this.tileSubCatgCurrentVsLast.Tag = "rptSubCatgCurrentVsLast_POS:6";
            this.tileSubCatgCurrentVsLast.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileGroup10
            // 
            this.tileGroup10.Items.Add(this.tileSalesCompStyle);
            this.tileGroup10.Items.Add(this.tileSalesCompBrand);
            this.tileGroup10.Items.Add(this.tileSalesCompStore);
            this.tileGroup10.Items.Add(this.tileSalesCompVendor);
            this.tileGroup10.Name = "tileGroup10";
            // 
            // tileSalesCompStyle
            // 
            tileItemElement13.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement13.Appearance.Normal.Options.UseFont = true;
            tileItemElement13.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement13.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement13.Text = "Compare By Style";
            this.tileSalesCompStyle.Elements.Add(tileItemElement13);
            this.tileSalesCompStyle.Id = 61;
            this.tileSalesCompStyle.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompStyle.Name = "tileSalesCompStyle";
            this.tileSalesCompStyle.Tag = "rpt_SalesCompStyle_POS";
            this.tileSalesCompStyle.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompBrand
            // 
            tileItemElement14.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement14.Appearance.Normal.Options.UseFont = true;
            tileItemElement14.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement14.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement14.Text = "Compare By Brand";
            this.tileSalesCompBrand.Elements.Add(tileItemElement14);
            this.tileSalesCompBrand.Id = 62;
            this.tileSalesCompBrand.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompBrand.Name = "tileSalesCompBrand";
            this.tileSalesCompBrand.Tag = "rpt_SalesCompBrand_POS";
            this.tileSalesCompBrand.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompStore
            // 
            tileItemElement15.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement15.Appearance.Normal.Options.UseFont = true;
            tileItemElement15.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement15.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement15.Text = "Compare By Store";
            this.tileSalesCompStore.Elements.Add(tileItemElement15);
            this.tileSalesCompStore.Id = 63;
            this.tileSalesCompStore.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompStore.Name = "tileSalesCompStore";
            this.tileSalesCompStore.Tag = "rpt_SalesCompStore_POS";
            this.tileSalesCompStore.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // tileSalesCompVendor
            // 
            tileItemElement16.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement16.Appearance.Normal.Options.UseFont = true;
            tileItemElement16.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement16.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement16.Text = "Compare By Primary Vendor";
            this.tileSalesCompVendor.Elements.Add(tileItemElement16);
            this.tileSalesCompVendor.Id = 64;
            this.tileSalesCompVendor.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesCompVendor.Name = "tileSalesCompVendor";
            this.tileSalesCompVendor.Tag = "rpt_SalesCompVendor_POS";
            this.tileSalesCompVendor.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesCompDeptYOY_ItemClick);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.pageInventory;
            this.xtraTabControl1.Size = new System.Drawing.Size(1247, 695);
            this.xtraTabControl1.TabIndex = 8;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageInventory,
            this.pageProductSales,
            this.pageEmployee,
            this.pageSalesComp,
            this.xtraTabPage1});
            // 
            // pageInventory
            // 
            this.pageInventory.Controls.Add(this.tileControl1);
            this.pageInventory.Name = "pageInventory";
            this.pageInventory.Size = new System.Drawing.Size(1245, 661);
            this.pageInventory.Text = "Inventory";
            // 
            // tileControl1
            // 
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup7);
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tileControl1.MaxId = 6;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollBar;
            this.tileControl1.Size = new System.Drawing.Size(1245, 661);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup7
            // 
            this.tileGroup7.Items.Add(this.tileInventoryStockLevel);
            this.tileGroup7.Items.Add(this.tileInvQtyVarianceReport);
            this.tileGroup7.Items.Add(this.tileTheftReport);
            this.tileGroup7.Items.Add(this.tileSerialNumberHistoryReport);
            this.tileGroup7.Items.Add(this.tileSN_QuickSearch);
            this.tileGroup7.Name = "tileGroup7";
            // 
            // tileInventoryStockLevel
            // 
            tileItemElement17.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement17.Appearance.Normal.Options.UseFont = true;
            tileItemElement17.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement17.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement17.Text = "Inventory Stock Level";
            this.tileInventoryStockLevel.Elements.Add(tileItemElement17);
            this.tileInventoryStockLevel.Id = 1;
            this.tileInventoryStockLevel.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileInventoryStockLevel.Name = "tileInventoryStockLevel";
            this.tileInventoryStockLevel.Tag = "rpt_InventoryStockLevelPOS";
            this.tileInventoryStockLevel.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileInventoryOnHand_ItemClick);
            // 
            // tileInvQtyVarianceReport
            // 
            tileItemElement18.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement18.Appearance.Normal.Options.UseFont = true;
            tileItemElement18.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement18.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement18.Text = "Inventory Qty Variance";
            this.tileInvQtyVarianceReport.Elements.Add(tileItemElement18);
            this.tileInvQtyVarianceReport.Id = 2;
            this.tileInvQtyVarianceReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileInvQtyVarianceReport.Name = "tileInvQtyVarianceReport";
            this.tileInvQtyVarianceReport.Tag = "rptInvQtyVariance_POS";
            this.tileInvQtyVarianceReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileInvQtyVarianceReport_ItemClick);
            // 
            // tileTheftReport
            // 
            tileItemElement19.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement19.Appearance.Normal.Options.UseFont = true;
            tileItemElement19.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement19.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement19.Text = "Theft Report";
            this.tileTheftReport.Elements.Add(tileItemElement19);
            this.tileTheftReport.Id = 3;
            this.tileTheftReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTheftReport.Name = "tileTheftReport";
            this.tileTheftReport.Tag = "rpt_TheftReport_POS";
            this.tileTheftReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTheftReport_ItemClick);
            // 
            // tileSerialNumberHistoryReport
            // 
            tileItemElement20.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement20.Appearance.Normal.Options.UseFont = true;
            tileItemElement20.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement20.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement20.Text = "Serial Number History";
            this.tileSerialNumberHistoryReport.Elements.Add(tileItemElement20);
            this.tileSerialNumberHistoryReport.Id = 4;
            this.tileSerialNumberHistoryReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSerialNumberHistoryReport.Name = "tileSerialNumberHistoryReport";
            this.tileSerialNumberHistoryReport.Tag = "rpt_SerialNumberAudits_POS";
            this.tileSerialNumberHistoryReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSerialNumberHistoryReport_ItemClick);
            // 
            // tileSN_QuickSearch
            // 
            tileItemElement21.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement21.Appearance.Normal.Options.UseFont = true;
            tileItemElement21.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement21.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement21.Text = "Serial Number Lookup";
            this.tileSN_QuickSearch.Elements.Add(tileItemElement21);
            this.tileSN_QuickSearch.Id = 5;
            this.tileSN_QuickSearch.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSN_QuickSearch.Name = "tileSN_QuickSearch";
            this.tileSN_QuickSearch.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSN_QuickSearch_ItemClick);
            // 
            // pageProductSales
            // 
            this.pageProductSales.Controls.Add(this.tileControl2);
            this.pageProductSales.Name = "pageProductSales";
            this.pageProductSales.Size = new System.Drawing.Size(1245, 661);
            this.pageProductSales.Text = "Product Sales";
            // 
            // tileControl2
            // 
            this.tileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl2.Groups.Add(this.tileGroup4);
            this.tileControl2.Groups.Add(this.tileGroup6);
            this.tileControl2.Groups.Add(this.tileGroup8);
            this.tileControl2.Location = new System.Drawing.Point(0, 0);
            this.tileControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tileControl2.MaxId = 60;
            this.tileControl2.Name = "tileControl2";
            this.tileControl2.Padding = new System.Windows.Forms.Padding(21, 24, 21, 24);
            this.tileControl2.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollBar;
            this.tileControl2.Size = new System.Drawing.Size(1245, 661);
            this.tileControl2.TabIndex = 8;
            this.tileControl2.Text = "Reports";
            // 
            // tileGroup4
            // 
            this.tileGroup4.Items.Add(this.tileDailySales);
            this.tileGroup4.Items.Add(this.tileDepositsHistory);
            this.tileGroup4.Items.Add(this.tileHourlyUnitsSold);
            this.tileGroup4.Items.Add(this.tileCustomerSales);
            this.tileGroup4.Items.Add(this.tileAvgPerTransaction);
            this.tileGroup4.Items.Add(this.tileTransactionTenderReport);
            this.tileGroup4.Items.Add(this.tileTillAdjusts);
            this.tileGroup4.Items.Add(this.tileSalesByItem);
            this.tileGroup4.Items.Add(this.tileEpsHistory);
            this.tileGroup4.Items.Add(this.tileCashDrawerCount);
            this.tileGroup4.Items.Add(this.tileStoreCreditList);
            this.tileGroup4.Items.Add(this.tileTaxCollectedReport);
            this.tileGroup4.Name = "tileGroup4";
            // 
            // tileDailySales
            // 
            tileItemElement22.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement22.Appearance.Normal.Options.UseFont = true;
            tileItemElement22.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement22.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement22.Text = "Daily Sales Report";
            this.tileDailySales.Elements.Add(tileItemElement22);
            this.tileDailySales.Id = 51;
            this.tileDailySales.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileDailySales.Name = "tileDailySales";
            this.tileDailySales.Tag = "rpt_DailySalesPOS";
            this.tileDailySales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileDailySales_ItemClick);
            // 
            // tileDepositsHistory
            // 
            tileItemElement23.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement23.Appearance.Normal.Options.UseFont = true;
            tileItemElement23.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement23.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement23.Text = "Deposits History";
            this.tileDepositsHistory.Elements.Add(tileItemElement23);
            this.tileDepositsHistory.Id = 52;
            this.tileDepositsHistory.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileDepositsHistory.Name = "tileDepositsHistory";
            this.tileDepositsHistory.Tag = "rpt_DepositsHistoryPOS";
            this.tileDepositsHistory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTransactionTenderReport_ItemClick);
            // 
            // tileHourlyUnitsSold
            // 
            tileItemElement24.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement24.Appearance.Normal.Options.UseFont = true;
            tileItemElement24.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement24.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement24.Text = "Hourly Units Sold";
            this.tileHourlyUnitsSold.Elements.Add(tileItemElement24);
            this.tileHourlyUnitsSold.Id = 32;
            this.tileHourlyUnitsSold.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileHourlyUnitsSold.Name = "tileHourlyUnitsSold";
            this.tileHourlyUnitsSold.Tag = "rpt_HourlyUnitsSoldPOS";
            this.tileHourlyUnitsSold.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerSales
            // 
            tileItemElement25.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement25.Appearance.Normal.Options.UseFont = true;
            tileItemElement25.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement25.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement25.Text = "Customer Sales";
            this.tileCustomerSales.Elements.Add(tileItemElement25);
            this.tileCustomerSales.Id = 28;
            this.tileCustomerSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerSales.Name = "tileCustomerSales";
            this.tileCustomerSales.Tag = "rpt_CustomerSalesPOS";
            this.tileCustomerSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileAvgPerTransaction
            // 
            tileItemElement26.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement26.Appearance.Normal.Options.UseFont = true;
            tileItemElement26.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement26.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement26.Text = "Avg Per Transaction";
            this.tileAvgPerTransaction.Elements.Add(tileItemElement26);
            this.tileAvgPerTransaction.Id = 33;
            this.tileAvgPerTransaction.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileAvgPerTransaction.Name = "tileAvgPerTransaction";
            this.tileAvgPerTransaction.Tag = "rpt_AvgPerTransactionPOS";
            this.tileAvgPerTransaction.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileTransactionTenderReport
            // 
            tileItemElement27.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement27.Appearance.Normal.Options.UseFont = true;
            tileItemElement27.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement27.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement27.Text = "Transaction Tender Report";
            this.tileTransactionTenderReport.Elements.Add(tileItemElement27);
            this.tileTransactionTenderReport.Id = 36;
            this.tileTransactionTenderReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTransactionTenderReport.Name = "tileTransactionTenderReport";
            this.tileTransactionTenderReport.Tag = "rpt_TransactionTenderReportPOS";
            this.tileTransactionTenderReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTransactionTenderReport_ItemClick);
            // 
            // tileTillAdjusts
            // 
            tileItemElement28.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement28.Appearance.Normal.Options.UseFont = true;
            tileItemElement28.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement28.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement28.Text = "Till Adjusts";
            this.tileTillAdjusts.Elements.Add(tileItemElement28);
            this.tileTillAdjusts.Id = 47;
            this.tileTillAdjusts.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTillAdjusts.Name = "tileTillAdjusts";
            this.tileTillAdjusts.Tag = "rpt_TillAdjustsPOS";
            this.tileTillAdjusts.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTillAdjusts_ItemClick);
            // 
            // tileSalesByItem
            // 
            tileItemElement29.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement29.Appearance.Normal.Options.UseFont = true;
            tileItemElement29.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement29.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement29.Text = "Sales By Item";
            this.tileSalesByItem.Elements.Add(tileItemElement29);
            this.tileSalesByItem.Id = 17;
            this.tileSalesByItem.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesByItem.Name = "tileSalesByItem";
            this.tileSalesByItem.Tag = "rpt_SalesByItemPOS";
            this.tileSalesByItem.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileEpsHistory
            // 
            tileItemElement30.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement30.Appearance.Normal.Options.UseFont = true;
            tileItemElement30.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement30.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement30.Text = "EPS History";
            this.tileEpsHistory.Elements.Add(tileItemElement30);
            this.tileEpsHistory.Id = 44;
            this.tileEpsHistory.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileEpsHistory.Name = "tileEpsHistory";
            this.tileEpsHistory.Tag = "rpt_EpsHistoryPOS";
            this.tileEpsHistory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileEpsHistory_ItemClick);
            // 
            // tileCashDrawerCount
            // 
            tileItemElement31.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement31.Appearance.Normal.Options.UseFont = true;
            tileItemElement31.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement31.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement31.Text = "Cash Drawer Counts";
            this.tileCashDrawerCount.Elements.Add(tileItemElement31);
            this.tileCashDrawerCount.Id = 46;
            this.tileCashDrawerCount.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCashDrawerCount.Name = "tileCashDrawerCount";
            this.tileCashDrawerCount.Tag = "rpt_CashDrawerCountPOS";
            this.tileCashDrawerCount.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCashDrawerCount_ItemClick);
            // 
            // tileStoreCreditList
            // 
            tileItemElement32.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement32.Appearance.Normal.Options.UseFont = true;
            tileItemElement32.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement32.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement32.Text = "Current Store Credit List";
            this.tileStoreCreditList.Elements.Add(tileItemElement32);
            this.tileStoreCreditList.Id = 48;
            this.tileStoreCreditList.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileStoreCreditList.Name = "tileStoreCreditList";
            this.tileStoreCreditList.Tag = "rpt_StoreCreditList_POS";
            this.tileStoreCreditList.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileStoreCreditList_ItemClick);
            // 
            // tileTaxCollectedReport
            // 
            tileItemElement33.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement33.Appearance.Normal.Options.UseFont = true;
            tileItemElement33.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement33.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement33.Text = "Taxes Collected";
            this.tileTaxCollectedReport.Elements.Add(tileItemElement33);
            this.tileTaxCollectedReport.Id = 59;
            this.tileTaxCollectedReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTaxCollectedReport.Name = "tileTaxCollectedReport";
            this.tileTaxCollectedReport.Tag = "rpt_TaxGroup_POS";
            this.tileTaxCollectedReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTaxCollectedReport_ItemClick);
            // 
            // tileGroup6
            // 
            this.tileGroup6.Items.Add(this.tilsSalesByCategory);
            this.tileGroup6.Items.Add(this.tileSalesByDepartment);
            this.tileGroup6.Items.Add(this.tileTopSellers);
            this.tileGroup6.Name = "tileGroup6";
            // 
            // tilsSalesByCategory
            // 
            tileItemElement34.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement34.Appearance.Normal.Options.UseFont = true;
            tileItemElement34.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement34.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement34.Text = "Sales By Category";
            this.tilsSalesByCategory.Elements.Add(tileItemElement34);
            this.tilsSalesByCategory.Id = 53;
            this.tilsSalesByCategory.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tilsSalesByCategory.Name = "tilsSalesByCategory";
            this.tilsSalesByCategory.Tag = "rpt_SalesByCategoryPOS";
            this.tilsSalesByCategory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileSalesByDepartment
            // 
            tileItemElement35.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement35.Appearance.Normal.Options.UseFont = true;
            tileItemElement35.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement35.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement35.Text = "Sales By Department";
            this.tileSalesByDepartment.Elements.Add(tileItemElement35);
            this.tileSalesByDepartment.Id = 54;
            this.tileSalesByDepartment.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesByDepartment.Name = "tileSalesByDepartment";
            this.tileSalesByDepartment.Tag = "rpt_SalesByDepartmentPOS";
            this.tileSalesByDepartment.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileTopSellers
            // 
            tileItemElement36.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement36.Appearance.Normal.Options.UseFont = true;
            tileItemElement36.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement36.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement36.Text = "Top Sellers";
            this.tileTopSellers.Elements.Add(tileItemElement36);
            this.tileTopSellers.Id = 55;
            this.tileTopSellers.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTopSellers.Name = "tileTopSellers";
            this.tileTopSellers.Tag = "rpt_TopSellersPOS";
            this.tileTopSellers.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileGroup8
            // 
            this.tileGroup8.Items.Add(this.tileOpenSalesOrders);
            this.tileGroup8.Items.Add(this.tileSalesOrderJobCost);
            this.tileGroup8.Name = "tileGroup8";
            // 
            // tileOpenSalesOrders
            // 
            tileItemElement37.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement37.Appearance.Normal.Options.UseFont = true;
            tileItemElement37.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement37.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement37.Text = "Open Sales Orders";
            this.tileOpenSalesOrders.Elements.Add(tileItemElement37);
            this.tileOpenSalesOrders.Id = 57;
            this.tileOpenSalesOrders.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileOpenSalesOrders.Name = "tileOpenSalesOrders";
            this.tileOpenSalesOrders.Tag = "rpt_OpenSalesOrdersPOS";
            this.tileOpenSalesOrders.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileOpenSalesOrders_ItemClick);
            // 
            // tileSalesOrderJobCost
            // 
            tileItemElement38.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement38.Appearance.Normal.Options.UseFont = true;
            tileItemElement38.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement38.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement38.Text = "Sales Order Job Cost";
            this.tileSalesOrderJobCost.Elements.Add(tileItemElement38);
            this.tileSalesOrderJobCost.Id = 58;
            this.tileSalesOrderJobCost.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSalesOrderJobCost.Name = "tileSalesOrderJobCost";
            this.tileSalesOrderJobCost.Tag = "rpt_SalesOrderJobCostPOS";
            this.tileSalesOrderJobCost.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileOpenSalesOrders_ItemClick);
            // 
            // pageEmployee
            // 
            this.pageEmployee.Controls.Add(this.tileControl3);
            this.pageEmployee.Name = "pageEmployee";
            this.pageEmployee.Size = new System.Drawing.Size(1245, 661);
            this.pageEmployee.Text = "Employee";
            // 
            // tileControl3
            // 
            this.tileControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl3.Groups.Add(this.tileGroup2);
            this.tileControl3.Location = new System.Drawing.Point(0, 0);
            this.tileControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tileControl3.MaxId = 53;
            this.tileControl3.Name = "tileControl3";
            this.tileControl3.Padding = new System.Windows.Forms.Padding(21, 24, 21, 24);
            this.tileControl3.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.None;
            this.tileControl3.Size = new System.Drawing.Size(1245, 661);
            this.tileControl3.TabIndex = 8;
            this.tileControl3.Text = "Reports";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileEmployeeSales);
            this.tileGroup2.Items.Add(this.tileItemSalesByEmployee);
            this.tileGroup2.Items.Add(this.tileTendersByEmployee);
            this.tileGroup2.Items.Add(this.tileTimeCard);
            this.tileGroup2.Items.Add(this.tileTimeCardDetail);
            this.tileGroup2.Items.Add(this.tileCommissionDetail);
            this.tileGroup2.Items.Add(this.tileCommissionSummary);
            this.tileGroup2.Name = "tileGroup2";
            // 
            // tileEmployeeSales
            // 
            tileItemElement39.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement39.Appearance.Normal.Options.UseFont = true;
            tileItemElement39.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement39.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement39.Text = "Employee Sales";
            this.tileEmployeeSales.Elements.Add(tileItemElement39);
            this.tileEmployeeSales.Id = 27;
            this.tileEmployeeSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileEmployeeSales.Name = "tileEmployeeSales";
            this.tileEmployeeSales.Tag = "rpt_EmployeeSalesPOS";
            this.tileEmployeeSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileItemSalesByEmployee
            // 
            tileItemElement40.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement40.Appearance.Normal.Options.UseFont = true;
            tileItemElement40.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement40.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement40.Text = "Item Sales By Employee";
            this.tileItemSalesByEmployee.Elements.Add(tileItemElement40);
            this.tileItemSalesByEmployee.Id = 35;
            this.tileItemSalesByEmployee.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemSalesByEmployee.Name = "tileItemSalesByEmployee";
            this.tileItemSalesByEmployee.Tag = "rpt_ItemSalesByEmployeePOS";
            this.tileItemSalesByEmployee.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileTendersByEmployee
            // 
            tileItemElement41.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement41.Appearance.Normal.Options.UseFont = true;
            tileItemElement41.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement41.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement41.Text = "Tenders By Employee";
            this.tileTendersByEmployee.Elements.Add(tileItemElement41);
            this.tileTendersByEmployee.Id = 38;
            this.tileTendersByEmployee.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTendersByEmployee.Name = "tileTendersByEmployee";
            this.tileTendersByEmployee.Tag = "rpt_TendersByEmployeePOS";
            this.tileTendersByEmployee.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTransactionTenderReport_ItemClick);
            // 
            // tileTimeCard
            // 
            tileItemElement42.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement42.Appearance.Normal.Options.UseFont = true;
            tileItemElement42.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement42.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement42.Text = "Time Card Summary";
            this.tileTimeCard.Elements.Add(tileItemElement42);
            this.tileTimeCard.Id = 39;
            this.tileTimeCard.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTimeCard.Name = "tileTimeCard";
            this.tileTimeCard.Tag = "rpt_TimeCardPOS";
            this.tileTimeCard.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTimeCard_ItemClick);
            // 
            // tileTimeCardDetail
            // 
            tileItemElement43.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement43.Appearance.Normal.Options.UseFont = true;
            tileItemElement43.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement43.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement43.Text = "Time Card Detail";
            this.tileTimeCardDetail.Elements.Add(tileItemElement43);
            this.tileTimeCardDetail.Id = 40;
            this.tileTimeCardDetail.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileTimeCardDetail.Name = "tileTimeCardDetail";
            this.tileTimeCardDetail.Tag = "rpt_TimeCardDetailPOS";
            this.tileTimeCardDetail.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileTimeCard_ItemClick);
            // 
            // tileCommissionDetail
            // 
            tileItemElement44.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement44.Appearance.Normal.Options.UseFont = true;
            tileItemElement44.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement44.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement44.Text = "Commission Detail";
            this.tileCommissionDetail.Elements.Add(tileItemElement44);
            this.tileCommissionDetail.Id = 42;
            this.tileCommissionDetail.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCommissionDetail.Name = "tileCommissionDetail";
            this.tileCommissionDetail.Tag = "rpt_CommissionDetailPOS";
            this.tileCommissionDetail.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCommissionSummary_ItemClick);
            // 
            // tileCommissionSummary
            // 
            tileItemElement45.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement45.Appearance.Normal.Options.UseFont = true;
            tileItemElement45.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement45.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement45.Text = "Commission Summary";
            this.tileCommissionSummary.Elements.Add(tileItemElement45);
            this.tileCommissionSummary.Id = 41;
            this.tileCommissionSummary.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCommissionSummary.Name = "tileCommissionSummary";
            this.tileCommissionSummary.Tag = "rpt_CommissionSummaryPOS";
            this.tileCommissionSummary.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCommissionSummary_ItemClick);
            // 
            // pageSalesComp
            // 
            this.pageSalesComp.Controls.Add(this.tileControl5);
            this.pageSalesComp.Name = "pageSalesComp";
            this.pageSalesComp.Size = new System.Drawing.Size(1245, 661);
            this.pageSalesComp.Text = "Sales Comparison";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tileControl4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1245, 661);
            this.xtraTabPage1.Text = "Marketing";
            // 
            // tileControl4
            // 
            this.tileControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl4.Groups.Add(this.tileGroup5);
            this.tileControl4.Groups.Add(this.tileGroup12);
            this.tileControl4.Groups.Add(this.tileGroup11);
            this.tileControl4.Groups.Add(this.tileGroup13);
            this.tileControl4.Location = new System.Drawing.Point(0, 0);
            this.tileControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tileControl4.MaxId = 37;
            this.tileControl4.Name = "tileControl4";
            this.tileControl4.Padding = new System.Windows.Forms.Padding(21, 24, 21, 24);
            this.tileControl4.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollBar;
            this.tileControl4.Size = new System.Drawing.Size(1245, 661);
            this.tileControl4.TabIndex = 5;
            this.tileControl4.Text = "Reports";
            // 
            // tileGroup5
            // 
            this.tileGroup5.Items.Add(this.tileCustMarketingStores);
            this.tileGroup5.Items.Add(this.tileItemSalesByCustomer);
            this.tileGroup5.Items.Add(this.tileStoreCreditAudit);
            this.tileGroup5.Items.Add(this.tileCustMarketingBrand);
            this.tileGroup5.Items.Add(this.tileCustomerArReport);
            this.tileGroup5.Items.Add(this.tileSmsHistory);
            this.tileGroup5.Name = "tileGroup5";
            // 
            // tileCustMarketingStores
            // 
            tileItemElement46.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement46.Appearance.Normal.Options.UseFont = true;
            tileItemElement46.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement46.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement46.Text = "Marketing By Stores";
            this.tileCustMarketingStores.Elements.Add(tileItemElement46);
            this.tileCustMarketingStores.Id = 29;
            this.tileCustMarketingStores.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingStores.Name = "tileCustMarketingStores";
            this.tileCustMarketingStores.Tag = "rpt_CustMarketingStores_POS";
            this.tileCustMarketingStores.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileItemSalesByCustomer
            // 
            tileItemElement47.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement47.Appearance.Normal.Options.UseFont = true;
            tileItemElement47.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement47.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement47.Text = "Item Sales By Customer";
            this.tileItemSalesByCustomer.Elements.Add(tileItemElement47);
            this.tileItemSalesByCustomer.Id = 17;
            this.tileItemSalesByCustomer.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemSalesByCustomer.Name = "tileItemSalesByCustomer";
            this.tileItemSalesByCustomer.Tag = "rpt_ItemSalesByCustomer_POS";
            this.tileItemSalesByCustomer.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileStoreCreditAudit
            // 
            tileItemElement48.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement48.Appearance.Normal.Options.UseFont = true;
            tileItemElement48.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement48.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement48.Text = "Store Credit Audit";
            this.tileStoreCreditAudit.Elements.Add(tileItemElement48);
            this.tileStoreCreditAudit.Id = 23;
            this.tileStoreCreditAudit.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileStoreCreditAudit.Name = "tileStoreCreditAudit";
            this.tileStoreCreditAudit.Tag = "rpt_StoreCreditAudit_POS";
            this.tileStoreCreditAudit.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustMarketingBrand
            // 
            tileItemElement49.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement49.Appearance.Normal.Options.UseFont = true;
            tileItemElement49.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement49.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement49.Text = "Marketing By Brand";
            this.tileCustMarketingBrand.Elements.Add(tileItemElement49);
            this.tileCustMarketingBrand.Id = 30;
            this.tileCustMarketingBrand.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingBrand.Name = "tileCustMarketingBrand";
            this.tileCustMarketingBrand.Tag = "rpt_CustMarketingBrand_POS";
            this.tileCustMarketingBrand.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerArReport
            // 
            tileItemElement50.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement50.Appearance.Normal.Options.UseFont = true;
            tileItemElement50.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement50.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement50.Text = "Customer AR Report";
            this.tileCustomerArReport.Elements.Add(tileItemElement50);
            this.tileCustomerArReport.Id = 34;
            this.tileCustomerArReport.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerArReport.Name = "tileCustomerArReport";
            this.tileCustomerArReport.Tag = "rpt_CustomerArReport_POS";
            this.tileCustomerArReport.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileCustomerArReport_ItemClick);
            // 
            // tileSmsHistory
            // 
            tileItemElement51.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement51.Appearance.Normal.Options.UseFont = true;
            tileItemElement51.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement51.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement51.Text = "SMS History Report";
            this.tileSmsHistory.Elements.Add(tileItemElement51);
            this.tileSmsHistory.Id = 36;
            this.tileSmsHistory.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileSmsHistory.Name = "tileSmsHistory";
            this.tileSmsHistory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSmsHistory_ItemClick);
            // 
            // tileGroup12
            // 
            this.tileGroup12.Items.Add(this.tileCustMarketingCustomer);
            this.tileGroup12.Items.Add(this.tileCustomerItemSales);
            this.tileGroup12.Items.Add(this.tileCustomerHistorySummary);
            this.tileGroup12.Items.Add(this.tileCustomerHistoryDetail);
            this.tileGroup12.Name = "tileGroup12";
            // 
            // tileCustMarketingCustomer
            // 
            tileItemElement52.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement52.Appearance.Normal.Options.UseFont = true;
            tileItemElement52.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement52.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement52.Text = "Marketing By Customer";
            this.tileCustMarketingCustomer.Elements.Add(tileItemElement52);
            this.tileCustMarketingCustomer.Id = 32;
            this.tileCustMarketingCustomer.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingCustomer.Name = "tileCustMarketingCustomer";
            this.tileCustMarketingCustomer.Tag = "rpt_CustMarketingCustomer_POS";
            this.tileCustMarketingCustomer.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerItemSales
            // 
            tileItemElement53.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement53.Appearance.Normal.Options.UseFont = true;
            tileItemElement53.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement53.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement53.Text = "Customer Item Sales";
            this.tileCustomerItemSales.Elements.Add(tileItemElement53);
            this.tileCustomerItemSales.Id = 16;
            this.tileCustomerItemSales.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerItemSales.Name = "tileCustomerItemSales";
            this.tileCustomerItemSales.Tag = "rpt_CustomerItemSales_POS";
            this.tileCustomerItemSales.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerHistorySummary
            // 
            tileItemElement54.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement54.Appearance.Normal.Options.UseFont = true;
            tileItemElement54.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement54.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement54.Text = "Customer History Summary";
            this.tileCustomerHistorySummary.Elements.Add(tileItemElement54);
            this.tileCustomerHistorySummary.Id = 15;
            this.tileCustomerHistorySummary.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerHistorySummary.Name = "tileCustomerHistorySummary";
            this.tileCustomerHistorySummary.Tag = "rpt_CustomerHistorySummary_POS";
            this.tileCustomerHistorySummary.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerHistoryDetail
            // 
            tileItemElement55.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement55.Appearance.Normal.Options.UseFont = true;
            tileItemElement55.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement55.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement55.Text = "Customer History Detail";
            this.tileCustomerHistoryDetail.Elements.Add(tileItemElement55);
            this.tileCustomerHistoryDetail.Id = 18;
            this.tileCustomerHistoryDetail.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerHistoryDetail.Name = "tileCustomerHistoryDetail";
            this.tileCustomerHistoryDetail.Tag = "rpt_CustomerHistoryDetail_POS";
            this.tileCustomerHistoryDetail.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileGroup11
            // 
            this.tileGroup11.Items.Add(this.tileCustomerMarketingData);
            this.tileGroup11.Items.Add(this.tileCustomerMarketingByDepartment);
            this.tileGroup11.Items.Add(this.tileCustomerMarketingByCategory);
            this.tileGroup11.Items.Add(this.tileCustMarketingSubCat);
            this.tileGroup11.Items.Add(this.tileCustMarketingVendor);
            this.tileGroup11.Items.Add(this.tileCustMarketingStoreCredit);
            this.tileGroup11.Items.Add(this.tileItem1);
            this.tileGroup11.Name = "tileGroup11";
            // 
            // tileCustomerMarketingData
            // 
            tileItemElement56.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement56.Appearance.Normal.Options.UseFont = true;
            tileItemElement56.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement56.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement56.Text = "Marketing By Sales History";
            this.tileCustomerMarketingData.Elements.Add(tileItemElement56);
            this.tileCustomerMarketingData.Id = 19;
            this.tileCustomerMarketingData.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerMarketingData.Name = "tileCustomerMarketingData";
            this.tileCustomerMarketingData.Tag = "rpt_CustomerMarketingData_POS";
            this.tileCustomerMarketingData.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerMarketingByDepartment
            // 
            tileItemElement57.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement57.Appearance.Normal.Options.UseFont = true;
            tileItemElement57.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement57.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement57.Text = "Marketing By Department";
            this.tileCustomerMarketingByDepartment.Elements.Add(tileItemElement57);
            this.tileCustomerMarketingByDepartment.Id = 21;
            this.tileCustomerMarketingByDepartment.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerMarketingByDepartment.Name = "tileCustomerMarketingByDepartment";
            this.tileCustomerMarketingByDepartment.Tag = "rpt_CustomerMarketingByDepartment_POS";
            this.tileCustomerMarketingByDepartment.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustomerMarketingByCategory
            // 
            tileItemElement58.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement58.Appearance.Normal.Options.UseFont = true;
            tileItemElement58.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement58.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement58.Text = "Marketing By Category";
            this.tileCustomerMarketingByCategory.Elements.Add(tileItemElement58);
            this.tileCustomerMarketingByCategory.Id = 22;
            this.tileCustomerMarketingByCategory.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustomerMarketingByCategory.Name = "tileCustomerMarketingByCategory";
            this.tileCustomerMarketingByCategory.Tag = "rpt_CustomerMarketingByCategory_POS";
            this.tileCustomerMarketingByCategory.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustMarketingSubCat
            // 
            tileItemElement59.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement59.Appearance.Normal.Options.UseFont = true;
            tileItemElement59.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement59.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement59.Text = "Marketing By SubCategory";
            this.tileCustMarketingSubCat.Elements.Add(tileItemElement59);
            this.tileCustMarketingSubCat.Id = 28;
            this.tileCustMarketingSubCat.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingSubCat.Name = "tileCustMarketingSubCat";
            this.tileCustMarketingSubCat.Tag = "rpt_CustMarketingSubCat_POS";
            this.tileCustMarketingSubCat.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustMarketingVendor
            // 
            tileItemElement60.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement60.Appearance.Normal.Options.UseFont = true;
            tileItemElement60.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement60.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement60.Text = "Marketing By Primary Vendor";
            this.tileCustMarketingVendor.Elements.Add(tileItemElement60);
            this.tileCustMarketingVendor.Id = 31;
            this.tileCustMarketingVendor.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingVendor.Name = "tileCustMarketingVendor";
            this.tileCustMarketingVendor.Tag = "rpt_CustMarketingVendor_POS";
            this.tileCustMarketingVendor.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustMarketingStoreCredit
            // 
            tileItemElement61.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement61.Appearance.Normal.Options.UseFont = true;
            tileItemElement61.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement61.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement61.Text = "Marketing By Store Credit";
            this.tileCustMarketingStoreCredit.Elements.Add(tileItemElement61);
            this.tileCustMarketingStoreCredit.Id = 27;
            this.tileCustMarketingStoreCredit.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingStoreCredit.Name = "tileCustMarketingStoreCredit";
            this.tileCustMarketingStoreCredit.Tag = "rpt_CustMarketingStoreCredit_POS";
            this.tileCustMarketingStoreCredit.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileItem1
            // 
            tileItemElement62.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement62.Appearance.Normal.Options.UseFont = true;
            tileItemElement62.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement62.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement62.Text = "Current Store Credit List";
            this.tileItem1.Elements.Add(tileItemElement62);
            this.tileItem1.Id = 33;
            this.tileItem1.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItem1.Name = "tileItem1";
            this.tileItem1.Tag = "rpt_StoreCreditList_POS";
            this.tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileStoreCreditList_ItemClick);
            // 
            // tileGroup13
            // 
            this.tileGroup13.Items.Add(this.tileCustMarketingState);
            this.tileGroup13.Items.Add(this.tileCustMarketingCity);
            this.tileGroup13.Items.Add(this.tileCustMarketingZip);
            this.tileGroup13.Name = "tileGroup13";
            // 
            // tileCustMarketingState
            // 
            tileItemElement63.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement63.Appearance.Normal.Options.UseFont = true;
            tileItemElement63.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement63.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement63.Text = "Marketing By State";
            this.tileCustMarketingState.Elements.Add(tileItemElement63);
            this.tileCustMarketingState.Id = 24;
            this.tileCustMarketingState.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingState.Name = "tileCustMarketingState";
            this.tileCustMarketingState.Tag = "rpt_CustMarketingState_POS";
            this.tileCustMarketingState.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustMarketingCity
            // 
            tileItemElement64.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement64.Appearance.Normal.Options.UseFont = true;
            tileItemElement64.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement64.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement64.Text = "Marketing By City";
            this.tileCustMarketingCity.Elements.Add(tileItemElement64);
            this.tileCustMarketingCity.Id = 25;
            this.tileCustMarketingCity.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingCity.Name = "tileCustMarketingCity";
            this.tileCustMarketingCity.Tag = "rpt_CustMarketingCity_POS";
            this.tileCustMarketingCity.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // tileCustMarketingZip
            // 
            tileItemElement65.Appearance.Normal.Font = new System.Drawing.Font("Segoe UI", 14F);
            tileItemElement65.Appearance.Normal.Options.UseFont = true;
            tileItemElement65.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement65.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            tileItemElement65.Text = "Marketing By Zip Code";
            this.tileCustMarketingZip.Elements.Add(tileItemElement65);
            this.tileCustMarketingZip.Id = 26;
            this.tileCustMarketingZip.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileCustMarketingZip.Name = "tileCustMarketingZip";
            this.tileCustMarketingZip.Tag = "rpt_CustMarketingZip_POS";
            this.tileCustMarketingZip.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileSalesByItem_ItemClick);
            // 
            // ReportingBaseUserControlV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "ReportingBaseUserControlV2";
            this.Size = new System.Drawing.Size(1247, 695);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.pageInventory.ResumeLayout(false);
            this.pageProductSales.ResumeLayout(false);
            this.pageEmployee.ResumeLayout(false);
            this.pageSalesComp.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TileControl tileControl5;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tileSalesCompDeptYOY;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage pageInventory;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup7;
        private DevExpress.XtraEditors.TileItem tileInventoryStockLevel;
        private DevExpress.XtraEditors.TileItem tileInvQtyVarianceReport;
        private DevExpress.XtraTab.XtraTabPage pageProductSales;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup4;
        private DevExpress.XtraEditors.TileItem tileDailySales;
        private DevExpress.XtraEditors.TileItem tileDepositsHistory;
        private DevExpress.XtraEditors.TileItem tileHourlyUnitsSold;
        private DevExpress.XtraEditors.TileItem tileCustomerSales;
        private DevExpress.XtraEditors.TileItem tileAvgPerTransaction;
        private DevExpress.XtraEditors.TileItem tileTransactionTenderReport;
        private DevExpress.XtraEditors.TileItem tileTillAdjusts;
        private DevExpress.XtraEditors.TileItem tileSalesByItem;
        private DevExpress.XtraEditors.TileItem tileEpsHistory;
        private DevExpress.XtraEditors.TileItem tileCashDrawerCount;
        private DevExpress.XtraEditors.TileItem tileStoreCreditList;
        private DevExpress.XtraEditors.TileGroup tileGroup6;
        private DevExpress.XtraEditors.TileItem tilsSalesByCategory;
        private DevExpress.XtraEditors.TileItem tileSalesByDepartment;
        private DevExpress.XtraEditors.TileItem tileTopSellers;
        private DevExpress.XtraTab.XtraTabPage pageEmployee;
        private DevExpress.XtraEditors.TileControl tileControl3;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileEmployeeSales;
        private DevExpress.XtraEditors.TileItem tileItemSalesByEmployee;
        private DevExpress.XtraEditors.TileItem tileTendersByEmployee;
        private DevExpress.XtraEditors.TileItem tileTimeCard;
        private DevExpress.XtraEditors.TileItem tileTimeCardDetail;
        private DevExpress.XtraEditors.TileItem tileCommissionDetail;
        private DevExpress.XtraEditors.TileItem tileCommissionSummary;
        private DevExpress.XtraEditors.TileGroup tileGroup8;
        private DevExpress.XtraEditors.TileItem tileOpenSalesOrders;
        private DevExpress.XtraEditors.TileItem tileSalesOrderJobCost;
        private DevExpress.XtraTab.XtraTabPage pageSalesComp;
        private DevExpress.XtraEditors.TileItem tileSalesCompDeptMOM;
        private DevExpress.XtraEditors.TileItem tile_SalesCompDeptQtr;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem tileSalesCompCatYOY;
        private DevExpress.XtraEditors.TileItem tileSalesCompCatMOM;
        private DevExpress.XtraEditors.TileItem tileSalesCompCatQtr;
        private DevExpress.XtraEditors.TileGroup tileGroup9;
        private DevExpress.XtraEditors.TileItem tileSalesCompSubcatYOY;
        private DevExpress.XtraEditors.TileItem tileSalesCompSubcatMOM;
        private DevExpress.XtraEditors.TileItem tileSalesCompSubCatQtr;
        private DevExpress.XtraEditors.TileGroup tileGroup10;
        private DevExpress.XtraEditors.TileItem tileSalesCompStyle;
        private DevExpress.XtraEditors.TileItem tileSalesCompBrand;
        private DevExpress.XtraEditors.TileItem tileSalesCompStore;
        private DevExpress.XtraEditors.TileItem tileSalesCompVendor;
        private DevExpress.XtraEditors.TileItem tileDeptMonthVsLast;
        private DevExpress.XtraEditors.TileItem tileCatgCurrentVsLast;
        private DevExpress.XtraEditors.TileItem tileSubCatgCurrentVsLast;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.TileControl tileControl4;
        private DevExpress.XtraEditors.TileGroup tileGroup5;
        private DevExpress.XtraEditors.TileItem tileCustMarketingStores;
        private DevExpress.XtraEditors.TileItem tileItemSalesByCustomer;
        private DevExpress.XtraEditors.TileItem tileStoreCreditAudit;
        private DevExpress.XtraEditors.TileItem tileCustMarketingBrand;
        private DevExpress.XtraEditors.TileItem tileCustomerArReport;
        private DevExpress.XtraEditors.TileGroup tileGroup12;
        private DevExpress.XtraEditors.TileItem tileCustMarketingCustomer;
        private DevExpress.XtraEditors.TileItem tileCustomerItemSales;
        private DevExpress.XtraEditors.TileItem tileCustomerHistorySummary;
        private DevExpress.XtraEditors.TileItem tileCustomerHistoryDetail;
        private DevExpress.XtraEditors.TileGroup tileGroup11;
        private DevExpress.XtraEditors.TileItem tileCustomerMarketingData;
        private DevExpress.XtraEditors.TileItem tileCustomerMarketingByDepartment;
        private DevExpress.XtraEditors.TileItem tileCustomerMarketingByCategory;
        private DevExpress.XtraEditors.TileItem tileCustMarketingSubCat;
        private DevExpress.XtraEditors.TileItem tileCustMarketingVendor;
        private DevExpress.XtraEditors.TileItem tileCustMarketingStoreCredit;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileGroup tileGroup13;
        private DevExpress.XtraEditors.TileItem tileCustMarketingState;
        private DevExpress.XtraEditors.TileItem tileCustMarketingCity;
        private DevExpress.XtraEditors.TileItem tileCustMarketingZip;
        private DevExpress.XtraEditors.TileItem tileTaxCollectedReport;
        private DevExpress.XtraEditors.TileItem tileTheftReport;
        private DevExpress.XtraEditors.TileItem tileSerialNumberHistoryReport;
        private DevExpress.XtraEditors.TileItem tileSmsHistory;
        private DevExpress.XtraEditors.TileItem tileSN_QuickSearch;
    }
}
