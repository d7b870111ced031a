/*
 * Configures the sales screen's item-detail labels, side tab pages, employee grid sorted by last
 * name, navigation bar groups and header UDF fields, and wires their click handlers.
 */
using DevExpress.LookAndFeel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using POS2_5;
using RT2_5.Models;
using DevExpress.XtraPrinting.Native;
using RT_CoreUi;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using RT_CoreUi.ViewModels;
using RT_CoreUi.Services;
using POS2_5.Utilities;

namespace POS2_5.Sales
{
    public partial class SalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Creates no controls; every field must already exist before this runs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesScreen));
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            this.tablePanel6.SetRow(this.lblSize2, 7);
            this.lblSize2.Size = new System.Drawing.Size(319, 14);
            this.lblSize2.TabIndex = 6;
            this.lblSize2.Text = "--";
            // 
            // lblSize1
            // 
            this.lblSize1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSize1.Appearance.Options.UseFont = true;
            this.lblSize1.Appearance.Options.UseTextOptions = true;
            this.lblSize1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblSize1, 0);
            this.lblSize1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSize1.Location = new System.Drawing.Point(3, 123);
            this.lblSize1.Name = "lblSize1";
            this.tablePanel6.SetRow(this.lblSize1, 6);
            this.lblSize1.Size = new System.Drawing.Size(319, 14);
            this.lblSize1.TabIndex = 5;
            this.lblSize1.Text = "--";
            // 
            // lblColor
            // 
            this.lblColor.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.Appearance.Options.UseFont = true;
            this.lblColor.Appearance.Options.UseTextOptions = true;
            this.lblColor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblColor, 0);
            this.lblColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColor.Location = new System.Drawing.Point(3, 103);
            this.lblColor.Name = "lblColor";
            this.tablePanel6.SetRow(this.lblColor, 5);
            this.lblColor.Size = new System.Drawing.Size(319, 14);
            this.lblColor.TabIndex = 4;
            this.lblColor.Text = "--";
            // 
            // lblDescription4
            // 
            this.lblDescription4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription4.Appearance.Options.UseFont = true;
            this.lblDescription4.Appearance.Options.UseTextOptions = true;
            this.lblDescription4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription4, 0);
            this.lblDescription4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription4.Location = new System.Drawing.Point(3, 83);
            this.lblDescription4.Name = "lblDescription4";
            this.tablePanel6.SetRow(this.lblDescription4, 4);
            this.lblDescription4.Size = new System.Drawing.Size(319, 14);
            this.lblDescription4.TabIndex = 3;
            this.lblDescription4.Text = "--";
            // 
            // lblDescription3
            // 
            this.lblDescription3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription3.Appearance.Options.UseFont = true;
            this.lblDescription3.Appearance.Options.UseTextOptions = true;
            this.lblDescription3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription3, 0);
            this.lblDescription3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription3.Location = new System.Drawing.Point(3, 63);
            this.lblDescription3.Name = "lblDescription3";
            this.tablePanel6.SetRow(this.lblDescription3, 3);
            this.lblDescription3.Size = new System.Drawing.Size(319, 14);
            this.lblDescription3.TabIndex = 1;
            this.lblDescription3.Text = "--";
            // 
            // lblDescription2
            // 
            this.lblDescription2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription2.Appearance.Options.UseFont = true;
            this.lblDescription2.Appearance.Options.UseTextOptions = true;
            this.lblDescription2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription2, 0);
            this.lblDescription2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription2.Location = new System.Drawing.Point(3, 43);
            this.lblDescription2.Name = "lblDescription2";
            this.tablePanel6.SetRow(this.lblDescription2, 2);
            this.lblDescription2.Size = new System.Drawing.Size(319, 14);
            this.lblDescription2.TabIndex = 2;
            this.lblDescription2.Text = "--";
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel6.SetColumn(this.lblDescription, 0);
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Location = new System.Drawing.Point(3, 23);
            this.lblDescription.Name = "lblDescription";
            this.tablePanel6.SetRow(this.lblDescription, 1);
            this.lblDescription.Size = new System.Drawing.Size(319, 14);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "--";
            // 
            // tabPageSpeedMenu
            // 
            this.tabPageSpeedMenu.AllowTouchScroll = true;
            this.tabPageSpeedMenu.AutoScroll = true;
            this.tabPageSpeedMenu.Controls.Add(this.tabControl);
            this.tabPageSpeedMenu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageSpeedMenu.ImageOptions.Image")));
            this.tabPageSpeedMenu.Name = "tabPageSpeedMenu";
            this.tabPageSpeedMenu.Size = new System.Drawing.Size(325, 576);

            // tabControl
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(325, 576);
            this.tabControl.TabIndex = 0;

            // tabPageFieldList
            this.tabPageFieldList.Controls.Add(this.groupFieldList);
            this.tabPageFieldList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageFieldList.ImageOptions.Image")));
            this.tabPageFieldList.Name = "tabPageFieldList";
            this.tabPageFieldList.PageVisible = false;
            this.tabPageFieldList.Size = new System.Drawing.Size(325, 576);

            // groupFieldList
            this.groupFieldList.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("[Close]", true, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, true, true, null, -1)});
            this.groupFieldList.DefaultCaption = "Field List";
            this.groupFieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupFieldList.Location = new System.Drawing.Point(0, 0);
            this.groupFieldList.Name = "groupFieldList";
            this.groupFieldList.ShowChildLevelNames = false;
            this.groupFieldList.Size = new System.Drawing.Size(325, 576);
            this.groupFieldList.TabIndex = 0;
            this.groupFieldList.Visible = false;
            this.groupFieldList.GroupClosed += new RT_CoreUi.RT_CoreEvents.GroupCloseEvent(this.GroupFieldList_GroupClosed);

            // tabPageProducts
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Size = new System.Drawing.Size(872, 631);
            this.tabPageProducts.Text = "Products";

            // tabPageStoreInventory
            this.tabPageStoreInventory.Name = "tabPageStoreInventory";
            this.tabPageStoreInventory.Size = new System.Drawing.Size(872, 631);
            this.tabPageStoreInventory.Text = "Store Inventory";
            // 
            // tabPageEmployees
            // 
            this.tabPageEmployees.Controls.Add(this.tablePanel9);
            this.tabPageEmployees.Name = "tabPageEmployees";
            this.tabPageEmployees.Size = new System.Drawing.Size(872, 631);
            this.tabPageEmployees.Text = "Employees";
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 46.22F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 180F)});
            this.tablePanel9.Controls.Add(this.stackPanelRight);
            this.tablePanel9.Controls.Add(this.gcEmployees);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.Size = new System.Drawing.Size(872, 631);
            this.tablePanel9.TabIndex = 1;
            // 
            // stackPanelRight
            // 
            this.stackPanelRight.AutoSize = true;
            this.stackPanelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel9.SetColumn(this.stackPanelRight, 1);
            this.stackPanelRight.Controls.Add(this.btnViewScheduleEmployee);
            this.stackPanelRight.Controls.Add(this.progressPanel1);
            this.stackPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanelRight.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanelRight.Location = new System.Drawing.Point(855, 4);
            this.stackPanelRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.stackPanelRight.Name = "stackPanelRight";
            this.tablePanel9.SetRow(this.stackPanelRight, 0);
            this.stackPanelRight.Size = new System.Drawing.Size(14, 623);
            this.stackPanelRight.TabIndex = 1;
            // 
            // btnViewScheduleEmployee
            // 
            this.btnViewScheduleEmployee.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnViewScheduleEmployee.Appearance.Options.UseBackColor = true;
            this.btnViewScheduleEmployee.Location = new System.Drawing.Point(3, 4);
            this.btnViewScheduleEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewScheduleEmployee.Name = "btnViewScheduleEmployee";
            this.btnViewScheduleEmployee.Size = new System.Drawing.Size(211, 27);
            this.btnViewScheduleEmployee.TabIndex = 7;
            this.btnViewScheduleEmployee.Text = "View Schedule For Employee";
            this.btnViewScheduleEmployee.Click += new System.EventHandler(this.btnViewScheduleEmployee_Click);
            // progressPanel1
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "Please wait";
            this.progressPanel1.Description = "Fetching Employee Data";
            this.progressPanel1.Location = new System.Drawing.Point(14, 39);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(188, 76);
            this.progressPanel1.TabIndex = 4;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // gcEmployees
            // 
            this.tablePanel9.SetColumn(this.gcEmployees, 0);
            this.gcEmployees.DataSource = this.bsEmployees;
            this.gcEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEmployees.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEmployees.Location = new System.Drawing.Point(3, 4);
            this.gcEmployees.MainView = this.gvEmployees;
            this.gcEmployees.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEmployees.Name = "gcEmployees";
            this.tablePanel9.SetRow(this.gcEmployees, 0);
            this.gcEmployees.Size = new System.Drawing.Size(846, 623);
            this.gcEmployees.TabIndex = 0;
            this.gcEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmployees});
            // 
            // bsEmployees
            // 
            this.bsEmployees.DataSource = typeof(RT_CoreUi.ViewModels.EmployeeViewModel);
            // 
            // gvEmployees
            // 
            this.gvEmployees.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeId,
            this.colUserName,
            this.colFirstName,
            this.colLastName,
            this.colMobilePhone,
            this.colHomePhone,
            this.colIsClockedIn});
            this.gvEmployees.DetailHeight = 458;
            this.gvEmployees.GridControl = this.gcEmployees;
            this.gvEmployees.Name = "gvEmployees";
            this.gvEmployees.OptionsView.ShowAutoFilterRow = true;
            this.gvEmployees.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLastName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colEmployeeId
            // 
            this.colEmployeeId.FieldName = "EmployeeId";
            this.colEmployeeId.MinWidth = 23;
            this.colEmployeeId.Name = "colEmployeeId";
            this.colEmployeeId.OptionsColumn.AllowEdit = false;
            this.colEmployeeId.OptionsColumn.ReadOnly = true;
            this.colEmployeeId.Width = 87;
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.MinWidth = 23;
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowEdit = false;
            this.colUserName.OptionsColumn.ReadOnly = true;
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 0;
            this.colUserName.Width = 191;
            // 
            // colFirstName
            // 
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.MinWidth = 23;
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.OptionsColumn.AllowEdit = false;
            this.colFirstName.OptionsColumn.ReadOnly = true;
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 1;
            this.colFirstName.Width = 191;
            // 
            // colLastName
            // 
            this.colLastName.FieldName = "LastName";
            this.colLastName.MinWidth = 23;
            this.colLastName.Name = "colLastName";
            this.colLastName.OptionsColumn.AllowEdit = false;
            this.colLastName.OptionsColumn.ReadOnly = true;
            this.colLastName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 2;
            this.colLastName.Width = 191;
            // 
            // colMobilePhone
            // 
            this.colMobilePhone.FieldName = "MobilePhone";
            this.colMobilePhone.MinWidth = 23;
            this.colMobilePhone.Name = "colMobilePhone";
            this.colMobilePhone.OptionsColumn.AllowEdit = false;
            this.colMobilePhone.OptionsColumn.ReadOnly = true;
            this.colMobilePhone.Visible = true;
            this.colMobilePhone.VisibleIndex = 4;
            this.colMobilePhone.Width = 218;
            // 
            // colHomePhone
            // 
            this.colHomePhone.FieldName = "HomePhone";
            this.colHomePhone.MinWidth = 23;
            this.colHomePhone.Name = "colHomePhone";
            this.colHomePhone.OptionsColumn.AllowEdit = false;
            this.colHomePhone.OptionsColumn.ReadOnly = true;
            this.colHomePhone.Visible = true;
            this.colHomePhone.VisibleIndex = 3;
            this.colHomePhone.Width = 191;
            // 
            // colIsClockedIn
            // 
            this.colIsClockedIn.FieldName = "IsClockedIn";
            this.colIsClockedIn.MaxWidth = 100;
            this.colIsClockedIn.MinWidth = 100;
            this.colIsClockedIn.Name = "colIsClockedIn";
            this.colIsClockedIn.OptionsColumn.AllowEdit = false;
            this.colIsClockedIn.OptionsColumn.ReadOnly = true;
            this.colIsClockedIn.Visible = true;
            this.colIsClockedIn.VisibleIndex = 5;
            this.colIsClockedIn.Width = 100;
            // 
            // tabPageManageCustomers
            // 
            this.tabPageManageCustomers.Name = "tabPageManageCustomers";
            this.tabPageManageCustomers.Size = new System.Drawing.Size(872, 631);
            this.tabPageManageCustomers.Text = "Customers";
            // 
            // tabPageSalesHistory
            // 
            this.tabPageSalesHistory.Name = "tabPageSalesHistory";
            this.tabPageSalesHistory.Size = new System.Drawing.Size(872, 631);
            this.tabPageSalesHistory.Text = "Sales History";
            // 
            // tabPageHeldTransactions
            // 
            this.tabPageHeldTransactions.Name = "tabPageHeldTransactions";
            this.tabPageHeldTransactions.Size = new System.Drawing.Size(872, 631);
            this.tabPageHeldTransactions.Text = "Held Transactions";

            // 
            // tabPageDashboard
            // 
            this.tabPageDashboard.Name = "tabPageDashboard";
            this.tabPageDashboard.Size = new System.Drawing.Size(872, 631);
            this.tabPageDashboard.Text = "Dashboard";
            // 
            // tabPageReports
            // 
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Size = new System.Drawing.Size(872, 631);
            this.tabPageReports.Text = "Reports";

            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navSales;
            this.table1.SetColumn(this.navBarControl1, 0);
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navSales,
            this.navProducts,
            this.navReports,
            this.navSettings});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemXOut,
            this.navBarItemSalesHistory,
            this.navBarItemDashboard,
            this.navBarItemOtherReports,
            this.navBarItemUsers,
            this.navViewCompanyCatalog,
            this.navBarItemStoreInventory,
            this.navBarItemSalesScreen,
            this.navBarItemManageCustomers,
            this.navBarItemAddReturn,
            this.navBarItemHeldTransactions,
            this.navBarItemZOut,
            this.resetLayoutItem,
            this.navbarItemViewTransactionAudits,
            this.navbarItemEditGridLayout});
            this.navBarControl1.Location = new System.Drawing.Point(3, 54);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 199;
            this.table1.SetRow(this.navBarControl1, 1);
            this.navBarControl1.Size = new System.Drawing.Size(199, 639);
            this.navBarControl1.TabIndex = 1;
            this.navBarControl1.Text = "navBarControl1";

            // 
            // navSales
            // 
            this.navSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navSales.Appearance.Options.UseFont = true;
            this.navSales.Caption = "SALES";
            this.navSales.Expanded = true;
            this.navSales.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navSales.ImageOptions.LargeImage")));
            this.navSales.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navSales.ImageOptions.SmallImage")));
            this.navSales.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSalesScreen),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemZOut),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemXOut),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSalesHistory),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemAddReturn),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemHeldTransactions)});
            this.navSales.Name = "navSales";

            // 
            // navBarItemSalesScreen
            // 
            this.navBarItemSalesScreen.Appearance.Options.UseFont = true;
            this.navBarItemSalesScreen.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemSalesScreen.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemSalesScreen.AppearancePressed.Options.UseFont = true;
            this.navBarItemSalesScreen.Caption = "Current Transaction";
            this.navBarItemSalesScreen.Name = "navBarItemSalesScreen";
            this.navBarItemSalesScreen.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSalesScreen_LinkClicked);
            // 
            // navBarItemZOut
            // 
            this.navBarItemZOut.Appearance.Options.UseFont = true;
            this.navBarItemZOut.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemZOut.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemZOut.AppearancePressed.Options.UseFont = true;
            this.navBarItemZOut.Caption = "ZOut";
            this.navBarItemZOut.Name = "navBarItemZOut";
            this.navBarItemZOut.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemZOut_LinkClicked);
            // 
            // navBarItemXOut
            // 
            this.navBarItemXOut.Appearance.Options.UseFont = true;
            this.navBarItemXOut.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemXOut.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemXOut.AppearancePressed.Options.UseFont = true;
            this.navBarItemXOut.Caption = "XOut";
            this.navBarItemXOut.Name = "navBarItemXOut";
            this.navBarItemXOut.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemXOut_LinkClicked);
            // 
            // navBarItemSalesHistory
            // 
            this.navBarItemSalesHistory.Appearance.Options.UseFont = true;
            this.navBarItemSalesHistory.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemSalesHistory.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemSalesHistory.AppearancePressed.Options.UseFont = true;
            this.navBarItemSalesHistory.Caption = "Sales History";
            this.navBarItemSalesHistory.Name = "navBarItemSalesHistory";
            this.navBarItemSalesHistory.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSalesHistory_LinkClicked);
            // 
            // navBarItemAddReturn
            // 
            this.navBarItemAddReturn.Appearance.Options.UseFont = true;
            this.navBarItemAddReturn.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemAddReturn.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemAddReturn.AppearancePressed.Options.UseFont = true;
            this.navBarItemAddReturn.Caption = "Add Return Item";
            this.navBarItemAddReturn.Name = "navBarItemAddReturn";
            this.navBarItemAddReturn.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemAddReturn_LinkClicked);
            // 
            // navBarItemHeldTransactions
            // 
            this.navBarItemHeldTransactions.Appearance.Options.UseFont = true;
            this.navBarItemHeldTransactions.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemHeldTransactions.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemHeldTransactions.AppearancePressed.Options.UseFont = true;
            this.navBarItemHeldTransactions.Caption = "Held Transactions";
            this.navBarItemHeldTransactions.Name = "navBarItemHeldTransactions";
            this.navBarItemHeldTransactions.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemHeldTransactions_LinkClicked);

            // 
            // navProducts
            // 
            this.navProducts.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navProducts.Appearance.Options.UseFont = true;
            this.navProducts.Caption = "PRODUCTS";
            this.navProducts.Expanded = true;
            this.navProducts.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navProducts.ImageOptions.SmallImage")));
            this.navProducts.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemStoreInventory),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navViewCompanyCatalog)});
            this.navProducts.Name = "navProducts";
            this.navProducts.ShowIcons = DevExpress.Utils.DefaultBoolean.True;
            // 
            // navBarItemStoreInventory
            // 
            this.navBarItemStoreInventory.Appearance.Options.UseFont = true;
            this.navBarItemStoreInventory.Caption = "Store Inventory";
            this.navBarItemStoreInventory.Name = "navBarItemStoreInventory";
            this.navBarItemStoreInventory.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemStoreInventory_LinkClicked);
            // 
            // navViewCompanyCatalog
            // 
            this.navViewCompanyCatalog.Appearance.Options.UseFont = true;
            this.navViewCompanyCatalog.Caption = "Company Inventory";
            this.navViewCompanyCatalog.Name = "navViewCompanyCatalog";
            this.navViewCompanyCatalog.Visible = false;
            this.navViewCompanyCatalog.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navViewCompanyCatalog_LinkClicked);

            // 
            // navReports
            // 
            this.navReports.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navReports.Appearance.Options.UseFont = true;
            this.navReports.Caption = "REPORTS";
            this.navReports.Expanded = true;
            this.navReports.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navReports.ImageOptions.SmallImage")));
            this.navReports.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDashboard),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemOtherReports)});
            this.navReports.Name = "navReports";
            // 
            // navBarItemDashboard
            // 
            this.navBarItemDashboard.Appearance.Options.UseFont = true;
            this.navBarItemDashboard.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemDashboard.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemDashboard.AppearancePressed.Options.UseFont = true;
            this.navBarItemDashboard.Caption = "Dashboard";
            this.navBarItemDashboard.Name = "navBarItemDashboard";
            this.navBarItemDashboard.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemDashboard_LinkClicked);
            // 
            // navBarItemOtherReports
            // 
            this.navBarItemOtherReports.Appearance.Options.UseFont = true;
            this.navBarItemOtherReports.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemOtherReports.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemOtherReports.AppearancePressed.Options.UseFont = true;
            this.navBarItemOtherReports.Caption = "Other Reports";
            this.navBarItemOtherReports.Name = "navBarItemOtherReports";
            this.navBarItemOtherReports.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemOtherReports_LinkClicked);

            // 
            // navSettings
            // 
            this.navSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.navSettings.Appearance.Options.UseFont = true;
            this.navSettings.Caption = "SETTINGS";
            this.navSettings.Expanded = true;
            this.navSettings.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("navSettings.ImageOptions.SmallImage")));
            this.navSettings.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemUsers),
            new DevExpress.XtraNavBar.NavBarItemLink(this.resetLayoutItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navbarItemViewTransactionAudits),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navbarItemEditGridLayout)});
            this.navSettings.Name = "navSettings";
            // 
            // navBarItemUsers
            // 
            this.navBarItemUsers.Appearance.Options.UseFont = true;
            this.navBarItemUsers.AppearanceDisabled.Options.UseFont = true;
            this.navBarItemUsers.AppearanceHotTracked.Options.UseFont = true;
            this.navBarItemUsers.AppearancePressed.Options.UseFont = true;
            this.navBarItemUsers.Caption = "Users";
            this.navBarItemUsers.Name = "navBarItemUsers";
            this.navBarItemUsers.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemUsers_LinkClicked);
            // 
            // resetLayoutItem
            // 
            this.resetLayoutItem.Appearance.Options.UseFont = true;
            this.resetLayoutItem.AppearanceDisabled.Options.UseFont = true;
            this.resetLayoutItem.AppearanceHotTracked.Options.UseFont = true;
            this.resetLayoutItem.AppearancePressed.Options.UseFont = true;
            this.resetLayoutItem.Caption = "Reset Layout";
            this.resetLayoutItem.Name = "resetLayoutItem";
            this.resetLayoutItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.resetLayoutItem_LinkClicked);

            // 
            // navbarItemViewTransactionAudits
            // 
            this.navbarItemViewTransactionAudits.Appearance.Options.UseFont = true;
            this.navbarItemViewTransactionAudits.AppearanceDisabled.Options.UseFont = true;
            this.navbarItemViewTransactionAudits.AppearanceHotTracked.Options.UseFont = true;
            this.navbarItemViewTransactionAudits.AppearancePressed.Options.UseFont = true;
            this.navbarItemViewTransactionAudits.Caption = "View Audit";
            this.navbarItemViewTransactionAudits.Name = "navbarItemViewTransactionAudits";
            this.navbarItemViewTransactionAudits.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbarItemViewTransactionAudits_LinkClicked);

            // 
            // navbarItemEditGridLayout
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
            // navBarItemManageCustomers
            // 
            this.navBarItemManageCustomers.Name = "navBarItemManageCustomers";



            // 
            // tablePanel3
            // 
            this.tablePanel3.AutoSize = true;
            this.table1.SetColumn(this.tablePanel3, 0);
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 21.94F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 42.56F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F)});
            this.table1.SetColumnSpan(this.tablePanel3, 2);
            this.tablePanel3.Controls.Add(this.stackPanel2);
            this.tablePanel3.Controls.Add(this.btnOpenMenu);
            this.tablePanel3.Controls.Add(this.btnCashier);
            this.tablePanel3.Controls.Add(this.lblTransactionNum);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(3, 3);
            this.tablePanel3.Name = "tablePanel3";
            this.table1.SetRow(this.tablePanel3, 0);
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel3.Size = new System.Drawing.Size(1344, 45);
            this.tablePanel3.TabIndex = 1;

            // 
            // stackPanel2
            // 
            this.tablePanel3.SetColumn(this.stackPanel2, 2);
            this.stackPanel2.Controls.Add(this.tblHeaderUDF1);
            this.stackPanel2.Controls.Add(this.tblHeaderUDF2);
            this.stackPanel2.Controls.Add(this.progressStatus);
            this.stackPanel2.Location = new System.Drawing.Point(171, 3);
            this.stackPanel2.Name = "stackPanel2";
            this.tablePanel3.SetRow(this.stackPanel2, 0);
            this.stackPanel2.Size = new System.Drawing.Size(715, 39);
            this.stackPanel2.TabIndex = 20;
            // 
            // tblHeaderUDF1
            // 
            this.tblHeaderUDF1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblHeaderUDF1.Controls.Add(this.txtHeaderUDF1);
            this.tblHeaderUDF1.Controls.Add(this.lblHeaderUDF1);
            this.tblHeaderUDF1.Location = new System.Drawing.Point(3, -1);
            this.tblHeaderUDF1.Name = "tblHeaderUDF1";
            this.tblHeaderUDF1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 73F)});
            this.tblHeaderUDF1.Size = new System.Drawing.Size(264, 42);
            this.tblHeaderUDF1.TabIndex = 131;
            // 
            // txtHeaderUDF1
            // 
            this.tblHeaderUDF1.SetColumn(this.txtHeaderUDF1, 1);
            this.txtHeaderUDF1.Location = new System.Drawing.Point(40, 3);
            this.txtHeaderUDF1.Name = "txtHeaderUDF1";
            this.txtHeaderUDF1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtHeaderUDF1.Properties.Appearance.Options.UseFont = true;
            this.tblHeaderUDF1.SetRow(this.txtHeaderUDF1, 0);
            this.txtHeaderUDF1.Size = new System.Drawing.Size(221, 36);
            this.txtHeaderUDF1.TabIndex = 125;
            // 
            // lblHeaderUDF1
            // 
            this.lblHeaderUDF1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderUDF1.Appearance.Options.UseFont = true;
            this.tblHeaderUDF1.SetColumn(this.lblHeaderUDF1, 0);
            this.lblHeaderUDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderUDF1.Location = new System.Drawing.Point(3, 4);
            this.lblHeaderUDF1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblHeaderUDF1.Name = "lblHeaderUDF1";
            this.tblHeaderUDF1.SetRow(this.lblHeaderUDF1, 0);
            this.lblHeaderUDF1.Size = new System.Drawing.Size(31, 34);
            this.lblHeaderUDF1.TabIndex = 123;
            this.lblHeaderUDF1.Text = "UDF1";
            // 
            // tblHeaderUDF2
            // 
            this.tblHeaderUDF2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tblHeaderUDF2.Controls.Add(this.txtHeaderUDF2);
            this.tblHeaderUDF2.Controls.Add(this.lblHeaderUDF2);
            this.tblHeaderUDF2.Location = new System.Drawing.Point(273, -1);
            this.tblHeaderUDF2.Name = "tblHeaderUDF2";
            this.tblHeaderUDF2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 73F)});
            this.tblHeaderUDF2.Size = new System.Drawing.Size(264, 42);
            this.tblHeaderUDF2.TabIndex = 132;
            // 
            // txtHeaderUDF2
            // 
            this.tblHeaderUDF2.SetColumn(this.txtHeaderUDF2, 1);
            this.txtHeaderUDF2.Location = new System.Drawing.Point(40, 3);
            this.txtHeaderUDF2.Name = "txtHeaderUDF2";
            this.txtHeaderUDF2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtHeaderUDF2.Properties.Appearance.Options.UseFont = true;
            this.tblHeaderUDF2.SetRow(this.txtHeaderUDF2, 0);
            this.txtHeaderUDF2.Size = new System.Drawing.Size(221, 36);
            this.txtHeaderUDF2.TabIndex = 125;
            // 
            // lblHeaderUDF2
            // 
            this.lblHeaderUDF2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderUDF2.Appearance.Options.UseFont = true;
            this.tblHeaderUDF2.SetColumn(this.lblHeaderUDF2, 0);
            this.lblHeaderUDF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderUDF2.Location = new System.Drawing.Point(3, 4);
            this.lblHeaderUDF2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblHeaderUDF2.Name = "lblHeaderUDF2";
            this.tblHeaderUDF2.SetRow(this.lblHeaderUDF2, 0);
            this.lblHeaderUDF2.Size = new System.Drawing.Size(31, 34);
            this.lblHeaderUDF2.TabIndex = 123;
            this.lblHeaderUDF2.Text = "UDF2";
            // 
            // progressStatus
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
            this.progressStatus.Description = "Searching Barcodes";
            this.progressStatus.Location = new System.Drawing.Point(543, 0);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Size = new System.Drawing.Size(356, 39);
            this.progressStatus.TabIndex = 3;
        }
    }
}
