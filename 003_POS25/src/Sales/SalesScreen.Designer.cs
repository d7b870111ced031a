namespace POS2_5.Sales
{
    partial class SalesScreen
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesScreen));
            this.gvTransactionDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSkuPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalLineItemPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsReturned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNonReturnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPickedUpPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineItemCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSalesHistory = new DevExpress.XtraGrid.GridControl();
            this.bsCustomerSalesHistory = new System.Windows.Forms.BindingSource(this.components);
            this.gvSalesHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransactionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubtotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalDiscounts = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalPayments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotesLong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoQtyDec = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.table1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.tblCashier = new DevExpress.Utils.Layout.TablePanel();
            this.btnEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnManagerOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnSwitchSalesOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenDrawer = new DevExpress.XtraEditors.SimpleButton();
            this.btnGiftCardOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnMainMenu = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogout = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            this.lblMonthDollars = new DevExpress.XtraEditors.LabelControl();
            this.lblMonthSalesCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.panel = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblTodayDollars = new DevExpress.XtraEditors.LabelControl();
            this.lblDaySalesCount = new DevExpress.XtraEditors.LabelControl();
            this.lblTodaysHours = new DevExpress.XtraEditors.LabelControl();
            this.lblYouAre = new DevExpress.XtraEditors.LabelControl();
            this.lblCashierName = new DevExpress.XtraEditors.LabelControl();
            this.lblSecurityGroup = new DevExpress.XtraEditors.LabelControl();
            this.btnClockInOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnSwitchUser = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlDock = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageSalesGrid = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.searchTablePanel = new DevExpress.Utils.Layout.TablePanel();
            this.asyncProductSearch1 = new POS2_5.UserControls.Widgets.AsyncProductSearch();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.btnHold = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCustomerSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.splitQuantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPickTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsCart = new System.Windows.Forms.BindingSource(this.components);
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPrice = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDiscountPercent = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colPriceExt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriceAfterDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDiscountAmount = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLineItemCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoLineItemCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsCustomers = new System.Windows.Forms.BindingSource(this.components);
            this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumberString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastRcvd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemMemoNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemNotes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repoQtyInt = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.lblNonCash = new DevExpress.XtraEditors.LabelControl();
            this.lblNonCashLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalDiscounts = new DevExpress.XtraEditors.LabelControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.hyperlinkNote = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkComments = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkPromotion = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkDiscount = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.lblQTY = new DevExpress.XtraEditors.LabelControl();
            this.lblTaxes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblSubtotal = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnTender = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabCustomers = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnAddARPayment = new DevExpress.XtraEditors.SimpleButton();
            this.customerInfo1 = new POS2_5.UserControls.Widgets.CustomerInfo();
            this.lblCustomerHistTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblStoreCredit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lblLastTwelve = new DevExpress.XtraEditors.LabelControl();
            this.lblLifetime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabProducts = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnShowAllStores = new DevExpress.XtraEditors.SimpleButton();
            this.lblStoreQty = new DevExpress.XtraEditors.LabelControl();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF8 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF7 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF6 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF5 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF4 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF3 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF2 = new DevExpress.XtraEditors.LabelControl();
            this.lblUDF1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSubCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblDepartment = new DevExpress.XtraEditors.LabelControl();
            this.lblSize2 = new DevExpress.XtraEditors.LabelControl();
            this.lblSize1 = new DevExpress.XtraEditors.LabelControl();
            this.lblColor = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription3 = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.tabPageSpeedMenu = new DevExpress.XtraTab.XtraTabPage();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageFieldList = new DevExpress.XtraTab.XtraTabPage();
            this.groupFieldList = new RT_CoreUi.Controls.RtGroupClosable();
            this.tabPageProducts = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStoreInventory = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageEmployees = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanelRight = new DevExpress.Utils.Layout.StackPanel();
            this.btnViewScheduleEmployee = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gcEmployees = new DevExpress.XtraGrid.GridControl();
            this.bsEmployees = new System.Windows.Forms.BindingSource(this.components);
            this.gvEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEmployeeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHomePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsClockedIn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageManageCustomers = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSalesHistory = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageHeldTransactions = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageDashboard = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageReports = new DevExpress.XtraTab.XtraTabPage();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navSales = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemSalesScreen = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemZOut = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemXOut = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSalesHistory = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemAddReturn = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemHeldTransactions = new DevExpress.XtraNavBar.NavBarItem();
            this.navProducts = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemStoreInventory = new DevExpress.XtraNavBar.NavBarItem();
            this.navViewCompanyCatalog = new DevExpress.XtraNavBar.NavBarItem();
            this.navReports = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemDashboard = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemOtherReports = new DevExpress.XtraNavBar.NavBarItem();
            this.navSettings = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemUsers = new DevExpress.XtraNavBar.NavBarItem();
            this.resetLayoutItem = new DevExpress.XtraNavBar.NavBarItem();
            this.navbarItemViewTransactionAudits = new DevExpress.XtraNavBar.NavBarItem();
            this.navbarItemEditGridLayout = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemManageCustomers = new DevExpress.XtraNavBar.NavBarItem();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            this.tblHeaderUDF1 = new DevExpress.Utils.Layout.TablePanel();
            this.txtHeaderUDF1 = new DevExpress.XtraEditors.TextEdit();
            this.lblHeaderUDF1 = new DevExpress.XtraEditors.LabelControl();
            this.tblHeaderUDF2 = new DevExpress.Utils.Layout.TablePanel();
            this.txtHeaderUDF2 = new DevExpress.XtraEditors.TextEdit();
            this.lblHeaderUDF2 = new DevExpress.XtraEditors.LabelControl();
            this.progressStatus = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btnOpenMenu = new DevExpress.XtraEditors.SimpleButton();
            this.btnCashier = new DevExpress.XtraEditors.SimpleButton();
            this.lblTransactionNum = new DevExpress.XtraEditors.LabelControl();
            this.htmlTemplate1 = new DevExpress.Utils.Html.HtmlTemplate();
            this.htmlTemplate2 = new DevExpress.Utils.Html.HtmlTemplate();
            this.clearLookup = new System.Windows.Forms.Timer(this.components);
            this.clearCustomerLookup = new System.Windows.Forms.Timer(this.components);
            this.refreshCountsTimer = new System.Windows.Forms.Timer(this.components);
            this.bgwBarcodeSearch = new System.ComponentModel.BackgroundWorker();
            this.bgwLoadEmployees = new System.ComponentModel.BackgroundWorker();
            this.bgwZOut = new System.ComponentModel.BackgroundWorker();
            this.bgwXout = new System.ComponentModel.BackgroundWorker();
            this.bgwRecallTransaction = new System.ComponentModel.BackgroundWorker();
            this.bgwHoldTransaction = new System.ComponentModel.BackgroundWorker();
            this.bgwGetCashierSalesData = new System.ComponentModel.BackgroundWorker();
            this.bgwGetCustomerSpendingData = new System.ComponentModel.BackgroundWorker();
            this.bgwCustomerHistory = new System.ComponentModel.BackgroundWorker();
            this.timerClockedIn = new System.Windows.Forms.Timer(this.components);
            this.bgwPrintCurrent = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransactionDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalesHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomerSalesHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalesHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.table1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblCashier)).BeginInit();
            this.tblCashier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).BeginInit();
            this.tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).BeginInit();
            this.tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDock)).BeginInit();
            this.tabControlDock.SuspendLayout();
            this.tabPageSalesGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTablePanel)).BeginInit();
            this.searchTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLineItemCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.xtraTabProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tabPageSpeedMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabPageFieldList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).BeginInit();
            this.tabPageEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).BeginInit();
            this.tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanelRight)).BeginInit();
            this.stackPanelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF1)).BeginInit();
            this.tblHeaderUDF1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF2)).BeginInit();
            this.tblHeaderUDF2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvTransactionDetails
            // 
            this.gvTransactionDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSkuPrint,
            this.colProductSkuExtended,
            this.colProductDescription,
            this.colProductSize1,
            this.colProductSize2,
            this.colProductSku,
            this.colQuantity1,
            this.colTotalLineItemPrice,
            this.colIsReturned,
            this.colNonReturnable,
            this.colPickedUpPrint,
            this.colLineItemCustomer});
            this.gvTransactionDetails.GridControl = this.gcSalesHistory;
            this.gvTransactionDetails.Name = "gvTransactionDetails";
            this.gvTransactionDetails.OptionsCustomization.AllowGroup = false;
            this.gvTransactionDetails.OptionsLayout.StoreAppearance = true;
            this.gvTransactionDetails.OptionsView.ShowGroupPanel = false;
            this.gvTransactionDetails.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvTransactionDetails_PopupMenuShowing);
            // 
            // colSkuPrint
            // 
            this.colSkuPrint.FieldName = "SkuPrint";
            this.colSkuPrint.Name = "colSkuPrint";
            this.colSkuPrint.OptionsColumn.AllowEdit = false;
            this.colSkuPrint.Visible = true;
            this.colSkuPrint.VisibleIndex = 0;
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
            // colProductSku
            // 
            this.colProductSku.FieldName = "ProductSku";
            this.colProductSku.Name = "colProductSku";
            this.colProductSku.OptionsColumn.AllowEdit = false;
            this.colProductSku.Visible = true;
            this.colProductSku.VisibleIndex = 5;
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
            // colIsReturned
            // 
            this.colIsReturned.FieldName = "IsReturned";
            this.colIsReturned.Name = "colIsReturned";
            this.colIsReturned.OptionsColumn.AllowEdit = false;
            this.colIsReturned.Visible = true;
            this.colIsReturned.VisibleIndex = 8;
            // 
            // colNonReturnable
            // 
            this.colNonReturnable.FieldName = "NonReturnable";
            this.colNonReturnable.Name = "colNonReturnable";
            this.colNonReturnable.OptionsColumn.AllowEdit = false;
            // 
            // colPickedUpPrint
            // 
            this.colPickedUpPrint.FieldName = "PickedUpPrint";
            this.colPickedUpPrint.Name = "colPickedUpPrint";
            this.colPickedUpPrint.OptionsColumn.AllowEdit = false;
            this.colPickedUpPrint.Visible = true;
            this.colPickedUpPrint.VisibleIndex = 9;
            // 
            // colLineItemCustomer
            // 
            this.colLineItemCustomer.Caption = "Line Customer";
            this.colLineItemCustomer.FieldName = "LineItemCustomer";
            this.colLineItemCustomer.Name = "colLineItemCustomer";
            this.colLineItemCustomer.OptionsColumn.AllowEdit = false;
            this.colLineItemCustomer.Visible = true;
            this.colLineItemCustomer.VisibleIndex = 10;
            // 
            // gcSalesHistory
            // 
            this.tablePanel1.SetColumn(this.gcSalesHistory, 0);
            this.tablePanel1.SetColumnSpan(this.gcSalesHistory, 2);
            this.gcSalesHistory.DataSource = this.bsCustomerSalesHistory;
            this.gcSalesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvTransactionDetails;
            gridLevelNode1.RelationName = "TransactionDetails";
            this.gcSalesHistory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcSalesHistory.Location = new System.Drawing.Point(3, 325);
            this.gcSalesHistory.MainView = this.gvSalesHistory;
            this.gcSalesHistory.Name = "gcSalesHistory";
            this.tablePanel1.SetRow(this.gcSalesHistory, 6);
            this.gcSalesHistory.ShowOnlyPredefinedDetails = true;
            this.gcSalesHistory.Size = new System.Drawing.Size(319, 248);
            this.gcSalesHistory.TabIndex = 22;
            this.gcSalesHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalesHistory,
            this.gvTransactionDetails});
            // 
            // bsCustomerSalesHistory
            // 
            this.bsCustomerSalesHistory.DataSource = typeof(EntityServices.ViewModels.TransactionViewModel);
            // 
            // gvSalesHistory
            // 
            this.gvSalesHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransactionNumber,
            this.colEndDate,
            this.colStartDate,
            this.colTaxes,
            this.colTotal,
            this.colSubtotal,
            this.colTotalDiscounts,
            this.colAmountDue,
            this.colTransactionType,
            this.colTransactionStatus,
            this.colTotalPayments,
            this.colNotes1,
            this.colNotes2,
            this.colNotes3,
            this.colNotes4,
            this.colNotesLong});
            this.gvSalesHistory.GridControl = this.gcSalesHistory;
            this.gvSalesHistory.Name = "gvSalesHistory";
            this.gvSalesHistory.OptionsCustomization.AllowGroup = false;
            this.gvSalesHistory.OptionsView.ShowGroupPanel = false;
            this.gvSalesHistory.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colEndDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvSalesHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvSalesHistory_PopupMenuShowing);
            // 
            // colTransactionNumber
            // 
            this.colTransactionNumber.Caption = "TransactionNum";
            this.colTransactionNumber.FieldName = "TransactionNumber";
            this.colTransactionNumber.Name = "colTransactionNumber";
            this.colTransactionNumber.OptionsColumn.AllowEdit = false;
            this.colTransactionNumber.Visible = true;
            this.colTransactionNumber.VisibleIndex = 0;
            this.colTransactionNumber.Width = 125;
            // 
            // colEndDate
            // 
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.AllowEdit = false;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 4;
            this.colEndDate.Width = 173;
            // 
            // colStartDate
            // 
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.OptionsColumn.AllowEdit = false;
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 3;
            this.colStartDate.Width = 119;
            // 
            // colTaxes
            // 
            this.colTaxes.FieldName = "Taxes";
            this.colTaxes.Name = "colTaxes";
            this.colTaxes.OptionsColumn.AllowEdit = false;
            this.colTaxes.Width = 59;
            // 
            // colTotal
            // 
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 205;
            // 
            // colSubtotal
            // 
            this.colSubtotal.FieldName = "Subtotal";
            this.colSubtotal.Name = "colSubtotal";
            this.colSubtotal.OptionsColumn.AllowEdit = false;
            this.colSubtotal.Width = 59;
            // 
            // colTotalDiscounts
            // 
            this.colTotalDiscounts.Caption = "Discounts";
            this.colTotalDiscounts.FieldName = "TotalDiscounts";
            this.colTotalDiscounts.Name = "colTotalDiscounts";
            this.colTotalDiscounts.OptionsColumn.AllowEdit = false;
            this.colTotalDiscounts.Width = 59;
            // 
            // colAmountDue
            // 
            this.colAmountDue.FieldName = "AmountDue";
            this.colAmountDue.Name = "colAmountDue";
            this.colAmountDue.OptionsColumn.AllowEdit = false;
            this.colAmountDue.Width = 41;
            // 
            // colTransactionType
            // 
            this.colTransactionType.Caption = "Type";
            this.colTransactionType.FieldName = "TransactionType";
            this.colTransactionType.Name = "colTransactionType";
            this.colTransactionType.OptionsColumn.AllowEdit = false;
            this.colTransactionType.Visible = true;
            this.colTransactionType.VisibleIndex = 1;
            this.colTransactionType.Width = 93;
            // 
            // colTransactionStatus
            // 
            this.colTransactionStatus.Caption = "Status";
            this.colTransactionStatus.FieldName = "TransactionStatus";
            this.colTransactionStatus.Name = "colTransactionStatus";
            this.colTransactionStatus.OptionsColumn.AllowEdit = false;
            this.colTransactionStatus.Visible = true;
            this.colTransactionStatus.VisibleIndex = 2;
            this.colTransactionStatus.Width = 92;
            // 
            // colTotalPayments
            // 
            this.colTotalPayments.FieldName = "TotalPayments";
            this.colTotalPayments.Name = "colTotalPayments";
            this.colTotalPayments.OptionsColumn.AllowEdit = false;
            this.colTotalPayments.Width = 41;
            // 
            // colNotes1
            // 
            this.colNotes1.FieldName = "Notes1";
            this.colNotes1.Name = "colNotes1";
            this.colNotes1.OptionsColumn.AllowEdit = false;
            this.colNotes1.Width = 41;
            // 
            // colNotes2
            // 
            this.colNotes2.FieldName = "Notes2";
            this.colNotes2.Name = "colNotes2";
            this.colNotes2.OptionsColumn.AllowEdit = false;
            this.colNotes2.Width = 41;
            // 
            // colNotes3
            // 
            this.colNotes3.FieldName = "Notes3";
            this.colNotes3.Name = "colNotes3";
            this.colNotes3.OptionsColumn.AllowEdit = false;
            this.colNotes3.Width = 41;
            // 
            // colNotes4
            // 
            this.colNotes4.FieldName = "Notes4";
            this.colNotes4.Name = "colNotes4";
            this.colNotes4.OptionsColumn.AllowEdit = false;
            this.colNotes4.Width = 41;
            // 
            // colNotesLong
            // 
            this.colNotesLong.FieldName = "NotesLong";
            this.colNotesLong.Name = "colNotesLong";
            this.colNotesLong.OptionsColumn.AllowEdit = false;
            this.colNotesLong.Width = 92;
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.Options.UseFont = true;
            this.colQuantity.AppearanceHeader.Options.UseFont = true;
            this.colQuantity.ColumnEdit = this.repoQtyDec;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            this.colQuantity.Width = 147;
            // 
            // repoQtyDec
            // 
            this.repoQtyDec.AutoHeight = false;
            this.repoQtyDec.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoQtyDec.EditValueChangedDelay = 1000;
            this.repoQtyDec.Name = "repoQtyDec";
            this.repoQtyDec.EditValueChanged += new System.EventHandler(this.repositoryItemQuantity_EditValueChanged);
            this.repoQtyDec.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemQuantity_EditValueChanging);
            // 
            // table1
            // 
            this.table1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50.47F)});
            this.table1.Controls.Add(this.tablePanel7);
            this.table1.Controls.Add(this.navBarControl1);
            this.table1.Controls.Add(this.tablePanel3);
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(0, 0);
            this.table1.Name = "table1";
            this.table1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 44F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.table1.Size = new System.Drawing.Size(1350, 696);
            this.table1.TabIndex = 0;
            // 
            // tablePanel7
            // 
            this.table1.SetColumn(this.tablePanel7, 1);
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 48.33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 11.67F)});
            this.tablePanel7.Controls.Add(this.tblCashier);
            this.tablePanel7.Controls.Add(this.tabControlDock);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(208, 54);
            this.tablePanel7.Name = "tablePanel7";
            this.table1.SetRow(this.tablePanel7, 1);
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel7.Size = new System.Drawing.Size(1139, 639);
            this.tablePanel7.TabIndex = 2;
            // 
            // tblCashier
            // 
            this.tblCashier.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tablePanel7.SetColumn(this.tblCashier, 1);
            this.tblCashier.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.92F)});
            this.tblCashier.Controls.Add(this.btnEmailReceipt);
            this.tblCashier.Controls.Add(this.btnPrintCurrent);
            this.tblCashier.Controls.Add(this.btnManagerOptions);
            this.tblCashier.Controls.Add(this.btnSwitchSalesOrder);
            this.tblCashier.Controls.Add(this.btnOpenDrawer);
            this.tblCashier.Controls.Add(this.btnGiftCardOptions);
            this.tblCashier.Controls.Add(this.btnMainMenu);
            this.tblCashier.Controls.Add(this.btnLogout);
            this.tblCashier.Controls.Add(this.panelControl3);
            this.tblCashier.Controls.Add(this.panel);
            this.tblCashier.Controls.Add(this.lblTodaysHours);
            this.tblCashier.Controls.Add(this.lblYouAre);
            this.tblCashier.Controls.Add(this.lblCashierName);
            this.tblCashier.Controls.Add(this.lblSecurityGroup);
            this.tblCashier.Controls.Add(this.btnClockInOut);
            this.tblCashier.Controls.Add(this.btnSwitchUser);
            this.tblCashier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCashier.Location = new System.Drawing.Point(883, 3);
            this.tblCashier.Name = "tblCashier";
            this.tablePanel7.SetRow(this.tblCashier, 0);
            this.tblCashier.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblCashier.Size = new System.Drawing.Size(253, 633);
            this.tblCashier.TabIndex = 2;
            this.tblCashier.Visible = false;
            // 
            // btnEmailReceipt
            // 
            this.btnEmailReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmailReceipt.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnEmailReceipt, 0);
            this.btnEmailReceipt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailReceipt.ImageOptions.Image")));
            this.btnEmailReceipt.Location = new System.Drawing.Point(3, 482);
            this.btnEmailReceipt.Name = "btnEmailReceipt";
            this.tblCashier.SetRow(this.btnEmailReceipt, 13);
            this.btnEmailReceipt.Size = new System.Drawing.Size(247, 37);
            this.btnEmailReceipt.TabIndex = 32;
            this.btnEmailReceipt.Text = "Email Current Receipt";
            this.btnEmailReceipt.Click += new System.EventHandler(this.btnEmailReceipt_Click);
            // 
            // btnPrintCurrent
            // 
            this.btnPrintCurrent.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintCurrent.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnPrintCurrent, 0);
            this.btnPrintCurrent.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintCurrent.ImageOptions.Image")));
            this.btnPrintCurrent.Location = new System.Drawing.Point(3, 439);
            this.btnPrintCurrent.Name = "btnPrintCurrent";
            this.tblCashier.SetRow(this.btnPrintCurrent, 12);
            this.btnPrintCurrent.Size = new System.Drawing.Size(247, 37);
            this.btnPrintCurrent.TabIndex = 28;
            this.btnPrintCurrent.Text = "Print Current Receipt";
            this.btnPrintCurrent.Click += new System.EventHandler(this.btnPrintCurrent_Click);
            // 
            // btnManagerOptions
            // 
            this.btnManagerOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManagerOptions.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnManagerOptions, 0);
            this.btnManagerOptions.Location = new System.Drawing.Point(3, 396);
            this.btnManagerOptions.Name = "btnManagerOptions";
            this.tblCashier.SetRow(this.btnManagerOptions, 11);
            this.btnManagerOptions.Size = new System.Drawing.Size(247, 37);
            this.btnManagerOptions.TabIndex = 27;
            this.btnManagerOptions.TabStop = false;
            this.btnManagerOptions.Text = "Manager Options";
            this.btnManagerOptions.Click += new System.EventHandler(this.btnManagerOptions_Click);
            // 
            // btnSwitchSalesOrder
            // 
            this.btnSwitchSalesOrder.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitchSalesOrder.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnSwitchSalesOrder, 0);
            this.btnSwitchSalesOrder.Location = new System.Drawing.Point(3, 181);
            this.btnSwitchSalesOrder.Name = "btnSwitchSalesOrder";
            this.tblCashier.SetRow(this.btnSwitchSalesOrder, 6);
            this.btnSwitchSalesOrder.Size = new System.Drawing.Size(247, 37);
            this.btnSwitchSalesOrder.TabIndex = 26;
            this.btnSwitchSalesOrder.TabStop = false;
            this.btnSwitchSalesOrder.Text = "Switch To Sales Order";
            this.btnSwitchSalesOrder.Click += new System.EventHandler(this.btnSwitchSalesOrder_Click);
            // 
            // btnOpenDrawer
            // 
            this.btnOpenDrawer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenDrawer.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnOpenDrawer, 0);
            this.btnOpenDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenDrawer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenDrawer.ImageOptions.Image")));
            this.btnOpenDrawer.Location = new System.Drawing.Point(3, 353);
            this.btnOpenDrawer.Name = "btnOpenDrawer";
            this.tblCashier.SetRow(this.btnOpenDrawer, 10);
            this.btnOpenDrawer.Size = new System.Drawing.Size(247, 37);
            this.btnOpenDrawer.TabIndex = 25;
            this.btnOpenDrawer.TabStop = false;
            this.btnOpenDrawer.Text = "Open Drawer";
            this.btnOpenDrawer.Click += new System.EventHandler(this.btnOpenDrawer_Click);
            // 
            // btnGiftCardOptions
            // 
            this.btnGiftCardOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGiftCardOptions.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnGiftCardOptions, 0);
            this.btnGiftCardOptions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGiftCardOptions.ImageOptions.Image")));
            this.btnGiftCardOptions.Location = new System.Drawing.Point(3, 310);
            this.btnGiftCardOptions.Name = "btnGiftCardOptions";
            this.tblCashier.SetRow(this.btnGiftCardOptions, 9);
            this.btnGiftCardOptions.Size = new System.Drawing.Size(247, 37);
            this.btnGiftCardOptions.TabIndex = 24;
            this.btnGiftCardOptions.TabStop = false;
            this.btnGiftCardOptions.Text = "Gift Card Options";
            this.btnGiftCardOptions.Click += new System.EventHandler(this.btnGiftCardOptions_Click);
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMainMenu.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnMainMenu, 0);
            this.btnMainMenu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMainMenu.ImageOptions.Image")));
            this.btnMainMenu.Location = new System.Drawing.Point(3, 224);
            this.btnMainMenu.Name = "btnMainMenu";
            this.tblCashier.SetRow(this.btnMainMenu, 7);
            this.btnMainMenu.Size = new System.Drawing.Size(247, 37);
            this.btnMainMenu.TabIndex = 23;
            this.btnMainMenu.TabStop = false;
            this.btnMainMenu.Text = "Main Menu";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogout.Appearance.Options.UseFont = true;
            this.tblCashier.SetColumn(this.btnLogout, 0);
            this.btnLogout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLogout.ImageOptions.Image")));
            this.btnLogout.Location = new System.Drawing.Point(3, 267);
            this.btnLogout.Name = "btnLogout";
            this.tblCashier.SetRow(this.btnLogout, 8);
            this.btnLogout.Size = new System.Drawing.Size(247, 37);
            this.btnLogout.TabIndex = 22;
            this.btnLogout.TabStop = false;
            this.btnLogout.Text = "Log Out";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // panelControl3
            // 
            this.tblCashier.SetColumn(this.panelControl3, 0);
            this.panelControl3.Controls.Add(this.tablePanel10);
            this.panelControl3.Location = new System.Drawing.Point(3, 590);
            this.panelControl3.Name = "panelControl3";
            this.tblCashier.SetRow(this.panelControl3, 15);
            this.panelControl3.Size = new System.Drawing.Size(247, 61);
            this.panelControl3.TabIndex = 20;
            // 
            // tablePanel10
            // 
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 55F)});
            this.tablePanel10.Controls.Add(this.lblMonthDollars);
            this.tablePanel10.Controls.Add(this.lblMonthSalesCount);
            this.tablePanel10.Controls.Add(this.labelControl17);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Location = new System.Drawing.Point(3, 3);
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel10.Size = new System.Drawing.Size(241, 55);
            this.tablePanel10.TabIndex = 21;
            // 
            // lblMonthDollars
            // 
            this.lblMonthDollars.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonthDollars.Appearance.Options.UseFont = true;
            this.lblMonthDollars.Appearance.Options.UseTextOptions = true;
            this.lblMonthDollars.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel10.SetColumn(this.lblMonthDollars, 0);
            this.tablePanel10.SetColumnSpan(this.lblMonthDollars, 2);
            this.lblMonthDollars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthDollars.Location = new System.Drawing.Point(3, 29);
            this.lblMonthDollars.Name = "lblMonthDollars";
            this.tablePanel10.SetRow(this.lblMonthDollars, 1);
            this.lblMonthDollars.Size = new System.Drawing.Size(235, 23);
            this.lblMonthDollars.TabIndex = 4;
            this.lblMonthDollars.Text = "$0.00";
            // 
            // lblMonthSalesCount
            // 
            this.lblMonthSalesCount.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonthSalesCount.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMonthSalesCount.Appearance.Options.UseFont = true;
            this.lblMonthSalesCount.Appearance.Options.UseForeColor = true;
            this.tablePanel10.SetColumn(this.lblMonthSalesCount, 1);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
