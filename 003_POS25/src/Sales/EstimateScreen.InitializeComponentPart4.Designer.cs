using System.Windows.Forms;


namespace POS2_5.Sales
{
    public partial class EstimateScreen: DevExpress.XtraEditors.XtraUserControl
    { 

		#region [ Designer Generated Code ]

		private void InitializeComponentPart4() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POS2_5.Sales.EstimateScreen));
			this.gcEmployees.Size = new System.Drawing.Size(846, 623);
			this.gcEmployees.TabIndex = 0;
			this.gcEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvEmployees
			});
			//
			//bsEmployees
			//
			this.bsEmployees.DataSource = typeof(RT_CoreUi.ViewModels.EmployeeViewModel);
			//
			//gvEmployees
			//
			this.gvEmployees.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colEmployeeId,
				this.colUserName,
				this.colFirstName,
				this.colLastName,
				this.colMobilePhone,
				this.colHomePhone,
				this.colIsClockedIn
			});
			this.gvEmployees.DetailHeight = 458;
			this.gvEmployees.GridControl = this.gcEmployees;
			this.gvEmployees.Name = "gvEmployees";
			this.gvEmployees.OptionsView.ShowAutoFilterRow = true;
			this.gvEmployees.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLastName, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.colEmployeeId.FieldName = "EmployeeId";
			this.colEmployeeId.MinWidth = 23;
			this.colEmployeeId.Name = "colEmployeeId";
			this.colEmployeeId.OptionsColumn.AllowEdit = false;
			this.colEmployeeId.OptionsColumn.ReadOnly = true;
			this.colEmployeeId.Width = 87;
			this.colUserName.FieldName = "UserName";
			this.colUserName.MinWidth = 23;
			this.colUserName.Name = "colUserName";
			this.colUserName.OptionsColumn.AllowEdit = false;
			this.colUserName.OptionsColumn.ReadOnly = true;
			this.colUserName.Visible = true;
			this.colUserName.VisibleIndex = 0;
			this.colUserName.Width = 191;
			this.colFirstName.FieldName = "FirstName";
			this.colFirstName.MinWidth = 23;
			this.colFirstName.Name = "colFirstName";
			this.colFirstName.OptionsColumn.AllowEdit = false;
			this.colFirstName.OptionsColumn.ReadOnly = true;
			this.colFirstName.Visible = true;
			this.colFirstName.VisibleIndex = 1;
			this.colFirstName.Width = 191;
			this.colLastName.FieldName = "LastName";
			this.colLastName.MinWidth = 23;
			this.colLastName.Name = "colLastName";
			this.colLastName.OptionsColumn.AllowEdit = false;
			this.colLastName.OptionsColumn.ReadOnly = true;
			this.colLastName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			this.colLastName.Visible = true;
			this.colLastName.VisibleIndex = 2;
			this.colLastName.Width = 191;
			this.colMobilePhone.FieldName = "MobilePhone";
			this.colMobilePhone.MinWidth = 23;
			this.colMobilePhone.Name = "colMobilePhone";
			this.colMobilePhone.OptionsColumn.AllowEdit = false;
			this.colMobilePhone.OptionsColumn.ReadOnly = true;
			this.colMobilePhone.Visible = true;
			this.colMobilePhone.VisibleIndex = 4;
			this.colMobilePhone.Width = 218;
			
			this.colHomePhone.FieldName = "HomePhone";
			this.colHomePhone.MinWidth = 23;
			this.colHomePhone.Name = "colHomePhone";
			this.colHomePhone.OptionsColumn.AllowEdit = false;
			this.colHomePhone.OptionsColumn.ReadOnly = true;
			this.colHomePhone.Visible = true;
			this.colHomePhone.VisibleIndex = 3;
			this.colHomePhone.Width = 191;
			
			this.colIsClockedIn.FieldName = "IsClockedIn";
			this.colIsClockedIn.MaxWidth = 100;
			this.colIsClockedIn.MinWidth = 100;
			this.colIsClockedIn.Visible = true;
			this.colIsClockedIn.VisibleIndex = 5;
			this.colIsClockedIn.Width = 100;
			this.colIsClockedIn.Name = "colIsClockedIn";
			this.colIsClockedIn.OptionsColumn.AllowEdit = false;
			this.colIsClockedIn.OptionsColumn.ReadOnly = true;
			
			this.tabPageManageCustomers.Name = "tabPageManageCustomers";
			this.tabPageManageCustomers.Size = new System.Drawing.Size(872, 631);
			this.tabPageManageCustomers.Text = "Customers";
			
			this.tabPageSalesHistory.Name = "tabPageSalesHistory";
			this.tabPageSalesHistory.Size = new System.Drawing.Size(872, 631);
			this.tabPageSalesHistory.Text = "Sales History";
			
			this.tabPageHeldTransactions.Name = "tabPageHeldTransactions";
			this.tabPageHeldTransactions.Size = new System.Drawing.Size(872, 631);
			this.tabPageHeldTransactions.Text = "Held Transactions";
			
			this.tabPageDashboard.Name = "tabPageDashboard";
			this.tabPageDashboard.Size = new System.Drawing.Size(872, 631);
			this.tabPageDashboard.Text = "Dashboard";
			
			this.tabPageReports.Name = "tabPageReports";
			this.tabPageReports.Size = new System.Drawing.Size(872, 631);
			this.tabPageReports.Text = "Reports";
			//
			//navBarControl1
			//
			this.navBarControl1.ActiveGroup = this.navSales;
			this.table1.SetColumn(this.navBarControl1, 0);
			this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
				this.navSales,
				this.navProducts,
				this.navReports,
				this.navSettings
			});
			this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
				this.navBarItemSalesHistory,
				this.navBarItemDashboard,
				this.navBarItemOtherReports,
				this.navBarItemUsers,
				this.navViewCompanyCatalog,
				this.navBarItemStoreInventory,
				this.navBarItemSalesScreen,
				this.navBarItemManageCustomers,
				this.navBarItemHeldTransactions,
				this.resetLayoutItem,
				this.navbarItemViewTransactionAudits,
				this.navbarItemEditGridLayout,
				this.navConverToSales,
				this.navConvertToSalesOrder
			});
			this.navBarControl1.Location = new System.Drawing.Point(3, 54);
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 199;
			this.table1.SetRow(this.navBarControl1, 1);
			this.navBarControl1.Size = new System.Drawing.Size(199, 639);
			this.navBarControl1.TabIndex = 1;
			this.navBarControl1.Text = "navBarControl1";
			//
			//navSales
			//
			this.navSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.navSales.Appearance.Options.UseFont = true;
			this.navSales.Caption = "ESTIMATE";
			this.navSales.Expanded = true;
			this.navSales.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("navSales.ImageOptions.LargeImage");
			this.navSales.ImageOptions.SmallImage = (System.Drawing.Image)resources.GetObject("navSales.ImageOptions.SmallImage");
			this.navSales.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSalesScreen), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSalesHistory), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemHeldTransactions), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navConverToSales), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navConvertToSalesOrder)
			});
			this.navSales.Name = "navSales";
			//
			//navBarItemSalesScreen
			//
			this.navBarItemSalesScreen.Appearance.Options.UseFont = true;
			this.navBarItemSalesScreen.AppearanceDisabled.Options.UseFont = true;
			this.navBarItemSalesScreen.AppearanceHotTracked.Options.UseFont = true;
			this.navBarItemSalesScreen.AppearancePressed.Options.UseFont = true;
			this.navBarItemSalesScreen.Caption = "Current Estimate";
			this.navBarItemSalesScreen.Name = "navBarItemSalesScreen";
			this.navBarItemSalesScreen.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSalesScreen_LinkClicked);
			//
			//navBarItemSalesHistory
			//
			this.navBarItemSalesHistory.Appearance.Options.UseFont = true;
			this.navBarItemSalesHistory.AppearanceDisabled.Options.UseFont = true;
			this.navBarItemSalesHistory.AppearanceHotTracked.Options.UseFont = true;
			this.navBarItemSalesHistory.AppearancePressed.Options.UseFont = true;
			this.navBarItemSalesHistory.Caption = "Sales History";
			this.navBarItemSalesHistory.Name = "navBarItemSalesHistory";
			this.navBarItemSalesHistory.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSalesHistory_LinkClicked);
			//
			//navBarItemHeldTransactions
			//
			this.navBarItemHeldTransactions.Appearance.Options.UseFont = true;
			this.navBarItemHeldTransactions.AppearanceDisabled.Options.UseFont = true;
			this.navBarItemHeldTransactions.AppearanceHotTracked.Options.UseFont = true;
			this.navBarItemHeldTransactions.AppearancePressed.Options.UseFont = true;
			this.navBarItemHeldTransactions.Caption = "Held Estimates";
			this.navBarItemHeldTransactions.Name = "navBarItemHeldTransactions";
			this.navBarItemHeldTransactions.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemHeldTransactions_LinkClicked);
			//
			//navConverToSales
			//
			this.navConverToSales.Appearance.Options.UseFont = true;
			this.navConverToSales.AppearanceDisabled.Options.UseFont = true;
			this.navConverToSales.AppearanceHotTracked.Options.UseFont = true;
			this.navConverToSales.AppearancePressed.Options.UseFont = true;
			this.navConverToSales.Caption = "Convert To Sales";
			this.navConverToSales.Name = "navConverToSales";
			this.navConverToSales.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navConverToSales_LinkClicked);
			//
			//navConvertToSalesOrder
			//
			this.navConvertToSalesOrder.Appearance.Options.UseFont = true;
			this.navConvertToSalesOrder.AppearanceDisabled.Options.UseFont = true;
			this.navConvertToSalesOrder.AppearanceHotTracked.Options.UseFont = true;
			this.navConvertToSalesOrder.AppearancePressed.Options.UseFont = true;
			this.navConvertToSalesOrder.Caption = "Convert To Sales Order";
			this.navConvertToSalesOrder.Name = "navConvertToSalesOrder";
			this.navConvertToSalesOrder.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navConvertToSalesOrder_LinkClicked);
			//
			//navProducts
			//
			this.navProducts.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.navProducts.Appearance.Options.UseFont = true;
			this.navProducts.Caption = "PRODUCTS";
			this.navProducts.Expanded = true;
			this.navProducts.ImageOptions.SmallImage = (System.Drawing.Image)resources.GetObject("navProducts.ImageOptions.SmallImage");
			this.navProducts.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemStoreInventory), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navViewCompanyCatalog)
			});
			this.navProducts.Name = "navProducts";
			this.navProducts.ShowIcons = DevExpress.Utils.DefaultBoolean.True;
			//
			//navBarItemStoreInventory
			//
			this.navBarItemStoreInventory.Appearance.Options.UseFont = true;
			this.navBarItemStoreInventory.Caption = "Store Inventory";
			this.navBarItemStoreInventory.Name = "navBarItemStoreInventory";
			this.navBarItemStoreInventory.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemStoreInventory_LinkClicked);
			//
			//navViewCompanyCatalog
			//
			this.navViewCompanyCatalog.Appearance.Options.UseFont = true;
			this.navViewCompanyCatalog.Caption = "Company Inventory";
			this.navViewCompanyCatalog.Name = "navViewCompanyCatalog";
			this.navViewCompanyCatalog.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navViewCompanyCatalog_LinkClicked);
			//
			//navReports
			//
			this.navReports.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.navReports.Appearance.Options.UseFont = true;
			this.navReports.Caption = "REPORTS";
			this.navReports.Expanded = true;
			this.navReports.ImageOptions.SmallImage = (System.Drawing.Image)resources.GetObject("navReports.ImageOptions.SmallImage");
			this.navReports.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDashboard), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemOtherReports)
			});
			this.navReports.Name = "navReports";
			//
			//navBarItemDashboard
			//
			this.navBarItemDashboard.Appearance.Options.UseFont = true;
			this.navBarItemDashboard.AppearanceDisabled.Options.UseFont = true;
			this.navBarItemDashboard.AppearanceHotTracked.Options.UseFont = true;
			this.navBarItemDashboard.AppearancePressed.Options.UseFont = true;
			this.navBarItemDashboard.Caption = "Dashboard";
			this.navBarItemDashboard.Name = "navBarItemDashboard";
			this.navBarItemDashboard.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemDashboard_LinkClicked);
			//
			//navBarItemOtherReports
			//
			this.navBarItemOtherReports.Appearance.Options.UseFont = true;
			this.navBarItemOtherReports.AppearanceDisabled.Options.UseFont = true;
			this.navBarItemOtherReports.AppearanceHotTracked.Options.UseFont = true;
			this.navBarItemOtherReports.AppearancePressed.Options.UseFont = true;
			this.navBarItemOtherReports.Caption = "Other Reports";
			this.navBarItemOtherReports.Name = "navBarItemOtherReports";
			this.navBarItemOtherReports.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemOtherReports_LinkClicked);
			//
			//navSettings
			//
			this.navSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.navSettings.Appearance.Options.UseFont = true;
			this.navSettings.Caption = "SETTINGS";
			this.navSettings.Expanded = true;
			this.navSettings.ImageOptions.SmallImage = (System.Drawing.Image)resources.GetObject("navSettings.ImageOptions.SmallImage");
			this.navSettings.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
				new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemUsers), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.resetLayoutItem), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navbarItemViewTransactionAudits), 
				new DevExpress.XtraNavBar.NavBarItemLink(this.navbarItemEditGridLayout)
			});
			this.navSettings.Name = "navSettings";
			//
			//navBarItemUsers
			//
			this.navBarItemUsers.Appearance.Options.UseFont = true;
			this.navBarItemUsers.AppearanceDisabled.Options.UseFont = true;
			this.navBarItemUsers.AppearanceHotTracked.Options.UseFont = true;
			this.navBarItemUsers.AppearancePressed.Options.UseFont = true;
			this.navBarItemUsers.Caption = "Users";
			this.navBarItemUsers.ImageOptions.SmallImage = (System.Drawing.Image)resources.GetObject("navBarItemUsers.ImageOptions.SmallImage");
			this.navBarItemUsers.Name = "navBarItemUsers";
			this.navBarItemUsers.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemUsers_LinkClicked);
			//
			//resetLayoutItem
			//
			this.resetLayoutItem.Appearance.Options.UseFont = true;
			this.resetLayoutItem.AppearanceDisabled.Options.UseFont = true;
			this.resetLayoutItem.AppearanceHotTracked.Options.UseFont = true;
			this.resetLayoutItem.AppearancePressed.Options.UseFont = true;
			this.resetLayoutItem.Caption = "Reset Layout";
			this.resetLayoutItem.Name = "resetLayoutItem";
			this.resetLayoutItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.resetLayoutItem_LinkClicked);
			//
			//navbarItemViewTransactionAudits
			//
			this.navbarItemViewTransactionAudits.Appearance.Options.UseFont = true;
			this.navbarItemViewTransactionAudits.AppearanceDisabled.Options.UseFont = true;
			this.navbarItemViewTransactionAudits.AppearanceHotTracked.Options.UseFont = true;
			this.navbarItemViewTransactionAudits.AppearancePressed.Options.UseFont = true;
			this.navbarItemViewTransactionAudits.Caption = "View Audit";
			this.navbarItemViewTransactionAudits.Name = "navbarItemViewTransactionAudits";
			this.navbarItemViewTransactionAudits.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbarItemViewTransactionAudits_LinkClicked);
			//
			//navbarItemEditGridLayout
			//
			this.navbarItemEditGridLayout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navbarItemEditGridLayout.Appearance.Options.UseFont = true;
			this.navbarItemEditGridLayout.AppearanceDisabled.Options.UseFont = true;
			this.navbarItemEditGridLayout.AppearanceHotTracked.Options.UseFont = true;
			this.navbarItemEditGridLayout.AppearancePressed.Options.UseFont = true;
			this.navbarItemEditGridLayout.Caption = "Show Field List";
			this.navbarItemEditGridLayout.Name = "navbarItemEditGridLayout";
			this.navbarItemEditGridLayout.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbarItemEditGridLayout_LinkClicked);
			//
			//navBarItemManageCustomers
			//
			this.navBarItemManageCustomers.Name = "navBarItemManageCustomers";
			//
			//tablePanel3
			//
			this.tablePanel3.AutoSize = true;
			this.table1.SetColumn(this.tablePanel3, 0);
			this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
				new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F), 
				new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 21.94F), 
				new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 42.56F), 
				new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F), 
				new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F)
			});
			this.table1.SetColumnSpan(this.tablePanel3, 2);
			this.tablePanel3.Controls.Add(this.btnOpenMenu);
			this.tablePanel3.Controls.Add(this.btnCashier);
			this.tablePanel3.Controls.Add(this.lblTransactionNum);
			this.tablePanel3.Controls.Add(this.progressStatus);
			this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablePanel3.Location = new System.Drawing.Point(3, 3);
			this.tablePanel3.Name = "tablePanel3";
			this.table1.SetRow(this.tablePanel3, 0);
			this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
				new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F), 
				new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)
			});
			this.tablePanel3.Size = new System.Drawing.Size(1344, 45);
			this.tablePanel3.TabIndex = 1;
			//
			//btnOpenMenu
			//
			this.tablePanel3.SetColumn(this.btnOpenMenu, 0);
			this.btnOpenMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOpenMenu.ImageOptions.Image = global::POS2_5.Properties.Resources.navigate_left2;
			this.btnOpenMenu.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnOpenMenu.Location = new System.Drawing.Point(3, 3);
			this.btnOpenMenu.Name = "btnOpenMenu";
			this.tablePanel3.SetRow(this.btnOpenMenu, 0);
			this.btnOpenMenu.Size = new System.Drawing.Size(44, 39);
			this.btnOpenMenu.TabIndex = 6;
			this.btnOpenMenu.Click += new System.EventHandler(this.btnOpenMenu_Click);
			//
			//btnCashier
			//
			this.btnCashier.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCashier.Appearance.Options.UseFont = true;
			this.btnCashier.AutoSize = true;
			this.tablePanel3.SetColumn(this.btnCashier, 4);
			this.btnCashier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCashier.Location = new System.Drawing.Point(1254, 3);
			this.btnCashier.Name = "btnCashier";
			this.tablePanel3.SetRow(this.btnCashier, 0);
			this.btnCashier.Size = new System.Drawing.Size(87, 39);
			this.btnCashier.TabIndex = 5;
			this.btnCashier.Text = "Cashier";
			this.btnCashier.Click += new System.EventHandler(this.btnCashier_Click);
			//
			//lblTransactionNum
			//
			this.lblTransactionNum.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.lblTransactionNum.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTransactionNum.Appearance.Options.UseBackColor = true;
			this.lblTransactionNum.Appearance.Options.UseFont = true;
			this.tablePanel3.SetColumn(this.lblTransactionNum, 1);
			this.lblTransactionNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTransactionNum.Location = new System.Drawing.Point(53, 3);
			this.lblTransactionNum.Name = "lblTransactionNum";
			this.tablePanel3.SetRow(this.lblTransactionNum, 0);
			this.lblTransactionNum.Size = new System.Drawing.Size(112, 39);
			this.lblTransactionNum.TabIndex = 4;
			this.lblTransactionNum.Text = "RT-POS-1000";
			//
			//progressStatus
			//
			this.progressStatus.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.progressStatus.Appearance.Options.UseBackColor = true;
			this.progressStatus.Appearance.Options.UseFont = true;
			this.progressStatus.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.progressStatus.AppearanceCaption.Options.UseFont = true;
			this.progressStatus.AppearanceDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.progressStatus.AppearanceDescription.Options.UseFont = true;
			this.progressStatus.Caption = "One Moment";
			this.tablePanel3.SetColumn(this.progressStatus, 2);
			this.progressStatus.Description = "Searching Barcodes";
			this.progressStatus.Location = new System.Drawing.Point(171, 3);
			this.progressStatus.Name = "progressStatus";
			this.tablePanel3.SetRow(this.progressStatus, 0);
			this.progressStatus.Size = new System.Drawing.Size(356, 39);
			this.progressStatus.TabIndex = 3;
			this.progressStatus.Text = "progressPanel1";
			this.progressStatus.Visible = false;
			//
			//htmlTemplate1
			//
			this.htmlTemplate1.Name = "htmlTemplate1";
			this.htmlTemplate2.Name = "htmlTemplate2";
			//
			//refreshCountsTimer
			//
			this.refreshCountsTimer.Tick += new System.EventHandler(this.refreshCountsTimer_Tick);
			//
			//bgwLoadEmployees
			//
			this.bgwLoadEmployees.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadEmployees_DoWork);
			this.bgwLoadEmployees.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadEmployees_RunWorkerCompleted);
			//
			//bgwZOut
			//
			this.bgwZOut.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwZOut_DoWork);
			this.bgwZOut.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwZOut_RunWorkerCompleted);
			//
			//bgwXout
			//
			this.bgwXout.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwXout_DoWork);
			this.bgwXout.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwXout_RunWorkerCompleted);
			//
			//bgwRecallTransaction
			//
			this.bgwRecallTransaction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRecallTransaction_DoWork);
			this.bgwRecallTransaction.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRecallTransaction_RunWorkerCompleted);
			//
			//bgwHoldTransaction
			//
			this.bgwHoldTransaction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwHoldTransaction_DoWork);
			this.bgwHoldTransaction.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwHoldTransaction_RunWorkerCompleted);
			//
			//bgwGetCashierSalesData
			//
			this.bgwGetCashierSalesData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetCashierSalesData_DoWork);
			this.bgwGetCashierSalesData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetCashierSalesData_RunWorkerCompleted);
			//
			//bgwGetCustomerSpendingData
			//
			this.bgwGetCustomerSpendingData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetCustomerSpendingData_DoWork);
			this.bgwGetCustomerSpendingData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwGetCustomerSpendingData_RunWorkerCompleted);
			//
			//bgwCustomerHistory
			//
			this.bgwCustomerHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCustomerHistory_DoWork);
			this.bgwCustomerHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCustomerHistory_RunWorkerCompleted);
			//
			//timerClockedIn
			//
			this.timerClockedIn.Interval = 10000;
			this.timerClockedIn.Tick += new System.EventHandler(this.timerClockedIn_Tick);
			//
			//bgwPrintCurrent
			//
			this.bgwPrintCurrent.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPrintCurrent_DoWork);
			this.bgwPrintCurrent.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPrintCurrent_RunWorkerCompleted);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.table1);
			this.Name = _logPrepend;
			this.Size = new System.Drawing.Size(1350, 696);
			this.Load += new System.EventHandler(this.EstimateScreen_Load);
			((System.ComponentModel.ISupportInitialize)(this.gvTransactionDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSalesHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCustomerSalesHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSalesHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
			this.table1.ResumeLayout(false);
			this.table1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
			this.tablePanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tblCashier)).EndInit();
			this.tblCashier.ResumeLayout(false);
			this.tblCashier.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).EndInit();
			this.tablePanel10.ResumeLayout(false);
			this.tablePanel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).EndInit();
			this.tablePanel11.ResumeLayout(false);
			this.tablePanel11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlDock)).EndInit();
			this.tabControlDock.ResumeLayout(false);
			this.tabPageSalesGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
			this.tablePanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
			this.splitContainerControl1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
			this.splitContainerControl1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
			this.tablePanel4.ResumeLayout(false);
			this.tablePanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchTablePanel)).EndInit();
			this.searchTablePanel.ResumeLayout(false);
			this.searchTablePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsCart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDiscountAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLineItemCustomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCustomers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
			this.tablePanel5.ResumeLayout(false);
			this.tablePanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
			this.stackPanel1.ResumeLayout(false);
			this.stackPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.tabCustomers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
			this.tablePanel1.ResumeLayout(false);
			this.tablePanel1.PerformLayout();
			this.xtraTabProducts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
			this.tablePanel6.ResumeLayout(false);
			this.tablePanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			this.tabPageSpeedMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabPageEmployees.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).EndInit();
			this.tablePanel9.ResumeLayout(false);
			this.tablePanel9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stackPanelRight)).EndInit();
			this.stackPanelRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcEmployees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvEmployees)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
			this.tablePanel3.ResumeLayout(false);
			this.tablePanel3.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
