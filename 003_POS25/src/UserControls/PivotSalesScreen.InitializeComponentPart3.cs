/*
 * Sets up the sales header, the employee-bound sales-person lookup, and the cart pivot grid with
 * its fields, menus and handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : XtraUserControl
    {
        /// <summary>
        /// Format rules show negative prices and quantities in red, zero prices in orange, and rows
        /// where Selected equals 1 in light blue.
        /// </summary>
        private void InitializeComponentPart3()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PivotSalesScreen));
            PivotGridFormatRule priceLessThanZeroRule = new PivotGridFormatRule();
            FormatConditionRuleValue priceLessThanZeroCondition = new FormatConditionRuleValue();
            FormatRuleTotalTypeSettings priceLessThanZeroSettings = new FormatRuleTotalTypeSettings();
            PivotGridFormatRule priceEqualsZeroRule = new PivotGridFormatRule();
            FormatConditionRuleValue priceEqualsZeroCondition = new FormatConditionRuleValue();
            FormatRuleTotalTypeSettings priceEqualsZeroSettings = new FormatRuleTotalTypeSettings();
            PivotGridFormatRule qtyLessThanZeroRule = new PivotGridFormatRule();
            FormatConditionRuleValue qtyLessThanZeroCondition = new FormatConditionRuleValue();
            FormatRuleTotalTypeSettings qtyLessThanZeroSettings = new FormatRuleTotalTypeSettings();
            PivotGridFormatRule extPriceLessThanZeroRule = new PivotGridFormatRule();
            FormatConditionRuleValue extPriceLessThanZeroCondition = new FormatConditionRuleValue();
            FormatRuleTotalTypeSettings extPriceLessThanZeroSettings = new FormatRuleTotalTypeSettings();
            PivotGridFormatRule selectedRule = new PivotGridFormatRule();
            FormatConditionRuleValue selectedCondition = new FormatConditionRuleValue();
            FormatRuleTotalTypeSettings selectedSettings = new FormatRuleTotalTypeSettings();

            txtHeaderUDF1.TabIndex = 125;

            lblHeaderUDF1.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeaderUDF1.Appearance.Options.UseFont = true;
            tblHeaderUDF1.SetColumn(lblHeaderUDF1, 0);
            lblHeaderUDF1.Dock = DockStyle.Fill;
            lblHeaderUDF1.Location = new Point(3, 4);
            lblHeaderUDF1.Margin = new Padding(3, 4, 3, 4);
            lblHeaderUDF1.Name = "lblHeaderUDF1";
            tblHeaderUDF1.SetRow(lblHeaderUDF1, 0);
            lblHeaderUDF1.Size = new Size(31, 34);
            lblHeaderUDF1.TabIndex = 123;
            lblHeaderUDF1.Text = "UDF1";

            lblReceipt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblReceipt.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReceipt.Appearance.Options.UseFont = true;
            lblReceipt.Location = new Point(89, 101);
            lblReceipt.Margin = new Padding(3, 4, 3, 4);
            lblReceipt.Name = "lblReceipt";
            lblReceipt.Size = new Size(10, 15);
            lblReceipt.TabIndex = 95;
            lblReceipt.Text = "--";

            lblPriceWarning.Appearance.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPriceWarning.Appearance.ForeColor = Color.Red;
            lblPriceWarning.Appearance.Options.UseFont = true;
            lblPriceWarning.Appearance.Options.UseForeColor = true;
            lblPriceWarning.Location = new Point(17, 207);
            lblPriceWarning.Name = "lblPriceWarning";
            lblPriceWarning.Size = new Size(98, 20);
            lblPriceWarning.TabIndex = 110;
            lblPriceWarning.Text = "Price Warning";
            lblPriceWarning.Visible = false;

            btnPrintReceipt.Appearance.BackColor = Color.Transparent;
            btnPrintReceipt.Appearance.BorderColor = Color.Transparent;
            btnPrintReceipt.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPrintReceipt.Appearance.Options.UseBackColor = true;
            btnPrintReceipt.Appearance.Options.UseBorderColor = true;
            btnPrintReceipt.Appearance.Options.UseFont = true;
            btnPrintReceipt.AppearanceDisabled.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            btnPrintReceipt.AppearanceDisabled.Options.UseFont = true;
            btnPrintReceipt.AppearanceHovered.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            btnPrintReceipt.AppearanceHovered.Options.UseFont = true;
            btnPrintReceipt.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            btnPrintReceipt.ImageOptions.Image = (Image)resources.GetObject("btnPrintReceipt.ImageOptions.Image");
            btnPrintReceipt.ImageOptions.ImageToTextAlignment = ImageAlignToText.BottomCenter;
            btnPrintReceipt.ImageOptions.ImageToTextIndent = 0;
            btnPrintReceipt.ImageOptions.Location = ImageLocation.TopLeft;
            btnPrintReceipt.Location = new Point(219, 93);
            btnPrintReceipt.Margin = new Padding(0, 3, 0, 0);
            btnPrintReceipt.Name = "btnPrintReceipt";
            btnPrintReceipt.ShowFocusRectangle = DefaultBoolean.False;
            btnPrintReceipt.Size = new Size(30, 25);
            btnPrintReceipt.TabIndex = 122;
            btnPrintReceipt.Click += new EventHandler(btnPrintReceipt_Click);

            lblStore.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblStore.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStore.Appearance.Options.UseFont = true;
            lblStore.Location = new Point(89, 78);
            lblStore.Margin = new Padding(3, 4, 3, 4);
            lblStore.Name = "lblStore";
            lblStore.Size = new Size(10, 15);
            lblStore.TabIndex = 93;
            lblStore.Text = "--";

            searchLookSalesPerson.Location = new Point(115, 41);
            searchLookSalesPerson.Name = "searchLookSalesPerson";
            searchLookSalesPerson.Properties.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            searchLookSalesPerson.Properties.Appearance.Options.UseFont = true;
            searchLookSalesPerson.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            searchLookSalesPerson.Properties.DataSource = bsEmployees;
            searchLookSalesPerson.Properties.DisplayMember = "UserName";
            searchLookSalesPerson.Properties.NullText = "[Select Sales Person]";
            searchLookSalesPerson.Properties.PopupView = gridView1;
            searchLookSalesPerson.Properties.ValueMember = "EmployeeId";
            searchLookSalesPerson.Size = new Size(166, 36);
            searchLookSalesPerson.TabIndex = 0;
            searchLookSalesPerson.EditValueChanging += new ChangingEventHandler(searchLookSalesPerson_EditValueChanging);

            bsEmployees.DataSource = typeof(EntityServices.ViewModels.EmployeeBaseViewModel);

            gridView1.Columns.AddRange(new GridColumn[] { colUserName });
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;

            colUserName.AppearanceCell.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            colUserName.AppearanceCell.Options.UseFont = true;
            colUserName.FieldName = "UserName";
            colUserName.Name = "colUserName";
            colUserName.OptionsColumn.AllowEdit = false;
            colUserName.Visible = true;
            colUserName.VisibleIndex = 0;

            lblWholesale.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblWholesale.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWholesale.Appearance.Options.UseFont = true;
            lblWholesale.Appearance.Options.UseTextOptions = true;
            lblWholesale.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblWholesale.Location = new Point(197, 7);
            lblWholesale.Margin = new Padding(3, 4, 3, 4);
            lblWholesale.Name = "lblWholesale";
            lblWholesale.Size = new Size(77, 17);
            lblWholesale.TabIndex = 90;
            lblWholesale.Text = "WHOLESALE";
            lblWholesale.Visible = false;

            labelControl4.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new Point(17, 24);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(110, 17);
            labelControl4.TabIndex = 89;
            labelControl4.Text = "F1 for Hotkey List";

            lblTransactionType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblTransactionType.Appearance.Font = new Font("Segoe UI", 13.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTransactionType.Appearance.Options.UseFont = true;
            lblTransactionType.Appearance.Options.UseTextOptions = true;
            lblTransactionType.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblTransactionType.Location = new Point(17, 1);
            lblTransactionType.Margin = new Padding(3, 4, 3, 4);
            lblTransactionType.Name = "lblTransactionType";
            lblTransactionType.Size = new Size(43, 25);
            lblTransactionType.TabIndex = 7;
            lblTransactionType.Text = SalesConst;

            labelControl3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelControl3.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new Point(17, 101);
            labelControl3.Margin = new Padding(3, 4, 3, 4);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(56, 15);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Receipt #:";

            labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelControl2.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new Point(17, 44);
            labelControl2.Margin = new Padding(3, 4, 3, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(49, 17);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Cashier:";

            labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelControl1.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new Point(17, 77);
            labelControl1.Margin = new Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(34, 15);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Store:";

            variableCustomerInfo1.Customer = null;
            variableCustomerInfo1.Location = new Point(295, 30);
            variableCustomerInfo1.Name = "variableCustomerInfo1";
            variableCustomerInfo1.Size = new Size(400, 196);
            variableCustomerInfo1.TabIndex = 5;

            so_CustomerInfoWidget.Location = new Point(701, 5);
            so_CustomerInfoWidget.Name = "so_CustomerInfoWidget";
            so_CustomerInfoWidget.SelectedBillToAddress = null;
            so_CustomerInfoWidget.SelectedShipToAddress = null;
            so_CustomerInfoWidget.Size = new Size(775, 245);
            so_CustomerInfoWidget.TabIndex = 4;
            so_CustomerInfoWidget.Visible = false;

            pivotCartItems.Appearance.Cell.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.Cell.Options.UseFont = true;
            pivotCartItems.Appearance.ColumnHeaderArea.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.ColumnHeaderArea.Options.UseFont = true;
            pivotCartItems.Appearance.DataHeaderArea.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.DataHeaderArea.Options.UseFont = true;
            pivotCartItems.Appearance.FieldHeader.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.FieldHeader.Options.UseFont = true;
            pivotCartItems.Appearance.FieldValue.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.FieldValue.Options.UseFont = true;
            pivotCartItems.Appearance.FieldValueTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.FieldValueTotal.Options.UseFont = true;
            pivotCartItems.Appearance.HeaderArea.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.HeaderArea.Options.UseFont = true;
            pivotCartItems.Appearance.RowHeaderArea.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            pivotCartItems.Appearance.RowHeaderArea.Options.UseFont = true;
            tablePanel1.SetColumn(pivotCartItems, 0);
            tablePanel1.SetColumnSpan(pivotCartItems, 2);
            pivotCartItems.ContextMenuStrip = contextMenuStrip1;
            pivotCartItems.DataSource = bsCartItems;
            pivotCartItems.Dock = DockStyle.Fill;
            pivotCartItems.Fields.AddRange(new PivotGridField[] {
                fieldAddSequenceNum, fieldSku, fieldSkuExtended, fieldDescription, fieldDescription2, fieldDescription3,
                fieldDescription4, fieldSize1, fieldSize2, fieldColor, fieldPrice, fieldAverageCost, fieldPriceAfterDiscount,
                fieldTax, fieldCommEmployee, fieldDepartment, fieldCategory, fieldSerialNumber, fieldSubCategory, fieldBrand,
                fieldLastModified, fieldIsSpecialOrder, fieldCatalogPrice, fieldQuantity, fieldFullProductDescription,
                fieldDiscountReason, fieldDiscountPercent, fieldNotes, fieldAvailableQuantity, pivotWeightAmount,
                pivotWeightUnit, fieldDiscountAmount, fieldLineItemCustomerCode, fieldLineItemCustomerName, fieldOnWorkOrder,
                fieldUEP, fieldIsShipped, fieldPickedUp, fieldReceived, fieldReceivedOn, fieldPickedUpOn, fieldSelected,
                fieldSubAddRemove, fieldLineItemCustomerPhone, fieldWorkOrderNumber });

            priceLessThanZeroRule.Measure = fieldPrice;
            priceLessThanZeroRule.Name = "PriceLessThanZero";
            priceLessThanZeroCondition.Condition = FormatCondition.Less;
            priceLessThanZeroCondition.PredefinedName = "Red Text";
            priceLessThanZeroCondition.Value1 = 0m;
            priceLessThanZeroRule.Rule = priceLessThanZeroCondition;
            priceLessThanZeroRule.Settings = priceLessThanZeroSettings;

            priceEqualsZeroRule.Measure = fieldPrice;
            priceEqualsZeroRule.Name = "PriceEqualsZero";
            priceEqualsZeroCondition.Appearance.ForeColor = Color.FromArgb(255, 128, 0);
            priceEqualsZeroCondition.Appearance.Options.UseForeColor = true;
            priceEqualsZeroCondition.Condition = FormatCondition.Equal;
            priceEqualsZeroCondition.Value1 = 0m;
            priceEqualsZeroRule.Rule = priceEqualsZeroCondition;
            priceEqualsZeroRule.Settings = priceEqualsZeroSettings;

            qtyLessThanZeroRule.Measure = fieldQuantity;
            qtyLessThanZeroRule.Name = "QtyLessThanZero";
            qtyLessThanZeroCondition.Condition = FormatCondition.Less;
            qtyLessThanZeroCondition.PredefinedName = "Red Text";
            qtyLessThanZeroCondition.Value1 = 0;
            qtyLessThanZeroRule.Rule = qtyLessThanZeroCondition;
            qtyLessThanZeroRule.Settings = qtyLessThanZeroSettings;

            extPriceLessThanZeroRule.Measure = fieldPriceAfterDiscount;
            extPriceLessThanZeroRule.Name = "ExtPriceLessThanZero";
            extPriceLessThanZeroCondition.Condition = FormatCondition.Less;
            extPriceLessThanZeroCondition.PredefinedName = "Red Text";
            extPriceLessThanZeroCondition.Value1 = 0m;
            extPriceLessThanZeroRule.Rule = extPriceLessThanZeroCondition;
            extPriceLessThanZeroRule.Settings = extPriceLessThanZeroSettings;

            selectedRule.Measure = fieldSelected;
            selectedRule.Name = "Selected";
            selectedCondition.Appearance.BackColor = Color.LightBlue;
            selectedCondition.Appearance.Options.UseBackColor = true;
            selectedCondition.Condition = FormatCondition.Equal;
            selectedCondition.Value1 = 1;
            selectedRule.Rule = selectedCondition;
            selectedRule.Settings = selectedSettings;

            pivotCartItems.FormatRules.Add(priceLessThanZeroRule);
            pivotCartItems.FormatRules.Add(priceEqualsZeroRule);
            pivotCartItems.FormatRules.Add(qtyLessThanZeroRule);
            pivotCartItems.FormatRules.Add(extPriceLessThanZeroRule);
            pivotCartItems.FormatRules.Add(selectedRule);
            pivotCartItems.Location = new Point(3, 260);
            pivotCartItems.Margin = new Padding(3, 4, 3, 4);
            pivotCartItems.Name = SalesPivotLayoutName;
            pivotCartItems.OptionsBehavior.BestFitMode = PivotGridBestFitMode.FieldHeader;
            pivotCartItems.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
            pivotCartItems.OptionsDataField.RowHeaderWidth = 117;
            pivotCartItems.OptionsLayout.StoreAppearance = true;
            pivotCartItems.OptionsLayout.StoreLayoutOptions = true;
            pivotCartItems.OptionsView.RowTreeOffset = 24;
            pivotCartItems.OptionsView.ShowColumnGrandTotalHeader = false;
            pivotCartItems.OptionsView.ShowColumnGrandTotals = false;
            pivotCartItems.OptionsView.ShowColumnTotals = false;
            pivotCartItems.OptionsView.ShowRowGrandTotalHeader = false;
            pivotCartItems.OptionsView.ShowRowGrandTotals = false;
            pivotCartItems.OptionsView.ShowRowTotals = false;
            pivotCartItems.RepositoryItems.AddRange(new RepositoryItem[] {
                repositoryItemIsSpecialOrder, repositoryItemPickedUp, repositoryItemSelected,
                repositoryItemRecieved, repoSubAddRemove, repoQuantity });
            tablePanel1.SetRow(pivotCartItems, 1);
            pivotCartItems.Size = new Size(1054, 353);
            pivotCartItems.TabIndex = 14;
            pivotCartItems.Tag = SalesPivotLayoutName;
            pivotCartItems.ToolTipController = toolTipController1;
            pivotCartItems.CustomSummary += new PivotGridCustomSummaryEventHandler(pivotCartItems_CustomSummary);
            pivotCartItems.CustomFieldSort += new PivotGridCustomFieldSortEventHandler(pivotCartItems_CustomFieldSort);
            pivotCartItems.FieldAreaChanged += new PivotFieldEventHandler(pivotCartItems_FieldAreaChanged);
            pivotCartItems.FieldVisibleChanged += new PivotFieldEventHandler(pivotCartItems_FieldVisibleChanged);
            pivotCartItems.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(pivotCartItems_FieldValueDisplayText);
            pivotCartItems.CellDoubleClick += new PivotCellEventHandler(pivotCartItems_CellDoubleClick);
            pivotCartItems.CellClick += new PivotCellEventHandler(pivotCartItems_CellClick);
            pivotCartItems.FocusedCellChanged += new EventHandler(pivotCartItems_FocusedCellChanged);
            pivotCartItems.PopupMenuShowing += new DevExpress.XtraPivotGrid.PopupMenuShowingEventHandler(pivotCartItems_PopupMenuShowing);
            pivotCartItems.CustomDrawFieldHeaderArea += new PivotCustomDrawHeaderAreaEventHandler(pivotCartItems_CustomDrawFieldHeaderArea);
            pivotCartItems.CustomAppearance += new PivotCustomAppearanceEventHandler(pivotCartItems_CustomAppearance);
            pivotCartItems.CustomDrawFieldHeader += new PivotCustomDrawFieldHeaderEventHandler(pivotCartItems_CustomDrawFieldHeader);
            pivotCartItems.CustomDrawFieldValue += new PivotCustomDrawFieldValueEventHandler(pivotCartItems_CustomDrawFieldValue);
            pivotCartItems.EditValueChanged += new DevExpress.XtraPivotGrid.EditValueChangedEventHandler(pivotCartItems_EditValueChanged);
            pivotCartItems.ShowingEditor += new EventHandler<CancelPivotCellEditEventArgs>(pivotCartItems_ShowingEditor);
            pivotCartItems.Click += new EventHandler(pivotCartItems_Click);
            pivotCartItems.Leave += new EventHandler(pivotCartItems_Leave);
            pivotCartItems.MouseHover += new EventHandler(pivotCartItems_MouseHover);
            pivotCartItems.MouseUp += new MouseEventHandler(pivotCartItems_MouseUp);
            pivotCartItems.Resize += new EventHandler(pivotCartItems_Resize);

            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                selectionToolStripMenuItem, pickupToolStripMenuItem, specialOrdersToolStripMenuItem,
                workOrdersToolStripMenuItem, lineCustomersToolStripMenuItem, printToolStripMenuItem,
                salesPersonToolStripMenuItem, updateThisProductToolStripMenuItem,
                createAndAddProductToolStripMenuItem, viewProductImageToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(202, 224);
            contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);

            selectionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                selectOneToolStripMenuItem1, selectRowToolStripMenuItem, selectAllToolStripMenuItem,
                deselectOneToolStripMenuItem, deselectRowToolStripMenuItem, deselectAllToolStripMenuItem1 });
            selectionToolStripMenuItem.Name = "selectionToolStripMenuItem";
            selectionToolStripMenuItem.Size = new Size(201, 22);
            selectionToolStripMenuItem.Text = "Selection Options";
            selectionToolStripMenuItem.Click += new EventHandler(selectionToolStripMenuItem_Click);

            selectOneToolStripMenuItem1.Name = "selectOneToolStripMenuItem1";
            selectOneToolStripMenuItem1.Size = new Size(144, 22);
            selectOneToolStripMenuItem1.Text = "Select One";
            selectOneToolStripMenuItem1.Click += new EventHandler(selectOneToolStripMenuItem1_Click);

            selectRowToolStripMenuItem.Name = "selectRowToolStripMenuItem";
            selectRowToolStripMenuItem.Size = new Size(144, 22);
            selectRowToolStripMenuItem.Text = "Select Row";
            selectRowToolStripMenuItem.Click += new EventHandler(selectRowToolStripMenuItem_Click_1);

            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.Size = new Size(144, 22);
            selectAllToolStripMenuItem.Text = "Select All";
            selectAllToolStripMenuItem.Click += new EventHandler(selectAllToolStripMenuItem_Click);

            deselectOneToolStripMenuItem.Name = "deselectOneToolStripMenuItem";
            deselectOneToolStripMenuItem.Size = new Size(144, 22);
            deselectOneToolStripMenuItem.Text = "Deselect One";
            deselectOneToolStripMenuItem.Click += new EventHandler(deselectOneToolStripMenuItem_Click);

            deselectRowToolStripMenuItem.Name = "deselectRowToolStripMenuItem";
            deselectRowToolStripMenuItem.Size = new Size(144, 22);
            deselectRowToolStripMenuItem.Text = "Deselect Row";
            deselectRowToolStripMenuItem.Click += new EventHandler(deselectRowToolStripMenuItem_Click);

            deselectAllToolStripMenuItem1.Name = "deselectAllToolStripMenuItem1";
            deselectAllToolStripMenuItem1.Size = new Size(144, 22);
            deselectAllToolStripMenuItem1.Text = "Deselect All";
            deselectAllToolStripMenuItem1.Click += new EventHandler(deselectAllToolStripMenuItem1_Click);

            pickupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                setOneToolStripMenuItem, setRowToolStripMenuItem, pickupSelectedToolStripMenuItem,
                unsetOneToolStripMenuItem, unsetRowToolStripMenuItem });
            pickupToolStripMenuItem.Name = "pickupToolStripMenuItem";
            pickupToolStripMenuItem.Size = new Size(201, 22);
            pickupToolStripMenuItem.Text = "Pickup Options";

            setOneToolStripMenuItem.Name = "setOneToolStripMenuItem";
            setOneToolStripMenuItem.Size = new Size(157, 22);
            setOneToolStripMenuItem.Text = "Pickup One";
            setOneToolStripMenuItem.Click += new EventHandler(setOneToolStripMenuItem_Click);

            setRowToolStripMenuItem.Name = "setRowToolStripMenuItem";
            setRowToolStripMenuItem.Size = new Size(157, 22);
            setRowToolStripMenuItem.Text = "Pickup Row";
            setRowToolStripMenuItem.Click += new EventHandler(setRowToolStripMenuItem_Click);

            pickupSelectedToolStripMenuItem.Name = "pickupSelectedToolStripMenuItem";
            pickupSelectedToolStripMenuItem.Size = new Size(157, 22);
            pickupSelectedToolStripMenuItem.Text = "Pickup Selected";
            pickupSelectedToolStripMenuItem.Click += new EventHandler(pickupSelectedToolStripMenuItem_Click);

            unsetOneToolStripMenuItem.Name = "unsetOneToolStripMenuItem";
            unsetOneToolStripMenuItem.Size = new Size(157, 22);
            unsetOneToolStripMenuItem.Text = "Unset One";
            unsetOneToolStripMenuItem.Click += new EventHandler(unsetOneToolStripMenuItem_Click);

            unsetRowToolStripMenuItem.Name = "unsetRowToolStripMenuItem";
            unsetRowToolStripMenuItem.Size = new Size(157, 22);
            unsetRowToolStripMenuItem.Text = "Unset Row";
            unsetRowToolStripMenuItem.Click += new EventHandler(unsetRowToolStripMenuItem_Click);

            specialOrdersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                selectOneSPORDToolStripMenuItem, setSPORDToRowToolStripMenuItem1, setAllSpecialOrderToolStripMenuItem,
                setSelectedSpecialOrderToolStripMenuItem, removeOneSpecialOrderToolStripMenuItem,
                removeSpecialOrderOnRowToolStripMenuItem, unsetSpecialOrderOnAllToolStripMenuItem });
            specialOrdersToolStripMenuItem.Name = "specialOrdersToolStripMenuItem";
            specialOrdersToolStripMenuItem.Size = new Size(201, 22);
            specialOrdersToolStripMenuItem.Text = "Special Order Options";

            selectOneSPORDToolStripMenuItem.Name = "selectOneSPORDToolStripMenuItem";
            selectOneSPORDToolStripMenuItem.Size = new Size(220, 22);
            selectOneSPORDToolStripMenuItem.Text = "Set One Special Order";
            selectOneSPORDToolStripMenuItem.Click += new EventHandler(setOneSPORDToolStripMenuItem_Click);

            setSPORDToRowToolStripMenuItem1.Name = "setSPORDToRowToolStripMenuItem1";
            setSPORDToRowToolStripMenuItem1.Size = new Size(220, 22);
            setSPORDToRowToolStripMenuItem1.Text = "Set Row Special Order";
            setSPORDToRowToolStripMenuItem1.Click += new EventHandler(setSPORDToRowToolStripMenuItem1_Click);

            setAllSpecialOrderToolStripMenuItem.Name = "setAllSpecialOrderToolStripMenuItem";
            setAllSpecialOrderToolStripMenuItem.Size = new Size(220, 22);
            setAllSpecialOrderToolStripMenuItem.Text = "Set All Special Order";
            setAllSpecialOrderToolStripMenuItem.Click += new EventHandler(setAllSpecialOrderToolStripMenuItem_Click);

            setSelectedSpecialOrderToolStripMenuItem.Name = "setSelectedSpecialOrderToolStripMenuItem";
            setSelectedSpecialOrderToolStripMenuItem.Size = new Size(220, 22);
            setSelectedSpecialOrderToolStripMenuItem.Text = "Set Selected Special Order";
            setSelectedSpecialOrderToolStripMenuItem.Click += new EventHandler(setSelectedSpecialOrderToolStripMenuItem_Click);

            removeOneSpecialOrderToolStripMenuItem.Name = "removeOneSpecialOrderToolStripMenuItem";
            removeOneSpecialOrderToolStripMenuItem.Size = new Size(220, 22);
            removeOneSpecialOrderToolStripMenuItem.Text = "Unset One Special Order";
            removeOneSpecialOrderToolStripMenuItem.Click += new EventHandler(removeOneSpecialOrderToolStripMenuItem_Click);

            removeSpecialOrderOnRowToolStripMenuItem.Name = "removeSpecialOrderOnRowToolStripMenuItem";
            removeSpecialOrderOnRowToolStripMenuItem.Size = new Size(220, 22);
            removeSpecialOrderOnRowToolStripMenuItem.Text = "Unset Special Order on Row";
            removeSpecialOrderOnRowToolStripMenuItem.Click += new EventHandler(removeSpecialOrderOnRowToolStripMenuItem_Click);

            unsetSpecialOrderOnAllToolStripMenuItem.Name = "unsetSpecialOrderOnAllToolStripMenuItem";
            unsetSpecialOrderOnAllToolStripMenuItem.Size = new Size(220, 22);
            unsetSpecialOrderOnAllToolStripMenuItem.Text = "Unset Special Order on All";
            unsetSpecialOrderOnAllToolStripMenuItem.Click += new EventHandler(unsetSpecialOrderOnAllToolStripMenuItem_Click);

            workOrdersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                sendSelectedToNewWorkorderToolStripMenuItem, sendSelectedToExistingWorkOrderToolStripMenuItem1,
                removeFromWorkOrderToolStripMenuItem, viewWorkOrderToolStripMenuItem });
            workOrdersToolStripMenuItem.Name = "workOrdersToolStripMenuItem";
            workOrdersToolStripMenuItem.Size = new Size(201, 22);
            workOrdersToolStripMenuItem.Text = "Work Orders Options";

            sendSelectedToNewWorkorderToolStripMenuItem.Name = "sendSelectedToNewWorkorderToolStripMenuItem";
            sendSelectedToNewWorkorderToolStripMenuItem.Size = new Size(270, 22);
            sendSelectedToNewWorkorderToolStripMenuItem.Text = "Send Selected To New Workorder";
            sendSelectedToNewWorkorderToolStripMenuItem.Click += new EventHandler(sendSelectedToNewWorkorderToolStripMenuItem_Click);

            sendSelectedToExistingWorkOrderToolStripMenuItem1.Name = "sendSelectedToExistingWorkOrderToolStripMenuItem1";
            sendSelectedToExistingWorkOrderToolStripMenuItem1.Size = new Size(270, 22);
            sendSelectedToExistingWorkOrderToolStripMenuItem1.Text = "Send Selected To Existing Work Order";
            sendSelectedToExistingWorkOrderToolStripMenuItem1.Click += new EventHandler(sendSelectedToExistingWorkOrderToolStripMenuItem1_Click);

            removeFromWorkOrderToolStripMenuItem.Name = "removeFromWorkOrderToolStripMenuItem";
            removeFromWorkOrderToolStripMenuItem.Size = new Size(270, 22);
            removeFromWorkOrderToolStripMenuItem.Text = "Remove From Work Order";
            removeFromWorkOrderToolStripMenuItem.Click += new EventHandler(removeFromWorkOrderToolStripMenuItem_Click);

            viewWorkOrderToolStripMenuItem.Name = "viewWorkOrderToolStripMenuItem";
            viewWorkOrderToolStripMenuItem.Size = new Size(270, 22);
            viewWorkOrderToolStripMenuItem.Text = "View Work Order (1 only)";
            viewWorkOrderToolStripMenuItem.Click += new EventHandler(viewWorkOrderToolStripMenuItem_Click);

            lineCustomersToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                assignCustomerToOneToolStripMenuItem, assignCustomerToRowToolStripMenuItem, assignToSelectedToolStripMenuItem,
                clearOneToolStripMenuItem, clearRowToolStripMenuItem, clearAllToolStripMenuItem });
            lineCustomersToolStripMenuItem.Name = "lineCustomersToolStripMenuItem";
            lineCustomersToolStripMenuItem.Size = new Size(201, 22);
            lineCustomersToolStripMenuItem.Text = "Line Customers Options";

            assignCustomerToOneToolStripMenuItem.Name = "assignCustomerToOneToolStripMenuItem";
            assignCustomerToOneToolStripMenuItem.Size = new Size(170, 22);
            assignCustomerToOneToolStripMenuItem.Text = "Assign to One";
            assignCustomerToOneToolStripMenuItem.Click += new EventHandler(assignCustomerToOneToolStripMenuItem_Click);

            assignCustomerToRowToolStripMenuItem.Name = "assignCustomerToRowToolStripMenuItem";
            assignCustomerToRowToolStripMenuItem.Size = new Size(170, 22);
            assignCustomerToRowToolStripMenuItem.Text = "Assign to Row";
            assignCustomerToRowToolStripMenuItem.Click += new EventHandler(assignCustomerToRowToolStripMenuItem_Click);

            assignToSelectedToolStripMenuItem.Name = "assignToSelectedToolStripMenuItem";
            assignToSelectedToolStripMenuItem.Size = new Size(170, 22);
            assignToSelectedToolStripMenuItem.Text = "Assign to Selected";
            assignToSelectedToolStripMenuItem.Click += new EventHandler(assignCustomerToSelectedToolStripMenuItem_Click);

            clearOneToolStripMenuItem.Name = "clearOneToolStripMenuItem";
            clearOneToolStripMenuItem.Size = new Size(170, 22);
            clearOneToolStripMenuItem.Text = "Clear One";
            clearOneToolStripMenuItem.Click += new EventHandler(clearOneToolStripMenuItem_Click);

            clearRowToolStripMenuItem.Name = "clearRowToolStripMenuItem";
            clearRowToolStripMenuItem.Size = new Size(170, 22);
            clearRowToolStripMenuItem.Text = "Clear Row";
            clearRowToolStripMenuItem.Click += new EventHandler(clearRowToolStripMenuItem_Click);

            clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            clearAllToolStripMenuItem.Size = new Size(170, 22);
            clearAllToolStripMenuItem.Text = "Clear All";
            clearAllToolStripMenuItem.Click += new EventHandler(clearAllToolStripMenuItem_Click);

            printToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                printSelectedToolStripMenuItem1, printPickedUpToolStripMenuItem, printSpecialOrderToolStripMenuItem });
            printToolStripMenuItem.Name = "printToolStripMenuItem";
            printToolStripMenuItem.Size = new Size(201, 22);
            printToolStripMenuItem.Text = "Printing Options";
            printToolStripMenuItem.Click += new EventHandler(printToolStripMenuItem_Click);

            printSelectedToolStripMenuItem1.Name = "printSelectedToolStripMenuItem1";
            printSelectedToolStripMenuItem1.Size = new Size(172, 22);
            printSelectedToolStripMenuItem1.Text = "Print Selected";
            printSelectedToolStripMenuItem1.Click += new EventHandler(printSelectedToolStripMenuItem1_Click);

            printPickedUpToolStripMenuItem.Name = "printPickedUpToolStripMenuItem";
            printPickedUpToolStripMenuItem.Size = new Size(172, 22);
            printPickedUpToolStripMenuItem.Text = "Print Picked Up";
            printPickedUpToolStripMenuItem.Click += new EventHandler(printPickedUpToolStripMenuItem_Click);

            printSpecialOrderToolStripMenuItem.Name = "printSpecialOrderToolStripMenuItem";
            printSpecialOrderToolStripMenuItem.Size = new Size(172, 22);
            printSpecialOrderToolStripMenuItem.Text = "Print Special Order";
            printSpecialOrderToolStripMenuItem.Click += new EventHandler(printSpecialOrderToolStripMenuItem_Click);

            salesPersonToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                assignSalesPersonToolStripMenuItem, assignSPToRowToolStripMenuItem, assignSPToAllToolStripMenuItem,
                clearSPOneToolStripMenuItem1, clearSPRowToolStripMenuItem1, clearSPAllToolStripMenuItem1 });
            salesPersonToolStripMenuItem.Name = "salesPersonToolStripMenuItem";
            salesPersonToolStripMenuItem.Size = new Size(201, 22);
            salesPersonToolStripMenuItem.Text = "Sales Person";

            assignSalesPersonToolStripMenuItem.Name = "assignSalesPersonToolStripMenuItem";
            assignSalesPersonToolStripMenuItem.Size = new Size(149, 22);
            assignSalesPersonToolStripMenuItem.Text = "Assign to One";
            assignSalesPersonToolStripMenuItem.Click += new EventHandler(assignSalesPersonToolStripMenuItem_Click);

            assignSPToRowToolStripMenuItem.Name = "assignSPToRowToolStripMenuItem";
            assignSPToRowToolStripMenuItem.Size = new Size(149, 22);
            assignSPToRowToolStripMenuItem.Text = "Assign to Row";
            assignSPToRowToolStripMenuItem.Click += new EventHandler(assignSPToRowToolStripMenuItem_Click);

            assignSPToAllToolStripMenuItem.Name = "assignSPToAllToolStripMenuItem";
            assignSPToAllToolStripMenuItem.Size = new Size(149, 22);
            assignSPToAllToolStripMenuItem.Text = "Assign to All";
            assignSPToAllToolStripMenuItem.Click += new EventHandler(assignSPToAllToolStripMenuItem_Click);

            clearSPOneToolStripMenuItem1.Name = "clearSPOneToolStripMenuItem1";
            clearSPOneToolStripMenuItem1.Size = new Size(149, 22);
            clearSPOneToolStripMenuItem1.Text = "Clear One";
            clearSPOneToolStripMenuItem1.Click += new EventHandler(clearSPOneToolStripMenuItem1_Click);

            clearSPRowToolStripMenuItem1.Name = "clearSPRowToolStripMenuItem1";
            clearSPRowToolStripMenuItem1.Size = new Size(149, 22);
            clearSPRowToolStripMenuItem1.Text = "Clear Row";
            clearSPRowToolStripMenuItem1.Click += new EventHandler(clearSPRowToolStripMenuItem1_Click);

            clearSPAllToolStripMenuItem1.Name = "clearSPAllToolStripMenuItem1";
            clearSPAllToolStripMenuItem1.Size = new Size(149, 22);
            clearSPAllToolStripMenuItem1.Text = "Clear All";
            clearSPAllToolStripMenuItem1.Click += new EventHandler(clearSPAllToolStripMenuItem1_Click);

            updateThisProductToolStripMenuItem.Name = "updateThisProductToolStripMenuItem";
            updateThisProductToolStripMenuItem.Size = new Size(201, 22);
            updateThisProductToolStripMenuItem.Text = "Update This Product";
            updateThisProductToolStripMenuItem.Click += new EventHandler(updateThisProductToolStripMenuItem_Click);

            createAndAddProductToolStripMenuItem.Name = "createAndAddProductToolStripMenuItem";
            createAndAddProductToolStripMenuItem.Size = new Size(201, 22);
            createAndAddProductToolStripMenuItem.Text = "Create and Add Product";
            createAndAddProductToolStripMenuItem.Click += new EventHandler(createAndAddProductToolStripMenuItem_Click);

            viewProductImageToolStripMenuItem.Name = "viewProductImageToolStripMenuItem";
            viewProductImageToolStripMenuItem.Size = new Size(201, 22);
            viewProductImageToolStripMenuItem.Text = "View Product Image";
            viewProductImageToolStripMenuItem.Click += new EventHandler(viewProductImageToolStripMenuItem_Click);

            bsCartItems.DataSource = typeof(POS2_5.ViewModels.CartItemViewModel);

            fieldAddSequenceNum.AllowedAreas = PivotGridAllowedAreas.RowArea;
            fieldAddSequenceNum.Area = PivotArea.RowArea;
            fieldAddSequenceNum.AreaIndex = 0;
            fieldAddSequenceNum.Caption = "Order";
            fieldAddSequenceNum.FieldName = "AddSequenceNum";
            fieldAddSequenceNum.Name = "fieldAddSequenceNum";
            fieldAddSequenceNum.Options.AllowEdit = false;
            fieldAddSequenceNum.Visible = false;

            fieldSku.AllowedAreas = PivotGridAllowedAreas.RowArea;
            fieldSku.Appearance.Cell.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.Cell.Options.UseFont = true;
            fieldSku.Appearance.CellGrandTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSku.Appearance.CellTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.CellTotal.Options.UseFont = true;
            fieldSku.Appearance.Header.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.Header.Options.UseFont = true;
            fieldSku.Appearance.Value.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.Value.Options.UseFont = true;
            fieldSku.Appearance.ValueGrandTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSku.Appearance.ValueTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSku.Appearance.ValueTotal.Options.UseFont = true;
            fieldSku.Area = PivotArea.RowArea;
            fieldSku.AreaIndex = 0;
            fieldSku.FieldName = "Sku";
            fieldSku.MinWidth = 80;
            fieldSku.Name = "fieldSku";
            fieldSku.Options.AllowEdit = false;
            fieldSku.SortMode = PivotSortMode.Custom;
            fieldSku.SummaryType = PivotSummaryType.Min;
            fieldSku.Visible = false;
            fieldSku.Width = 120;

            fieldSkuExtended.AllowedAreas = PivotGridAllowedAreas.RowArea;
            fieldSkuExtended.Appearance.Cell.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.Cell.Options.UseFont = true;
            fieldSkuExtended.Appearance.CellGrandTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSkuExtended.Appearance.CellTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.CellTotal.Options.UseFont = true;
            fieldSkuExtended.Appearance.Header.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.Header.Options.UseFont = true;
            fieldSkuExtended.Appearance.Value.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.Value.Options.UseFont = true;
            fieldSkuExtended.Appearance.ValueGrandTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSkuExtended.Appearance.ValueTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldSkuExtended.Appearance.ValueTotal.Options.UseFont = true;
            fieldSkuExtended.Area = PivotArea.RowArea;
            fieldSkuExtended.AreaIndex = 0;
            fieldSkuExtended.FieldName = "SkuExtended";
            fieldSkuExtended.MinWidth = 80;
            fieldSkuExtended.Name = "fieldSkuExtended";
            fieldSkuExtended.Options.AllowDrag = DefaultBoolean.False;
            fieldSkuExtended.Options.AllowDragInCustomizationForm = DefaultBoolean.False;
            fieldSkuExtended.Options.AllowEdit = false;
            fieldSkuExtended.Options.AllowHide = DefaultBoolean.True;
            fieldSkuExtended.SortMode = PivotSortMode.Custom;
            fieldSkuExtended.SortOrder = PivotSortOrder.Descending;
            fieldSkuExtended.SummaryType = PivotSummaryType.Min;
            fieldSkuExtended.Width = 120;

            fieldDescription.Appearance.Cell.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.Cell.Options.UseFont = true;
            fieldDescription.Appearance.CellGrandTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDescription.Appearance.CellTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.CellTotal.Options.UseFont = true;
            fieldDescription.Appearance.Header.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.Header.Options.UseFont = true;
            fieldDescription.Appearance.Value.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.Value.Options.UseFont = true;
            fieldDescription.Appearance.ValueGrandTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDescription.Appearance.ValueTotal.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            fieldDescription.Appearance.ValueTotal.Options.UseFont = true;
        }
    }
}
