namespace POS2_5.Sales
{
    partial class EstimateScreen
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateScreen));
            gvTransactionDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSkuPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalLineItemPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsReturned = new DevExpress.XtraGrid.Columns.GridColumn();
            colNonReturnable = new DevExpress.XtraGrid.Columns.GridColumn();
            colPickedUpPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            gcSalesHistory = new DevExpress.XtraGrid.GridControl();
            bsCustomerSalesHistory = new System.Windows.Forms.BindingSource(components);
            gvSalesHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTransactionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxes = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colSubtotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalDiscounts = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalPayments = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotesLong = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            table1 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            tblCashier = new DevExpress.Utils.Layout.TablePanel();
            btnEmailReceipt = new DevExpress.XtraEditors.SimpleButton();
            btnPrintCurrent = new DevExpress.XtraEditors.SimpleButton();
            btnOpenDrawer = new DevExpress.XtraEditors.SimpleButton();
            btnMainMenu = new DevExpress.XtraEditors.SimpleButton();
            btnLogout = new DevExpress.XtraEditors.SimpleButton();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            lblMonthDollars = new DevExpress.XtraEditors.LabelControl();
            lblMonthSalesCount = new DevExpress.XtraEditors.LabelControl();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            panel = new DevExpress.XtraEditors.PanelControl();
            tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            lblTodayDollars = new DevExpress.XtraEditors.LabelControl();
            lblDaySalesCount = new DevExpress.XtraEditors.LabelControl();
            lblTodaysHours = new DevExpress.XtraEditors.LabelControl();
            lblYouAre = new DevExpress.XtraEditors.LabelControl();
            lblCashierName = new DevExpress.XtraEditors.LabelControl();
            lblSecurityGroup = new DevExpress.XtraEditors.LabelControl();
            btnClockInOut = new DevExpress.XtraEditors.SimpleButton();
            btnSwitchUser = new DevExpress.XtraEditors.SimpleButton();
            tabControlDock = new DevExpress.XtraTab.XtraTabControl();
            tabPageSalesGrid = new DevExpress.XtraTab.XtraTabPage();
            tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            searchTablePanel = new DevExpress.Utils.Layout.TablePanel();
            asyncProductSearch1 = new POS2_5.UserControls.Widgets.AsyncProductSearch();
            txtBarcode = new DevExpress.XtraEditors.TextEdit();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            gcItems = new DevExpress.XtraGrid.GridControl();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            cmsCustomerSetSelected = new System.Windows.Forms.ToolStripMenuItem();
            splitQuantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bsCart = new System.Windows.Forms.BindingSource(components);
            gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPrice = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemDiscountPercent = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colPriceExt = new DevExpress.XtraGrid.Columns.GridColumn();
            colPriceAfterDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemDiscountAmount = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colFullProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF6 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF7 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF8 = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            repoLineItemCustomer = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            bsCustomers = new System.Windows.Forms.BindingSource(components);
            colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemMemoNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            repositoryItemNotes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            lblNonCash = new DevExpress.XtraEditors.LabelControl();
            lblNonCashLabel = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            lblTotalDiscounts = new DevExpress.XtraEditors.LabelControl();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            hyperlinkNote = new DevExpress.XtraEditors.HyperlinkLabelControl();
            hyperlinkComments = new DevExpress.XtraEditors.HyperlinkLabelControl();
            hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            hyperlinkDiscount = new DevExpress.XtraEditors.HyperlinkLabelControl();
            lblQTY = new DevExpress.XtraEditors.LabelControl();
            lblTaxes = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            lblSubtotal = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            btnTender = new DevExpress.XtraEditors.SimpleButton();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabCustomers = new DevExpress.XtraTab.XtraTabPage();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            customerInfo1 = new POS2_5.UserControls.Widgets.CustomerInfo();
            lblCustomerHistTitle = new DevExpress.XtraEditors.LabelControl();
            lblStoreCredit = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            lblLastTwelve = new DevExpress.XtraEditors.LabelControl();
            lblLifetime = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            xtraTabProducts = new DevExpress.XtraTab.XtraTabPage();
            tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            btnShowAllStores = new DevExpress.XtraEditors.SimpleButton();
            lblStoreQty = new DevExpress.XtraEditors.LabelControl();
            webBrowser1 = new System.Windows.Forms.WebBrowser();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lblUDF8 = new DevExpress.XtraEditors.LabelControl();
            lblUDF7 = new DevExpress.XtraEditors.LabelControl();
            lblUDF6 = new DevExpress.XtraEditors.LabelControl();
            lblUDF5 = new DevExpress.XtraEditors.LabelControl();
            lblUDF4 = new DevExpress.XtraEditors.LabelControl();
            lblUDF3 = new DevExpress.XtraEditors.LabelControl();
            lblUDF2 = new DevExpress.XtraEditors.LabelControl();
            lblUDF1 = new DevExpress.XtraEditors.LabelControl();
            lblSubCategory = new DevExpress.XtraEditors.LabelControl();
            lblCategory = new DevExpress.XtraEditors.LabelControl();
            lblDepartment = new DevExpress.XtraEditors.LabelControl();
            lblSize2 = new DevExpress.XtraEditors.LabelControl();
            lblSize1 = new DevExpress.XtraEditors.LabelControl();
            lblColor = new DevExpress.XtraEditors.LabelControl();
            lblDescription4 = new DevExpress.XtraEditors.LabelControl();
            lblDescription3 = new DevExpress.XtraEditors.LabelControl();
            lblDescription2 = new DevExpress.XtraEditors.LabelControl();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            tabPageSpeedMenu = new DevExpress.XtraTab.XtraTabPage();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            tabPageProducts = new DevExpress.XtraTab.XtraTabPage();
            tabPageStoreInventory = new DevExpress.XtraTab.XtraTabPage();
            tabPageEmployees = new DevExpress.XtraTab.XtraTabPage();
            tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            stackPanelRight = new DevExpress.Utils.Layout.StackPanel();
            btnViewScheduleEmployee = new DevExpress.XtraEditors.SimpleButton();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            gcEmployees = new DevExpress.XtraGrid.GridControl();
            bsEmployees = new System.Windows.Forms.BindingSource(components);
            gvEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            colEmployeeId = new DevExpress.XtraGrid.Columns.GridColumn();
            colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            colMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colHomePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsClockedIn = new DevExpress.XtraGrid.Columns.GridColumn();
            tabPageManageCustomers = new DevExpress.XtraTab.XtraTabPage();
            tabPageSalesHistory = new DevExpress.XtraTab.XtraTabPage();
            tabPageHeldTransactions = new DevExpress.XtraTab.XtraTabPage();
            tabPageDashboard = new DevExpress.XtraTab.XtraTabPage();
            tabPageReports = new DevExpress.XtraTab.XtraTabPage();
            navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            navSales = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemSalesScreen = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemSalesHistory = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemHeldTransactions = new DevExpress.XtraNavBar.NavBarItem();
            navConverToSales = new DevExpress.XtraNavBar.NavBarItem();
            navConvertToSalesOrder = new DevExpress.XtraNavBar.NavBarItem();
            navProducts = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemStoreInventory = new DevExpress.XtraNavBar.NavBarItem();
            navViewCompanyCatalog = new DevExpress.XtraNavBar.NavBarItem();
            navReports = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemDashboard = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemOtherReports = new DevExpress.XtraNavBar.NavBarItem();
            navSettings = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemUsers = new DevExpress.XtraNavBar.NavBarItem();
            resetLayoutItem = new DevExpress.XtraNavBar.NavBarItem();
            navbarItemViewTransactionAudits = new DevExpress.XtraNavBar.NavBarItem();
            navbarItemEditGridLayout = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemManageCustomers = new DevExpress.XtraNavBar.NavBarItem();
            tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            btnOpenMenu = new DevExpress.XtraEditors.SimpleButton();
            btnCashier = new DevExpress.XtraEditors.SimpleButton();
            lblTransactionNum = new DevExpress.XtraEditors.LabelControl();
            progressStatus = new DevExpress.XtraWaitForm.ProgressPanel();
            htmlTemplate1 = new DevExpress.Utils.Html.HtmlTemplate();
            htmlTemplate2 = new DevExpress.Utils.Html.HtmlTemplate();
            clearLookup = new System.Windows.Forms.Timer(components);
            clearCustomerLookup = new System.Windows.Forms.Timer(components);
            refreshCountsTimer = new System.Windows.Forms.Timer(components);
            bgwBarcodeSearch = new System.ComponentModel.BackgroundWorker();
            bgwLoadEmployees = new System.ComponentModel.BackgroundWorker();
            bgwZOut = new System.ComponentModel.BackgroundWorker();
            bgwXout = new System.ComponentModel.BackgroundWorker();
            bgwRecallTransaction = new System.ComponentModel.BackgroundWorker();
            bgwHoldTransaction = new System.ComponentModel.BackgroundWorker();
            bgwGetCashierSalesData = new System.ComponentModel.BackgroundWorker();
            bgwGetCustomerSpendingData = new System.ComponentModel.BackgroundWorker();
            bgwCustomerHistory = new System.ComponentModel.BackgroundWorker();
            timerClockedIn = new System.Windows.Forms.Timer(components);
            bgwPrintCurrent = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)gvTransactionDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcSalesHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsCustomerSalesHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvSalesHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemQuantity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)table1).BeginInit();
            table1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel7).BeginInit();
            tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tblCashier).BeginInit();
            tblCashier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel10).BeginInit();
            tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panel).BeginInit();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel11).BeginInit();
            tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControlDock).BeginInit();
            tabControlDock.SuspendLayout();
            tabPageSalesGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel2).BeginInit();
            tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel4).BeginInit();
            tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)searchTablePanel).BeginInit();
            searchTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtBarcode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcItems).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bsCart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPrice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDiscountPercent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDiscountAmount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoLineItemCustomer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsCustomers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoNotes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemNotes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel5).BeginInit();
            tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            xtraTabProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel6).BeginInit();
            tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            tabPageSpeedMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabPageEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel9).BeginInit();
            tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanelRight).BeginInit();
            stackPanelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcEmployees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsEmployees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvEmployees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)navBarControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel3).BeginInit();
            tablePanel3.SuspendLayout();
            SuspendLayout();
            // 
            // gvTransactionDetails
            // 
            gvTransactionDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSkuPrint, colProductSkuExtended, colProductDescription, colProductSize1, colProductSize2, colProductSku, colQuantity1, colTotalLineItemPrice, colIsReturned, colNonReturnable, colPickedUpPrint, colLineItemCustomer });
            gvTransactionDetails.GridControl = gcSalesHistory;
            gvTransactionDetails.Name = "gvTransactionDetails";
            gvTransactionDetails.OptionsCustomization.AllowGroup = false;
            gvTransactionDetails.OptionsLayout.StoreAppearance = true;
            gvTransactionDetails.OptionsView.ShowGroupPanel = false;
            gvTransactionDetails.PopupMenuShowing += gvTransactionDetails_PopupMenuShowing;
            // 
            // colSkuPrint
            // 
            colSkuPrint.FieldName = "SkuPrint";
            colSkuPrint.Name = "colSkuPrint";
            colSkuPrint.OptionsColumn.AllowEdit = false;
            colSkuPrint.Visible = true;
            colSkuPrint.VisibleIndex = 0;
            // 
            // colProductSkuExtended
            // 
            colProductSkuExtended.FieldName = "ProductSkuExtended";
            colProductSkuExtended.Name = "colProductSkuExtended";
            colProductSkuExtended.OptionsColumn.AllowEdit = false;
            colProductSkuExtended.Visible = true;
            colProductSkuExtended.VisibleIndex = 1;
            // 
            // colProductDescription
            // 
            colProductDescription.FieldName = "ProductDescription";
            colProductDescription.Name = "colProductDescription";
            colProductDescription.OptionsColumn.AllowEdit = false;
            colProductDescription.Visible = true;
            colProductDescription.VisibleIndex = 2;
            // 
            // colProductSize1
            // 
            colProductSize1.FieldName = "ProductSize1";
            colProductSize1.Name = "colProductSize1";
            colProductSize1.OptionsColumn.AllowEdit = false;
            colProductSize1.Visible = true;
            colProductSize1.VisibleIndex = 3;
            // 
            // colProductSize2
            // 
            colProductSize2.FieldName = "ProductSize2";
            colProductSize2.Name = "colProductSize2";
            colProductSize2.OptionsColumn.AllowEdit = false;
            colProductSize2.Visible = true;
            colProductSize2.VisibleIndex = 4;
            // 
            // colProductSku
            // 
            colProductSku.FieldName = "ProductSku";
            colProductSku.Name = "colProductSku";
            colProductSku.OptionsColumn.AllowEdit = false;
            colProductSku.Visible = true;
            colProductSku.VisibleIndex = 5;
            // 
            // colQuantity1
            // 
            colQuantity1.FieldName = "Quantity";
            colQuantity1.Name = "colQuantity1";
            colQuantity1.OptionsColumn.AllowEdit = false;
            colQuantity1.Visible = true;
            colQuantity1.VisibleIndex = 6;
            // 
            // colTotalLineItemPrice
            // 
            colTotalLineItemPrice.FieldName = "TotalLineItemPrice";
            colTotalLineItemPrice.Name = "colTotalLineItemPrice";
            colTotalLineItemPrice.OptionsColumn.AllowEdit = false;
            colTotalLineItemPrice.Visible = true;
            colTotalLineItemPrice.VisibleIndex = 7;
            // 
            // colIsReturned
            // 
            colIsReturned.FieldName = "IsReturned";
            colIsReturned.Name = "colIsReturned";
            colIsReturned.OptionsColumn.AllowEdit = false;
            colIsReturned.Visible = true;
            colIsReturned.VisibleIndex = 8;
            // 
            // colNonReturnable
            // 
            colNonReturnable.FieldName = "NonReturnable";
            colNonReturnable.Name = "colNonReturnable";
            colNonReturnable.OptionsColumn.AllowEdit = false;
            // 
            // colPickedUpPrint
            // 
            colPickedUpPrint.FieldName = "PickedUpPrint";
            colPickedUpPrint.Name = "colPickedUpPrint";
            colPickedUpPrint.OptionsColumn.AllowEdit = false;
            colPickedUpPrint.Visible = true;
            colPickedUpPrint.VisibleIndex = 9;
            // 
            // colLineItemCustomer
            // 
            colLineItemCustomer.Caption = "Line Customer";
            colLineItemCustomer.FieldName = "LineItemCustomer";
            colLineItemCustomer.Name = "colLineItemCustomer";
            colLineItemCustomer.OptionsColumn.AllowEdit = false;
            colLineItemCustomer.Visible = true;
            colLineItemCustomer.VisibleIndex = 10;
            // 
            // gcSalesHistory
            // 
            tablePanel1.SetColumn(gcSalesHistory, 0);
            tablePanel1.SetColumnSpan(gcSalesHistory, 2);
            gcSalesHistory.DataSource = bsCustomerSalesHistory;
            gcSalesHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.LevelTemplate = gvTransactionDetails;
            gridLevelNode2.RelationName = "TransactionDetails";
            gcSalesHistory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode2 });
            gcSalesHistory.Location = new System.Drawing.Point(3, 315);
            gcSalesHistory.MainView = gvSalesHistory;
            gcSalesHistory.Name = "gcSalesHistory";
            tablePanel1.SetRow(gcSalesHistory, 6);
            gcSalesHistory.ShowOnlyPredefinedDetails = true;
            gcSalesHistory.Size = new System.Drawing.Size(319, 266);
            gcSalesHistory.TabIndex = 22;
            gcSalesHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvSalesHistory, gvTransactionDetails });
            // 
            // bsCustomerSalesHistory
            // 
            bsCustomerSalesHistory.DataSource = typeof(EntityServices.ViewModels.TransactionViewModel);
            // 
            // gvSalesHistory
            // 
            gvSalesHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTransactionNumber, colEndDate, colStartDate, colTaxes, colTotal, colSubtotal, colTotalDiscounts, colAmountDue, colTransactionType, colTransactionStatus, colTotalPayments, colNotes1, colNotes2, colNotes3, colNotes4, colNotesLong });
            gvSalesHistory.GridControl = gcSalesHistory;
            gvSalesHistory.Name = "gvSalesHistory";
            gvSalesHistory.OptionsCustomization.AllowGroup = false;
            gvSalesHistory.OptionsView.ShowGroupPanel = false;
            gvSalesHistory.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colEndDate, DevExpress.Data.ColumnSortOrder.Descending) });
            gvSalesHistory.PopupMenuShowing += gvSalesHistory_PopupMenuShowing;
            // 
            // colTransactionNumber
            // 
            colTransactionNumber.Caption = "TransactionNum";
            colTransactionNumber.FieldName = "TransactionNumber";
            colTransactionNumber.Name = "colTransactionNumber";
            colTransactionNumber.OptionsColumn.AllowEdit = false;
            colTransactionNumber.Visible = true;
            colTransactionNumber.VisibleIndex = 0;
            colTransactionNumber.Width = 125;
            // 
            // colEndDate
            // 
            colEndDate.FieldName = "EndDate";
            colEndDate.Name = "colEndDate";
            colEndDate.OptionsColumn.AllowEdit = false;
            colEndDate.Visible = true;
            colEndDate.VisibleIndex = 4;
            colEndDate.Width = 173;
            // 
            // colStartDate
            // 
            colStartDate.FieldName = "StartDate";
            colStartDate.Name = "colStartDate";
            colStartDate.OptionsColumn.AllowEdit = false;
            colStartDate.Visible = true;
            colStartDate.VisibleIndex = 3;
            colStartDate.Width = 119;
            // 
            // colTaxes
            // 
            colTaxes.FieldName = "Taxes";
            colTaxes.Name = "colTaxes";
            colTaxes.OptionsColumn.AllowEdit = false;
            colTaxes.Width = 59;
            // 
            // colTotal
            // 
            colTotal.FieldName = "Total";
            colTotal.Name = "colTotal";
            colTotal.OptionsColumn.AllowEdit = false;
            colTotal.Visible = true;
            colTotal.VisibleIndex = 5;
            colTotal.Width = 205;
            // 
            // colSubtotal
            // 
            colSubtotal.FieldName = "Subtotal";
            colSubtotal.Name = "colSubtotal";
            colSubtotal.OptionsColumn.AllowEdit = false;
            colSubtotal.Width = 59;
            // 
            // colTotalDiscounts
            // 
            colTotalDiscounts.Caption = "Discounts";
            colTotalDiscounts.FieldName = "TotalDiscounts";
            colTotalDiscounts.Name = "colTotalDiscounts";
            colTotalDiscounts.OptionsColumn.AllowEdit = false;
            colTotalDiscounts.Width = 59;
            // 
            // colAmountDue
            // 
            colAmountDue.FieldName = "AmountDue";
            colAmountDue.Name = "colAmountDue";
            colAmountDue.OptionsColumn.AllowEdit = false;
            colAmountDue.Width = 41;
            // 
            // colTransactionType
            // 
            colTransactionType.Caption = "Type";
            colTransactionType.FieldName = "TransactionType";
            colTransactionType.Name = "colTransactionType";
            colTransactionType.OptionsColumn.AllowEdit = false;
            colTransactionType.Visible = true;
            colTransactionType.VisibleIndex = 1;
            colTransactionType.Width = 93;
            // 
            // colTransactionStatus
            // 
            colTransactionStatus.Caption = "Status";
            colTransactionStatus.FieldName = "TransactionStatus";
            colTransactionStatus.Name = "colTransactionStatus";
            colTransactionStatus.OptionsColumn.AllowEdit = false;
            colTransactionStatus.Visible = true;
            colTransactionStatus.VisibleIndex = 2;
            colTransactionStatus.Width = 92;
            // 
            // colTotalPayments
            // 
            colTotalPayments.FieldName = "TotalPayments";
            colTotalPayments.Name = "colTotalPayments";
            colTotalPayments.OptionsColumn.AllowEdit = false;
            colTotalPayments.Width = 41;
            // 
            // colNotes1
            // 
            colNotes1.FieldName = "Notes1";
            colNotes1.Name = "colNotes1";
            colNotes1.OptionsColumn.AllowEdit = false;
            colNotes1.Width = 41;
            // 
            // colNotes2
            // 
            colNotes2.FieldName = "Notes2";
            colNotes2.Name = "colNotes2";
            colNotes2.OptionsColumn.AllowEdit = false;
            colNotes2.Width = 41;
            // 
            // colNotes3
            // 
            colNotes3.FieldName = "Notes3";
            colNotes3.Name = "colNotes3";
            colNotes3.OptionsColumn.AllowEdit = false;
            colNotes3.Width = 41;
            // 
            // colNotes4
            // 
            colNotes4.FieldName = "Notes4";
            colNotes4.Name = "colNotes4";
            colNotes4.OptionsColumn.AllowEdit = false;
            colNotes4.Width = 41;
            // 
            // colNotesLong
            // 
            colNotesLong.FieldName = "NotesLong";
            colNotesLong.Name = "colNotesLong";
            colNotesLong.OptionsColumn.AllowEdit = false;
            colNotesLong.Width = 92;
            // 
            // colQuantity
            // 
            colQuantity.AppearanceCell.Options.UseFont = true;
            colQuantity.AppearanceHeader.Options.UseFont = true;
            colQuantity.ColumnEdit = repositoryItemQuantity;
            colQuantity.FieldName = "Quantity";
            colQuantity.Name = "colQuantity";
            colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colQuantity.Visible = true;
            colQuantity.VisibleIndex = 6;
            colQuantity.Width = 147;
            // 
            // repositoryItemQuantity
            // 
            repositoryItemQuantity.AutoHeight = false;
            repositoryItemQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemQuantity.Name = "repositoryItemQuantity";
            repositoryItemQuantity.EditValueChanged += repositoryItemQuantity_EditValueChanged;
            repositoryItemQuantity.EditValueChanging += repositoryItemQuantity_EditValueChanging;
            // 
            // table1
            // 
            table1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50.47F) });
            table1.Controls.Add(tablePanel7);
            table1.Controls.Add(navBarControl1);
            table1.Controls.Add(tablePanel3);
            table1.Dock = System.Windows.Forms.DockStyle.Fill;
            table1.Location = new System.Drawing.Point(0, 0);
            table1.Name = "table1";
            table1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 44F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            table1.Size = new System.Drawing.Size(1350, 696);
            table1.TabIndex = 0;
            // 
            // tablePanel7
            // 
            table1.SetColumn(tablePanel7, 1);
            tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 48.33F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 11.67F) });
            tablePanel7.Controls.Add(tblCashier);
            tablePanel7.Controls.Add(tabControlDock);
            tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel7.Location = new System.Drawing.Point(208, 54);
            tablePanel7.Name = "tablePanel7";
            table1.SetRow(tablePanel7, 1);
            tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F) });
            tablePanel7.Size = new System.Drawing.Size(1139, 639);
            tablePanel7.TabIndex = 2;
            // 
            // tblCashier
            // 
            tblCashier.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            tablePanel7.SetColumn(tblCashier, 1);
            tblCashier.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.92F) });
            tblCashier.Controls.Add(btnEmailReceipt);
            tblCashier.Controls.Add(btnPrintCurrent);
            tblCashier.Controls.Add(btnOpenDrawer);
            tblCashier.Controls.Add(btnMainMenu);
            tblCashier.Controls.Add(btnLogout);
            tblCashier.Controls.Add(panelControl3);
            tblCashier.Controls.Add(panel);
            tblCashier.Controls.Add(lblTodaysHours);
            tblCashier.Controls.Add(lblYouAre);
            tblCashier.Controls.Add(lblCashierName);
            tblCashier.Controls.Add(lblSecurityGroup);
            tblCashier.Controls.Add(btnClockInOut);
            tblCashier.Controls.Add(btnSwitchUser);
            tblCashier.Dock = System.Windows.Forms.DockStyle.Fill;
            tblCashier.Location = new System.Drawing.Point(883, 3);
            tblCashier.Name = "tblCashier";
            tablePanel7.SetRow(tblCashier, 0);
            tblCashier.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F) });
            tblCashier.Size = new System.Drawing.Size(253, 633);
            tblCashier.TabIndex = 2;
            tblCashier.Visible = false;
            // 
            // btnEmailReceipt
            // 
            btnEmailReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnEmailReceipt.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnEmailReceipt, 0);
            btnEmailReceipt.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnEmailReceipt.ImageOptions.Image");
            btnEmailReceipt.Location = new System.Drawing.Point(3, 310);
            btnEmailReceipt.Name = "btnEmailReceipt";
            tblCashier.SetRow(btnEmailReceipt, 9);
            btnEmailReceipt.Size = new System.Drawing.Size(247, 37);
            btnEmailReceipt.TabIndex = 31;
            btnEmailReceipt.Text = "Email Current Estimate";
            btnEmailReceipt.Click += btnEmailReceipt_Click;
            // 
            // btnPrintCurrent
            // 
            btnPrintCurrent.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnPrintCurrent.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnPrintCurrent, 0);
            btnPrintCurrent.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrintCurrent.ImageOptions.Image");
            btnPrintCurrent.Location = new System.Drawing.Point(3, 267);
            btnPrintCurrent.Name = "btnPrintCurrent";
            tblCashier.SetRow(btnPrintCurrent, 8);
            btnPrintCurrent.Size = new System.Drawing.Size(247, 37);
            btnPrintCurrent.TabIndex = 26;
            btnPrintCurrent.Text = "Print Current Estimate";
            btnPrintCurrent.Click += btnPrintCurrent_Click;
            // 
            // btnOpenDrawer
            // 
            btnOpenDrawer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnOpenDrawer.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnOpenDrawer, 0);
            btnOpenDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            btnOpenDrawer.Location = new System.Drawing.Point(3, 353);
            btnOpenDrawer.Name = "btnOpenDrawer";
            tblCashier.SetRow(btnOpenDrawer, 10);
            btnOpenDrawer.Size = new System.Drawing.Size(247, 37);
            btnOpenDrawer.TabIndex = 25;
            btnOpenDrawer.TabStop = false;
            btnOpenDrawer.Text = "Open Drawer";
            btnOpenDrawer.Click += btnOpenDrawer_Click;
            // 
            // btnMainMenu
            // 
            btnMainMenu.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnMainMenu.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnMainMenu, 0);
            btnMainMenu.Location = new System.Drawing.Point(3, 181);
            btnMainMenu.Name = "btnMainMenu";
            tblCashier.SetRow(btnMainMenu, 6);
            btnMainMenu.Size = new System.Drawing.Size(247, 37);
            btnMainMenu.TabIndex = 23;
            btnMainMenu.TabStop = false;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.Click += btnMainMenu_Click;
            // 
            // btnLogout
            // 
            btnLogout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnLogout.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnLogout, 0);
            btnLogout.Location = new System.Drawing.Point(3, 224);
            btnLogout.Name = "btnLogout";
            tblCashier.SetRow(btnLogout, 7);
            btnLogout.Size = new System.Drawing.Size(247, 37);
            btnLogout.TabIndex = 22;
            btnLogout.TabStop = false;
            btnLogout.Text = "Log Out";
            btnLogout.Click += btnLogout_Click;
            // 
            // panelControl3
            // 
            tblCashier.SetColumn(panelControl3, 0);
            panelControl3.Controls.Add(tablePanel10);
            panelControl3.Location = new System.Drawing.Point(3, 461);
            panelControl3.Name = "panelControl3";
            tblCashier.SetRow(panelControl3, 12);
            panelControl3.Size = new System.Drawing.Size(247, 61);
            panelControl3.TabIndex = 20;
            // 
            // tablePanel10
            // 
            tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 55F) });
            tablePanel10.Controls.Add(lblMonthDollars);
            tablePanel10.Controls.Add(lblMonthSalesCount);
            tablePanel10.Controls.Add(labelControl17);
            tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel10.Location = new System.Drawing.Point(3, 3);
            tablePanel10.Name = "tablePanel10";
            tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F) });
            tablePanel10.Size = new System.Drawing.Size(241, 55);
            tablePanel10.TabIndex = 21;
            // 
            // lblMonthDollars
            // 
            lblMonthDollars.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMonthDollars.Appearance.Options.UseFont = true;
            lblMonthDollars.Appearance.Options.UseTextOptions = true;
            lblMonthDollars.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel10.SetColumn(lblMonthDollars, 0);
            tablePanel10.SetColumnSpan(lblMonthDollars, 2);
            lblMonthDollars.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMonthDollars.Location = new System.Drawing.Point(3, 29);
            lblMonthDollars.Name = "lblMonthDollars";
            tablePanel10.SetRow(lblMonthDollars, 1);
            lblMonthDollars.Size = new System.Drawing.Size(235, 23);
            lblMonthDollars.TabIndex = 4;
            lblMonthDollars.Text = "$0.00";
            // 
            // lblMonthSalesCount
            // 
            lblMonthSalesCount.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMonthSalesCount.Appearance.ForeColor = System.Drawing.Color.DimGray;
            lblMonthSalesCount.Appearance.Options.UseFont = true;
            lblMonthSalesCount.Appearance.Options.UseForeColor = true;
            tablePanel10.SetColumn(lblMonthSalesCount, 1);
            lblMonthSalesCount.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMonthSalesCount.Location = new System.Drawing.Point(178, 3);
            lblMonthSalesCount.Name = "lblMonthSalesCount";
            tablePanel10.SetRow(lblMonthSalesCount, 0);
            lblMonthSalesCount.Size = new System.Drawing.Size(60, 20);
            lblMonthSalesCount.TabIndex = 5;
            lblMonthSalesCount.Text = "0 Receipts";
            // 
            // labelControl17
            // 
            labelControl17.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl17.Appearance.Options.UseFont = true;
            tablePanel10.SetColumn(labelControl17, 0);
            labelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl17.Location = new System.Drawing.Point(3, 3);
            labelControl17.Name = "labelControl17";
            tablePanel10.SetRow(labelControl17, 0);
            labelControl17.Size = new System.Drawing.Size(169, 20);
            labelControl17.TabIndex = 3;
            labelControl17.Text = "This Month";
            // 
            // panel
            // 
            tblCashier.SetColumn(panel, 0);
            panel.Controls.Add(tablePanel11);
            panel.Location = new System.Drawing.Point(3, 396);
            panel.Name = "panel";
            tblCashier.SetRow(panel, 11);
            panel.Size = new System.Drawing.Size(247, 59);
            panel.TabIndex = 19;
            // 
            // tablePanel11
            // 
            tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F) });
            tablePanel11.Controls.Add(labelControl4);
            tablePanel11.Controls.Add(lblTodayDollars);
            tablePanel11.Controls.Add(lblDaySalesCount);
            tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel11.Location = new System.Drawing.Point(3, 3);
            tablePanel11.Name = "tablePanel11";
            tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F) });
            tablePanel11.Size = new System.Drawing.Size(241, 53);
            tablePanel11.TabIndex = 22;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelControl4.Appearance.Options.UseFont = true;
            tablePanel11.SetColumn(labelControl4, 0);
            labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl4.Location = new System.Drawing.Point(3, 3);
            labelControl4.Name = "labelControl4";
            tablePanel11.SetRow(labelControl4, 0);
            labelControl4.Size = new System.Drawing.Size(169, 20);
            labelControl4.TabIndex = 0;
            labelControl4.Text = "Today";
            // 
            // lblTodayDollars
            // 
            lblTodayDollars.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTodayDollars.Appearance.Options.UseFont = true;
            lblTodayDollars.Appearance.Options.UseTextOptions = true;
            lblTodayDollars.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel11.SetColumn(lblTodayDollars, 0);
            tablePanel11.SetColumnSpan(lblTodayDollars, 2);
            lblTodayDollars.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTodayDollars.Location = new System.Drawing.Point(3, 29);
            lblTodayDollars.Name = "lblTodayDollars";
            tablePanel11.SetRow(lblTodayDollars, 1);
            lblTodayDollars.Size = new System.Drawing.Size(235, 21);
            lblTodayDollars.TabIndex = 1;
            lblTodayDollars.Text = "$0.00";
            // 
            // lblDaySalesCount
            // 
            lblDaySalesCount.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDaySalesCount.Appearance.ForeColor = System.Drawing.Color.DimGray;
            lblDaySalesCount.Appearance.Options.UseFont = true;
            lblDaySalesCount.Appearance.Options.UseForeColor = true;
            tablePanel11.SetColumn(lblDaySalesCount, 1);
            lblDaySalesCount.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDaySalesCount.Location = new System.Drawing.Point(178, 3);
            lblDaySalesCount.Name = "lblDaySalesCount";
            tablePanel11.SetRow(lblDaySalesCount, 0);
            lblDaySalesCount.Size = new System.Drawing.Size(60, 20);
            lblDaySalesCount.TabIndex = 2;
            lblDaySalesCount.Text = "0 Receipts";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
