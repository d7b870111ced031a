namespace POS2_5.Sales
{
    partial class SalesOrderScreen
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colOnSelectedWorkOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tablePanelMain = new DevExpress.Utils.Layout.TablePanel();
            this.tableScreenContents = new DevExpress.Utils.Layout.TablePanel();
            this.tabControlDock = new DevExpress.XtraTab.XtraTabControl();
            this.tabpageSalesGrid = new DevExpress.XtraTab.XtraTabPage();
            this.splitSalesGrid = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableSalesGrid = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.lblNonCash = new DevExpress.XtraEditors.LabelControl();
            this.lblNonCashLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDeposits = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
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
            this.tableSalesHeader = new DevExpress.Utils.Layout.TablePanel();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.asyncProductSearch1 = new POS2_5.UserControls.Widgets.AsyncProductSearch();
            this.btnHold = new DevExpress.XtraEditors.SimpleButton();
            this.panelSalesGrid = new DevExpress.XtraEditors.PanelControl();
            this.gcItems_SO = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsCustomerSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsWoStatusSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsWOTechSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsWoWorkOrderSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.splitQuantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsCart = new System.Windows.Forms.BindingSource(this.components);
            this.gvItems_SO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPrice = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoQtyDec = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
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
            this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colWorkOrderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoWODStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsWODStatus = new System.Windows.Forms.BindingSource(this.components);
            this.colWorkOrderId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoWoLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsWoLookup = new System.Windows.Forms.BindingSource(this.components);
            this.colWoTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoWoTechnician = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsTechnicians = new System.Windows.Forms.BindingSource(this.components);
            this.colLineItemCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoLineItemCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsCustomers = new System.Windows.Forms.BindingSource(this.components);
            this.colPickedUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSpecialOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemIsSpecialOrder = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceivedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceivedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastRcvd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repoQtyInt = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.tabCustomers = new DevExpress.XtraTab.XtraTabPage();
            this.tableCustomerInfo = new DevExpress.Utils.Layout.TablePanel();
            this.lblCustomerInfoLine6 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLabel6 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLine5 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLine4 = new DevExpress.XtraEditors.LabelControl();
            this.btnSendSms = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomerDetails = new DevExpress.XtraEditors.SimpleButton();
            this.lblShipToCityStateZip = new DevExpress.XtraEditors.LabelControl();
            this.lblShipToAddress2 = new DevExpress.XtraEditors.LabelControl();
            this.lblShipToAddress1 = new DevExpress.XtraEditors.LabelControl();
            this.lookupShipTo = new DevExpress.XtraEditors.LookUpEdit();
            this.bsAddresses = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblBillToCityStateZip = new DevExpress.XtraEditors.LabelControl();
            this.lblBillToAddress2 = new DevExpress.XtraEditors.LabelControl();
            this.lblBillToAddress1 = new DevExpress.XtraEditors.LabelControl();
            this.lookupBillTo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.customerSearchLookup1 = new RT_CoreUi.Controls.CustomerSearchLookup();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblStoreCredit = new DevExpress.XtraEditors.LabelControl();
            this.lblStoreCreditCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblLastTwelve = new DevExpress.XtraEditors.LabelControl();
            this.lblLifetime = new DevExpress.XtraEditors.LabelControl();
            this.lblLastTwelveCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblLifetimeCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLine3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLine2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerInfoLine1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabProducts = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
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
            this.tabcontrolSpeedMenu = new DevExpress.XtraTab.XtraTabControl();
            this.tabpageWorkOrders = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlWODetails = new DevExpress.XtraTab.XtraTabControl();
            this.tabpageWODetails = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.memoWoNotes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.btnSendSmsWO = new DevExpress.XtraEditors.SimpleButton();
            this.btnWoPrintOptions = new DevExpress.XtraEditors.SimpleButton();
            this.lblWoCustomerEmail = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.lblWoCustomerPhone = new DevExpress.XtraEditors.LabelControl();
            this.lblWoCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.customerSearchLookup2 = new RT_CoreUi.Controls.CustomerSearchLookup();
            this.btnWoComplete = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dateWoDueDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblWoStartDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblWoNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tabpageWOComments = new DevExpress.XtraTab.XtraTabPage();
            this.gcWOComments = new DevExpress.XtraGrid.GridControl();
            this.bsWOComments = new System.Windows.Forms.BindingSource(this.components);
            this.gvWOComments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmployeeUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAddWOComment = new DevExpress.XtraEditors.SimpleButton();
            this.tabpageWOServicedItem = new DevExpress.XtraTab.XtraTabPage();
            this.tableWoServicedItem = new DevExpress.Utils.Layout.TablePanel();
            this.gcServicedItemAudit = new DevExpress.XtraGrid.GridControl();
            this.bsServicedItemAudit = new System.Windows.Forms.BindingSource(this.components);
            this.gvServicedItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionTypeString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderNum1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectServicedItem = new DevExpress.XtraEditors.SimpleButton();
            this.lblServicedItemDesc4 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedItemDesc3 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedItemDesc2 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedItemDesc1 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedItemIdNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedDescription4 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedDescription3 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedDescription2 = new DevExpress.XtraEditors.LabelControl();
            this.lblServicedDescription1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.tabpageWOImages = new DevExpress.XtraTab.XtraTabPage();
            this.gcImages = new DevExpress.XtraGrid.GridControl();
            this.contextWoImages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteWoImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsWorkOrderImages = new System.Windows.Forms.BindingSource(this.components);
            this.gvImages = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageNotes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkAddImage = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.gcWorkOrders = new DevExpress.XtraGrid.GridControl();
            this.bsWorkOrders = new System.Windows.Forms.BindingSource(this.components);
            this.gvWorkOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWorkOrderNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkOrderStatus1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelected1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageFieldList = new DevExpress.XtraTab.XtraTabPage();
            this.groupFieldList = new RT_CoreUi.Controls.RtGroupClosable();
            this.tabpageProducts = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageStoreInventory = new DevExpress.XtraTab.XtraTabPage();
            this.tabpageEmployees = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.stackPanelRight = new DevExpress.Utils.Layout.StackPanel();
            this.btnAddEmployee = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditEmployee = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewScheduleEmployee = new DevExpress.XtraEditors.SimpleButton();
            this.chkIncludeInactive = new DevExpress.XtraEditors.CheckEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gcEmployees = new DevExpress.XtraGrid.GridControl();
            this.bsEmployees = new System.Windows.Forms.BindingSource(this.components);
            this.gvEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEmployeeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSysAdmin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsFlatCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsClockedIn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInactive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHomePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanCardData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsesCommissionLevels = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsLocked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrentWorkstationId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageManageCustomers = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSalesHistory = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageDashboard = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageReports = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableCashier = new DevExpress.Utils.Layout.TablePanel();
            this.btnEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.btnManagerOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnSwitchSales = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenDrawer = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogout = new DevExpress.XtraEditors.SimpleButton();
            this.btnMainMenu = new DevExpress.XtraEditors.SimpleButton();
            this.lblTodaysHours = new DevExpress.XtraEditors.LabelControl();
            this.lblYouAre = new DevExpress.XtraEditors.LabelControl();
            this.btnClockInOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnSwitchUser = new DevExpress.XtraEditors.SimpleButton();
            this.lblSecurityGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblCashierName = new DevExpress.XtraEditors.LabelControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navSales = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemSalesScreen = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemZOut = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemXOut = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSalesHistory = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemHeldTransactions = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemRecallWorkOrder = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemServicedItemLookup = new DevExpress.XtraNavBar.NavBarItem();
            this.navProducts = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemSearchCatalog = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemStoreInventory = new DevExpress.XtraNavBar.NavBarItem();
            this.navViewCompanyCatalog = new DevExpress.XtraNavBar.NavBarItem();
            this.navReports = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemDashboard = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemOtherReports = new DevExpress.XtraNavBar.NavBarItem();
            this.navSettings = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemUsers = new DevExpress.XtraNavBar.NavBarItem();
            this.navResetLayout = new DevExpress.XtraNavBar.NavBarItem();
            this.navbaritemViewAudits = new DevExpress.XtraNavBar.NavBarItem();
            this.navbarItemEditLayout = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemManageCustomers = new DevExpress.XtraNavBar.NavBarItem();
            this.tablePanelHeader = new DevExpress.Utils.Layout.TablePanel();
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
            this.bgwHoldTransaction = new System.ComponentModel.BackgroundWorker();
            this.bgwBarcodeSearch = new System.ComponentModel.BackgroundWorker();
            this.bgwGetCustomerSpendingData = new System.ComponentModel.BackgroundWorker();
            this.bgwRecallTransaction = new System.ComponentModel.BackgroundWorker();
            this.bgwLoadEmployees = new System.ComponentModel.BackgroundWorker();
            this.bgwZOut = new System.ComponentModel.BackgroundWorker();
            this.bsDocComments = new System.Windows.Forms.BindingSource(this.components);
            this.bgwXout = new System.ComponentModel.BackgroundWorker();
            this.bgwServicedItemAudit = new System.ComponentModel.BackgroundWorker();
            this.bgwPrintCurrent = new System.ComponentModel.BackgroundWorker();
            this.timerClockedIn = new System.Windows.Forms.Timer(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.tablePanelMain)).BeginInit();
            this.tablePanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableScreenContents)).BeginInit();
            this.tableScreenContents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDock)).BeginInit();
            this.tabControlDock.SuspendLayout();
            this.tabpageSalesGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSalesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSalesGrid.Panel1)).BeginInit();
            this.splitSalesGrid.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSalesGrid.Panel2)).BeginInit();
            this.splitSalesGrid.Panel2.SuspendLayout();
            this.splitSalesGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableSalesGrid)).BeginInit();
            this.tableSalesGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableSalesHeader)).BeginInit();
            this.tableSalesHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSalesGrid)).BeginInit();
            this.panelSalesGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems_SO)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems_SO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoWODStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWODStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoWoLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWoLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoWoTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTechnicians)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLineItemCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIsSpecialOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoQtyInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.tabCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableCustomerInfo)).BeginInit();
            this.tableCustomerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookupShipTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupBillTo.Properties)).BeginInit();
            this.xtraTabProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tabPageSpeedMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabcontrolSpeedMenu)).BeginInit();
            this.tabpageWorkOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlWODetails)).BeginInit();
            this.tabControlWODetails.SuspendLayout();
            this.tabpageWODetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoWoNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateWoDueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateWoDueDate.Properties.CalendarTimeProperties)).BeginInit();
            this.tabpageWOComments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcWOComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWOComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWOComments)).BeginInit();
            this.tabpageWOServicedItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableWoServicedItem)).BeginInit();
            this.tableWoServicedItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcServicedItemAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServicedItemAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvServicedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            this.tabpageWOImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcImages)).BeginInit();
            this.contextWoImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrderImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWorkOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWorkOrders)).BeginInit();
            this.tabPageFieldList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFieldList)).BeginInit();
            this.tabpageEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).BeginInit();
            this.tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanelRight)).BeginInit();
            this.stackPanelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeInactive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCashier)).BeginInit();
            this.tableCashier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanelHeader)).BeginInit();
            this.tablePanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).BeginInit();
            this.stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF1)).BeginInit();
            this.tblHeaderUDF1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF2)).BeginInit();
            this.tblHeaderUDF2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocComments)).BeginInit();
            this.SuspendLayout();
            // 
            // colOnSelectedWorkOrder
            // 
            this.colOnSelectedWorkOrder.FieldName = "OnSelectedWorkOrder";
            this.colOnSelectedWorkOrder.Name = "colOnSelectedWorkOrder";
            this.colOnSelectedWorkOrder.OptionsColumn.AllowEdit = false;
            this.colOnSelectedWorkOrder.OptionsColumn.AllowFocus = false;
            this.colOnSelectedWorkOrder.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colOnSelectedWorkOrder.OptionsColumn.AllowMove = false;
            this.colOnSelectedWorkOrder.OptionsColumn.AllowShowHide = false;
            this.colOnSelectedWorkOrder.OptionsColumn.ShowInCustomizationForm = false;
            this.colOnSelectedWorkOrder.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // tablePanelMain
            // 
            this.tablePanelMain.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanelMain.Controls.Add(this.tableScreenContents);
            this.tablePanelMain.Controls.Add(this.navBarControl1);
            this.tablePanelMain.Controls.Add(this.tablePanelHeader);
            this.tablePanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelMain.Location = new System.Drawing.Point(0, 0);
            this.tablePanelMain.Name = "tablePanelMain";
            this.tablePanelMain.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanelMain.Size = new System.Drawing.Size(1429, 755);
            this.tablePanelMain.TabIndex = 0;
            // 
            // tableScreenContents
            // 
            this.tablePanelMain.SetColumn(this.tableScreenContents, 1);
            this.tableScreenContents.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 48.33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 55F)});
            this.tableScreenContents.Controls.Add(this.tabControlDock);
            this.tableScreenContents.Controls.Add(this.tableCashier);
            this.tableScreenContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableScreenContents.Location = new System.Drawing.Point(208, 61);
            this.tableScreenContents.Name = "tableScreenContents";
            this.tablePanelMain.SetRow(this.tableScreenContents, 1);
            this.tableScreenContents.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tableScreenContents.Size = new System.Drawing.Size(1218, 691);
            this.tableScreenContents.TabIndex = 3;
            // 
            // tabControlDock
            // 
            this.tableScreenContents.SetColumn(this.tabControlDock, 0);
            this.tabControlDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDock.Location = new System.Drawing.Point(3, 3);
            this.tabControlDock.Name = "tabControlDock";
            this.tableScreenContents.SetRow(this.tabControlDock, 0);
            this.tabControlDock.SelectedTabPage = this.tabpageSalesGrid;
            this.tabControlDock.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tabControlDock.Size = new System.Drawing.Size(953, 685);
            this.tabControlDock.TabIndex = 1;
            this.tabControlDock.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabpageSalesGrid,
            this.tabpageProducts,
            this.tabPageStoreInventory,
            this.tabpageEmployees,
            this.tabPageManageCustomers,
            this.tabPageSalesHistory,
            this.tabPageDashboard,
            this.tabPageReports,
            this.xtraTabPage1});
            this.tabControlDock.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDock_SelectedPageChanging);
            // 
            // tabpageSalesGrid
            // 
            this.tabpageSalesGrid.Controls.Add(this.splitSalesGrid);
            this.tabpageSalesGrid.Name = "tabpageSalesGrid";
            this.tabpageSalesGrid.Size = new System.Drawing.Size(951, 683);
            this.tabpageSalesGrid.Text = "SO Grid";
            // 
            // splitSalesGrid
            // 
            this.splitSalesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSalesGrid.Location = new System.Drawing.Point(0, 0);
            this.splitSalesGrid.Name = "splitSalesGrid";
            this.splitSalesGrid.Panel1.Controls.Add(this.tableSalesGrid);
            this.splitSalesGrid.Panel1.Text = "Panel1";
            this.splitSalesGrid.Panel2.Controls.Add(this.xtraTabControl2);
            this.splitSalesGrid.Panel2.Text = "Panel2";
            this.splitSalesGrid.Size = new System.Drawing.Size(951, 683);
            this.splitSalesGrid.SplitterPosition = 525;
            this.splitSalesGrid.TabIndex = 0;
            this.splitSalesGrid.SplitterPositionChanged += new System.EventHandler(this.splitSalesGrid_SplitterPositionChanged);
            this.splitSalesGrid.SizeChanged += new System.EventHandler(this.splitSalesGrid_SizeChanged);
            // 
            // tableSalesGrid
            // 
            this.tableSalesGrid.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tableSalesGrid.Controls.Add(this.tablePanel5);
            this.tableSalesGrid.Controls.Add(this.tableSalesHeader);
            this.tableSalesGrid.Controls.Add(this.panelSalesGrid);
            this.tableSalesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSalesGrid.Location = new System.Drawing.Point(0, 0);
            this.tableSalesGrid.Name = "tableSalesGrid";
            this.tableSalesGrid.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 180F)});
            this.tableSalesGrid.Size = new System.Drawing.Size(525, 683);
            this.tableSalesGrid.TabIndex = 0;
            // 
            // tablePanel5
            // 
            this.tableSalesGrid.SetColumn(this.tablePanel5, 0);
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 80F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            this.tablePanel5.Controls.Add(this.lblNonCash);
            this.tablePanel5.Controls.Add(this.lblNonCashLabel);
            this.tablePanel5.Controls.Add(this.lblDeposits);
            this.tablePanel5.Controls.Add(this.labelControl23);
            this.tablePanel5.Controls.Add(this.labelControl2);
            this.tablePanel5.Controls.Add(this.lblTotalDiscounts);
            this.tablePanel5.Controls.Add(this.stackPanel1);
            this.tablePanel5.Controls.Add(this.lblQTY);
            this.tablePanel5.Controls.Add(this.lblTaxes);
            this.tablePanel5.Controls.Add(this.labelControl9);
            this.tablePanel5.Controls.Add(this.lblSubtotal);
            this.tablePanel5.Controls.Add(this.labelControl3);
            this.tablePanel5.Controls.Add(this.btnTender);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Location = new System.Drawing.Point(3, 506);
            this.tablePanel5.Name = "tablePanel5";
            this.tableSalesGrid.SetRow(this.tablePanel5, 2);
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33.70F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37.30F)});
            this.tablePanel5.Size = new System.Drawing.Size(519, 174);
            this.tablePanel5.TabIndex = 2;
            // 
            // lblNonCash
            // 
            this.lblNonCash.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblNonCash.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblNonCash.Appearance.Options.UseFont = true;
            this.lblNonCash.Appearance.Options.UseForeColor = true;
            this.lblNonCash.Appearance.Options.UseTextOptions = true;
            this.lblNonCash.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblNonCash, 3);
            this.lblNonCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonCash.Location = new System.Drawing.Point(287, 106);
            this.lblNonCash.Name = "lblNonCash";
            this.tablePanel5.SetRow(this.lblNonCash, 3);
            this.lblNonCash.Size = new System.Drawing.Size(44, 20);
            this.lblNonCash.TabIndex = 18;
            this.lblNonCash.Text = "$0.00";
            this.lblNonCash.Visible = false;
            // 
            // lblNonCashLabel
            // 
            this.lblNonCashLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblNonCashLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblNonCashLabel.Appearance.Options.UseFont = true;
            this.lblNonCashLabel.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.lblNonCashLabel, 2);
            this.lblNonCashLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonCashLabel.Location = new System.Drawing.Point(196, 106);
            this.lblNonCashLabel.Name = "lblNonCashLabel";
            this.tablePanel5.SetRow(this.lblNonCashLabel, 3);
            this.lblNonCashLabel.Size = new System.Drawing.Size(85, 20);
            this.lblNonCashLabel.TabIndex = 17;
            this.lblNonCashLabel.Text = "Non-Cash";
            this.lblNonCashLabel.Visible = false;
            // 
            // lblDeposits
            // 
            this.lblDeposits.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblDeposits.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDeposits.Appearance.Options.UseFont = true;
            this.lblDeposits.Appearance.Options.UseForeColor = true;
            this.lblDeposits.Appearance.Options.UseTextOptions = true;
            this.lblDeposits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblDeposits, 3);
            this.lblDeposits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeposits.Location = new System.Drawing.Point(287, 44);
            this.lblDeposits.Name = "lblDeposits";
            this.tablePanel5.SetRow(this.lblDeposits, 1);
            this.lblDeposits.Size = new System.Drawing.Size(44, 25);
            this.lblDeposits.TabIndex = 16;
            this.lblDeposits.Text = "$0.00";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl23.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl23.Appearance.Options.UseFont = true;
            this.labelControl23.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl23, 2);
            this.labelControl23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl23.Location = new System.Drawing.Point(196, 44);
            this.labelControl23.Name = "labelControl23";
            this.tablePanel5.SetRow(this.labelControl23, 1);
            this.labelControl23.Size = new System.Drawing.Size(85, 25);
            this.labelControl23.TabIndex = 15;
            this.labelControl23.Text = "Deposits";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl2, 4);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(337, 44);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel5.SetRow(this.labelControl2, 1);
            this.labelControl2.Size = new System.Drawing.Size(129, 25);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Total Discounts";
            // 
            // lblTotalDiscounts
            // 
            this.lblTotalDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblTotalDiscounts.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTotalDiscounts.Appearance.Options.UseFont = true;
            this.lblTotalDiscounts.Appearance.Options.UseForeColor = true;
            this.lblTotalDiscounts.Appearance.Options.UseTextOptions = true;
            this.lblTotalDiscounts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblTotalDiscounts, 5);
            this.lblTotalDiscounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalDiscounts.Location = new System.Drawing.Point(472, 44);
            this.lblTotalDiscounts.Name = "lblTotalDiscounts";
            this.tablePanel5.SetRow(this.lblTotalDiscounts, 1);
            this.lblTotalDiscounts.Size = new System.Drawing.Size(44, 25);
            this.lblTotalDiscounts.TabIndex = 13;
            this.lblTotalDiscounts.Text = "$0.00";
            // 
            // stackPanel1
            // 
            this.stackPanel1.AutoSize = true;
            this.tablePanel5.SetColumn(this.stackPanel1, 0);
            this.tablePanel5.SetColumnSpan(this.stackPanel1, 6);
            this.stackPanel1.Controls.Add(this.hyperlinkNote);
            this.stackPanel1.Controls.Add(this.hyperlinkComments);
            this.stackPanel1.Controls.Add(this.hyperlinkLabelControl1);
            this.stackPanel1.Controls.Add(this.hyperlinkPromotion);
            this.stackPanel1.Controls.Add(this.hyperlinkDiscount);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(3, 3);
            this.stackPanel1.Name = "stackPanel1";
            this.tablePanel5.SetRow(this.stackPanel1, 0);
            this.stackPanel1.Size = new System.Drawing.Size(513, 35);
            this.stackPanel1.TabIndex = 12;
            // 
            // hyperlinkNote
            // 
            this.hyperlinkNote.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkNote.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkNote.Appearance.Options.UseFont = true;
            this.hyperlinkNote.Appearance.Options.UseForeColor = true;
            this.hyperlinkNote.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkNote.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkNote.Location = new System.Drawing.Point(454, 5);
            this.hyperlinkNote.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkNote.Name = "hyperlinkNote";
            this.hyperlinkNote.ShowLineShadow = false;
            this.hyperlinkNote.Size = new System.Drawing.Size(49, 25);
            this.hyperlinkNote.TabIndex = 5;
            this.hyperlinkNote.Text = "Notes";
            this.hyperlinkNote.Click += new System.EventHandler(this.hyperlinkNote_Click);
            // 
            // hyperlinkComments
            // 
            this.hyperlinkComments.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkComments.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkComments.Appearance.Options.UseFont = true;
            this.hyperlinkComments.Appearance.Options.UseForeColor = true;
            this.hyperlinkComments.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkComments.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkComments.Location = new System.Drawing.Point(344, 5);
            this.hyperlinkComments.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkComments.Name = "hyperlinkComments";
            this.hyperlinkComments.ShowLineShadow = false;
            this.hyperlinkComments.Size = new System.Drawing.Size(90, 25);
            this.hyperlinkComments.TabIndex = 7;
            this.hyperlinkComments.Text = "Comments";
            this.hyperlinkComments.Click += new System.EventHandler(this.hyperlinkComments_Click);
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkLabelControl1.Appearance.Options.UseFont = true;
            this.hyperlinkLabelControl1.Appearance.Options.UseForeColor = true;
            this.hyperlinkLabelControl1.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkLabelControl1.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(208, 5);
            this.hyperlinkLabelControl1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.ShowLineShadow = false;
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(116, 25);
            this.hyperlinkLabelControl1.TabIndex = 4;
            this.hyperlinkLabelControl1.Text = "Coupon Code";
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // hyperlinkPromotion
            // 
            this.hyperlinkPromotion.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkPromotion.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkPromotion.Appearance.Options.UseFont = true;
            this.hyperlinkPromotion.Appearance.Options.UseForeColor = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
