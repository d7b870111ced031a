/*
 * Builds the sales screen's cashier panel, sale page, cart grid and timers, binding the grid to
 * the cart source and setting up most cart columns through SetColumn.
 */
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace POS2_5.Sales
{
    public partial class SalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The cashier panel, the sales grid page with its search row and cart grid, the docked
        /// pages, the grid's columns and editors, the binding sources and the timers.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.lblMonthSalesCount.Name = "lblMonthSalesCount";
            this.tablePanel10.SetRow(this.lblMonthSalesCount, 0);
            this.lblMonthSalesCount.Text = "0 Sales";
            this.labelControl17.Name = "labelControl17";
            this.tablePanel10.SetColumn(this.labelControl17, 0);
            this.tablePanel10.SetRow(this.labelControl17, 0);
            this.labelControl17.Text = "This Month";
            // 
            // panel: today's figures
            // 
            this.panel.Controls.Add(this.tablePanel11);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            this.tblCashier.SetColumn(this.panel, 0);
            this.tblCashier.SetRow(this.panel, 14);
            this.tablePanel11.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Relative, 50F),
            new TablePanelColumn(TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel11.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F),
            new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel11.Controls.Add(this.labelControl4);
            this.tablePanel11.Controls.Add(this.lblDaySalesCount);
            this.tablePanel11.Controls.Add(this.lblTodayDollars);
            this.tablePanel11.Dock = DockStyle.Fill;
            this.tablePanel11.Name = "tablePanel11";
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Today";
            this.tablePanel11.SetRow(this.labelControl4, 0);
            this.tablePanel11.SetColumn(this.labelControl4, 0);
            this.lblDaySalesCount.Name = "lblDaySalesCount";
            this.lblDaySalesCount.Text = "0 Sales";
            this.tablePanel11.SetRow(this.lblDaySalesCount, 0);
            this.tablePanel11.SetColumn(this.lblDaySalesCount, 1);
            this.lblTodayDollars.Name = "lblTodayDollars";
            this.lblTodayDollars.Text = "$0.00";
            this.tablePanel11.SetRow(this.lblTodayDollars, 1);
            this.tablePanel11.SetColumn(this.lblTodayDollars, 0);
            this.tablePanel11.SetColumnSpan(this.lblTodayDollars, 2);
            // 
            // cashier
            // 
            this.lblYouAre.Name = "lblYouAre";
            this.lblYouAre.Text = "You are:";
            this.tblCashier.SetRow(this.lblYouAre, 0);
            this.tblCashier.SetColumn(this.lblYouAre, 0);
            this.lblCashierName.Name = "lblCashierName";
            this.tblCashier.SetRow(this.lblCashierName, 1);
            this.tblCashier.SetColumn(this.lblCashierName, 0);
            this.lblSecurityGroup.Name = "lblSecurityGroup";
            this.tblCashier.SetRow(this.lblSecurityGroup, 2);
            this.tblCashier.SetColumn(this.lblSecurityGroup, 0);
            this.lblTodaysHours.Name = "lblTodaysHours";
            this.tblCashier.SetRow(this.lblTodaysHours, 3);
            this.tblCashier.SetColumn(this.lblTodaysHours, 0);
            this.btnClockInOut.Dock = DockStyle.Fill;
            this.btnClockInOut.Name = "btnClockInOut";
            this.btnClockInOut.Text = "Clock In/Out";
            this.tblCashier.SetRow(this.btnClockInOut, 4);
            this.tblCashier.SetColumn(this.btnClockInOut, 0);
            this.btnSwitchUser.Dock = DockStyle.Fill;
            this.btnSwitchUser.Name = "btnSwitchUser";
            this.btnSwitchUser.Text = "Switch User";
            this.tblCashier.SetRow(this.btnSwitchUser, 5);
            this.tblCashier.SetColumn(this.btnSwitchUser, 0);
            // 
            // tabControlDock
            // 
            this.tabControlDock.Dock = DockStyle.Fill;
            this.tabControlDock.Name = "tabControlDock";
            this.tablePanel7.SetRow(this.tabControlDock, 0);
            this.tablePanel7.SetColumn(this.tabControlDock, 0);
            this.tabControlDock.SelectedTabPage = this.tabPageSalesGrid;
            this.tabControlDock.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageSalesGrid,
            this.tabPageProducts,
            this.tabPageStoreInventory,
            this.tabPageManageCustomers,
            this.tabPageSalesHistory,
            this.tabPageHeldTransactions,
            this.tabPageEmployees,
            this.tabPageDashboard,
            this.tabPageReports});
            this.tabPageSalesGrid.Controls.Add(this.tablePanel2);
            this.tabPageSalesGrid.Name = "tabPageSalesGrid";
            this.tabPageSalesGrid.Text = "Sale";
            this.tablePanel2.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Controls.Add(this.splitContainerControl1);
            this.tablePanel2.Dock = DockStyle.Fill;
            this.tablePanel2.Name = "tablePanel2";
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tablePanel4);
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl1.SplitterPosition = 640;
            this.tablePanel2.SetRow(this.splitContainerControl1, 0);
            this.tablePanel2.SetColumn(this.splitContainerControl1, 0);
            // 
            // tablePanel4: search row, cart grid, totals
            // 
            this.tablePanel4.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel4.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.AutoSize, 40F),
            new TablePanelRow(TablePanelEntityStyle.Relative, 100F),
            new TablePanelRow(TablePanelEntityStyle.AutoSize, 120F)});
            this.tablePanel4.Controls.Add(this.searchTablePanel);
            this.tablePanel4.Controls.Add(this.panelControl1);
            this.tablePanel4.Controls.Add(this.tablePanel5);
            this.tablePanel4.Dock = DockStyle.Fill;
            this.tablePanel4.Name = "tablePanel4";
            // tablePanel5: the totals under the cart; Part3 adds the rest of its labels and PAY.
            this.tablePanel5.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.AutoSize, 26F),
            new TablePanelColumn(TablePanelEntityStyle.Relative, 100F),
            new TablePanelColumn(TablePanelEntityStyle.AutoSize, 26F),
            new TablePanelColumn(TablePanelEntityStyle.AutoSize, 26F),
            new TablePanelColumn(TablePanelEntityStyle.AutoSize, 26F),
            new TablePanelColumn(TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel5.Controls.Add(this.lblNonCash);
            this.tablePanel5.Controls.Add(this.lblNonCashLabel);
            this.tablePanel5.Controls.Add(this.labelControl2);
            this.tablePanel5.Controls.Add(this.lblTotalDiscounts);
            this.tablePanel5.Controls.Add(this.stackPanel1);
            this.searchTablePanel.Columns.AddRange(new TablePanelColumn[] {
            new TablePanelColumn(TablePanelEntityStyle.Absolute, 100F),
            new TablePanelColumn(TablePanelEntityStyle.Relative, 100F),
            new TablePanelColumn(TablePanelEntityStyle.AutoSize, 90F)});
            this.searchTablePanel.Rows.AddRange(new TablePanelRow[] {
            new TablePanelRow(TablePanelEntityStyle.AutoSize, 36F)});
            this.searchTablePanel.Controls.Add(this.txtBarcode);
            this.searchTablePanel.Controls.Add(this.asyncProductSearch1);
            this.searchTablePanel.Controls.Add(this.btnHold);
            this.searchTablePanel.Dock = DockStyle.Fill;
            this.searchTablePanel.Name = "searchTablePanel";
            this.tablePanel4.SetRow(this.searchTablePanel, 0);
            this.tablePanel4.SetColumn(this.searchTablePanel, 0);
            this.txtBarcode.Dock = DockStyle.Fill;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Properties.NullValuePrompt = "Barcode";
            this.searchTablePanel.SetRow(this.txtBarcode, 0);
            this.searchTablePanel.SetColumn(this.txtBarcode, 0);
            this.asyncProductSearch1.Dock = DockStyle.Fill;
            this.asyncProductSearch1.Name = "asyncProductSearch1";
            this.searchTablePanel.SetRow(this.asyncProductSearch1, 0);
            this.searchTablePanel.SetColumn(this.asyncProductSearch1, 1);
            this.btnHold.Dock = DockStyle.Fill;
            this.btnHold.Name = "btnHold";
            this.btnHold.Text = "HOLD";
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            this.searchTablePanel.SetRow(this.btnHold, 0);
            this.searchTablePanel.SetColumn(this.btnHold, 2);
            this.panelControl1.Controls.Add(this.gcItems);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.tablePanel4.SetRow(this.panelControl1, 1);
            this.tablePanel4.SetColumn(this.panelControl1, 0);
            // 
            // gcItems
            // 
            this.gcItems.ContextMenuStrip = this.contextMenuStrip1;
            this.gcItems.DataSource = this.bsCart;
            this.gcItems.Dock = DockStyle.Fill;
            this.gcItems.MainView = this.gvItems;
            this.gcItems.Name = "gcItems";
            this.gcItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemPrice,
            this.repositoryItemDiscountPercent,
            this.repositoryItemDiscountAmount,
            this.repositoryItemMemoEdit1,
            this.repoLineItemCustomer,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemMemoNotes,
            this.repositoryItemNotes,
            this.repoQtyDec,
            this.repoQtyInt});
            this.gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            this.gcItems.Click += new System.EventHandler(this.gcItems_Click);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.cmsCustomerSetSelected,
            this.splitQuantityToolStripMenuItem,
            this.hideColumnToolStripMenuItem,
            this.printPickTicketToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.cmsCustomerSetSelected.Name = "cmsCustomerSetSelected";
            this.cmsCustomerSetSelected.Text = "Set Line Customer On Selected";
            this.splitQuantityToolStripMenuItem.Name = "splitQuantityToolStripMenuItem";
            this.splitQuantityToolStripMenuItem.Text = "Split Quantity";
            this.hideColumnToolStripMenuItem.Name = "hideColumnToolStripMenuItem";
            this.hideColumnToolStripMenuItem.Text = "Hide Column";
            this.hideColumnToolStripMenuItem.Click += new System.EventHandler(this.hideColumnToolStripMenuItem_Click);
            this.printPickTicketToolStripMenuItem.Name = "printPickTicketToolStripMenuItem";
            this.printPickTicketToolStripMenuItem.Text = "Print Pick Ticket";
            this.bsCart.DataSource = typeof(POS2_5.ViewModels.SimpleCartItemViewModel);
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new GridColumn[] {
            this.colRemove,
            this.colDescription,
            this.colPrice,
            this.colQuantity,
            this.colSku,
            this.colSkuExtended,
            this.colDiscountPercent,
            this.colPriceExt,
            this.colPriceAfterDiscount,
            this.colDiscountAmount,
            this.colSize1,
            this.colSize2,
            this.colColor,
            this.colNotes,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colFullProductDescription,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colUDF7,
            this.colUDF8,
            this.colLineItemCustomerCode,
            this.colTax,
            this.colSerialNumberString,
            this.colLastRcvd});
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvItems_CustomRowCellEdit);
            this.gvItems.ShowCustomizationForm += new System.EventHandler(this.gvItems_ShowCustomizationForm);
            this.gvItems.HideCustomizationForm += new System.EventHandler(this.gvItems_HideCustomizationForm);
            this.colRemove.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colRemove.Name = "colRemove";
            this.colRemove.Visible = true;
            this.colRemove.VisibleIndex = 0;
            this.colRemove.Width = 40;
            SetColumn(this.colDescription, "Description", "Description", 1, null);
            SetColumn(this.colPrice, "Price", "Price", 2, this.repositoryItemPrice);
            SetColumn(this.colSku, "Sku", "Sku", -1, null);
            SetColumn(this.colSkuExtended, "SkuExtended", "Sku Extended", 3, null);
            SetColumn(this.colDiscountPercent, "DiscountPercent", "Disc %", 4, this.repositoryItemDiscountPercent);
            SetColumn(this.colDiscountAmount, "DiscountAmount", "Disc $", 5, this.repositoryItemDiscountAmount);
            SetColumn(this.colPriceAfterDiscount, "PriceAfterDiscount", "Net Price", -1, null);
            SetColumn(this.colPriceExt, "PriceExt", "Ext Price", 7, null);
            SetColumn(this.colSize1, "Size1", "Size 1", -1, null);
            SetColumn(this.colSize2, "Size2", "Size 2", -1, null);
            SetColumn(this.colColor, "Color", "Color", -1, null);
            SetColumn(this.colNotes, "Notes", "Notes", -1, this.repositoryItemMemoEdit1);
            this.colNotes.OptionsColumn.AllowEdit = true;
            SetColumn(this.colDescription2, "Description2", "Description 2", -1, null);
            SetColumn(this.colDescription3, "Description3", "Description 3", -1, null);
            SetColumn(this.colDescription4, "Description4", "Description 4", -1, null);
            SetColumn(this.colFullProductDescription, "FullProductDescription", "Full Description", -1, null);
            SetColumn(this.colUDF1, "UDF1", "UDF1", -1, null);
            SetColumn(this.colUDF2, "UDF2", "UDF2", -1, null);
            SetColumn(this.colUDF3, "UDF3", "UDF3", -1, null);
            SetColumn(this.colUDF4, "UDF4", "UDF4", -1, null);
            SetColumn(this.colUDF5, "UDF5", "UDF5", -1, null);
            SetColumn(this.colUDF6, "UDF6", "UDF6", -1, null);
            SetColumn(this.colUDF7, "UDF7", "UDF7", -1, null);
            SetColumn(this.colUDF8, "UDF8", "UDF8", -1, null);
            SetColumn(this.colLineItemCustomerCode, "LineItemCustomerCode", "Line Item Customer", -1, this.repoLineItemCustomer);
            this.colLineItemCustomerCode.OptionsColumn.AllowEdit = true;
            SetColumn(this.colTax, "Tax", "Tax", 8, null);
            SetColumn(this.colSerialNumberString, "SerialNumberString", "Serial Number", -1, null);
            SetColumn(this.colLastRcvd, "LastRcvd", "Last Received", -1, null);
            // 
            // repository items
            // 
            this.repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Delete)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick_1);
            this.repositoryItemPrice.Name = "repositoryItemPrice";
            this.repositoryItemPrice.EditValueChanging += new ChangingEventHandler(this.repositoryItemPrice_EditValueChanging);
            this.repositoryItemPrice.EditValueChanged += new System.EventHandler(this.repositoryItemPrice_EditValueChanged);
            this.repositoryItemDiscountPercent.Name = "repositoryItemDiscountPercent";
            this.repositoryItemDiscountAmount.Name = "repositoryItemDiscountAmount";
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repoLineItemCustomer.DataSource = this.bsCustomers;
            this.repoLineItemCustomer.DisplayMember = "Display";
            this.repoLineItemCustomer.ValueMember = "Id";
            this.repoLineItemCustomer.Name = "repoLineItemCustomer";
            this.repoLineItemCustomer.NullText = "[Default Customer]";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemMemoNotes.Name = "repositoryItemMemoNotes";
            this.repositoryItemNotes.Name = "repositoryItemNotes";
            this.repoQtyInt.IsFloatValue = false;
            this.repoQtyInt.Name = "repoQtyInt";
            this.repoQtyInt.EditValueChanged += new System.EventHandler(this.repositoryItemQuantity_EditValueChanged);
            this.repoQtyInt.EditValueChanging += new ChangingEventHandler(this.repositoryItemQuantity_EditValueChanging);
            // 
            // binding sources, timers, workers
            // 
            this.bsCustomers.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            this.bsEmployees.DataSource = typeof(RT_CoreUi.ViewModels.EmployeeViewModel);
            this.bsCustomerSalesHistory.DataSource = typeof(EntityServices.ViewModels.TransactionViewModel);
            this.clearLookup.Interval = 3000;
            this.clearCustomerLookup.Interval = 3000;
            this.refreshCountsTimer.Interval = 300000;
            this.timerClockedIn.Interval = 10000;
            this.clearLookup.Tick += new System.EventHandler(this.clearLookup_Tick);
            this.txtBarcode.KeyDown += new KeyEventHandler(this.txtBarcode_KeyDown);
            this.bgwBarcodeSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwBarcodeSearch_DoWork);
            this.bgwBarcodeSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwBarcodeSearch_RunWorkerCompleted);
        }

        private static void SetColumn(GridColumn column, string fieldName, string caption, int visibleIndex, DevExpress.XtraEditors.Repository.RepositoryItem edit)
        {
            column.FieldName = fieldName;
            column.Caption = caption;
            // The name comes from the field, so "Price" gives "colPrice".
            column.Name = "col" + fieldName;
            column.ColumnEdit = edit;
            // Columns passed no editor, such as Description, become read-only.
            column.OptionsColumn.AllowEdit = edit != null;
            column.Visible = visibleIndex >= 0;
            // A hidden column, such as Sku with -1, keeps its old VisibleIndex.
            if (visibleIndex >= 0)
            {
                column.VisibleIndex = visibleIndex;
            }
        }
    }
}
