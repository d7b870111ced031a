using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : XtraUserControl
    {
        private void InitializeComponentPart2()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions23 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderScreen));

            // 
            // hyperlinkPromotion
            // 
            this.hyperlinkPromotion.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkPromotion.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkPromotion.Location = new System.Drawing.Point(99, 5);
            this.hyperlinkPromotion.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkPromotion.Name = "hyperlinkPromotion";
            this.hyperlinkPromotion.ShowLineShadow = false;
            this.hyperlinkPromotion.Size = new System.Drawing.Size(89, 25);
            this.hyperlinkPromotion.TabIndex = 6;
            this.hyperlinkPromotion.Text = "Promotion";
            this.hyperlinkPromotion.Click += new System.EventHandler(this.hyperlinkPromotion_Click);
            // 
            // hyperlinkDiscount
            // 
            this.hyperlinkDiscount.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.hyperlinkDiscount.Appearance.ForeColor = System.Drawing.Color.Black;
            this.hyperlinkDiscount.Appearance.Options.UseFont = true;
            this.hyperlinkDiscount.Appearance.Options.UseForeColor = true;
            this.hyperlinkDiscount.Appearance.Options.UseVisitedColor = true;
            this.hyperlinkDiscount.Appearance.VisitedColor = System.Drawing.Color.Black;
            this.hyperlinkDiscount.Location = new System.Drawing.Point(5, 5);
            this.hyperlinkDiscount.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.hyperlinkDiscount.Name = "hyperlinkDiscount";
            this.hyperlinkDiscount.ShowLineShadow = false;
            this.hyperlinkDiscount.Size = new System.Drawing.Size(74, 25);
            this.hyperlinkDiscount.TabIndex = 3;
            this.hyperlinkDiscount.Text = "Discount";
            this.hyperlinkDiscount.Click += new System.EventHandler(this.hyperlinkDiscount_Click);
            // 
            // lblQTY
            // 
            this.lblQTY.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblQTY.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblQTY.Appearance.Options.UseFont = true;
            this.lblQTY.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.lblQTY, 0);
            this.lblQTY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQTY.Location = new System.Drawing.Point(3, 106);
            this.lblQTY.Name = "lblQTY";
            this.tablePanel5.SetRow(this.lblQTY, 3);
            this.lblQTY.Size = new System.Drawing.Size(121, 20);
            this.lblQTY.TabIndex = 10;
            this.lblQTY.Text = "0 Items In Cart";
            // 
            // lblTaxes
            // 
            this.lblTaxes.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblTaxes.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTaxes.Appearance.Options.UseFont = true;
            this.lblTaxes.Appearance.Options.UseForeColor = true;
            this.lblTaxes.Appearance.Options.UseTextOptions = true;
            this.lblTaxes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblTaxes, 5);
            this.lblTaxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaxes.Location = new System.Drawing.Point(472, 106);
            this.lblTaxes.Name = "lblTaxes";
            this.tablePanel5.SetRow(this.lblTaxes, 3);
            this.lblTaxes.Size = new System.Drawing.Size(44, 20);
            this.lblTaxes.TabIndex = 9;
            this.lblTaxes.Text = "$0.00";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl9, 4);
            this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl9.Location = new System.Drawing.Point(337, 106);
            this.labelControl9.Name = "labelControl9";
            this.tablePanel5.SetRow(this.labelControl9, 3);
            this.labelControl9.Size = new System.Drawing.Size(129, 20);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Tax";
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblSubtotal.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblSubtotal.Appearance.Options.UseFont = true;
            this.lblSubtotal.Appearance.Options.UseForeColor = true;
            this.lblSubtotal.Appearance.Options.UseTextOptions = true;
            this.lblSubtotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel5.SetColumn(this.lblSubtotal, 5);
            this.lblSubtotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubtotal.Location = new System.Drawing.Point(472, 75);
            this.lblSubtotal.Name = "lblSubtotal";
            this.tablePanel5.SetRow(this.lblSubtotal, 2);
            this.lblSubtotal.Size = new System.Drawing.Size(44, 25);
            this.lblSubtotal.TabIndex = 5;
            this.lblSubtotal.Text = "$0.00";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.tablePanel5.SetColumn(this.labelControl3, 4);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(337, 75);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel5.SetRow(this.labelControl3, 2);
            this.labelControl3.Size = new System.Drawing.Size(129, 25);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Subtotal";
            // 
            // btnTender
            // 
            this.btnTender.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTender.Appearance.Options.UseBackColor = true;
            this.btnTender.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.btnTender, 0);
            this.tablePanel5.SetColumnSpan(this.btnTender, 6);
            this.btnTender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTender.Location = new System.Drawing.Point(3, 132);
            this.btnTender.Name = "btnTender";
            this.tablePanel5.SetRow(this.btnTender, 4);
            this.btnTender.Size = new System.Drawing.Size(513, 39);
            this.btnTender.TabIndex = 6;
            this.btnTender.Text = "PAY";
            this.btnTender.Visible = false;
            this.btnTender.Click += new System.EventHandler(this.btnTender_Click);
            // 
            // tableSalesHeader
            // 
            this.tableSalesGrid.SetColumn(this.tableSalesHeader, 0);
            this.tableSalesHeader.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 55F)});
            this.tableSalesHeader.Controls.Add(this.txtBarcode);
            this.tableSalesHeader.Controls.Add(this.asyncProductSearch1);
            this.tableSalesHeader.Controls.Add(this.btnHold);
            this.tableSalesHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSalesHeader.Location = new System.Drawing.Point(3, 3);
            this.tableSalesHeader.Name = "tableSalesHeader";
            this.tableSalesGrid.SetRow(this.tableSalesHeader, 0);
            this.tableSalesHeader.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tableSalesHeader.Size = new System.Drawing.Size(519, 42);
            this.tableSalesHeader.TabIndex = 1;
            // 
            // txtBarcode
            // 
            this.tableSalesHeader.SetColumn(this.txtBarcode, 0);
            this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBarcode.Location = new System.Drawing.Point(3, 3);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this.txtBarcode.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.txtBarcode.Properties.Appearance.Options.UseForeColor = true;
            this.txtBarcode.Properties.NullText = "[Barcode]";
            this.tableSalesHeader.SetRow(this.txtBarcode, 0);
            this.txtBarcode.Size = new System.Drawing.Size(94, 36);
            this.txtBarcode.TabIndex = 6;
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
            // 
            // asyncProductSearch1
            // 
            this.asyncProductSearch1.AutoSize = true;
            this.tableSalesHeader.SetColumn(this.asyncProductSearch1, 1);
            this.asyncProductSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asyncProductSearch1.Location = new System.Drawing.Point(103, 3);
            this.asyncProductSearch1.Name = "asyncProductSearch1";
            this.tableSalesHeader.SetRow(this.asyncProductSearch1, 0);
            this.asyncProductSearch1.Size = new System.Drawing.Size(342, 36);
            this.asyncProductSearch1.TabIndex = 5;
            // 
            // btnHold
            // 
            this.btnHold.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHold.Appearance.Options.UseFont = true;
            this.tableSalesHeader.SetColumn(this.btnHold, 2);
            this.btnHold.Location = new System.Drawing.Point(451, 5);
            this.btnHold.Name = "btnHold";
            this.tableSalesHeader.SetRow(this.btnHold, 0);
            this.btnHold.Size = new System.Drawing.Size(65, 31);
            this.btnHold.TabIndex = 3;
            this.btnHold.Text = "Hold";
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // panelSalesGrid
            // 
            this.tableSalesGrid.SetColumn(this.panelSalesGrid, 0);
            this.panelSalesGrid.Controls.Add(this.gcItems_SO);
            this.panelSalesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSalesGrid.Location = new System.Drawing.Point(3, 51);
            this.panelSalesGrid.Name = "panelSalesGrid";
            this.tableSalesGrid.SetRow(this.panelSalesGrid, 1);
            this.panelSalesGrid.Size = new System.Drawing.Size(519, 449);
            this.panelSalesGrid.TabIndex = 0;
            // 
            // gcItems_SO
            // 
            this.gcItems_SO.ContextMenuStrip = this.contextMenuStrip1;
            this.gcItems_SO.DataSource = this.bsCart;
            this.gcItems_SO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItems_SO.Location = new System.Drawing.Point(3, 3);
            this.gcItems_SO.MainView = this.gvItems_SO;
            this.gcItems_SO.Name = "gcItems_SO";
            this.gcItems_SO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDiscountAmount,
            this.repositoryItemPrice,
            this.repoQtyDec,
            this.repositoryItemDiscountPercent,
            this.repositoryItemButtonEdit1,
            this.repositoryItemMemoNotes,
            this.repoWODStatus,
            this.repoWoLookup,
            this.repoWoTechnician,
            this.repoLineItemCustomer,
            this.repositoryItemMemoEdit1,
            this.repositoryItemIsSpecialOrder,
            this.repoQtyInt});
            this.gcItems_SO.ShowOnlyPredefinedDetails = true;
            this.gcItems_SO.Size = new System.Drawing.Size(513, 443);
            this.gcItems_SO.TabIndex = 1;
            this.gcItems_SO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems_SO});
            this.gcItems_SO.Click += new System.EventHandler(this.gcItems_Click);
            this.gcItems_SO.DoubleClick += new System.EventHandler(this.gcItems_SO_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsCustomerSetSelected,
            this.cmsWoStatusSetSelected,
            this.cmsWOTechSetSelected,
            this.cmsWoWorkOrderSetSelected,
            this.splitQuantityToolStripMenuItem,
            this.hideColumnToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(259, 136);
            // 
            // cmsCustomerSetSelected
            // 
            this.cmsCustomerSetSelected.Name = "cmsCustomerSetSelected";
            this.cmsCustomerSetSelected.Size = new System.Drawing.Size(258, 22);
            this.cmsCustomerSetSelected.Text = "Set Selected To This Line Customer";
            this.cmsCustomerSetSelected.Click += new System.EventHandler(this.cmsCustomerSetSelected_Click);
            // 
            // cmsWoStatusSetSelected
            // 
            this.cmsWoStatusSetSelected.Name = "cmsWoStatusSetSelected";
            this.cmsWoStatusSetSelected.Size = new System.Drawing.Size(258, 22);
            this.cmsWoStatusSetSelected.Text = "Set Selected WO Status To This";
            this.cmsWoStatusSetSelected.Click += new System.EventHandler(this.cmsWoStatusSetSelected_Click);
            // 
            // cmsWOTechSetSelected
            // 
            this.cmsWOTechSetSelected.Name = "cmsWOTechSetSelected";
            this.cmsWOTechSetSelected.Size = new System.Drawing.Size(258, 22);
            this.cmsWOTechSetSelected.Text = "Set Selected WO Tech To This";
            this.cmsWOTechSetSelected.Click += new System.EventHandler(this.cmsWOTechSetSelected_Click);
            // 
            // cmsWoWorkOrderSetSelected
            // 
            this.cmsWoWorkOrderSetSelected.Name = "cmsWoWorkOrderSetSelected";
            this.cmsWoWorkOrderSetSelected.Size = new System.Drawing.Size(258, 22);
            this.cmsWoWorkOrderSetSelected.Text = "Set Selected To This Work Order";
            this.cmsWoWorkOrderSetSelected.Click += new System.EventHandler(this.cmsWoWorkOrderSetSelected_Click);
            // 
            // splitQuantityToolStripMenuItem
            // 
            this.splitQuantityToolStripMenuItem.Name = "splitQuantityToolStripMenuItem";
            this.splitQuantityToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.splitQuantityToolStripMenuItem.Text = "Split Quantity";
            this.splitQuantityToolStripMenuItem.Click += new System.EventHandler(this.splitQuantityToolStripMenuItem_Click);
            // 
            // hideColumnToolStripMenuItem
            // 
            this.hideColumnToolStripMenuItem.Name = "hideColumnToolStripMenuItem";
            this.hideColumnToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.hideColumnToolStripMenuItem.Text = "Hide Column";
            this.hideColumnToolStripMenuItem.Visible = false;
            this.hideColumnToolStripMenuItem.Click += new System.EventHandler(this.hideColumnToolStripMenuItem_Click);
            // 
            // bsCart
            // 
            this.bsCart.DataSource = typeof(POS2_5.ViewModels.SoCartItemViewModel);
            // 
            // gvItems_SO
            // 
            this.gvItems_SO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRemove,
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
            this.colTax,
            this.colColor,
            this.colNotes,
            this.colWorkOrderStatus,
            this.colOnSelectedWorkOrder,
            this.colWorkOrderId,
            this.colWoTechnician,
            this.colLineItemCustomerCode,
            this.colPickedUp,
            this.colFullProductDescription,
            this.colUDF1,
            this.colUDF2,
            this.colUDF3,
            this.colUDF4,
            this.colUDF5,
            this.colUDF6,
            this.colUDF7,
            this.colUDF8,
            this.colIsSpecialOrder,
            this.colReceived,
            this.colReceivedBy,
            this.colReceivedOn,
            this.colSerialNumber,
            this.colLastRcvd});
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colOnSelectedWorkOrder;
            gridFormatRule2.Name = "Format0";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            formatConditionRuleValue2.Appearance.Options.HighPriority = true;
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue2.Value1 = true;
            gridFormatRule2.Rule = formatConditionRuleValue2;
            this.gvItems_SO.FormatRules.Add(gridFormatRule2);
            this.gvItems_SO.GridControl = this.gcItems_SO;
            this.gvItems_SO.Name = "gvItems_SO";
            this.gvItems_SO.OptionsCustomization.AllowGroup = false;
            this.gvItems_SO.OptionsCustomization.AllowRowSizing = true;
            this.gvItems_SO.OptionsLayout.StoreAllOptions = true;
            this.gvItems_SO.OptionsLayout.StoreAppearance = true;
            this.gvItems_SO.OptionsMenu.EnableFooterMenu = false;
            this.gvItems_SO.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvItems_SO.OptionsSelection.CheckBoxSelectorColumnWidth = 55;
            this.gvItems_SO.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.gvItems_SO.OptionsSelection.MultiSelect = true;
            this.gvItems_SO.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvItems_SO.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvItems_SO.OptionsView.ColumnAutoWidth = false;
            this.gvItems_SO.OptionsView.ShowGroupPanel = false;
            this.gvItems_SO.RowHeight = 30;
            this.gvItems_SO.Tag = "";
            this.gvItems_SO.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvItems_SO_RowClick);
            this.gvItems_SO.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvItems_SO_RowCellStyle);
            this.gvItems_SO.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvItems_SO_CustomRowCellEdit);
            this.gvItems_SO.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvItems_SO_PopupMenuShowing);
            this.gvItems_SO.ShowCustomizationForm += new System.EventHandler(this.gvItems_SO_ShowCustomizationForm);
            this.gvItems_SO.HideCustomizationForm += new System.EventHandler(this.gvItems_SO_HideCustomizationForm);
            this.gvItems_SO.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvItems_ShowingEditor);
            this.gvItems_SO.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvItems_CellValueChanged);
            this.gvItems_SO.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvItems_SO_CellValueChanging);
            // 
            // colRemove
            // 
            this.colRemove.AppearanceCell.Options.UseFont = true;
            this.colRemove.AppearanceHeader.Options.UseFont = true;
            this.colRemove.Caption = " X";
            this.colRemove.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colRemove.MaxWidth = 35;
            this.colRemove.MinWidth = 35;
            this.colRemove.Name = "colRemove";
            this.colRemove.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRemove.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colRemove.Visible = true;
            this.colRemove.VisibleIndex = 11;
            this.colRemove.Width = 35;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            editorButtonImageOptions23.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, editorButtonImageOptions23, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // colPrice
            // 
            this.colPrice.AppearanceCell.Options.UseFont = true;
            this.colPrice.AppearanceHeader.Options.UseFont = true;
            this.colPrice.ColumnEdit = this.repositoryItemPrice;
            this.colPrice.DisplayFormat.FormatString = "C";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.MinWidth = 80;
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 3;
            this.colPrice.Width = 80;
            // 
            // repositoryItemPrice
            // 
            this.repositoryItemPrice.AutoHeight = false;
            this.repositoryItemPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPrice.EditValueChangedDelay = 1000;
            this.repositoryItemPrice.MaskSettings.Set("mask", "C");
            this.repositoryItemPrice.Name = "repositoryItemPrice";
            this.repositoryItemPrice.UseMaskAsDisplayFormat = true;
            this.repositoryItemPrice.EditValueChanged += new System.EventHandler(this.repositoryItemPrice_EditValueChanged);
            // 
            // colQuantity
            // 
            this.colQuantity.AppearanceCell.Options.UseFont = true;
            this.colQuantity.AppearanceHeader.Options.UseFont = true;
            this.colQuantity.ColumnEdit = this.repoQtyDec;
            this.colQuantity.DisplayFormat.FormatString = "0.##";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.MinWidth = 60;
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            this.colQuantity.Width = 61;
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
            // colSku
            // 
            this.colSku.AppearanceCell.Options.UseFont = true;
            this.colSku.AppearanceHeader.Options.UseFont = true;
            this.colSku.FieldName = "Sku";
            this.colSku.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colSku.MinWidth = 45;
            this.colSku.Name = "colSku";
            this.colSku.OptionsColumn.AllowEdit = false;
            this.colSku.Visible = true;
            this.colSku.VisibleIndex = 1;
            this.colSku.Width = 73;
            // 
            // colSkuExtended
            // 
            this.colSkuExtended.AppearanceCell.Options.UseFont = true;
            this.colSkuExtended.AppearanceHeader.Options.UseFont = true;
            this.colSkuExtended.FieldName = "SkuExtended";
            this.colSkuExtended.MinWidth = 45;
            this.colSkuExtended.Name = "colSkuExtended";
            this.colSkuExtended.OptionsColumn.AllowEdit = false;
            this.colSkuExtended.Width = 136;
            // 
            // colDiscountPercent
            // 
            this.colDiscountPercent.AppearanceCell.Options.UseFont = true;
            this.colDiscountPercent.AppearanceHeader.Options.UseFont = true;
            this.colDiscountPercent.Caption = "Disc %";
            this.colDiscountPercent.ColumnEdit = this.repositoryItemDiscountPercent;
            this.colDiscountPercent.FieldName = "DiscountPercent";
            this.colDiscountPercent.MinWidth = 60;
            this.colDiscountPercent.Name = "colDiscountPercent";
            this.colDiscountPercent.Visible = true;
            this.colDiscountPercent.VisibleIndex = 4;
            this.colDiscountPercent.Width = 66;
            // 
            // repositoryItemDiscountPercent
            // 
            this.repositoryItemDiscountPercent.AutoHeight = false;
            this.repositoryItemDiscountPercent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDiscountPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.repositoryItemDiscountPercent.MaskSettings.Set("mask", "p");
            this.repositoryItemDiscountPercent.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemDiscountPercent.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.repositoryItemDiscountPercent.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemDiscountPercent.Name = "repositoryItemDiscountPercent";
            this.repositoryItemDiscountPercent.UseMaskAsDisplayFormat = true;
            this.repositoryItemDiscountPercent.EditValueChanged += new System.EventHandler(this.repositoryItemDiscountPercent_EditValueChanged);
            this.repositoryItemDiscountPercent.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemDiscountPercent_EditValueChanging);
            // 
            // colPriceExt
            // 
            this.colPriceExt.AppearanceCell.Options.UseFont = true;
            this.colPriceExt.AppearanceHeader.Options.UseFont = true;
            this.colPriceExt.Caption = "Line Total";
            this.colPriceExt.DisplayFormat.FormatString = "C";
            this.colPriceExt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceExt.FieldName = "PriceExt";
            this.colPriceExt.MinWidth = 80;
            this.colPriceExt.Name = "colPriceExt";
            this.colPriceExt.OptionsColumn.AllowEdit = false;
            this.colPriceExt.Visible = true;
            this.colPriceExt.VisibleIndex = 7;
            this.colPriceExt.Width = 101;
            // 
            // colPriceAfterDiscount
            // 
            this.colPriceAfterDiscount.AppearanceCell.Options.UseFont = true;
            this.colPriceAfterDiscount.AppearanceHeader.Options.UseFont = true;
            this.colPriceAfterDiscount.Caption = "Net Price";
            this.colPriceAfterDiscount.DisplayFormat.FormatString = "C";
            this.colPriceAfterDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPriceAfterDiscount.FieldName = "PriceAfterDiscount";
            this.colPriceAfterDiscount.MinWidth = 60;
            this.colPriceAfterDiscount.Name = "colPriceAfterDiscount";
            this.colPriceAfterDiscount.OptionsColumn.AllowEdit = false;
            this.colPriceAfterDiscount.Visible = true;
            this.colPriceAfterDiscount.VisibleIndex = 5;
            this.colPriceAfterDiscount.Width = 66;
            // 
            // colDiscountAmount
            // 
            this.colDiscountAmount.AppearanceCell.Options.UseFont = true;
            this.colDiscountAmount.AppearanceHeader.Options.UseFont = true;
            this.colDiscountAmount.Caption = "Disc Amt";
            this.colDiscountAmount.ColumnEdit = this.repositoryItemDiscountAmount;
            this.colDiscountAmount.DisplayFormat.FormatString = "C";
            this.colDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.MinWidth = 60;
            this.colDiscountAmount.Name = "colDiscountAmount";
            // 
            // repositoryItemDiscountAmount
            // 
            this.repositoryItemDiscountAmount.AutoHeight = false;
            this.repositoryItemDiscountAmount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDiscountAmount.DisplayFormat.FormatString = "C";
            this.repositoryItemDiscountAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemDiscountAmount.EditValueChangedDelay = 2000;
            this.repositoryItemDiscountAmount.MaskSettings.Set("mask", "C");
            this.repositoryItemDiscountAmount.Name = "repositoryItemDiscountAmount";
            this.repositoryItemDiscountAmount.UseMaskAsDisplayFormat = true;
            this.repositoryItemDiscountAmount.EditValueChanged += new System.EventHandler(this.repositoryItemDiscountAmount_EditValueChanged);
            this.repositoryItemDiscountAmount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemDiscountAmount_EditValueChanging);
            // 
            // colSize1
            // 
            this.colSize1.AppearanceCell.Options.UseFont = true;
            this.colSize1.AppearanceHeader.Options.UseFont = true;
            this.colSize1.FieldName = "Size1";
            this.colSize1.MinWidth = 50;
            this.colSize1.Name = "colSize1";
            this.colSize1.OptionsColumn.AllowEdit = false;
            this.colSize1.Width = 133;
            // 
            // colSize2
            // 
            this.colSize2.AppearanceCell.Options.UseFont = true;
            this.colSize2.AppearanceHeader.Options.UseFont = true;
            this.colSize2.FieldName = "Size2";
            this.colSize2.MinWidth = 50;
            this.colSize2.Name = "colSize2";
            this.colSize2.OptionsColumn.AllowEdit = false;
            this.colSize2.Width = 119;
            // 
            // colTax
            // 
            this.colTax.AppearanceCell.Options.UseFont = true;
            this.colTax.AppearanceHeader.Options.UseFont = true;
            this.colTax.FieldName = "Tax";
            this.colTax.MinWidth = 50;
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowEdit = false;
            // 
            // colColor
            // 
            this.colColor.AppearanceCell.Options.UseFont = true;
            this.colColor.AppearanceHeader.Options.UseFont = true;
            this.colColor.FieldName = "Color";
            this.colColor.MinWidth = 50;
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowEdit = false;
            this.colColor.Width = 132;
            // 
            // colNotes
            // 
            this.colNotes.AppearanceCell.Options.UseFont = true;
            this.colNotes.AppearanceHeader.Options.UseFont = true;
            this.colNotes.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colNotes.FieldName = "Notes";
            this.colNotes.MinWidth = 50;
            this.colNotes.Name = "colNotes";
            this.colNotes.OptionsFilter.AllowAutoFilter = false;
            this.colNotes.OptionsFilter.AllowFilter = false;
            this.colNotes.Visible = true;
            this.colNotes.VisibleIndex = 8;
            this.colNotes.Width = 206;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemMemoEdit1_EditValueChanged);
            this.repositoryItemMemoEdit1.DoubleClick += new System.EventHandler(this.repositoryItemMemoEdit1_DoubleClick);
            // 
            // colWorkOrderStatus
            // 
            this.colWorkOrderStatus.FieldName = "WorkOrderStatus";
            this.colWorkOrderStatus.Caption = "WO Item Status";
            this.colWorkOrderStatus.Name = "colWorkOrderStatus";
            this.colWorkOrderStatus.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colWorkOrderStatus.OptionsColumn.AllowMove = false;
            this.colWorkOrderStatus.OptionsColumn.AllowShowHide = false;
            this.colWorkOrderStatus.OptionsColumn.ShowInCustomizationForm = false;
            this.colWorkOrderStatus.OptionsColumn.ShowInExpressionEditor = false;
            this.colWorkOrderStatus.ColumnEdit = this.repoWODStatus;

            // 
            // repoWODStatus
            // 
            this.repoWODStatus.AutoHeight = false;
            this.repoWODStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoWODStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Display", "Status")});
            this.repoWODStatus.DataSource = this.bsWODStatus;
            this.repoWODStatus.DisplayMember = "Display";
            this.repoWODStatus.Name = "repoWODStatus";
            this.repoWODStatus.ValueMember = "Display";
            this.repoWODStatus.EditValueChanged += new System.EventHandler(this.repoWODStatus_EditValueChanged);
            // 
            // bsWODStatus
            // 
            this.bsWODStatus.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // colWorkOrderId
            // 
            this.colWorkOrderId.ColumnEdit = this.repoWoLookup;
            this.colWorkOrderId.FieldName = "WorkOrderId";
            this.colWorkOrderId.Name = "colWorkOrderId";
            this.colWorkOrderId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colWorkOrderId.OptionsColumn.AllowMove = false;
            this.colWorkOrderId.OptionsColumn.AllowShowHide = false;
            this.colWorkOrderId.OptionsColumn.ShowInCustomizationForm = false;
            this.colWorkOrderId.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // repoWoLookup
            // 
            this.repoWoLookup.AutoHeight = false;
            this.repoWoLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoWoLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Display", "Work Order")});
            this.repoWoLookup.DataSource = this.bsWoLookup;
            this.repoWoLookup.DisplayMember = "Display";
            this.repoWoLookup.Name = "repoWoLookup";
            this.repoWoLookup.ValueMember = "Id";
            this.repoWoLookup.EditValueChanged += new System.EventHandler(this.repoWoLookup_EditValueChanged);
            // 
            // bsWoLookup
            // 
            this.bsWoLookup.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // colWoTechnician
            // 
            this.colWoTechnician.Caption = "WO Tech";
            this.colWoTechnician.ColumnEdit = this.repoWoTechnician;
            this.colWoTechnician.FieldName = "WoTechnician";
            this.colWoTechnician.MaxWidth = 100;
            this.colWoTechnician.Name = "colWoTechnician";
            this.colWoTechnician.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colWoTechnician.OptionsColumn.AllowMove = false;
            this.colWoTechnician.OptionsColumn.AllowShowHide = false;
            this.colWoTechnician.OptionsColumn.ShowInCustomizationForm = false;
            this.colWoTechnician.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // repoWoTechnician
            // 
            this.repoWoTechnician.AutoHeight = false;
            this.repoWoTechnician.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoWoTechnician.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "Tech Username", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ServiceDepartment", "Dept", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repoWoTechnician.DataSource = this.bsTechnicians;
            this.repoWoTechnician.DisplayMember = "DisplayWithDept";
            this.repoWoTechnician.Name = "repoWoTechnician";
            this.repoWoTechnician.NullText = "[Tech not set]";
            this.repoWoTechnician.ValueMember = "EmployeeId";
            this.repoWoTechnician.EditValueChanged += new System.EventHandler(this.repoWoTechnician_EditValueChanged);
            // 
            // bsTechnicians
            // 
            this.bsTechnicians.DataSource = typeof(EntityServices.ViewModels.EmployeeBaseViewModel);
            // 
            // colLineItemCustomerCode
            // 
            this.colLineItemCustomerCode.Caption = "Line Item Customer";
            this.colLineItemCustomerCode.ColumnEdit = this.repoLineItemCustomer;
            this.colLineItemCustomerCode.FieldName = "LineItemCustomerCode";
            this.colLineItemCustomerCode.Name = "colLineItemCustomerCode";
            this.colLineItemCustomerCode.Visible = true;
            this.colLineItemCustomerCode.VisibleIndex = 9;
            this.colLineItemCustomerCode.Width = 136;
            // 
            // repoLineItemCustomer
            // 
            this.repoLineItemCustomer.AutoHeight = false;
            this.repoLineItemCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoLineItemCustomer.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Display", "Customer")});
            this.repoLineItemCustomer.DataSource = this.bsCustomers;
            this.repoLineItemCustomer.DisplayMember = "Display";
            this.repoLineItemCustomer.Name = "repoLineItemCustomer";
            this.repoLineItemCustomer.NullText = "[Default Customer]";
            this.repoLineItemCustomer.ValidateOnEnterKey = true;
            this.repoLineItemCustomer.ValueMember = "Id";
            this.repoLineItemCustomer.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repoLineItemCustomer_CloseUp);
            this.repoLineItemCustomer.EditValueChanged += new System.EventHandler(this.repoLineItemCustomer_EditValueChanged);
            // 
            // bsCustomers
            // 
            this.bsCustomers.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // colPickedUp
            // 
            this.colPickedUp.FieldName = "PickedUp";
            this.colPickedUp.MaxWidth = 87;
            this.colPickedUp.Name = "colPickedUp";
            this.colPickedUp.Visible = true;
            this.colPickedUp.VisibleIndex = 10;
            this.colPickedUp.Width = 87;
            // 
            // colFullProductDescription
            // 
            this.colFullProductDescription.Caption = "Description";
            this.colFullProductDescription.FieldName = "FullProductDescription";
            this.colFullProductDescription.MinWidth = 80;
            this.colFullProductDescription.Name = "colFullProductDescription";
            this.colFullProductDescription.OptionsColumn.AllowEdit = false;
            this.colFullProductDescription.Visible = true;
            this.colFullProductDescription.VisibleIndex = 2;
            this.colFullProductDescription.Width = 134;
            // 
            // colUDF1
            // 
            this.colUDF1.AppearanceCell.Options.UseFont = true;
            this.colUDF1.AppearanceHeader.Options.UseFont = true;
            this.colUDF1.FieldName = "UDF1";
            this.colUDF1.Name = "colUDF1";
            this.colUDF1.OptionsColumn.AllowEdit = false;
            // 
            // colUDF2
            // 
            this.colUDF2.AppearanceCell.Options.UseFont = true;
            this.colUDF2.AppearanceHeader.Options.UseFont = true;
            this.colUDF2.FieldName = "UDF2";
            this.colUDF2.Name = "colUDF2";
            this.colUDF2.OptionsColumn.AllowEdit = false;
            // 
            // colUDF3
            // 
            this.colUDF3.AppearanceCell.Options.UseFont = true;
            this.colUDF3.AppearanceHeader.Options.UseFont = true;
            this.colUDF3.FieldName = "UDF3";
            this.colUDF3.Name = "colUDF3";
            this.colUDF3.OptionsColumn.AllowEdit = false;
            // 
            // colUDF4
            // 
            this.colUDF4.AppearanceCell.Options.UseFont = true;
            this.colUDF4.AppearanceHeader.Options.UseFont = true;
            this.colUDF4.FieldName = "UDF4";
            this.colUDF4.Name = "colUDF4";
            this.colUDF4.OptionsColumn.AllowEdit = false;
            // 
            // colUDF5
            // 
            this.colUDF5.AppearanceCell.Options.UseFont = true;
            this.colUDF5.AppearanceHeader.Options.UseFont = true;
            this.colUDF5.FieldName = "UDF5";
            this.colUDF5.Name = "colUDF5";
            this.colUDF5.OptionsColumn.AllowEdit = false;
            // 
            // colUDF6
            // 
            this.colUDF6.AppearanceCell.Options.UseFont = true;
            this.colUDF6.AppearanceHeader.Options.UseFont = true;
            this.colUDF6.FieldName = "UDF6";
            this.colUDF6.Name = "colUDF6";
            this.colUDF6.OptionsColumn.AllowEdit = false;
            // 
            // colUDF7
            // 
            this.colUDF7.AppearanceCell.Options.UseFont = true;
            this.colUDF7.AppearanceHeader.Options.UseFont = true;
            this.colUDF7.FieldName = "UDF7";
            this.colUDF7.Name = "colUDF7";
            this.colUDF7.OptionsColumn.AllowEdit = false;
            // 
            // colUDF8
            // 
            this.colUDF8.AppearanceCell.Options.UseFont = true;
            this.colUDF8.AppearanceHeader.Options.UseFont = true;
            this.colUDF8.FieldName = "UDF8";
            this.colUDF8.Name = "colUDF8";
            this.colUDF8.OptionsColumn.AllowEdit = false;
            // 
            // colIsSpecialOrder
            // 
            this.colIsSpecialOrder.ColumnEdit = this.repositoryItemIsSpecialOrder;
            this.colIsSpecialOrder.FieldName = "IsSpecialOrder";
            this.colIsSpecialOrder.Name = "colIsSpecialOrder";
            // 
            // repositoryItemIsSpecialOrder
            // 
            this.repositoryItemIsSpecialOrder.AutoHeight = false;
            this.repositoryItemIsSpecialOrder.Name = "repositoryItemIsSpecialOrder";
            this.repositoryItemIsSpecialOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemIsSpecialOrder_EditValueChanging);
            // 
            // colReceived
            // 
            this.colReceived.AppearanceCell.Options.UseFont = true;
            this.colReceived.AppearanceHeader.Options.UseFont = true;
            this.colReceived.FieldName = "Received";
            this.colReceived.Name = "colReceived";
            // 
            // colReceivedBy
            // 
            this.colReceivedBy.AppearanceCell.Options.UseFont = true;
            this.colReceivedBy.AppearanceHeader.Options.UseFont = true;
            this.colReceivedBy.FieldName = "ReceivedBy";
            this.colReceivedBy.Name = "colReceivedBy";
            this.colReceivedBy.OptionsColumn.AllowEdit = false;
            // 
            // colReceivedOn
            // 
            this.colReceivedOn.AppearanceCell.Options.UseFont = true;
            this.colReceivedOn.AppearanceHeader.Options.UseFont = true;
            this.colReceivedOn.FieldName = "ReceivedOn";
            this.colReceivedOn.Name = "colReceivedOn";
            this.colReceivedOn.OptionsColumn.AllowEdit = false;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Caption = "Serial Number";
            this.colSerialNumber.FieldName = "SerialNumberString";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.AllowEdit = false;
            // 
            // colLastRcvd
            // 
            this.colLastRcvd.DisplayFormat.FormatString = "yyyy";
            this.colLastRcvd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastRcvd.FieldName = "LastRcvd";
            this.colLastRcvd.Name = "colLastRcvd";
            this.colLastRcvd.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemMemoNotes
            // 
            this.repositoryItemMemoNotes.AutoHeight = false;
            this.repositoryItemMemoNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoNotes.Name = "repositoryItemMemoNotes";
            // 
            // repoQtyInt
            // 
            this.repoQtyInt.AutoHeight = false;
            this.repoQtyInt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoQtyInt.EditValueChangedDelay = 1000;
            this.repoQtyInt.IsFloatValue = false;
            this.repoQtyInt.MaskSettings.Set("mask", "N00");
            this.repoQtyInt.Name = "repoQtyInt";
            this.repoQtyInt.EditValueChanged += new System.EventHandler(this.repositoryItemQuantity_EditValueChanged);
            this.repoQtyInt.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemQuantity_EditValueChanging);
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = tabCustomers;
            this.xtraTabControl2.Size = new System.Drawing.Size(417, 683);
            this.xtraTabControl2.TabIndex = 1;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tabCustomers,
            this.xtraTabProducts,
            this.tabPageSpeedMenu,
            this.tabpageWorkOrders,
            this.tabPageFieldList});
            this.xtraTabControl2.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl2_SelectedPageChanged);
            this.xtraTabControl2.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl2_SelectedPageChanging);
            // 
            // tabCustomers
            // 
            this.tabCustomers.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabCustomers.Appearance.Header.Options.UseFont = true;
            this.tabCustomers.Controls.Add(this.tableCustomerInfo);
            this.tabCustomers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabCustomers.ImageOptions.Image")));
            this.tabCustomers.Name = "tabCustomers";
            this.tabCustomers.Size = new System.Drawing.Size(415, 634);
            // 
            // tableCustomerInfo
            // 
            this.tableCustomerInfo.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 150F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F)});
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLine6);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLabel6);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLabel5);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLabel4);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLabel3);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLabel2);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLabel1);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLine5);
            this.tableCustomerInfo.Controls.Add(this.lblCustomerInfoLine4);
            this.tableCustomerInfo.Controls.Add(this.btnSendSms);
            this.tableCustomerInfo.Controls.Add(this.btnCustomerDetails);
            this.tableCustomerInfo.Controls.Add(this.lblShipToCityStateZip);
            this.tableCustomerInfo.Controls.Add(this.lblShipToAddress2);
            this.tableCustomerInfo.Controls.Add(this.lblShipToAddress1);
            this.tableCustomerInfo.Controls.Add(this.lookupShipTo);
            this.tableCustomerInfo.Controls.Add(this.labelControl5);
            this.tableCustomerInfo.Controls.Add(this.lblBillToCityStateZip);
            this.tableCustomerInfo.Controls.Add(this.lblBillToAddress2);
        }
    }
}
