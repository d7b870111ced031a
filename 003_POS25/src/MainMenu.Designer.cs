namespace POS2_5
{
    partial class MainMenu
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
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSales = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalesOrderOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalesOrderRecall = new DevExpress.XtraEditors.SimpleButton();
            this.btnEstimateRecall = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomers = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomerOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnReports = new DevExpress.XtraEditors.SimpleButton();
            this.btnTransactionList = new DevExpress.XtraEditors.SimpleButton();
            this.btnInventoryManagement = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewStoreInventory = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewProductCatalog = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewInTransitQuantities = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdjustQuantities = new DevExpress.XtraEditors.SimpleButton();
            this.btnManageDefectiveProducts = new DevExpress.XtraEditors.SimpleButton();
            this.btnReceivingOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnPurchaseOrderList = new DevExpress.XtraEditors.SimpleButton();
            this.btnReviewReceiving = new DevExpress.XtraEditors.SimpleButton();
            this.btnTransferList = new DevExpress.XtraEditors.SimpleButton();
            this.btnWorkOrders = new DevExpress.XtraEditors.SimpleButton();
            this.btnWorkOrdersDashboard = new DevExpress.XtraEditors.SimpleButton();
            this.btnWebOrders = new DevExpress.XtraEditors.SimpleButton();
            this.btnDashboardHome = new DevExpress.XtraEditors.SimpleButton();
            this.btnTimecardOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnClockInOrOutReturnToTimecardOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnManageTimecards = new DevExpress.XtraEditors.SimpleButton();
            this.btnEndOfDayOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnNotifications = new DevExpress.XtraEditors.SimpleButton();
            this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdminOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnExitApp = new DevExpress.XtraEditors.SimpleButton();
            this.flowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanel
            // 
            this.flowPanel.AutoScroll = true;
            this.flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Padding = new System.Windows.Forms.Padding(20);
            this.flowPanel.TabIndex = 0;
            this.flowPanel.Controls.Add(this.btnSales);
            this.flowPanel.Controls.Add(this.btnSalesOrderOptions);
            this.flowPanel.Controls.Add(this.btnSalesOrderRecall);
            this.flowPanel.Controls.Add(this.btnEstimateRecall);
            this.flowPanel.Controls.Add(this.btnCustomers);
            this.flowPanel.Controls.Add(this.btnCustomerOptions);
            this.flowPanel.Controls.Add(this.btnReports);
            this.flowPanel.Controls.Add(this.btnTransactionList);
            this.flowPanel.Controls.Add(this.btnInventoryManagement);
            this.flowPanel.Controls.Add(this.btnViewStoreInventory);
            this.flowPanel.Controls.Add(this.btnViewProductCatalog);
            this.flowPanel.Controls.Add(this.btnViewInTransitQuantities);
            this.flowPanel.Controls.Add(this.btnAdjustQuantities);
            this.flowPanel.Controls.Add(this.btnManageDefectiveProducts);
            this.flowPanel.Controls.Add(this.btnReceivingOptions);
            this.flowPanel.Controls.Add(this.btnPurchaseOrderList);
            this.flowPanel.Controls.Add(this.btnReviewReceiving);
            this.flowPanel.Controls.Add(this.btnTransferList);
            this.flowPanel.Controls.Add(this.btnWorkOrders);
            this.flowPanel.Controls.Add(this.btnWorkOrdersDashboard);
            this.flowPanel.Controls.Add(this.btnWebOrders);
            this.flowPanel.Controls.Add(this.btnDashboardHome);
            this.flowPanel.Controls.Add(this.btnTimecardOptions);
            this.flowPanel.Controls.Add(this.btnClockInOrOutReturnToTimecardOptions);
            this.flowPanel.Controls.Add(this.btnManageTimecards);
            this.flowPanel.Controls.Add(this.btnEndOfDayOptions);
            this.flowPanel.Controls.Add(this.btnNotifications);
            this.flowPanel.Controls.Add(this.btnSettings);
            this.flowPanel.Controls.Add(this.btnAdminOptions);
            this.flowPanel.Controls.Add(this.btnExitApp);
            // 
            // btnSales
            // 
            this.btnSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnSales.Appearance.Options.UseFont = true;
            this.btnSales.Margin = new System.Windows.Forms.Padding(8);
            this.btnSales.Name = "btnSales";
            this.btnSales.Size = new System.Drawing.Size(200, 70);
            this.btnSales.TabIndex = 0;
            this.btnSales.Tag = POS2_5.Enums.POS_ScreenChangeEnums.Sales;
            this.btnSales.Text = "SALES";
            this.btnSales.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnSalesOrderOptions
            // 
            this.btnSalesOrderOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnSalesOrderOptions.Appearance.Options.UseFont = true;
            this.btnSalesOrderOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnSalesOrderOptions.Name = "btnSalesOrderOptions";
            this.btnSalesOrderOptions.Size = new System.Drawing.Size(200, 70);
            this.btnSalesOrderOptions.TabIndex = 1;
            this.btnSalesOrderOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.SalesOrderOptions;
            this.btnSalesOrderOptions.Text = "SALES ORDERS";
            this.btnSalesOrderOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnSalesOrderRecall
            // 
            this.btnSalesOrderRecall.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnSalesOrderRecall.Appearance.Options.UseFont = true;
            this.btnSalesOrderRecall.Margin = new System.Windows.Forms.Padding(8);
            this.btnSalesOrderRecall.Name = "btnSalesOrderRecall";
            this.btnSalesOrderRecall.Size = new System.Drawing.Size(200, 70);
            this.btnSalesOrderRecall.TabIndex = 2;
            this.btnSalesOrderRecall.Tag = POS2_5.Enums.POS_ScreenChangeEnums.SalesOrderRecall;
            this.btnSalesOrderRecall.Text = "RECALL SALES ORDER";
            this.btnSalesOrderRecall.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnEstimateRecall
            // 
            this.btnEstimateRecall.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnEstimateRecall.Appearance.Options.UseFont = true;
            this.btnEstimateRecall.Margin = new System.Windows.Forms.Padding(8);
            this.btnEstimateRecall.Name = "btnEstimateRecall";
            this.btnEstimateRecall.Size = new System.Drawing.Size(200, 70);
            this.btnEstimateRecall.TabIndex = 3;
            this.btnEstimateRecall.Tag = POS2_5.Enums.POS_ScreenChangeEnums.EstimateRecall;
            this.btnEstimateRecall.Text = "ESTIMATES";
            this.btnEstimateRecall.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnCustomers
            // 
            this.btnCustomers.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnCustomers.Appearance.Options.UseFont = true;
            this.btnCustomers.Margin = new System.Windows.Forms.Padding(8);
            this.btnCustomers.Name = "btnCustomers";
            this.btnCustomers.Size = new System.Drawing.Size(200, 70);
            this.btnCustomers.TabIndex = 4;
            this.btnCustomers.Tag = POS2_5.Enums.POS_ScreenChangeEnums.Customers;
            this.btnCustomers.Text = "CUSTOMERS";
            this.btnCustomers.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnCustomerOptions
            // 
            this.btnCustomerOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnCustomerOptions.Appearance.Options.UseFont = true;
            this.btnCustomerOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnCustomerOptions.Name = "btnCustomerOptions";
            this.btnCustomerOptions.Size = new System.Drawing.Size(200, 70);
            this.btnCustomerOptions.TabIndex = 5;
            this.btnCustomerOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.CustomerOptions;
            this.btnCustomerOptions.Text = "CUSTOMER OPTIONS";
            this.btnCustomerOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnReports
            // 
            this.btnReports.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnReports.Appearance.Options.UseFont = true;
            this.btnReports.Margin = new System.Windows.Forms.Padding(8);
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new System.Drawing.Size(200, 70);
            this.btnReports.TabIndex = 6;
            this.btnReports.Tag = POS2_5.Enums.POS_ScreenChangeEnums.Reports;
            this.btnReports.Text = "REPORTS";
            this.btnReports.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnTransactionList
            // 
            this.btnTransactionList.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnTransactionList.Appearance.Options.UseFont = true;
            this.btnTransactionList.Margin = new System.Windows.Forms.Padding(8);
            this.btnTransactionList.Name = "btnTransactionList";
            this.btnTransactionList.Size = new System.Drawing.Size(200, 70);
            this.btnTransactionList.TabIndex = 7;
            this.btnTransactionList.Tag = POS2_5.Enums.POS_ScreenChangeEnums.TransactionList;
            this.btnTransactionList.Text = "TRANSACTIONS";
            this.btnTransactionList.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnInventoryManagement
            // 
            this.btnInventoryManagement.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnInventoryManagement.Appearance.Options.UseFont = true;
            this.btnInventoryManagement.Margin = new System.Windows.Forms.Padding(8);
            this.btnInventoryManagement.Name = "btnInventoryManagement";
            this.btnInventoryManagement.Size = new System.Drawing.Size(200, 70);
            this.btnInventoryManagement.TabIndex = 8;
            this.btnInventoryManagement.Tag = POS2_5.Enums.POS_ScreenChangeEnums.InventoryManagement;
            this.btnInventoryManagement.Text = "INVENTORY";
            this.btnInventoryManagement.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnViewStoreInventory
            // 
            this.btnViewStoreInventory.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnViewStoreInventory.Appearance.Options.UseFont = true;
            this.btnViewStoreInventory.Margin = new System.Windows.Forms.Padding(8);
            this.btnViewStoreInventory.Name = "btnViewStoreInventory";
            this.btnViewStoreInventory.Size = new System.Drawing.Size(200, 70);
            this.btnViewStoreInventory.TabIndex = 9;
            this.btnViewStoreInventory.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ViewStoreInventory;
            this.btnViewStoreInventory.Text = "STORE INVENTORY";
            this.btnViewStoreInventory.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnViewProductCatalog
            // 
            this.btnViewProductCatalog.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnViewProductCatalog.Appearance.Options.UseFont = true;
            this.btnViewProductCatalog.Margin = new System.Windows.Forms.Padding(8);
            this.btnViewProductCatalog.Name = "btnViewProductCatalog";
            this.btnViewProductCatalog.Size = new System.Drawing.Size(200, 70);
            this.btnViewProductCatalog.TabIndex = 10;
            this.btnViewProductCatalog.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ViewProductCatalog;
            this.btnViewProductCatalog.Text = "PRODUCT CATALOG";
            this.btnViewProductCatalog.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnViewInTransitQuantities
            // 
            this.btnViewInTransitQuantities.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnViewInTransitQuantities.Appearance.Options.UseFont = true;
            this.btnViewInTransitQuantities.Margin = new System.Windows.Forms.Padding(8);
            this.btnViewInTransitQuantities.Name = "btnViewInTransitQuantities";
            this.btnViewInTransitQuantities.Size = new System.Drawing.Size(200, 70);
            this.btnViewInTransitQuantities.TabIndex = 11;
            this.btnViewInTransitQuantities.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ViewInTransitQuantities;
            this.btnViewInTransitQuantities.Text = "IN TRANSIT";
            this.btnViewInTransitQuantities.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnAdjustQuantities
            // 
            this.btnAdjustQuantities.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnAdjustQuantities.Appearance.Options.UseFont = true;
            this.btnAdjustQuantities.Margin = new System.Windows.Forms.Padding(8);
            this.btnAdjustQuantities.Name = "btnAdjustQuantities";
            this.btnAdjustQuantities.Size = new System.Drawing.Size(200, 70);
            this.btnAdjustQuantities.TabIndex = 12;
            this.btnAdjustQuantities.Tag = POS2_5.Enums.POS_ScreenChangeEnums.AdjustQuantities;
            this.btnAdjustQuantities.Text = "ADJUST QUANTITIES";
            this.btnAdjustQuantities.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnManageDefectiveProducts
            // 
            this.btnManageDefectiveProducts.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnManageDefectiveProducts.Appearance.Options.UseFont = true;
            this.btnManageDefectiveProducts.Margin = new System.Windows.Forms.Padding(8);
            this.btnManageDefectiveProducts.Name = "btnManageDefectiveProducts";
            this.btnManageDefectiveProducts.Size = new System.Drawing.Size(200, 70);
            this.btnManageDefectiveProducts.TabIndex = 13;
            this.btnManageDefectiveProducts.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ManageDefectiveProducts;
            this.btnManageDefectiveProducts.Text = "DAMAGED / DEFECTIVE";
            this.btnManageDefectiveProducts.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnReceivingOptions
            // 
            this.btnReceivingOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnReceivingOptions.Appearance.Options.UseFont = true;
            this.btnReceivingOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnReceivingOptions.Name = "btnReceivingOptions";
            this.btnReceivingOptions.Size = new System.Drawing.Size(200, 70);
            this.btnReceivingOptions.TabIndex = 14;
            this.btnReceivingOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ReceivingOptions;
            this.btnReceivingOptions.Text = "RECEIVING";
            this.btnReceivingOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnPurchaseOrderList
            // 
            this.btnPurchaseOrderList.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnPurchaseOrderList.Appearance.Options.UseFont = true;
            this.btnPurchaseOrderList.Margin = new System.Windows.Forms.Padding(8);
            this.btnPurchaseOrderList.Name = "btnPurchaseOrderList";
            this.btnPurchaseOrderList.Size = new System.Drawing.Size(200, 70);
            this.btnPurchaseOrderList.TabIndex = 15;
            this.btnPurchaseOrderList.Tag = POS2_5.Enums.POS_ScreenChangeEnums.PurchaseOrderList;
            this.btnPurchaseOrderList.Text = "PURCHASE ORDERS";
            this.btnPurchaseOrderList.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnReviewReceiving
            // 
            this.btnReviewReceiving.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnReviewReceiving.Appearance.Options.UseFont = true;
            this.btnReviewReceiving.Margin = new System.Windows.Forms.Padding(8);
            this.btnReviewReceiving.Name = "btnReviewReceiving";
            this.btnReviewReceiving.Size = new System.Drawing.Size(200, 70);
            this.btnReviewReceiving.TabIndex = 16;
            this.btnReviewReceiving.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ReviewReceiving;
            this.btnReviewReceiving.Text = "REVIEW RECEIVING";
            this.btnReviewReceiving.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnTransferList
            // 
            this.btnTransferList.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnTransferList.Appearance.Options.UseFont = true;
            this.btnTransferList.Margin = new System.Windows.Forms.Padding(8);
            this.btnTransferList.Name = "btnTransferList";
            this.btnTransferList.Size = new System.Drawing.Size(200, 70);
            this.btnTransferList.TabIndex = 17;
            this.btnTransferList.Tag = POS2_5.Enums.POS_ScreenChangeEnums.TransferList;
            this.btnTransferList.Text = "TRANSFERS";
            this.btnTransferList.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnWorkOrders
            // 
            this.btnWorkOrders.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnWorkOrders.Appearance.Options.UseFont = true;
            this.btnWorkOrders.Margin = new System.Windows.Forms.Padding(8);
            this.btnWorkOrders.Name = "btnWorkOrders";
            this.btnWorkOrders.Size = new System.Drawing.Size(200, 70);
            this.btnWorkOrders.TabIndex = 18;
            this.btnWorkOrders.Tag = POS2_5.Enums.POS_ScreenChangeEnums.WorkOrders;
            this.btnWorkOrders.Text = "WORK ORDERS";
            this.btnWorkOrders.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnWorkOrdersDashboard
            // 
            this.btnWorkOrdersDashboard.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnWorkOrdersDashboard.Appearance.Options.UseFont = true;
            this.btnWorkOrdersDashboard.Margin = new System.Windows.Forms.Padding(8);
            this.btnWorkOrdersDashboard.Name = "btnWorkOrdersDashboard";
            this.btnWorkOrdersDashboard.Size = new System.Drawing.Size(200, 70);
            this.btnWorkOrdersDashboard.TabIndex = 19;
            this.btnWorkOrdersDashboard.Tag = POS2_5.Enums.POS_ScreenChangeEnums.WorkOrdersDashboard;
            this.btnWorkOrdersDashboard.Text = "WORK ORDER DASHBOARD";
            this.btnWorkOrdersDashboard.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnWebOrders
            // 
            this.btnWebOrders.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnWebOrders.Appearance.Options.UseFont = true;
            this.btnWebOrders.Margin = new System.Windows.Forms.Padding(8);
            this.btnWebOrders.Name = "btnWebOrders";
            this.btnWebOrders.Size = new System.Drawing.Size(200, 70);
            this.btnWebOrders.TabIndex = 20;
            this.btnWebOrders.Tag = POS2_5.Enums.POS_ScreenChangeEnums.WebOrders;
            this.btnWebOrders.Text = "WEB ORDERS";
            this.btnWebOrders.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnDashboardHome
            // 
            this.btnDashboardHome.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnDashboardHome.Appearance.Options.UseFont = true;
            this.btnDashboardHome.Margin = new System.Windows.Forms.Padding(8);
            this.btnDashboardHome.Name = "btnDashboardHome";
            this.btnDashboardHome.Size = new System.Drawing.Size(200, 70);
            this.btnDashboardHome.TabIndex = 21;
            this.btnDashboardHome.Tag = POS2_5.Enums.POS_ScreenChangeEnums.DashboardHome;
            this.btnDashboardHome.Text = "DASHBOARD";
            this.btnDashboardHome.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnTimecardOptions
            // 
            this.btnTimecardOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnTimecardOptions.Appearance.Options.UseFont = true;
            this.btnTimecardOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnTimecardOptions.Name = "btnTimecardOptions";
            this.btnTimecardOptions.Size = new System.Drawing.Size(200, 70);
            this.btnTimecardOptions.TabIndex = 22;
            this.btnTimecardOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.TimecardOptions;
            this.btnTimecardOptions.Text = "TIMECARDS";
            this.btnTimecardOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnClockInOrOutReturnToTimecardOptions
            // 
            this.btnClockInOrOutReturnToTimecardOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnClockInOrOutReturnToTimecardOptions.Appearance.Options.UseFont = true;
            this.btnClockInOrOutReturnToTimecardOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnClockInOrOutReturnToTimecardOptions.Name = "btnClockInOrOutReturnToTimecardOptions";
            this.btnClockInOrOutReturnToTimecardOptions.Size = new System.Drawing.Size(200, 70);
            this.btnClockInOrOutReturnToTimecardOptions.TabIndex = 23;
            this.btnClockInOrOutReturnToTimecardOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ClockInOrOut_ReturnToTimecardOptions;
            this.btnClockInOrOutReturnToTimecardOptions.Text = "CLOCK IN / OUT";
            this.btnClockInOrOutReturnToTimecardOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnManageTimecards
            // 
            this.btnManageTimecards.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnManageTimecards.Appearance.Options.UseFont = true;
            this.btnManageTimecards.Margin = new System.Windows.Forms.Padding(8);
            this.btnManageTimecards.Name = "btnManageTimecards";
            this.btnManageTimecards.Size = new System.Drawing.Size(200, 70);
            this.btnManageTimecards.TabIndex = 24;
            this.btnManageTimecards.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ManageTimecards;
            this.btnManageTimecards.Text = "MANAGE TIMECARDS";
            this.btnManageTimecards.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnEndOfDayOptions
            // 
            this.btnEndOfDayOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnEndOfDayOptions.Appearance.Options.UseFont = true;
            this.btnEndOfDayOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnEndOfDayOptions.Name = "btnEndOfDayOptions";
            this.btnEndOfDayOptions.Size = new System.Drawing.Size(200, 70);
            this.btnEndOfDayOptions.TabIndex = 25;
            this.btnEndOfDayOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.EndOfDayOptions;
            this.btnEndOfDayOptions.Text = "END OF DAY";
            this.btnEndOfDayOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnNotifications
            // 
            this.btnNotifications.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnNotifications.Appearance.Options.UseFont = true;
            this.btnNotifications.Margin = new System.Windows.Forms.Padding(8);
            this.btnNotifications.Name = "btnNotifications";
            this.btnNotifications.Size = new System.Drawing.Size(200, 70);
            this.btnNotifications.TabIndex = 26;
            this.btnNotifications.Tag = POS2_5.Enums.POS_ScreenChangeEnums.Notifications;
            this.btnNotifications.Text = "NOTIFICATIONS";
            this.btnNotifications.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnSettings.Appearance.Options.UseFont = true;
            this.btnSettings.Margin = new System.Windows.Forms.Padding(8);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(200, 70);
            this.btnSettings.TabIndex = 27;
            this.btnSettings.Tag = POS2_5.Enums.POS_ScreenChangeEnums.Settings;
            this.btnSettings.Text = "SETTINGS";
            this.btnSettings.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnAdminOptions
            // 
            this.btnAdminOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnAdminOptions.Appearance.Options.UseFont = true;
            this.btnAdminOptions.Margin = new System.Windows.Forms.Padding(8);
            this.btnAdminOptions.Name = "btnAdminOptions";
            this.btnAdminOptions.Size = new System.Drawing.Size(200, 70);
            this.btnAdminOptions.TabIndex = 28;
            this.btnAdminOptions.Tag = POS2_5.Enums.POS_ScreenChangeEnums.AdminOptions;
            this.btnAdminOptions.Text = "ADMIN";
            this.btnAdminOptions.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // btnExitApp
            // 
            this.btnExitApp.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnExitApp.Appearance.Options.UseFont = true;
            this.btnExitApp.Margin = new System.Windows.Forms.Padding(8);
            this.btnExitApp.Name = "btnExitApp";
            this.btnExitApp.Size = new System.Drawing.Size(200, 70);
            this.btnExitApp.TabIndex = 29;
            this.btnExitApp.Tag = POS2_5.Enums.POS_ScreenChangeEnums.ExitApp;
            this.btnExitApp.Text = "EXIT";
            this.btnExitApp.Click += new System.EventHandler(this.MenuButton_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowPanel);
            this.Name = "MainMenu";
            this.Size = new System.Drawing.Size(1000, 700);
            this.flowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private DevExpress.XtraEditors.SimpleButton btnSales;
        private DevExpress.XtraEditors.SimpleButton btnSalesOrderOptions;
        private DevExpress.XtraEditors.SimpleButton btnSalesOrderRecall;
        private DevExpress.XtraEditors.SimpleButton btnEstimateRecall;
        private DevExpress.XtraEditors.SimpleButton btnCustomers;
        private DevExpress.XtraEditors.SimpleButton btnCustomerOptions;
        private DevExpress.XtraEditors.SimpleButton btnReports;
        private DevExpress.XtraEditors.SimpleButton btnTransactionList;
        private DevExpress.XtraEditors.SimpleButton btnInventoryManagement;
        private DevExpress.XtraEditors.SimpleButton btnViewStoreInventory;
        private DevExpress.XtraEditors.SimpleButton btnViewProductCatalog;
        private DevExpress.XtraEditors.SimpleButton btnViewInTransitQuantities;
        private DevExpress.XtraEditors.SimpleButton btnAdjustQuantities;
        private DevExpress.XtraEditors.SimpleButton btnManageDefectiveProducts;
        private DevExpress.XtraEditors.SimpleButton btnReceivingOptions;
        private DevExpress.XtraEditors.SimpleButton btnPurchaseOrderList;
        private DevExpress.XtraEditors.SimpleButton btnReviewReceiving;
        private DevExpress.XtraEditors.SimpleButton btnTransferList;
        private DevExpress.XtraEditors.SimpleButton btnWorkOrders;
        private DevExpress.XtraEditors.SimpleButton btnWorkOrdersDashboard;
        private DevExpress.XtraEditors.SimpleButton btnWebOrders;
        private DevExpress.XtraEditors.SimpleButton btnDashboardHome;
        private DevExpress.XtraEditors.SimpleButton btnTimecardOptions;
        private DevExpress.XtraEditors.SimpleButton btnClockInOrOutReturnToTimecardOptions;
        private DevExpress.XtraEditors.SimpleButton btnManageTimecards;
        private DevExpress.XtraEditors.SimpleButton btnEndOfDayOptions;
        private DevExpress.XtraEditors.SimpleButton btnNotifications;
        private DevExpress.XtraEditors.SimpleButton btnSettings;
        private DevExpress.XtraEditors.SimpleButton btnAdminOptions;
        private DevExpress.XtraEditors.SimpleButton btnExitApp;
    }
}
