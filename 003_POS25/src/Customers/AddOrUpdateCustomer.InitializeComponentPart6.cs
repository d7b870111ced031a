/*
 * Lays out the transaction, price-book and work-order tabs and the footer buttons, and wires their
 * event handlers.
 */
namespace POS2_5.Customers
{
    public partial class AddOrUpdateCustomer
    {
        /// <summary>
        /// Creates none of the controls it sets, so they must already exist.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOrUpdateCustomer));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule9 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue9 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            this.datePurchased_Start.Size = new System.Drawing.Size(240, 61);
            this.datePurchased_Start.TabIndex = 26;
            this.datePurchased_End.Caption = "--";
            this.datePurchased_End.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.datePurchased_End.IsReadOnly = false;
            this.datePurchased_End.Location = new System.Drawing.Point(2, 245);
            this.datePurchased_End.Margin = new System.Windows.Forms.Padding(1);
            this.datePurchased_End.Name = "datePurchased_End";
            this.datePurchased_End.Size = new System.Drawing.Size(240, 61);
            this.datePurchased_End.TabIndex = 25;
            this.btnAplyFilters.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnAplyFilters.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnAplyFilters.Appearance.Options.UseBackColor = true;
            this.btnAplyFilters.Appearance.Options.UseFont = true;
            this.btnAplyFilters.Location = new System.Drawing.Point(12, 310);
            this.btnAplyFilters.Name = "btnAplyFilters";
            this.btnAplyFilters.Size = new System.Drawing.Size(220, 35);
            this.btnAplyFilters.TabIndex = 1;
            this.btnAplyFilters.Text = "Apply Filters";
            this.btnAplyFilters.Click += new System.EventHandler(this.btnAplyFilters_Click);
            this.btnReprintTrans_Products.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnReprintTrans_Products.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnReprintTrans_Products.Appearance.Options.UseBackColor = true;
            this.btnReprintTrans_Products.Appearance.Options.UseFont = true;
            this.btnReprintTrans_Products.Location = new System.Drawing.Point(12, 351);
            this.btnReprintTrans_Products.Name = "btnReprintTrans_Products";
            this.btnReprintTrans_Products.Size = new System.Drawing.Size(220, 35);
            this.btnReprintTrans_Products.TabIndex = 3;
            this.btnReprintTrans_Products.Text = "Reprint Transaction";
            this.btnReprintTrans_Products.Click += new System.EventHandler(this.btnReprintTrans_Products_Click);
            // Add op tab TransactionHistory
            this.tabPageTransactionHistory.Controls.Add(this.tablePanel6);
            this.tabPageTransactionHistory.Name = "tabPageTransactionHistory";
            this.tabPageTransactionHistory.Size = new System.Drawing.Size(1103, 581);
            this.tabPageTransactionHistory.Text = "Transaction Details";
            // tablePanel6
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45.68F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 250F)});
            this.tablePanel6.Controls.Add(this.stackPanel5);
            this.tablePanel6.Controls.Add(this.gcTransactionHistory);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(0, 0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel6.Size = new System.Drawing.Size(1103, 581);
            this.tablePanel6.TabIndex = 5;
            // stackPanel5
            this.tablePanel6.SetColumn(this.stackPanel5, 1);
            this.stackPanel5.Controls.Add(this.customerTotalsWidget1);
            this.stackPanel5.Controls.Add(this.dateTransHistory_Start);
            this.stackPanel5.Controls.Add(this.dateTransHistory_End);
            this.stackPanel5.Controls.Add(this.chkIncludeVoided);
            this.stackPanel5.Controls.Add(this.btnApplyTransactionHistoryFilter);
            this.stackPanel5.Controls.Add(this.btnPrintSelected);
            this.stackPanel5.Controls.Add(this.btnRecallTransaction);
            this.stackPanel5.Controls.Add(this.groupReOrder);
            this.stackPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel5.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel5.Location = new System.Drawing.Point(856, 3);
            this.stackPanel5.Name = "stackPanel5";
            this.tablePanel6.SetRow(this.stackPanel5, 0);
            this.stackPanel5.Size = new System.Drawing.Size(244, 575);
            this.stackPanel5.TabIndex = 1;
            // customerTotalsWidget1
            this.customerTotalsWidget1.Location = new System.Drawing.Point(6, 3);
            this.customerTotalsWidget1.Name = "customerTotalsWidget1";
            this.customerTotalsWidget1.Size = new System.Drawing.Size(232, 175);
            this.customerTotalsWidget1.TabIndex = 2;
            // dateTransHistory_Start
            this.dateTransHistory_Start.Caption = "--";
            this.dateTransHistory_Start.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.dateTransHistory_Start.IsReadOnly = false;
            this.dateTransHistory_Start.Location = new System.Drawing.Point(2, 182);
            this.dateTransHistory_Start.Margin = new System.Windows.Forms.Padding(1);
            this.dateTransHistory_Start.Name = "dateTransHistory_Start";
            this.dateTransHistory_Start.Size = new System.Drawing.Size(240, 61);
            this.dateTransHistory_Start.TabIndex = 28;
            // dateTransHistory_End
            this.dateTransHistory_End.Caption = "--";
            this.dateTransHistory_End.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.dateTransHistory_End.IsReadOnly = false;
            this.dateTransHistory_End.Location = new System.Drawing.Point(2, 245);
            this.dateTransHistory_End.Margin = new System.Windows.Forms.Padding(1);
            this.dateTransHistory_End.Name = "dateTransHistory_End";
            this.dateTransHistory_End.Size = new System.Drawing.Size(240, 61);
            this.dateTransHistory_End.TabIndex = 27;
            // chkIncludeVoided
            this.chkIncludeVoided.Location = new System.Drawing.Point(64, 310);
            this.chkIncludeVoided.Name = "chkIncludeVoided";
            this.chkIncludeVoided.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkIncludeVoided.Properties.Appearance.Options.UseFont = true;
            this.chkIncludeVoided.Properties.AutoWidth = true;
            this.chkIncludeVoided.Properties.Caption = "Include Voided";
            this.chkIncludeVoided.Size = new System.Drawing.Size(115, 21);
            this.chkIncludeVoided.TabIndex = 30;
            this.chkIncludeVoided.CheckedChanged += new System.EventHandler(this.chkIncludeVoided_CheckedChanged);
            // btnApplyTransactionHistoryFilter
            this.btnApplyTransactionHistoryFilter.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnApplyTransactionHistoryFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnApplyTransactionHistoryFilter.Appearance.Options.UseBackColor = true;
            this.btnApplyTransactionHistoryFilter.Appearance.Options.UseFont = true;
            this.btnApplyTransactionHistoryFilter.Location = new System.Drawing.Point(7, 337);
            this.btnApplyTransactionHistoryFilter.Name = "btnApplyTransactionHistoryFilter";
            this.btnApplyTransactionHistoryFilter.Size = new System.Drawing.Size(230, 35);
            this.btnApplyTransactionHistoryFilter.TabIndex = 1;
            this.btnApplyTransactionHistoryFilter.Text = "Apply Filters";
            this.btnApplyTransactionHistoryFilter.Click += new System.EventHandler(this.btnApplyTransactionHistoryFilter_Click);
            // btnPrintSelected
            this.btnPrintSelected.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnPrintSelected.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnPrintSelected.Appearance.Options.UseBackColor = true;
            this.btnPrintSelected.Appearance.Options.UseFont = true;
            this.btnPrintSelected.Location = new System.Drawing.Point(7, 378);
            this.btnPrintSelected.Name = "btnPrintSelected";
            this.btnPrintSelected.Size = new System.Drawing.Size(230, 35);
            this.btnPrintSelected.TabIndex = 32;
            this.btnPrintSelected.Text = "Reprint";
            this.btnPrintSelected.Click += new System.EventHandler(this.btnPrintSelected_Click);
            // btnRecallTransaction
            this.btnRecallTransaction.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnRecallTransaction.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnRecallTransaction.Appearance.Options.UseBackColor = true;
            this.btnRecallTransaction.Appearance.Options.UseFont = true;
            this.btnRecallTransaction.Location = new System.Drawing.Point(7, 419);
            this.btnRecallTransaction.Name = "btnRecallTransaction";
            this.btnRecallTransaction.Size = new System.Drawing.Size(230, 35);
            this.btnRecallTransaction.TabIndex = 29;
            this.btnRecallTransaction.Text = "Recall Transaction";
            this.btnRecallTransaction.Visible = false;
            this.btnRecallTransaction.Click += new System.EventHandler(this.btnRecallTransaction_Click);
            // groupReOrder
            this.groupReOrder.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupReOrder.AppearanceCaption.Options.UseFont = true;
            this.groupReOrder.Controls.Add(this.btnReOrderItem);
            this.groupReOrder.Controls.Add(this.btnReOrder);
            this.groupReOrder.Location = new System.Drawing.Point(5, 460);
            this.groupReOrder.Name = "groupReOrder";
            this.groupReOrder.Size = new System.Drawing.Size(233, 58);
            this.groupReOrder.TabIndex = 33;
            this.groupReOrder.Text = "Re-Order";
            // btnReOrderItem
            this.btnReOrderItem.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnReOrderItem.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnReOrderItem.Appearance.Options.UseBackColor = true;
            this.btnReOrderItem.Appearance.Options.UseFont = true;
            this.btnReOrderItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReOrderItem.Location = new System.Drawing.Point(2, 24);
            this.btnReOrderItem.Name = "btnReOrderItem";
            this.btnReOrderItem.Size = new System.Drawing.Size(110, 32);
            this.btnReOrderItem.TabIndex = 32;
            this.btnReOrderItem.Text = "Item";
            this.btnReOrderItem.Click += new System.EventHandler(this.btnReOrderItem_Click);
            // btnReOrder
            this.btnReOrder.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnReOrder.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnReOrder.Appearance.Options.UseBackColor = true;
            this.btnReOrder.Appearance.Options.UseFont = true;
            this.btnReOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReOrder.Location = new System.Drawing.Point(121, 24);
            this.btnReOrder.Name = "btnReOrder";
            this.btnReOrder.Size = new System.Drawing.Size(110, 32);
            this.btnReOrder.TabIndex = 31;
            this.btnReOrder.Text = "Transaction";
            this.btnReOrder.Click += new System.EventHandler(this.btnReOrder_Click);
            // Add op tab CustomerPriceBooks
            this.tabCustomerPriceBooks.Controls.Add(this.tablePanel9);
            this.tabCustomerPriceBooks.Name = "tabCustomerPriceBooks";
            this.tabCustomerPriceBooks.Size = new System.Drawing.Size(1103, 581);
            this.tabCustomerPriceBooks.Text = "Customer Price Book";
            // tablePanel9
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 46.15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 13.85F)});
            this.tablePanel9.Controls.Add(this.gcPriceBook);
            this.tablePanel9.Controls.Add(this.stackPanel6);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel9.Size = new System.Drawing.Size(1103, 581);
            this.tablePanel9.TabIndex = 23;
            // gcPriceBook
            this.tablePanel9.SetColumn(this.gcPriceBook, 0);
            this.gcPriceBook.ContextMenuStrip = this.contextMenuStrip1;
            this.gcPriceBook.DataSource = this.bsPriceBook;
            this.gcPriceBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPriceBook.Location = new System.Drawing.Point(3, 3);
            this.gcPriceBook.MainView = this.gvPriceBook;
            this.gcPriceBook.Name = "gcPriceBook";
            this.gcPriceBook.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemRemove,
            this.repositoryItemUsePercent,
            this.repositoryItemPercentOff});
            this.tablePanel9.SetRow(this.gcPriceBook, 0);
            this.gcPriceBook.Size = new System.Drawing.Size(1077, 575);
            this.gcPriceBook.TabIndex = 1;
            this.gcPriceBook.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPriceBook});
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectedToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 26);
            // selectedToolStripMenuItem
            this.selectedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAllToFirstInSelectedListToolStripMenuItem});
            this.selectedToolStripMenuItem.Name = "selectedToolStripMenuItem";
            this.selectedToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.selectedToolStripMenuItem.Text = "Selected";
            // setAllToFirstInSelectedListToolStripMenuItem
            this.setAllToFirstInSelectedListToolStripMenuItem.Name = "setAllToFirstInSelectedListToolStripMenuItem";
            this.setAllToFirstInSelectedListToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.setAllToFirstInSelectedListToolStripMenuItem.Text = "Set Price on all to this";
            this.setAllToFirstInSelectedListToolStripMenuItem.Click += new System.EventHandler(this.setAllToFirstInSelectedListToolStripMenuItem_Click);
            // bsPriceBook
            this.bsPriceBook.DataSource = typeof(EntityServices.ViewModels.PriceBookEntryViewModel);
            // gvPriceBook
            this.gvPriceBook.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSku,
            this.colSkuExtended,
            this.colDescription,
            this.colDescription2,
            this.colDescription3,
            this.colDescription4,
            this.colSize1,
            this.colSize2,
            this.colColor,
            this.colPrimaryVendorItemNum,
            this.colLastCostMargin,
            this.colAverageCostMargin,
            this.colLastCost,
            this.colAverageCost,
            this.colRemove,
            this.colAverageCostMarginPerc,
            this.colAverageCostMarkupPerc,
            this.colCatalogPrice,
            this.colLastCostMarginPerc,
            this.colLastCostMarkupPerc,
            this.colCalculatedPrice,
            this.colPercentOffCatalog,
            this.colUsePercentCalc});
            this.gvPriceBook.CustomizationFormBounds = new System.Drawing.Rectangle(0, 617, 258, 273);
            gridFormatRule9.ApplyToRow = true;
            gridFormatRule9.Column = this.colRemove;
            gridFormatRule9.Name = "Format0";
            formatConditionRuleValue9.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleValue9.Appearance.Options.HighPriority = true;
            formatConditionRuleValue9.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue9.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue9.Value1 = true;
            gridFormatRule9.Rule = formatConditionRuleValue9;
            this.gvPriceBook.FormatRules.Add(gridFormatRule9);
            this.gvPriceBook.GridControl = this.gcPriceBook;
            this.gvPriceBook.Name = "gvPriceBook";
            this.gvPriceBook.OptionsCustomization.AllowGroup = false;
            this.gvPriceBook.OptionsLayout.StoreAppearance = true;
            this.gvPriceBook.OptionsSelection.MultiSelect = true;
            this.gvPriceBook.OptionsView.ShowGroupPanel = false;
            this.gvPriceBook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvPriceBook_MouseDown);
            this.gvPriceBook.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvPriceBook_MouseUp);
            this.gvPriceBook.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvPriceBook_MouseMove);
            // colSku
            this.colSku.FieldName = "Sku";
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 0;
            this.colSku.Width = 76;
            // colSkuExtended
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.Visible = true;
            this.colSkuExtended.VisibleIndex = 1;
            this.colSkuExtended.Width = 90;
            // colDescription
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 157;
            // colDescription2
            this.colDescription2.FieldName = "Description2";
            this.colDescription2.Name = "colDescription2";
            this.colDescription2.OptionsColumn.AllowEdit = false;
            this.colDescription2.Width = 84;
            // colDescription3
            this.colDescription3.FieldName = "Description3";
            this.colDescription3.Name = "colDescription3";
            this.colDescription3.OptionsColumn.AllowEdit = false;
            this.colDescription3.Width = 84;
            // colDescription4
            this.colDescription4.FieldName = "Description4";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.OptionsColumn.AllowEdit = false;
            this.colDescription4.Width = 84;
            // colSize1
            this.colSize1.FieldName = "Size1";
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Width = 84;
            // colSize2
            this.colSize2.FieldName = "Size2";
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Width = 84;
            // colColor
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Width = 84;
            // colPrimaryVendorItemNum
            this.colPrimaryVendorItemNum.FieldName = "PrimaryVendorItemNum";
            this.colPrimaryVendorItemNum.Name = "colPrimaryVendorItemNum";
            this.colPrimaryVendorItemNum.OptionsColumn.AllowEdit = false;
            this.colPrimaryVendorItemNum.Width = 84;
            // colLastCostMargin
            this.colLastCostMargin.AppearanceCell.Options.UseTextOptions = true;
            this.colLastCostMargin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastCostMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastCostMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastCostMargin.Caption = "Margin (Last Cost)";
            this.colLastCostMargin.DisplayFormat.FormatString = "C";
            this.colLastCostMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastCostMargin.FieldName = "LastCostMargin";
            this.colLastCostMargin.Name = "colLastCostMargin";
            this.colLastCostMargin.OptionsColumn.AllowEdit = false;
            this.colLastCostMargin.Width = 73;
            // colAverageCostMargin
            this.colAverageCostMargin.AppearanceCell.Options.UseTextOptions = true;
            this.colAverageCostMargin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAverageCostMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colAverageCostMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAverageCostMargin.Caption = "Margin (Avg. Cost)";
            this.colAverageCostMargin.DisplayFormat.FormatString = "C";
            this.colAverageCostMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAverageCostMargin.FieldName = "AverageCostMargin";
            this.colAverageCostMargin.Name = "colAverageCostMargin";
            this.colAverageCostMargin.OptionsColumn.AllowEdit = false;
            this.colAverageCostMargin.Visible = true;
            this.colAverageCostMargin.VisibleIndex = 4;
            this.colAverageCostMargin.Width = 134;
            // colLastCost
            this.colLastCost.AppearanceCell.Options.UseTextOptions = true;
            this.colLastCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastCost.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastCost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastCost.DisplayFormat.FormatString = "C";
            this.colLastCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastCost.FieldName = "LastCost";
            this.colLastCost.Name = "colLastCost";
            this.colLastCost.OptionsColumn.AllowEdit = false;
            this.colLastCost.Width = 47;
            // colAverageCost
            this.colAverageCost.AppearanceCell.Options.UseTextOptions = true;
            this.colAverageCost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAverageCost.AppearanceHeader.Options.UseTextOptions = true;
            this.colAverageCost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAverageCost.DisplayFormat.FormatString = "C";
            this.colAverageCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAverageCost.FieldName = "AverageCost";
            this.colAverageCost.Name = "colAverageCost";
            this.colAverageCost.OptionsColumn.AllowEdit = false;
            this.colAverageCost.Width = 59;
            // colAverageCostMarginPerc
            this.colAverageCostMarginPerc.Caption = "Margin % (Avg. Cost)";
            this.colAverageCostMarginPerc.DisplayFormat.FormatString = "P0";
            this.colAverageCostMarginPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAverageCostMarginPerc.FieldName = "AverageCostMarginPerc";
            this.colAverageCostMarginPerc.Name = "colAverageCostMarginPerc";
            this.colAverageCostMarginPerc.OptionsColumn.AllowEdit = false;
            this.colAverageCostMarginPerc.Visible = true;
            this.colAverageCostMarginPerc.VisibleIndex = 5;
            this.colAverageCostMarginPerc.Width = 56;
            // colAverageCostMarkupPerc
            this.colAverageCostMarkupPerc.Caption = "Markup % (Avg. Cost)";
            this.colAverageCostMarkupPerc.DisplayFormat.FormatString = "P0";
            this.colAverageCostMarkupPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAverageCostMarkupPerc.FieldName = "AverageCostMarkupPerc";
            this.colAverageCostMarkupPerc.Name = "colAverageCostMarkupPerc";
            this.colAverageCostMarkupPerc.OptionsColumn.AllowEdit = false;
            this.colAverageCostMarkupPerc.Visible = true;
            this.colAverageCostMarkupPerc.VisibleIndex = 6;
            this.colAverageCostMarkupPerc.Width = 56;
            // colCatalogPrice
            this.colCatalogPrice.DisplayFormat.FormatString = "C";
            this.colCatalogPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCatalogPrice.FieldName = "CatalogPrice";
            this.colCatalogPrice.Name = "colCatalogPrice";
            this.colCatalogPrice.OptionsColumn.AllowEdit = false;
            this.colCatalogPrice.Visible = true;
            this.colCatalogPrice.VisibleIndex = 3;
            this.colCatalogPrice.Width = 56;
            // colLastCostMarginPerc
            this.colLastCostMarginPerc.Caption = "Margin % (Last Cost)";
            this.colLastCostMarginPerc.DisplayFormat.FormatString = "P0";
            this.colLastCostMarginPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastCostMarginPerc.FieldName = "LastCostMarginPerc";
            this.colLastCostMarginPerc.Name = "colLastCostMarginPerc";
            this.colLastCostMarginPerc.OptionsColumn.AllowEdit = false;
            // colLastCostMarkupPerc
            this.colLastCostMarkupPerc.Caption = "Markup % (Last Cost)";
            this.colLastCostMarkupPerc.DisplayFormat.FormatString = "P0";
            this.colLastCostMarkupPerc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLastCostMarkupPerc.FieldName = "LastCostMarkupPerc";
            this.colLastCostMarkupPerc.Name = "colLastCostMarkupPerc";
            this.colLastCostMarkupPerc.OptionsColumn.AllowEdit = false;
            // colCalculatedPrice
            this.colCalculatedPrice.Caption = "Customer Price";
            this.colCalculatedPrice.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colCalculatedPrice.FieldName = "CalculatedPrice";
            this.colCalculatedPrice.Name = "colCalculatedPrice";
            this.colCalculatedPrice.Visible = true;
            this.colCalculatedPrice.VisibleIndex = 7;
            this.colCalculatedPrice.Width = 66;
            // repositoryItemSpinEdit1
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.DisplayFormat.FormatString = "C";
            this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit1.EditFormat.FormatString = "C";
            this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // colPercentOffCatalog
            this.colPercentOffCatalog.ColumnEdit = this.repositoryItemPercentOff;
            this.colPercentOffCatalog.FieldName = "PercentOffCatalog";
            this.colPercentOffCatalog.Name = "colPercentOffCatalog";
            this.colPercentOffCatalog.Visible = true;
            this.colPercentOffCatalog.VisibleIndex = 9;
            // repositoryItemPercentOff
            this.repositoryItemPercentOff.AutoHeight = false;
            this.repositoryItemPercentOff.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPercentOff.DisplayFormat.FormatString = "p0";
            this.repositoryItemPercentOff.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemPercentOff.EditFormat.FormatString = "p0";
            this.repositoryItemPercentOff.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemPercentOff.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.repositoryItemPercentOff.MaskSettings.Set("mask", "p0");
            this.repositoryItemPercentOff.MaxValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.repositoryItemPercentOff.Name = "repositoryItemPercentOff";
            this.repositoryItemPercentOff.UseMaskAsDisplayFormat = true;
            this.repositoryItemPercentOff.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemPercentOff_EditValueChanging);
            this.repositoryItemPercentOff.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemPercentOff_ParseEditValue);
            this.repositoryItemPercentOff.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemPercentOff_CustomDisplayText);
            // colUsePercentCalc
            this.colUsePercentCalc.ColumnEdit = this.repositoryItemUsePercent;
            this.colUsePercentCalc.FieldName = "UsePercentCalc";
            this.colUsePercentCalc.Name = "colUsePercentCalc";
            this.colUsePercentCalc.Visible = true;
            this.colUsePercentCalc.VisibleIndex = 8;
            this.colUsePercentCalc.Width = 50;
            // repositoryItemUsePercent
            this.repositoryItemUsePercent.AutoHeight = false;
            this.repositoryItemUsePercent.Name = "repositoryItemUsePercent";
            // repositoryItemButtonEdit1
            this.repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions2.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // stackPanel6
            this.stackPanel6.AutoSize = true;
            this.tablePanel9.SetColumn(this.stackPanel6, 1);
            this.stackPanel6.Controls.Add(this.panelControl1);
            this.stackPanel6.Controls.Add(this.btnSearchProducts);
            this.stackPanel6.Controls.Add(this.labelControl13);
            this.stackPanel6.Controls.Add(this.progressPanel3);
            this.stackPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel6.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel6.Location = new System.Drawing.Point(1086, 3);
            this.stackPanel6.Name = "stackPanel6";
            this.tablePanel9.SetRow(this.stackPanel6, 0);
            this.stackPanel6.Size = new System.Drawing.Size(14, 575);
            this.stackPanel6.TabIndex = 0;
            // panelControl1
            this.panelControl1.Controls.Add(this.asyncProductSearch1);
            this.panelControl1.Location = new System.Drawing.Point(5, 3);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(199, 44);
            this.panelControl1.TabIndex = 31;
            // asyncProductSearch1
            this.asyncProductSearch1.AutoSize = true;
            this.asyncProductSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asyncProductSearch1.Location = new System.Drawing.Point(3, 3);
            this.asyncProductSearch1.Name = "asyncProductSearch1";
            this.asyncProductSearch1.Size = new System.Drawing.Size(193, 38);
            this.asyncProductSearch1.TabIndex = 30;
            // btnSearchProducts
            this.btnSearchProducts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSearchProducts.Appearance.Options.UseBackColor = true;
            this.btnSearchProducts.Location = new System.Drawing.Point(3, 53);
            this.btnSearchProducts.Name = "btnSearchProducts";
            this.btnSearchProducts.Size = new System.Drawing.Size(203, 35);
            this.btnSearchProducts.TabIndex = 24;
            this.btnSearchProducts.Text = "Filterable Product Search";
            this.btnSearchProducts.Click += new System.EventHandler(this.btnSearchProducts_Click);
            // labelControl13
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl13.Location = new System.Drawing.Point(8, 94);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(192, 85);
            this.labelControl13.TabIndex = 28;
            this.labelControl13.Text = "Any changes made to the Customer Price in the grid will need to be saved before i" +
    "t will modify the database.\r\n(See below)\r\n";
            // progressPanel3
            this.progressPanel3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel3.Appearance.Options.UseBackColor = true;
            this.progressPanel3.Location = new System.Drawing.Point(7, 185);
            this.progressPanel3.Name = "progressPanel3";
            this.progressPanel3.Size = new System.Drawing.Size(194, 65);
            this.progressPanel3.TabIndex = 29;
            this.progressPanel3.Text = "progressCustomerPriceBook";
            this.progressPanel3.Visible = false;
            // Add op tab WOHistory
            this.tabWOHistory.Controls.Add(this.tablePanel10);
            this.tabWOHistory.Name = "tabWOHistory";
            this.tabWOHistory.Size = new System.Drawing.Size(1103, 581);
            this.tabWOHistory.Text = "Work Order History";
            // tablePanel10
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 250F)});
            this.tablePanel10.Controls.Add(this.gcWOHistory);
            this.tablePanel10.Controls.Add(this.stackPanel7);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Location = new System.Drawing.Point(0, 0);
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel10.Size = new System.Drawing.Size(1103, 581);
            this.tablePanel10.TabIndex = 0;
            // stackPanel7
            this.tablePanel10.SetColumn(this.stackPanel7, 1);
            this.stackPanel7.Controls.Add(this.customerTotalsWidget2);
            this.stackPanel7.Controls.Add(this.rtWOHistoryDateBegin);
            this.stackPanel7.Controls.Add(this.rtWOHistoryDateEnd);
            this.stackPanel7.Controls.Add(this.checkEdit1);
            this.stackPanel7.Controls.Add(this.btnWOHistoryFilter);
            this.stackPanel7.Controls.Add(this.simpleButton_Question2);
            this.stackPanel7.Controls.Add(this.btnWorkOrderRecall);
            this.stackPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel7.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel7.Location = new System.Drawing.Point(856, 3);
            this.stackPanel7.Name = "stackPanel7";
            this.tablePanel10.SetRow(this.stackPanel7, 0);
            this.stackPanel7.Size = new System.Drawing.Size(244, 575);
            this.stackPanel7.TabIndex = 5;
            // customerTotalsWidget2
            this.customerTotalsWidget2.Location = new System.Drawing.Point(6, 3);
            this.customerTotalsWidget2.Name = "customerTotalsWidget2";
            this.customerTotalsWidget2.Size = new System.Drawing.Size(232, 175);
            this.customerTotalsWidget2.TabIndex = 2;
            // rtWOHistoryDateBegin
            this.rtWOHistoryDateBegin.Caption = "--";
            this.rtWOHistoryDateBegin.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.rtWOHistoryDateBegin.IsReadOnly = false;
            this.rtWOHistoryDateBegin.Location = new System.Drawing.Point(2, 182);
            this.rtWOHistoryDateBegin.Margin = new System.Windows.Forms.Padding(1);
            this.rtWOHistoryDateBegin.Name = "rtWOHistoryDateBegin";
            this.rtWOHistoryDateBegin.Size = new System.Drawing.Size(240, 61);
            this.rtWOHistoryDateBegin.TabIndex = 28;
            // rtWOHistoryDateEnd
            this.rtWOHistoryDateEnd.Caption = "--";
            this.rtWOHistoryDateEnd.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.rtWOHistoryDateEnd.IsReadOnly = false;
            this.rtWOHistoryDateEnd.Location = new System.Drawing.Point(2, 245);
            this.rtWOHistoryDateEnd.Margin = new System.Windows.Forms.Padding(1);
            this.rtWOHistoryDateEnd.Name = "rtWOHistoryDateEnd";
            this.rtWOHistoryDateEnd.Size = new System.Drawing.Size(240, 61);
            this.rtWOHistoryDateEnd.TabIndex = 27;
            // checkEdit1
            this.checkEdit1.Location = new System.Drawing.Point(64, 310);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.checkEdit1.Properties.Appearance.Options.UseFont = true;
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = "Include Voided";
            this.checkEdit1.Size = new System.Drawing.Size(115, 21);
            this.checkEdit1.TabIndex = 30;
            // btnWOHistoryFilter
            this.btnWOHistoryFilter.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnWOHistoryFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnWOHistoryFilter.Appearance.Options.UseBackColor = true;
            this.btnWOHistoryFilter.Appearance.Options.UseFont = true;
            this.btnWOHistoryFilter.Location = new System.Drawing.Point(7, 337);
            this.btnWOHistoryFilter.Name = "btnWOHistoryFilter";
            this.btnWOHistoryFilter.Size = new System.Drawing.Size(230, 35);
            this.btnWOHistoryFilter.TabIndex = 1;
            this.btnWOHistoryFilter.Text = "Apply Filters";
            this.btnWOHistoryFilter.Click += new System.EventHandler(this.btnWOHistoryFilter_Click);
            // simpleButton_Question2
            this.simpleButton_Question2.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.simpleButton_Question2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Question2.Appearance.Options.UseBackColor = true;
            this.simpleButton_Question2.Appearance.Options.UseFont = true;
            this.simpleButton_Question2.Location = new System.Drawing.Point(7, 378);
            this.simpleButton_Question2.Name = "simpleButton_Question2";
            this.simpleButton_Question2.Size = new System.Drawing.Size(230, 35);
            this.simpleButton_Question2.TabIndex = 32;
            this.simpleButton_Question2.Text = "Reprint";
            this.simpleButton_Question2.Click += new System.EventHandler(this.simpleButton_Question2_Click);
            // btnWorkOrderRecall
            this.btnWorkOrderRecall.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnWorkOrderRecall.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnWorkOrderRecall.Appearance.Options.UseBackColor = true;
            this.btnWorkOrderRecall.Appearance.Options.UseFont = true;
            this.btnWorkOrderRecall.Location = new System.Drawing.Point(7, 419);
            this.btnWorkOrderRecall.Name = "btnWorkOrderRecall";
            this.btnWorkOrderRecall.Size = new System.Drawing.Size(230, 35);
            this.btnWorkOrderRecall.TabIndex = 33;
            this.btnWorkOrderRecall.Text = "Recall Work Order";
            this.btnWorkOrderRecall.Visible = false;
            this.btnWorkOrderRecall.Click += new System.EventHandler(this.btnWorkOrderRecall_Click);
            // Add op tab SalesArchive
            this.tabSalesArchive.Name = "tabSalesArchive";
            this.tabSalesArchive.Size = new System.Drawing.Size(1103, 581);
            this.tabSalesArchive.Text = "Sales Archive (Imported Sales)";

            // Footer buttons
            this.btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(923, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 35);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(1015, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 35);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.stackPanel3.AutoSize = true;
            this.stackPanel3.Controls.Add(this.btnSave);
            this.stackPanel3.Controls.Add(this.btnCancel);
            this.stackPanel3.Controls.Add(this.progressPanel2);
            this.stackPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stackPanel3.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.stackPanel3.Location = new System.Drawing.Point(0, 604);
            this.stackPanel3.Name = "stackPanel3";
            this.stackPanel3.Size = new System.Drawing.Size(1109, 54);
            this.stackPanel3.TabIndex = 4;
            // progressPanel2
            this.progressPanel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel2.Appearance.Options.UseBackColor = true;
            this.progressPanel2.Location = new System.Drawing.Point(105, 3);
            this.progressPanel2.Name = "progressPanel2";
            this.progressPanel2.Size = new System.Drawing.Size(812, 48);
            this.progressPanel2.TabIndex = 21;
            this.progressPanel2.Text = "progressPanel2";
            this.progressPanel2.Visible = false;

            // BackgroundWorker source
            this.bgwSalesTotals.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSalesTotals_DoWork);
            this.bgwSalesTotals.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSalesTotals_RunWorkerCompleted);
            this.bgwLoadCustomerTransactions.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadCustomerTransactions_DoWork);
            this.bgwLoadCustomerTransactions.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadCustomerTransactions_RunWorkerCompleted);
        }
    }
}
