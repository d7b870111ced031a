namespace POS2_5.UserControls
{
    partial class PivotSalesScreen
    {
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotSalesScreen));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();

            //
            // fieldDiscountAmount
            //
            fieldDiscountAmount.Caption = "Discount $";
            fieldDiscountAmount.CellFormat.FormatString = "C";
            fieldDiscountAmount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldDiscountAmount.FieldName = "NegativeDiscountAmt";
            this.fieldDiscountAmount.Name = "fieldDiscountAmount";
            fieldDiscountAmount.Options.AllowEdit = false;
            fieldDiscountAmount.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            fieldDiscountAmount.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldDiscountAmount.Visible = false;
            fieldDiscountAmount.Width = 97;

            //
            // fieldLineItemCustomerCode
            //
            this.fieldLineItemCustomerCode.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            fieldLineItemCustomerCode.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.Cell.Options.UseFont = true;
            fieldLineItemCustomerCode.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldLineItemCustomerCode.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.CellTotal.Options.UseFont = true;
            fieldLineItemCustomerCode.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.Header.Options.UseFont = true;
            fieldLineItemCustomerCode.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.Value.Options.UseFont = true;
            fieldLineItemCustomerCode.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldLineItemCustomerCode.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerCode.Appearance.ValueTotal.Options.UseFont = true;
            fieldLineItemCustomerCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldLineItemCustomerCode.AreaIndex = 4;
            fieldLineItemCustomerCode.Caption = "ItemCustomerCode";
            fieldLineItemCustomerCode.FieldName = "LineItemCustomerCode";
            this.fieldLineItemCustomerCode.Name = "fieldLineItemCustomerCode";
            fieldLineItemCustomerCode.Options.AllowEdit = false;
            fieldLineItemCustomerCode.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            fieldLineItemCustomerCode.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldLineItemCustomerCode.Visible = false;

            //
            // fieldLineItemCustomerName
            //
            this.fieldLineItemCustomerName.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            fieldLineItemCustomerName.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.Cell.Options.UseFont = true;
            fieldLineItemCustomerName.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldLineItemCustomerName.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.CellTotal.Options.UseFont = true;
            fieldLineItemCustomerName.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.Header.Options.UseFont = true;
            fieldLineItemCustomerName.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.Value.Options.UseFont = true;
            fieldLineItemCustomerName.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldLineItemCustomerName.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldLineItemCustomerName.Appearance.ValueTotal.Options.UseFont = true;
            fieldLineItemCustomerName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldLineItemCustomerName.AreaIndex = 4;
            fieldLineItemCustomerName.Caption = "Assgn. Cust";
            fieldLineItemCustomerName.FieldName = "LineItemCustomerName";
            this.fieldLineItemCustomerName.Name = "fieldLineItemCustomerName";
            fieldLineItemCustomerName.Options.AllowEdit = false;
            fieldLineItemCustomerName.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldLineItemCustomerName.Visible = false;

            //
            // fieldOnWorkOrder
            //
            this.fieldOnWorkOrder.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.ColumnArea 
                | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea
                | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            
            fieldOnWorkOrder.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.Cell.Options.UseFont = true;
            fieldOnWorkOrder.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldOnWorkOrder.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.CellTotal.Options.UseFont = true;
            fieldOnWorkOrder.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.Header.Options.UseFont = true;
            fieldOnWorkOrder.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.Value.Options.UseFont = true;
            fieldOnWorkOrder.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldOnWorkOrder.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldOnWorkOrder.Appearance.ValueTotal.Options.UseFont = true;
            fieldOnWorkOrder.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldOnWorkOrder.AreaIndex = 4;
            fieldOnWorkOrder.FieldName = "OnWorkOrder";
            this.fieldOnWorkOrder.Name = "fieldOnWorkOrder";
            fieldOnWorkOrder.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            fieldOnWorkOrder.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldOnWorkOrder.Visible = false;
            fieldOnWorkOrder.Width = 140;

            //
            // fieldUEP
            //
            fieldUEP.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUEP.Appearance.Cell.Options.UseFont = true;
            fieldUEP.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUEP.Appearance.Header.Options.UseFont = true;
            fieldUEP.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUEP.Appearance.Value.Options.UseFont = true;
            fieldUEP.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUEP.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldUEP.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldUEP.Appearance.ValueTotal.Options.UseFont = true;
            fieldUEP.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldUEP.AreaIndex = 1;
            fieldUEP.FieldName = "UEP";
            fieldUEP.MinWidth = 75;
            this.fieldUEP.Name = "fieldUEP";
            fieldUEP.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            fieldUEP.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldUEP.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldUEP.ToolTips.HeaderText = "Unit Effective Price";
            fieldUEP.Visible = false;
            fieldUEP.Width = 87;

            //
            // fieldIsShipped
            //
            this.fieldIsShipped.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            this.fieldIsShipped.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldIsShipped.AreaIndex = 3;
            this.fieldIsShipped.FieldName = "IsShipped";
            this.fieldIsShipped.Name = "fieldIsShipped";
            this.fieldIsShipped.Options.AllowEdit = false;
            this.fieldIsShipped.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            this.fieldIsShipped.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.fieldIsShipped.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldIsShipped.Visible = false;

            //
            // fieldPickedUp
            //
            this.fieldPickedUp.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldPickedUp.AreaIndex = 2;
            this.fieldPickedUp.FieldEdit = this.repositoryItemPickedUp;
            this.fieldPickedUp.FieldName = "PickedUp";
            this.fieldPickedUp.Name = "fieldPickedUp";
            this.fieldPickedUp.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            this.fieldPickedUp.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            this.fieldPickedUp.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldPickedUp.Visible = false;

            //
            // repositoryItemPickedUp
            //
            this.repositoryItemPickedUp.AutoHeight = false;
            this.repositoryItemPickedUp.Name = "repositoryItemPickedUp";
            this.repositoryItemPickedUp.CheckedChanged += new System.EventHandler(this.repositoryItemPickedUp_CheckedChanged);
            this.repositoryItemPickedUp.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemPickedUp_EditValueChanging);

            //
            // fieldReceived
            //
            this.fieldReceived.AreaIndex = 0;
            this.fieldReceived.FieldEdit = this.repositoryItemRecieved;
            this.fieldReceived.FieldName = "Received";
            this.fieldReceived.Name = "fieldReceived";
            this.fieldReceived.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            this.fieldReceived.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldReceived.Visible = false;

            //
            // repositoryItemRecieved
            //
            this.repositoryItemRecieved.AutoHeight = false;
            this.repositoryItemRecieved.Name = "repositoryItemRecieved";
            this.repositoryItemRecieved.CheckedChanged += new System.EventHandler(this.repositoryItemRecieved_CheckedChanged);
            this.repositoryItemRecieved.EditValueChanged += new System.EventHandler(this.repositoryItemRecieved_EditValueChanged);
            this.repositoryItemRecieved.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemRecieved_EditValueChanging);

            //
            // fieldReceivedOn
            //
            this.fieldReceivedOn.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldReceivedOn.AreaIndex = 3;
            this.fieldReceivedOn.FieldName = "ReceivedOn";
            this.fieldReceivedOn.Name = "fieldReceivedOn";
            this.fieldReceivedOn.Options.AllowEdit = false;
            this.fieldReceivedOn.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            this.fieldReceivedOn.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldReceivedOn.Visible = false;

            //
            // fieldPickedUpOn
            //
            this.fieldPickedUpOn.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            this.fieldPickedUpOn.AreaIndex = 0;
            this.fieldPickedUpOn.FieldName = "PickedUpOn";
            this.fieldPickedUpOn.Name = "fieldPickedUpOn";
            this.fieldPickedUpOn.Options.AllowEdit = false;
            this.fieldPickedUpOn.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.None;
            this.fieldPickedUpOn.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            this.fieldPickedUpOn.Visible = false;

            //
            // fieldSubAddRemove
            //
            this.fieldSubAddRemove.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            this.fieldSubAddRemove.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldSubAddRemove.AreaIndex = 2;
            this.fieldSubAddRemove.Caption = " ";
            this.fieldSubAddRemove.FieldEdit = this.repoSubAddRemove;
            this.fieldSubAddRemove.FieldName = "UDF8";
            this.fieldSubAddRemove.Name = "fieldSubAddRemove";
            this.fieldSubAddRemove.Visible = false;

            //
            //  repoSubAddRemove
            //
            this.repoSubAddRemove.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.repoSubAddRemove.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", "Subtract", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", "Add", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", "Remove", null, DevExpress.Utils.ToolTipAnchor.Default)});            
            this.repoSubAddRemove.Name = "repoSubAddRemove";
            this.repoSubAddRemove.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repoSubAddRemove.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repoSubAddRemove.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repoSubAddRemove_ButtonClick);

            //
            // fieldLineItemCustomerPhone
            //
            this.fieldLineItemCustomerPhone.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldLineItemCustomerPhone.AreaIndex = 0;
            this.fieldLineItemCustomerPhone.FieldName = "LineItemCustomerPhone";
            this.fieldLineItemCustomerPhone.Name = "fieldLineItemCustomerPhone";
            this.fieldLineItemCustomerPhone.Options.AllowEdit = false;
            this.fieldLineItemCustomerPhone.Visible = false;

            //
            // fieldWorkOrderNumber
            //
            this.fieldWorkOrderNumber.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            this.fieldWorkOrderNumber.AreaIndex = 0;
            this.fieldWorkOrderNumber.Caption = "WO Num";
            this.fieldWorkOrderNumber.FieldName = "WorkOrderNumber";
            this.fieldWorkOrderNumber.Name = "fieldWorkOrderNumber";
            this.fieldWorkOrderNumber.Options.AllowEdit = false;
            this.fieldWorkOrderNumber.Visible = false;

            //
            // toolTipController1
            //
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);

            //
            // stackPanel6
            //
            this.stackPanel6.AutoSize = true;
            this.stackPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel1.SetColumn(this.stackPanel6, 1);
            this.tablePanel1.SetColumnSpan(this.stackPanel6, 2);
            this.stackPanel6.Controls.Add(this.groupBarcode);
            this.stackPanel6.Controls.Add(this.groupSearch);
            this.stackPanel6.Controls.Add(this.btnOpenProductList);
            this.stackPanel6.Controls.Add(this.btnSearchCatalog);
            this.stackPanel6.Controls.Add(this.btnQuickScan);
            this.stackPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel6.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel6.Location = new System.Drawing.Point(993, 3);
            this.stackPanel6.Name = "stackPanel6";
            this.tablePanel1.SetRow(this.stackPanel6, 0);
            this.stackPanel6.Size = new System.Drawing.Size(197, 250);
            this.stackPanel6.TabIndex = 16;
            this.stackPanel6.Click += new System.EventHandler(this.stackPanel2_Click);

            //
            // groupBarcode
            //
            this.groupBarcode.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBarcode.AppearanceCaption.Options.UseFont = true;
            this.groupBarcode.Controls.Add(this.txtBarcode);
            this.groupBarcode.Location = new System.Drawing.Point(3, 3);
            this.groupBarcode.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.groupBarcode.Name = "groupBarcode";
            this.groupBarcode.Size = new System.Drawing.Size(191, 65);
            this.groupBarcode.TabIndex = 15;
            this.groupBarcode.Text = "Barcode";

            //
            // txtBarcode
            //
            this.txtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBarcode.Location = new System.Drawing.Point(2, 24);
            this.txtBarcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this.txtBarcode.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarcode.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.txtBarcode.Properties.Appearance.Options.UseFont = true;
            this.txtBarcode.Properties.Appearance.Options.UseForeColor = true;
            this.txtBarcode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBarcode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtBarcode.Size = new System.Drawing.Size(187, 40);
            this.txtBarcode.TabIndex = 0;
            this.txtBarcode.EditValueChanged += new System.EventHandler(this.txtBarcode_EditValueChanged);
            this.txtBarcode.Enter += new System.EventHandler(this.txtBarcode_Enter);
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);

            //
            // groupSearch
            //
            this.groupSearch.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupSearch.AppearanceCaption.Options.UseFont = true;
            this.groupSearch.Location = new System.Drawing.Point(3, 71);
            this.groupSearch.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(191, 65);
            this.groupSearch.TabIndex = 11;
            this.groupSearch.Text = "Products";

            //
            // btnOpenProductList
            //
            this.btnOpenProductList.AllowFocus = false;
            this.btnOpenProductList.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnOpenProductList.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenProductList.Appearance.Options.UseBackColor = true;
            this.btnOpenProductList.Appearance.Options.UseFont = true;
            this.btnOpenProductList.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOpenProductList.AppearanceDisabled.Options.UseFont = true;
            this.btnOpenProductList.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOpenProductList.AppearanceHovered.Options.UseFont = true;
            this.btnOpenProductList.Location = new System.Drawing.Point(3, 139);
            this.btnOpenProductList.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btnOpenProductList.Name = "btnOpenProductList";
            this.btnOpenProductList.Size = new System.Drawing.Size(191, 35);
            this.btnOpenProductList.TabIndex = 2;
            this.btnOpenProductList.Text = "Product List";
            this.btnOpenProductList.Click += new System.EventHandler(this.btnOpenProductList_Click);

            //
            // btnSearchCatalog
            //
            this.btnSearchCatalog.AllowFocus = false;
            this.btnSearchCatalog.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnSearchCatalog.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchCatalog.Appearance.Options.UseBackColor = true;
            this.btnSearchCatalog.Appearance.Options.UseFont = true;
            this.btnSearchCatalog.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSearchCatalog.AppearanceDisabled.Options.UseFont = true;
            this.btnSearchCatalog.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSearchCatalog.AppearanceHovered.Options.UseFont = true;
            this.btnSearchCatalog.Location = new System.Drawing.Point(3, 177);
            this.btnSearchCatalog.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btnSearchCatalog.Name = "btnSearchCatalog";
            this.btnSearchCatalog.Size = new System.Drawing.Size(191, 35);
            this.btnSearchCatalog.TabIndex = 22;
            this.btnSearchCatalog.Text = "Full Catalog";
            this.btnSearchCatalog.Visible = false;
            this.btnSearchCatalog.Click += new System.EventHandler(this.btnSearchCatalog_Click);

            //
            // btnQuickScan
            //
            this.btnQuickScan.AllowFocus = false;
            this.btnQuickScan.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnQuickScan.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickScan.Appearance.Options.UseBackColor = true;
            this.btnQuickScan.Appearance.Options.UseFont = true;
            this.btnQuickScan.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnQuickScan.AppearanceDisabled.Options.UseFont = true;
            this.btnQuickScan.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnQuickScan.AppearanceHovered.Options.UseFont = true;
            this.btnQuickScan.Location = new System.Drawing.Point(3, 215);
            this.btnQuickScan.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btnQuickScan.Name = "btnQuickScan";
            this.btnQuickScan.Size = new System.Drawing.Size(191, 35);
            this.btnQuickScan.TabIndex = 23;
            this.btnQuickScan.Text = "Quick Scan";
            this.btnQuickScan.Click += new System.EventHandler(this.btnQuickScan_Click);

            //
            // timerClearSearch
            //
            this.timerClearSearch.Tick += new System.EventHandler(this.timerClearSearch_Tick);

            //
            // bgwInitialize
            //
            this.bgwInitialize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwInitialize_DoWork);
            this.bgwInitialize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwInitialize_RunWorkerCompleted);

            //
            // bgwZoutProcessing
            //
            this.bgwZoutProcessing.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwZoutProcessing_DoWork);
            this.bgwZoutProcessing.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwZoutProcessing_RunWorkerCompleted);

            //
            // timerUpdateActivity
            //
            this.timerUpdateActivity.Interval = 500;
            this.timerUpdateActivity.Tick += new System.EventHandler(this.timerUpdateActivity_Tick);

            //
            // bgwImportQty
            //
            this.bgwImportQty.WorkerReportsProgress = true;
            this.bgwImportQty.WorkerSupportsCancellation = true;
            this.bgwImportQty.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwImportQty_DoWork);
            this.bgwImportQty.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwImportQty_ProgressChanged);
            this.bgwImportQty.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwImportQty_RunWorkerCompleted);

            //
            // bgwHoldReceipt
            //
            this.bgwHoldReceipt.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwHoldReceipt_DoWork);
            this.bgwHoldReceipt.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwHoldReceipt_RunWorkerCompleted);

            //
            // timerPriceWarning
            //
            this.timerPriceWarning.Interval = 4000;
            this.timerPriceWarning.Tick += new System.EventHandler(this.timerPriceWarning_Tick);

            //
            // PivotSalesScreen
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "PivotSalesScreen";
            this.Size = new System.Drawing.Size(1193, 768);
            this.Load += new System.EventHandler(this.PivotSalesScreen_Load);

            ((System.ComponentModel.ISupportInitialize)(this.repoQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackConfigure)).EndInit();
            this.stackConfigure.ResumeLayout(false);
            this.stackConfigure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel4)).EndInit();
            this.stackPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel3)).EndInit();
            this.stackPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel8)).EndInit();
            this.stackPanel8.ResumeLayout(false);
            this.stackPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackSubtractAddRemove)).EndInit();
            this.stackSubtractAddRemove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMinus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel9)).EndInit();
            this.stackPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel5)).EndInit();
            this.stackPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel2)).EndInit();
            this.stackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF2)).EndInit();
            this.tblHeaderUDF2.ResumeLayout(false);
            this.tblHeaderUDF2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblHeaderUDF1)).EndInit();
            this.tblHeaderUDF1.ResumeLayout(false);
            this.tblHeaderUDF1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderUDF1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookSalesPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotCartItems)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsCartItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIsSpecialOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPickedUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRecieved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSubAddRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel6)).EndInit();
            this.stackPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBarcode)).EndInit();
            this.groupBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSearch)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
