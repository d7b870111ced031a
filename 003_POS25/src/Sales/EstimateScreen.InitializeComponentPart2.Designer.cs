namespace POS2_5.Sales
{
    partial class EstimateScreen
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateScreen));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            // 
            // lblTodaysHours
            // 
            lblTodaysHours.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTodaysHours.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblTodaysHours.Appearance.Options.UseFont = true;
            lblTodaysHours.Appearance.Options.UseForeColor = true;
            tblCashier.SetColumn(lblTodaysHours, 0);
            lblTodaysHours.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTodaysHours.Location = new System.Drawing.Point(3, 72);
            lblTodaysHours.Name = "lblTodaysHours";
            tblCashier.SetRow(lblTodaysHours, 3);
            lblTodaysHours.Size = new System.Drawing.Size(247, 17);
            lblTodaysHours.TabIndex = 18;
            lblTodaysHours.Text = "0hrs, 0min";
            // 
            // lblYouAre
            // 
            lblYouAre.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblYouAre.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(lblYouAre, 0);
            lblYouAre.Dock = System.Windows.Forms.DockStyle.Fill;
            lblYouAre.Location = new System.Drawing.Point(3, 49);
            lblYouAre.Name = "lblYouAre";
            tblCashier.SetRow(lblYouAre, 2);
            lblYouAre.Size = new System.Drawing.Size(247, 17);
            lblYouAre.TabIndex = 17;
            lblYouAre.Text = "You are Clocked out";
            // 
            // lblCashierName
            // 
            lblCashierName.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            lblCashierName.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(lblCashierName, 0);
            lblCashierName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCashierName.Location = new System.Drawing.Point(3, 3);
            lblCashierName.Name = "lblCashierName";
            tblCashier.SetRow(lblCashierName, 0);
            lblCashierName.Size = new System.Drawing.Size(247, 21);
            lblCashierName.TabIndex = 16;
            lblCashierName.Text = "Cashier Name";
            // 
            // lblSecurityGroup
            // 
            lblSecurityGroup.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSecurityGroup.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(lblSecurityGroup, 0);
            lblSecurityGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSecurityGroup.Location = new System.Drawing.Point(3, 30);
            lblSecurityGroup.Name = "lblSecurityGroup";
            tblCashier.SetRow(lblSecurityGroup, 1);
            lblSecurityGroup.Size = new System.Drawing.Size(247, 13);
            lblSecurityGroup.TabIndex = 15;
            lblSecurityGroup.Text = "Security Group";
            lblSecurityGroup.Click += new System.EventHandler(lblSecurityGroup_Click);
            // 
            // btnClockInOut
            // 
            btnClockInOut.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnClockInOut.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnClockInOut, 0);
            btnClockInOut.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnClockInOut.ImageOptions.Image");
            btnClockInOut.Location = new System.Drawing.Point(3, 95);
            btnClockInOut.Name = "btnClockInOut";
            tblCashier.SetRow(btnClockInOut, 4);
            btnClockInOut.Size = new System.Drawing.Size(247, 37);
            btnClockInOut.TabIndex = 14;
            btnClockInOut.TabStop = false;
            btnClockInOut.Text = "Clock In";
            btnClockInOut.Click += new System.EventHandler(btnClockInOut_Click);
            // 
            // btnSwitchUser
            // 
            btnSwitchUser.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSwitchUser.Appearance.Options.UseFont = true;
            tblCashier.SetColumn(btnSwitchUser, 0);
            btnSwitchUser.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSwitchUser.ImageOptions.Image");
            btnSwitchUser.Location = new System.Drawing.Point(3, 138);
            btnSwitchUser.Name = "btnSwitchUser";
            tblCashier.SetRow(btnSwitchUser, 5);
            btnSwitchUser.Size = new System.Drawing.Size(247, 37);
            btnSwitchUser.TabIndex = 13;
            btnSwitchUser.TabStop = false;
            btnSwitchUser.Text = "Switch User";
            btnSwitchUser.Click += new System.EventHandler(btnSwitchUser_Click);
            // 
            // tabControlDock
            // 
            tablePanel7.SetColumn(tabControlDock, 0);
            tabControlDock.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlDock.Location = new System.Drawing.Point(3, 3);
            tabControlDock.Name = "tabControlDock";
            tablePanel7.SetRow(tabControlDock, 0);
            tabControlDock.SelectedTabPage = tabPageSalesGrid;
            tabControlDock.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            tabControlDock.Size = new System.Drawing.Size(874, 633);
            tabControlDock.TabIndex = 21;
            tabControlDock.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tabPageSalesGrid,
            tabPageProducts,
            tabPageStoreInventory,
            tabPageEmployees,
            tabPageManageCustomers,
            tabPageSalesHistory,
            tabPageHeldTransactions,
            tabPageDashboard,
            tabPageReports});
            tabControlDock.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDock_SelectedPageChanging);
            // 
            // tabPageSalesGrid
            // 
            tabPageSalesGrid.Controls.Add(tablePanel2);
            tabPageSalesGrid.Name = "tabPageSalesGrid";
            tabPageSalesGrid.Size = new System.Drawing.Size(872, 631);
            tabPageSalesGrid.Text = "Sales";
            // 
            // tablePanel2
            // 
            tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37.96F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 56F)});
            tablePanel2.Controls.Add(splitContainerControl1);
            tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel2.Location = new System.Drawing.Point(0, 0);
            tablePanel2.Name = "tablePanel2";
            tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 372F)});
            tablePanel2.Size = new System.Drawing.Size(872, 631);
            tablePanel2.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            tablePanel2.SetColumn(splitContainerControl1, 0);
            tablePanel2.SetColumnSpan(splitContainerControl1, 2);
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Location = new System.Drawing.Point(3, 3);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(tablePanel4);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(xtraTabControl1);
            splitContainerControl1.Panel2.Text = "Panel2";
            tablePanel2.SetRow(splitContainerControl1, 0);
            splitContainerControl1.Size = new System.Drawing.Size(866, 625);
            splitContainerControl1.SplitterPosition = 530;
            splitContainerControl1.TabIndex = 1;
            splitContainerControl1.SplitterPositionChanged += new System.EventHandler(this.splitContainerControl1_SplitterPositionChanged);
            // 
            // tablePanel4
            // 
            tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            tablePanel4.Controls.Add(searchTablePanel);
            tablePanel4.Controls.Add(panelControl1);
            tablePanel4.Controls.Add(tablePanel5);
            tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel4.Location = new System.Drawing.Point(0, 0);
            tablePanel4.Name = "tablePanel4";
            tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 47F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 180F)});
            tablePanel4.Size = new System.Drawing.Size(530, 625);
            tablePanel4.TabIndex = 2;
            // 
            // searchTablePanel
            // 
            searchTablePanel.AutoSize = true;
            tablePanel4.SetColumn(searchTablePanel, 0);
            searchTablePanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 80F)});
            searchTablePanel.Controls.Add(asyncProductSearch1);
            searchTablePanel.Controls.Add(txtBarcode);
            searchTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            searchTablePanel.Location = new System.Drawing.Point(3, 3);
            searchTablePanel.Name = "searchTablePanel";
            tablePanel4.SetRow(searchTablePanel, 0);
            searchTablePanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            searchTablePanel.Size = new System.Drawing.Size(524, 42);
            searchTablePanel.TabIndex = 3;
            searchTablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanel8_Paint);
            // 
            // asyncProductSearch1
            // 
            asyncProductSearch1.AutoSize = true;
            searchTablePanel.SetColumn(asyncProductSearch1, 1);
            searchTablePanel.SetColumnSpan(asyncProductSearch1, 2);
            asyncProductSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            asyncProductSearch1.Location = new System.Drawing.Point(103, 3);
            asyncProductSearch1.Name = "asyncProductSearch1";
            searchTablePanel.SetRow(asyncProductSearch1, 0);
            asyncProductSearch1.Size = new System.Drawing.Size(418, 36);
            asyncProductSearch1.TabIndex = 4;
            // 
            // txtBarcode
            // 
            searchTablePanel.SetColumn(txtBarcode, 0);
            txtBarcode.Location = new System.Drawing.Point(3, 3);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            txtBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            txtBarcode.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            txtBarcode.Properties.Appearance.Options.UseBackColor = true;
            txtBarcode.Properties.Appearance.Options.UseForeColor = true;
            txtBarcode.Properties.NullText = "[Barcode]";
            searchTablePanel.SetRow(txtBarcode, 0);
            txtBarcode.Size = new System.Drawing.Size(94, 36);
            txtBarcode.TabIndex = 0;
            txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
            // 
            // panelControl1
            // 
            tablePanel4.SetColumn(panelControl1, 0);
            panelControl1.Controls.Add(gcItems);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(3, 51);
            panelControl1.Name = "panelControl1";
            tablePanel4.SetRow(panelControl1, 1);
            panelControl1.Size = new System.Drawing.Size(524, 391);
            panelControl1.TabIndex = 2;
            // 
            // gcItems
            // 
            gcItems.ContextMenuStrip = contextMenuStrip1;
            gcItems.DataSource = bsCart;
            gcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            gcItems.Location = new System.Drawing.Point(3, 3);
            gcItems.MainView = gvItems;
            gcItems.Name = "gcItems";
            gcItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemDiscountAmount,
            repositoryItemPrice,
            repositoryItemQuantity,
            repositoryItemDiscountPercent,
            repositoryItemLookUpEdit1,
            repositoryItemButtonEdit1,
            repositoryItemMemoNotes,
            repositoryItemNotes,
            repoLineItemCustomer,
            this.repositoryItemMemoEdit1});
            gcItems.ShowOnlyPredefinedDetails = true;
            gcItems.Size = new System.Drawing.Size(518, 385);
            gcItems.TabIndex = 0;
            gcItems.Tag = "gvCartItems_Estimates";
            gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvItems});
            gcItems.Click += new System.EventHandler(this.gcItems_Click);
            gcItems.DoubleClick += new System.EventHandler(this.gcItems_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            cmsCustomerSetSelected,
            splitQuantityToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(259, 48);
            // 
            // cmsCustomerSetSelected
            // 
            cmsCustomerSetSelected.Name = "cmsCustomerSetSelected";
            cmsCustomerSetSelected.Size = new System.Drawing.Size(258, 22);
            cmsCustomerSetSelected.Text = "Set Selected To This Line Customer";
            cmsCustomerSetSelected.Click += new System.EventHandler(this.cmsCustomerSetSelected_Click);
            // 
            // splitQuantityToolStripMenuItem
            // 
            splitQuantityToolStripMenuItem.Name = "splitQuantityToolStripMenuItem";
            splitQuantityToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            splitQuantityToolStripMenuItem.Text = "Split Quantity";
            splitQuantityToolStripMenuItem.Click += new System.EventHandler(this.splitQuantityToolStripMenuItem_Click);
            // 
            // bsCart
            // 
            bsCart.DataSource = typeof(ViewModels.SimpleCartItemViewModel);
            // 
            // gvItems
            // 
            gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colRemove,
            colDescription,
            colPrice,
            colQuantity,
            colSku,
            colSkuExtended,
            colDiscountPercent,
            colPriceExt,
            colPriceAfterDiscount,
            colDiscountAmount,
            colSize1,
            colSize2,
            colColor,
            colNotes,
            colDescription2,
            colDescription3,
            colDescription4,
            colFullProductDescription,
            colUDF1,
            colUDF2,
            colUDF3,
            colUDF4,
            colUDF5,
            colUDF6,
            colUDF7,
            colUDF8,
            colLineItemCustomerCode,
            colTax});
            gridFormatRule1.Column = colQuantity;
            gridFormatRule1.ColumnApplyTo = colQuantity;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.ForeColor = System.Drawing.Color.Red;
            formatConditionRuleValue1.Appearance.Options.UseFont = true;
            formatConditionRuleValue1.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue1.Value1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gvItems.FormatRules.Add(gridFormatRule1);
            gvItems.GridControl = gcItems;
            gvItems.Name = "gvItems";
            gvItems.OptionsCustomization.AllowFilter = false;
            gvItems.OptionsCustomization.AllowGroup = false;
            gvItems.OptionsCustomization.AllowRowSizing = true;
            gvItems.OptionsCustomization.AllowSort = false;
            gvItems.OptionsLayout.StoreAllOptions = true;
            gvItems.OptionsSelection.CheckBoxSelectorColumnWidth = 55;
            gvItems.OptionsSelection.CheckBoxSelectorField = "Selected";
            gvItems.OptionsSelection.MultiSelect = true;
            gvItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            gvItems.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            gvItems.OptionsView.ShowGroupPanel = false;
            gvItems.RowHeight = 41;
            gvItems.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvItems_RowCellStyle);
            gvItems.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvItems_PopupMenuShowing);
            gvItems.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvItems_ShowingEditor);
            gvItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvItems_CellValueChanged);
            // 
            // colRemove
            // 
            colRemove.AppearanceCell.Options.UseFont = true;
            colRemove.AppearanceHeader.Options.UseFont = true;
            colRemove.Caption = " X";
            colRemove.ColumnEdit = repositoryItemButtonEdit1;
            colRemove.MaxWidth = 35;
            colRemove.MinWidth = 35;
            colRemove.Name = "colRemove";
            colRemove.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colRemove.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            colRemove.Visible = true;
            colRemove.VisibleIndex = 10;
            colRemove.Width = 35;
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            repositoryItemButtonEdit1.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick_1);
            // 
            // colDescription
            // 
            colDescription.AppearanceCell.Options.UseFont = true;
            colDescription.AppearanceHeader.Options.UseFont = true;
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.OptionsColumn.AllowEdit = false;
            colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDescription.Width = 143;
            // 
            // colPrice
            // 
            colPrice.AppearanceCell.Options.UseFont = true;
            colPrice.AppearanceHeader.Options.UseFont = true;
            colPrice.ColumnEdit = repositoryItemPrice;
            colPrice.DisplayFormat.FormatString = "C";
            colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPrice.FieldName = "Price";
            colPrice.Name = "colPrice";
            colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colPrice.Visible = true;
            colPrice.VisibleIndex = 3;
            colPrice.Width = 111;
            // 
            // repositoryItemPrice
            // 
            repositoryItemPrice.AutoHeight = false;
            repositoryItemPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemPrice.MaskSettings.Set("mask", "C");
            repositoryItemPrice.Name = "repositoryItemPrice";
            repositoryItemPrice.UseMaskAsDisplayFormat = true;
            repositoryItemPrice.EditValueChanged += new System.EventHandler(this.repositoryItemPrice_EditValueChanged);
            repositoryItemPrice.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemPrice_EditValueChanging);
            // 
            // colSku
            // 
            colSku.AppearanceCell.Options.UseFont = true;
            colSku.AppearanceHeader.Options.UseFont = true;
            colSku.FieldName = "Sku";
            colSku.Name = "colSku";
            colSku.OptionsColumn.AllowEdit = false;
            colSku.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colSku.Visible = true;
            colSku.VisibleIndex = 1;
            colSku.Width = 96;
            // 
            // colSkuExtended
            // 
            colSkuExtended.AppearanceCell.Options.UseFont = true;
            colSkuExtended.AppearanceHeader.Options.UseFont = true;
            colSkuExtended.FieldName = "SkuExtended";
            colSkuExtended.Name = "colSkuExtended";
            colSkuExtended.OptionsColumn.AllowEdit = false;
            colSkuExtended.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colSkuExtended.Width = 136;
            // 
            // colDiscountPercent
            // 
            colDiscountPercent.AppearanceCell.Options.UseFont = true;
            colDiscountPercent.AppearanceHeader.Options.UseFont = true;
            colDiscountPercent.ColumnEdit = repositoryItemDiscountPercent;
            colDiscountPercent.FieldName = "DiscountPercent";
            colDiscountPercent.Name = "colDiscountPercent";
            colDiscountPercent.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDiscountPercent.Visible = true;
            colDiscountPercent.VisibleIndex = 4;
            colDiscountPercent.Width = 147;
            // 
            // repositoryItemDiscountPercent
            // 
            repositoryItemDiscountPercent.AutoHeight = false;
            repositoryItemDiscountPercent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemDiscountPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            repositoryItemDiscountPercent.MaskSettings.Set("mask", "p");
            repositoryItemDiscountPercent.MaskSettings.Set("hideInsignificantZeros", true);
            repositoryItemDiscountPercent.MaskSettings.Set("autoHideDecimalSeparator", true);
            repositoryItemDiscountPercent.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            repositoryItemDiscountPercent.Name = "repositoryItemDiscountPercent";
            repositoryItemDiscountPercent.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemDiscountPercent.UseMaskAsDisplayFormat = true;
            repositoryItemDiscountPercent.EditValueChanged += new System.EventHandler(this.repositoryItemDiscountPercent_EditValueChanged);
            repositoryItemDiscountPercent.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemDiscountPercent_EditValueChanging);
            // 
            // colPriceExt
            // 
            colPriceExt.AppearanceCell.Options.UseFont = true;
            colPriceExt.AppearanceHeader.Options.UseFont = true;
            colPriceExt.Caption = "Line Total";
            colPriceExt.DisplayFormat.FormatString = "C";
            colPriceExt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPriceExt.FieldName = "PriceExt";
            colPriceExt.Name = "colPriceExt";
            colPriceExt.OptionsColumn.AllowEdit = false;
            colPriceExt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colPriceExt.Visible = true;
            colPriceExt.VisibleIndex = 9;
            colPriceExt.Width = 201;
            // 
            // colPriceAfterDiscount
            // 
            colPriceAfterDiscount.AppearanceCell.Options.UseFont = true;
            colPriceAfterDiscount.AppearanceHeader.Options.UseFont = true;
            colPriceAfterDiscount.Caption = "Net Price";
            colPriceAfterDiscount.DisplayFormat.FormatString = "C";
            colPriceAfterDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colPriceAfterDiscount.FieldName = "PriceAfterDiscount";
            colPriceAfterDiscount.Name = "colPriceAfterDiscount";
            colPriceAfterDiscount.OptionsColumn.AllowEdit = false;
            colPriceAfterDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colPriceAfterDiscount.Visible = true;
            colPriceAfterDiscount.VisibleIndex = 5;
            colPriceAfterDiscount.Width = 142;
            // 
            // colDiscountAmount
            // 
            colDiscountAmount.AppearanceCell.Options.UseFont = true;
            colDiscountAmount.AppearanceHeader.Options.UseFont = true;
            colDiscountAmount.ColumnEdit = repositoryItemDiscountAmount;
            colDiscountAmount.DisplayFormat.FormatString = "C";
            colDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDiscountAmount.FieldName = "DiscountAmount";
            colDiscountAmount.Name = "colDiscountAmount";
            colDiscountAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemDiscountAmount
            // 
            repositoryItemDiscountAmount.AutoHeight = false;
            repositoryItemDiscountAmount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemDiscountAmount.DisplayFormat.FormatString = "C";
            repositoryItemDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemDiscountAmount.EditFormat.FormatString = "C";
            repositoryItemDiscountAmount.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemDiscountAmount.MaskSettings.Set("mask", "C");
            repositoryItemDiscountAmount.Name = "repositoryItemDiscountAmount";
            repositoryItemDiscountAmount.UseMaskAsDisplayFormat = true;
            repositoryItemDiscountAmount.EditValueChanged += new System.EventHandler(this.repositoryItemDiscountAmount_EditValueChanged);
            repositoryItemDiscountAmount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemDiscountAmount_EditValueChanging);
            // 
            // colSize1
            // 
            colSize1.AppearanceCell.Options.UseFont = true;
            colSize1.AppearanceHeader.Options.UseFont = true;
            colSize1.FieldName = "Size1";
            colSize1.Name = "colSize1";
            colSize1.OptionsColumn.AllowEdit = false;
            colSize1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colSize1.Width = 133;
            // 
            // colSize2
            // 
            colSize2.AppearanceCell.Options.UseFont = true;
            colSize2.AppearanceHeader.Options.UseFont = true;
            colSize2.FieldName = "Size2";
            colSize2.Name = "colSize2";
            colSize2.OptionsColumn.AllowEdit = false;
            colSize2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colSize2.Width = 119;
            // 
            // colColor
            // 
            colColor.AppearanceCell.Options.UseFont = true;
            colColor.AppearanceHeader.Options.UseFont = true;
            colColor.FieldName = "Color";
            colColor.Name = "colColor";
            colColor.OptionsColumn.AllowEdit = false;
            colColor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colColor.Width = 132;
            // 
            // colNotes
            // 
            colNotes.AppearanceCell.Options.UseFont = true;
            colNotes.AppearanceCell.Options.UseTextOptions = true;
            colNotes.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            colNotes.AppearanceHeader.Options.UseFont = true;
            colNotes.ColumnEdit = repositoryItemMemoEdit1;
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            colNotes.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colNotes.Visible = true;
            colNotes.VisibleIndex = 8;
            colNotes.Width = 164;
            // 
            // repositoryItemMemoEdit1
            // 
            repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            repositoryItemMemoEdit1.DoubleClick += new System.EventHandler(this.repositoryItemMemoEdit1_DoubleClick);
            // 
            // colDescription2
            // 
            colDescription2.FieldName = "Description2";
            colDescription2.Name = "colDescription2";
            colDescription2.OptionsColumn.AllowEdit = false;
            colDescription2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colDescription3
            // 
            colDescription3.FieldName = "Description3";
            colDescription3.Name = "colDescription3";
            colDescription3.OptionsColumn.AllowEdit = false;
            colDescription3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colDescription4
            // 
            colDescription4.FieldName = "Description4";
            colDescription4.Name = "colDescription4";
            colDescription4.OptionsColumn.AllowEdit = false;
            colDescription4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colFullProductDescription
            // 
            colFullProductDescription.AppearanceCell.Options.UseFont = true;
            colFullProductDescription.AppearanceHeader.Options.UseFont = true;
            colFullProductDescription.Caption = "Description";
            colFullProductDescription.FieldName = "FullProductDescription";
            colFullProductDescription.Name = "colFullProductDescription";
            colFullProductDescription.OptionsColumn.AllowEdit = false;
            colFullProductDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colFullProductDescription.Visible = true;
            colFullProductDescription.VisibleIndex = 2;
            colFullProductDescription.Width = 276;
            // 
            // colUDF1
            // 
            colUDF1.FieldName = "UDF1";
            colUDF1.Name = "colUDF1";
            colUDF1.OptionsColumn.AllowEdit = false;
            colUDF1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF2
            // 
            colUDF2.FieldName = "UDF2";
            colUDF2.Name = "colUDF2";
            colUDF2.OptionsColumn.AllowEdit = false;
            colUDF2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF3
            // 
            colUDF3.FieldName = "UDF3";
            colUDF3.Name = "colUDF3";
            colUDF3.OptionsColumn.AllowEdit = false;
            colUDF3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF4
            // 
            colUDF4.FieldName = "UDF4";
            colUDF4.Name = "colUDF4";
            colUDF4.OptionsColumn.AllowEdit = false;
            colUDF4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF5
            // 
            colUDF5.FieldName = "UDF5";
            colUDF5.Name = "colUDF5";
            colUDF5.OptionsColumn.AllowEdit = false;
            colUDF5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF6
            // 
            colUDF6.FieldName = "UDF6";
            colUDF6.Name = "colUDF6";
            colUDF6.OptionsColumn.AllowEdit = false;
            colUDF6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF7
            // 
            colUDF7.FieldName = "UDF7";
            colUDF7.Name = "colUDF7";
            colUDF7.OptionsColumn.AllowEdit = false;
            colUDF7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colUDF8
            // 
            colUDF8.FieldName = "UDF8";
            colUDF8.Name = "colUDF8";
            colUDF8.OptionsColumn.AllowEdit = false;
            colUDF8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colLineItemCustomerCode
            // 
            colLineItemCustomerCode.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            colLineItemCustomerCode.AppearanceCell.Options.UseFont = true;
            colLineItemCustomerCode.AppearanceHeader.Options.UseFont = true;
            colLineItemCustomerCode.Caption = "Line Item Customer";
            colLineItemCustomerCode.ColumnEdit = repoLineItemCustomer;
            colLineItemCustomerCode.FieldName = "LineItemCustomerCode";
            colLineItemCustomerCode.Name = "colLineItemCustomerCode";
            colLineItemCustomerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colLineItemCustomerCode.Visible = true;
            colLineItemCustomerCode.VisibleIndex = 7;
            colLineItemCustomerCode.Width = 159;
            // 
            // repoLineItemCustomer
            // 
            repoLineItemCustomer.AutoHeight = false;
            repoLineItemCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repoLineItemCustomer.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Display", "Customer")});
            repoLineItemCustomer.DataSource = bsCustomers;
            repoLineItemCustomer.DisplayMember = "Display";
            repoLineItemCustomer.Name = "repoLineItemCustomer";
            repoLineItemCustomer.NullText = "[Default Customer]";
            repoLineItemCustomer.ValidateOnEnterKey = true;
            repoLineItemCustomer.ValueMember = "Id";
            repoLineItemCustomer.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repoLineItemCustomer_CloseUp);
            repoLineItemCustomer.EditValueChanged += new System.EventHandler(this.repoLineItemCustomer_EditValueChanged);
            // 
            // bsCustomers
            // 
            bsCustomers.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // colTax
            // 
            colTax.FieldName = "Tax";
            colTax.Name = "colTax";
            colTax.OptionsColumn.AllowEdit = false;
            colTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // repositoryItemMemoNotes
            // 
            repositoryItemMemoNotes.Appearance.Options.UseTextOptions = true;
            repositoryItemMemoNotes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            repositoryItemMemoNotes.AutoHeight = false;
            repositoryItemMemoNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            repositoryItemMemoNotes.Name = "repositoryItemMemoNotes";
            repositoryItemMemoNotes.ShowIcon = false;
            // 
            // repositoryItemNotes
            // 
            repositoryItemNotes.Appearance.Options.UseTextOptions = true;
            repositoryItemNotes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            repositoryItemNotes.AutoHeight = false;
            repositoryItemNotes.Name = "repositoryItemNotes";
            repositoryItemNotes.DoubleClick += new System.EventHandler(this.repositoryItemNotes_DoubleClick);
            // 
            // tablePanel5
            // 
            tablePanel4.SetColumn(tablePanel5, 0);
            tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 80F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F)});
            tablePanel4.SetColumnSpan(tablePanel5, 2);
            tablePanel5.Controls.Add(lblNonCash);
            tablePanel5.Controls.Add(lblNonCashLabel);
            tablePanel5.Controls.Add(labelControl2);
            tablePanel5.Controls.Add(lblTotalDiscounts);
            tablePanel5.Controls.Add(stackPanel1);
            tablePanel5.Controls.Add(lblQTY);
            tablePanel5.Controls.Add(lblTaxes);
            tablePanel5.Controls.Add(labelControl9);
            tablePanel5.Controls.Add(lblSubtotal);
            tablePanel5.Controls.Add(labelControl3);
            tablePanel5.Controls.Add(btnTender);
            tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel5.Location = new System.Drawing.Point(3, 448);
            tablePanel5.Name = "tablePanel5";
            tablePanel4.SetRow(tablePanel5, 2);
            tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33.7F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37.3F)});
            tablePanel5.Size = new System.Drawing.Size(524, 174);
            tablePanel5.TabIndex = 1;
            // 
            // lblNonCash
            // 
            lblNonCash.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            lblNonCash.Appearance.ForeColor = System.Drawing.Color.Black;
            lblNonCash.Appearance.Options.UseFont = true;
            lblNonCash.Appearance.Options.UseForeColor = true;
            lblNonCash.Appearance.Options.UseTextOptions = true;
            lblNonCash.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel5.SetColumn(lblNonCash, 3);
            lblNonCash.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNonCash.Location = new System.Drawing.Point(292, 106);
            lblNonCash.Name = "lblNonCash";
            tablePanel5.SetRow(lblNonCash, 3);
            lblNonCash.Size = new System.Drawing.Size(44, 20);
            lblNonCash.TabIndex = 19;
            lblNonCash.Text = "$0.00";
            lblNonCash.Visible = false;
            // 
            // lblNonCashLabel
            // 
            lblNonCashLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            lblNonCashLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            lblNonCashLabel.Appearance.Options.UseFont = true;
            lblNonCashLabel.Appearance.Options.UseForeColor = true;
            tablePanel5.SetColumn(lblNonCashLabel, 2);
            lblNonCashLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            lblNonCashLabel.Location = new System.Drawing.Point(201, 106);
            lblNonCashLabel.Name = "lblNonCashLabel";
            tablePanel5.SetRow(lblNonCashLabel, 3);
            lblNonCashLabel.Size = new System.Drawing.Size(85, 20);
            lblNonCashLabel.TabIndex = 18;
            lblNonCashLabel.Text = "Non-Cash";
            lblNonCashLabel.Visible = false;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Appearance.Options.UseForeColor = true;
            tablePanel5.SetColumn(labelControl2, 4);
            labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl2.Location = new System.Drawing.Point(342, 44);
            labelControl2.Name = "labelControl2";
            tablePanel5.SetRow(labelControl2, 1);
            labelControl2.Size = new System.Drawing.Size(129, 25);
            labelControl2.TabIndex = 14;
            labelControl2.Text = "Total Discounts";
            labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lblTotalDiscounts
            // 
            lblTotalDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            lblTotalDiscounts.Appearance.ForeColor = System.Drawing.Color.Black;
            lblTotalDiscounts.Appearance.Options.UseFont = true;
            lblTotalDiscounts.Appearance.Options.UseForeColor = true;
            lblTotalDiscounts.Appearance.Options.UseTextOptions = true;
            lblTotalDiscounts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            tablePanel5.SetColumn(lblTotalDiscounts, 5);
            lblTotalDiscounts.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTotalDiscounts.Location = new System.Drawing.Point(477, 44);
            lblTotalDiscounts.Name = "lblTotalDiscounts";
            tablePanel5.SetRow(lblTotalDiscounts, 1);
            lblTotalDiscounts.Size = new System.Drawing.Size(44, 25);
            lblTotalDiscounts.TabIndex = 13;
            lblTotalDiscounts.Text = "$0.00";
            // 
            // stackPanel1
            // 
            stackPanel1.AutoSize = true;
            tablePanel5.SetColumn(stackPanel1, 0);
            tablePanel5.SetColumnSpan(stackPanel1, 6);
            stackPanel1.Controls.Add(hyperlinkNote);
            stackPanel1.Controls.Add(hyperlinkComments);
            stackPanel1.Controls.Add(hyperlinkLabelControl1);
            stackPanel1.Controls.Add(hyperlinkDiscount);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            stackPanel1.Location = new System.Drawing.Point(3, 3);
            stackPanel1.Name = "stackPanel1";
            tablePanel5.SetRow(stackPanel1, 0);
            stackPanel1.Size = new System.Drawing.Size(518, 35);
            stackPanel1.TabIndex = 12;
            // 
            // hyperlinkNote
            // 
            hyperlinkNote.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            hyperlinkNote.Appearance.ForeColor = System.Drawing.Color.Black;
            hyperlinkNote.Appearance.Options.UseFont = true;
            hyperlinkNote.Appearance.Options.UseForeColor = true;
            hyperlinkNote.Appearance.Options.UseVisitedColor = true;
            hyperlinkNote.Appearance.VisitedColor = System.Drawing.Color.Black;
            hyperlinkNote.Location = new System.Drawing.Point(459, 5);
            hyperlinkNote.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            hyperlinkNote.Name = "hyperlinkNote";
            hyperlinkNote.ShowLineShadow = false;
            hyperlinkNote.Size = new System.Drawing.Size(49, 25);
            hyperlinkNote.TabIndex = 5;
            hyperlinkNote.Text = "Notes";
            hyperlinkNote.Click += new System.EventHandler(this.hyperlinkNote_Click);
            // 
            // hyperlinkComments
            // 
            hyperlinkComments.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            hyperlinkComments.Appearance.ForeColor = System.Drawing.Color.Black;
            hyperlinkComments.Appearance.Options.UseFont = true;
            hyperlinkComments.Appearance.Options.UseForeColor = true;
            hyperlinkComments.Appearance.Options.UseVisitedColor = true;
            hyperlinkComments.Appearance.VisitedColor = System.Drawing.Color.Black;
            hyperlinkComments.Location = new System.Drawing.Point(349, 5);
            hyperlinkComments.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            hyperlinkComments.Name = "hyperlinkComments";
            hyperlinkComments.ShowLineShadow = false;
            hyperlinkComments.Size = new System.Drawing.Size(90, 25);
            hyperlinkComments.TabIndex = 8;
            hyperlinkComments.Text = "Comments";
            hyperlinkComments.Click += new System.EventHandler(this.hyperlinkComments_Click);
            // 
            // hyperlinkLabelControl1
            // 
            hyperlinkLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            hyperlinkLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            hyperlinkLabelControl1.Appearance.Options.UseFont = true;
            hyperlinkLabelControl1.Appearance.Options.UseForeColor = true;
            hyperlinkLabelControl1.Appearance.Options.UseVisitedColor = true;
            hyperlinkLabelControl1.Appearance.VisitedColor = System.Drawing.Color.Black;
        }
        #endregion
    }
}
