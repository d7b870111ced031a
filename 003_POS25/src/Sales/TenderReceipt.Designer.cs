namespace POS2_5.Sales
{
    partial class TenderReceipt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraGrid.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraGrid.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraGrid.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraGrid.FormatConditionRuleValue();
            this.btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnCash = new DevExpress.XtraEditors.SimpleButton();
            this.gcTenders = new DevExpress.XtraGrid.GridControl();
            this.bsTenders = new System.Windows.Forms.BindingSource(this.components);
            this.gvTenders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEpsSurchargeAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCashAdvantageAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.btnComplete = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.lblAD = new DevExpress.XtraEditors.LabelControl();
            this.lblAmountDue = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStoreCredit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAR = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreditToken = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomTender = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheck = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblPaid = new DevExpress.XtraEditors.LabelControl();
            this.lblRemaining = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bgwHandleQuantities = new System.ComponentModel.BackgroundWorker();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.lblNonCashLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblNonCashAmt = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcTenders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTenders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTenders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGiftCard
            // 
            this.btnGiftCard.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnGiftCard.Appearance.Options.UseFont = true;
            this.btnGiftCard.Location = new System.Drawing.Point(3, 91);
            this.btnGiftCard.Name = "btnGiftCard";
            this.btnGiftCard.Size = new System.Drawing.Size(128, 52);
            this.btnGiftCard.TabIndex = 11;
            this.btnGiftCard.Text = "Gift Card";
            this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
            // 
            // btnCard
            // 
            this.btnCard.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnCard.Appearance.Options.UseFont = true;
            this.btnCard.Location = new System.Drawing.Point(140, 3);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(128, 52);
            this.btnCard.TabIndex = 10;
            this.btnCard.Text = "Credit Card";
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // btnCash
            // 
            this.btnCash.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnCash.Appearance.Options.UseFont = true;
            this.btnCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCash.Location = new System.Drawing.Point(3, 3);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(131, 49);
            this.btnCash.TabIndex = 9;
            this.btnCash.Text = "CASH";
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // gcTenders
            // 
            this.gcTenders.DataSource = this.bsTenders;
            this.gcTenders.Dock = System.Windows.Forms.DockStyle.Fill;
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.colSelected;
            gridFormatRule1.ColumnApplyTo = this.colAmount;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleValue1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Appearance.Options.UseFont = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = true;
            gridFormatRule1.Rule = formatConditionRuleValue1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.colSelected;
            gridFormatRule2.ColumnApplyTo = this.colAmount;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            formatConditionRuleValue2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue2.Appearance.Options.UseFont = true;
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue2.Value1 = false;
            gridFormatRule2.Rule = formatConditionRuleValue2;
            this.gcTenders.FormatRules.Add(gridFormatRule1);
            this.gcTenders.FormatRules.Add(gridFormatRule2);
            this.gcTenders.Location = new System.Drawing.Point(0, 0);
            this.gcTenders.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2010;
            this.gcTenders.MainView = this.gvTenders;
            this.gcTenders.Name = "gcTenders";
            this.gcTenders.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gcTenders.Size = new System.Drawing.Size(742, 191);
            this.gcTenders.TabIndex = 1;
            this.gcTenders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTenders});
            this.gcTenders.DoubleClick += new System.EventHandler(this.gcTenders_DoubleClick);
            // 
            // bsTenders
            // 
            this.bsTenders.DataSource = typeof(POS2_5.ViewModels.ReceiptTenderDisplayViewModel);
            // 
            // gvTenders
            // 
            this.gvTenders.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.gvTenders.Appearance.FooterPanel.Options.UseFont = true;
            this.gvTenders.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10.1F, System.Drawing.FontStyle.Bold);
            this.gvTenders.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvTenders.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvTenders.Appearance.Row.Options.UseFont = true;
            this.gvTenders.Appearance.SelectedRow.BackColor = System.Drawing.Color.Blue;
            this.gvTenders.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.gvTenders.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gvTenders.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvTenders.Appearance.SelectedRow.Options.UseFont = true;
            this.gvTenders.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvTenders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAmount,
            this.colTenderType,
            this.colEpsSurchargeAmt,
            this.colCashAdvantageAmt,
            this.colSelected,
            this.colRemove});
            this.gvTenders.GridControl = this.gcTenders;
            this.gvTenders.GroupPanelText = "Drag your tenders here to group by";
            this.gvTenders.Name = "gvTenders";
            this.gvTenders.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.gvTenders.OptionsBehavior.AutoUpdateTotalSummary = true;
            this.gvTenders.OptionsBehavior.Editable = false;
            this.gvTenders.OptionsBehavior.GroupSummaryEditorMode = DevExpress.XtraGrid.Views.Grid.GroupSummaryEditorMode.Inplace;
            this.gvTenders.OptionsBehavior.SummariesIgnoreNullValues = true;
            this.gvTenders.OptionsDetail.ShowDetailTabs = false;
            this.gvTenders.OptionsSelection.MultiSelect = true;
            this.gvTenders.OptionsSelection.UseIndicatorForSelection = false;
            this.gvTenders.OptionsView.AllowCellMerge = true;
            this.gvTenders.OptionsView.ColumnAutoWidth = false;
            this.gvTenders.OptionsView.ShowFooter = true;
            this.gvTenders.OptionsView.ShowGroupPanel = false;
            this.gvTenders.PaintAppearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.gvTenders.PaintAppearance.FooterPanel.Options.UseFont = true;
            // 
            // colAmount
            // 
            this.colAmount.AppearanceCell.Options.UseFont = true;
            this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colAmount.Caption = "Tender Amount";
            this.colAmount.DisplayFormat.FormatString = "C";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.GroupFormat.FormatString = "0:C";
            this.colAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 1;
            this.colAmount.Width = 138;
            // 
            // colTenderType
            // 
            this.colTenderType.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.colTenderType.AppearanceCell.Options.UseFont = true;
            this.colTenderType.Caption = "Type";
            this.colTenderType.FieldName = "TenderType";
            this.colTenderType.Name = "colTenderType";
            this.colTenderType.Visible = true;
            this.colTenderType.VisibleIndex = 0;
            this.colTenderType.Width = 276;
            // 
            // colEpsSurchargeAmt
            // 
            this.colEpsSurchargeAmt.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colEpsSurchargeAmt.AppearanceCell.Options.UseFont = true;
            this.colEpsSurchargeAmt.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10.1F, System.Drawing.FontStyle.Bold);
            this.colEpsSurchargeAmt.AppearanceHeader.Options.UseFont = true;
            this.colEpsSurchargeAmt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colEpsSurchargeAmt.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colEpsSurchargeAmt.Caption = "EPS Surcharge";
            this.colEpsSurchargeAmt.DisplayFormat.FormatString = "C";
            this.colEpsSurchargeAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEpsSurchargeAmt.FieldName = "EpsSurchargeAmt";
            this.colEpsSurchargeAmt.Name = "colEpsSurchargeAmt";
            this.colEpsSurchargeAmt.Width = 123;
            // 
            // colCashAdvantageAmt
            // 
            this.colCashAdvantageAmt.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colCashAdvantageAmt.AppearanceCell.Options.UseFont = true;
            this.colCashAdvantageAmt.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10.1F, System.Drawing.FontStyle.Bold);
            this.colCashAdvantageAmt.AppearanceHeader.Options.UseFont = true;
            this.colCashAdvantageAmt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCashAdvantageAmt.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCashAdvantageAmt.Caption = "Non-Cash Advantage";
            this.colCashAdvantageAmt.DisplayFormat.FormatString = "C";
            this.colCashAdvantageAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCashAdvantageAmt.FieldName = "CashAdvantageAmt";
            this.colCashAdvantageAmt.Name = "colCashAdvantageAmt";
            this.colCashAdvantageAmt.Width = 144;
            // 
            // colSelected
            // 
            this.colSelected.Caption = "Selected";
            this.colSelected.FieldName = "Selected";
            this.colSelected.Name = "colSelected";
            // 
            // colRemove
            // 
            this.colRemove.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemove.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemove.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemove.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemove.Caption = "Remove Tender";
            this.colRemove.ColumnEdit = this.repositoryItemButtonEdit1;
            this.colRemove.FieldName = "TenderTypeId";
            this.colRemove.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.colRemove.Name = "colRemove";
            this.colRemove.Visible = true;
            this.colRemove.VisibleIndex = 3;
            this.colRemove.Width = 130;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.repositoryItemButtonEdit1.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // btnReturn
            // 
            this.btnReturn.Appearance.Font = new System.Drawing.Font("Tahoma", 24F);
            this.btnReturn.Appearance.Options.UseFont = true;
            this.btnReturn.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReturn.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnReturn.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnReturn.Location = new System.Drawing.Point(504, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(243, 83);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = "Return";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.Appearance.Font = new System.Drawing.Font("Tahoma", 24F);
            this.btnComplete.Appearance.Options.UseFont = true;
            this.btnComplete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnComplete.Enabled = false;
            this.btnComplete.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnComplete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnComplete.Location = new System.Drawing.Point(753, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(246, 83);
            this.btnComplete.TabIndex = 3;
            this.btnComplete.Text = "Complete";
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl2.Location = new System.Drawing.Point(3, 42);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(127, 16);
            this.labelControl2.TabIndex = 13;
            this.labelControl2.Text = "Other Tenders";
            // 
            // tablePanel3
            // 
            this.tablePanel3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tablePanel3.Appearance.Options.UseBackColor = true;
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel3.Controls.Add(this.lblNonCashAmt);
            this.tablePanel3.Controls.Add(this.lblNonCashLabel);
            this.tablePanel3.Controls.Add(this.lblAD);
            this.tablePanel3.Controls.Add(this.lblAmountDue);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel3.Location = new System.Drawing.Point(3, 3);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26.6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize)});
            this.tablePanel3.Size = new System.Drawing.Size(342, 130);
            this.tablePanel3.TabIndex = 4;
            this.tablePanel3.UseSkinIndents = true;
            // 
            // lblAD
            // 
            this.lblAD.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.lblAD.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblAD, 0);
            this.lblAD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAD.Location = new System.Drawing.Point(1, 0);
            this.lblAD.Margin = new System.Windows.Forms.Padding(1, 0, 7, 0);
            this.lblAD.Name = "lblAD";
            this.lblAD.Size = new System.Drawing.Size(334, 26);
            this.lblAD.TabIndex = 2;
            this.lblAD.Text = "Amount Due";
            // 
            // lblAmountDue
            // 
            this.lblAmountDue.Appearance.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
            this.lblAmountDue.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblAmountDue, 0);
            this.lblAmountDue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmountDue.Location = new System.Drawing.Point(3, 29);
            this.lblAmountDue.Name = "lblAmountDue";
            this.tablePanel3.SetRow(this.lblAmountDue, 1);
            this.lblAmountDue.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.lblAmountDue.Size = new System.Drawing.Size(336, 32);
            this.lblAmountDue.TabIndex = 1;
            this.lblAmountDue.Text = "$399.99";
            this.lblAmountDue.Click += new System.EventHandler(this.lblAmountDue_Click);
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Controls.Add(this.gcTenders);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetColumnSpan(this.tablePanel2, 2);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Size = new System.Drawing.Size(742, 191);
            this.tablePanel2.TabIndex = 6;
            this.tablePanel2.UseSkinIndents = true;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(5, 137);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Size = new System.Drawing.Size(995, 191);
            this.tablePanel1.TabIndex = 2;
            this.tablePanel1.UseSkinIndents = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCash);
            this.flowLayoutPanel1.Controls.Add(this.btnCard);
            this.flowLayoutPanel1.Controls.Add(this.btnGiftCard);
            this.flowLayoutPanel1.Controls.Add(this.btnStoreCredit);
            this.flowLayoutPanel1.Controls.Add(this.btnAR);
            this.flowLayoutPanel1.Controls.Add(this.btnCreditToken);
            this.flowLayoutPanel1.Controls.Add(this.btnCustomTender);
            this.flowLayoutPanel1.Controls.Add(this.btnCheck);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 59);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1005, 72);
            this.flowLayoutPanel1.TabIndex = 11;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // btnStoreCredit
            // 
            this.btnStoreCredit.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnStoreCredit.Appearance.Options.UseFont = true;
            this.btnStoreCredit.Location = new System.Drawing.Point(3, 149);
            this.btnStoreCredit.Name = "btnStoreCredit";
            this.btnStoreCredit.Size = new System.Drawing.Size(128, 52);
            this.btnStoreCredit.TabIndex = 12;
            this.btnStoreCredit.Text = "Store Credit";
            this.btnStoreCredit.Click += new System.EventHandler(this.btnStoreCredit_Click);
            // 
            // btnAR
            // 
            this.btnAR.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnAR.Appearance.Options.UseFont = true;
            this.btnAR.Location = new System.Drawing.Point(140, 149);
            this.btnAR.Name = "btnAR";
            this.btnAR.Size = new System.Drawing.Size(128, 52);
            this.btnAR.TabIndex = 13;
            this.btnAR.Text = "AR";
            this.btnAR.Click += new System.EventHandler(this.btnAR_Click);
            // 
            // btnCreditToken
            // 
            this.btnCreditToken.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnCreditToken.Appearance.Options.UseFont = true;
            this.btnCreditToken.Location = new System.Drawing.Point(274, 3);
            this.btnCreditToken.Name = "btnCreditToken";
            this.btnCreditToken.Size = new System.Drawing.Size(128, 52);
            this.btnCreditToken.TabIndex = 14;
            this.btnCreditToken.Text = "Credit Token";
            this.btnCreditToken.Click += new System.EventHandler(this.btnCreditToken_Click);
            // 
            // btnCustomTender
            // 
            this.btnCustomTender.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnCustomTender.Appearance.Options.UseFont = true;
            this.btnCustomTender.Location = new System.Drawing.Point(274, 61);
            this.btnCustomTender.Name = "btnCustomTender";
            this.btnCustomTender.Size = new System.Drawing.Size(128, 52);
            this.btnCustomTender.TabIndex = 17;
            this.btnCustomTender.Text = "Other Tender";
            this.btnCustomTender.Click += new System.EventHandler(this.btnCustomTender_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F);
            this.btnCheck.Appearance.Options.UseFont = true;
            this.btnCheck.Location = new System.Drawing.Point(140, 91);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(128, 52);
            this.btnCheck.TabIndex = 16;
            this.btnCheck.Text = "Check";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(411, 104);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(41, 16);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "PAID:";
            // 
            // lblPaid
            // 
            this.lblPaid.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblPaid.Appearance.Options.UseFont = true;
            this.lblPaid.LineVisible = true;
            this.lblPaid.Location = new System.Drawing.Point(454, 99);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(195, 31);
            this.lblPaid.TabIndex = 9;
            this.lblPaid.Text = "<location>";
            // 
            // lblRemaining
            // 
            this.lblRemaining.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.lblRemaining.Appearance.Options.UseFont = true;
            this.lblRemaining.LineVisible = true;
            this.lblRemaining.Location = new System.Drawing.Point(454, 22);
            this.lblRemaining.Name = "lblRemaining";
            this.lblRemaining.Size = new System.Drawing.Size(195, 42);
            this.lblRemaining.TabIndex = 8;
            this.lblRemaining.Text = "<location>";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.1F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(372, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 16);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "STILL DUE:";
            // 
            // bgwHandleQuantities
            // 
            this.bgwHandleQuantities.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwHandleQuantities_DoWork);
            this.bgwHandleQuantities.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwHandleQuantities_RunWorkerCompleted);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.Description = "Please wait, Completing sale...";
            this.progressPanel1.Location = new System.Drawing.Point(306, 48);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.ShowCaption = false;
            this.progressPanel1.Size = new System.Drawing.Size(533, 49);
            this.progressPanel1.TabIndex = 12;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // lblNonCashLabel
            // 
            this.lblNonCashLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.lblNonCashLabel.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblNonCashLabel, 0);
            this.lblNonCashLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonCashLabel.Location = new System.Drawing.Point(1, 26);
            this.lblNonCashLabel.Margin = new System.Windows.Forms.Padding(1, 0, 7, 0);
            this.lblNonCashLabel.Name = "lblNonCashLabel";
            this.tablePanel3.SetRow(this.lblNonCashLabel, 2);
            this.lblNonCashLabel.Size = new System.Drawing.Size(334, 26);
            this.lblNonCashLabel.TabIndex = 3;
            this.lblNonCashLabel.Text = "Non-Cash Advantage";
            this.lblNonCashLabel.Visible = false;
            // 
            // lblNonCashAmt
            // 
            this.lblNonCashAmt.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.lblNonCashAmt.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.lblNonCashAmt, 0);
            this.lblNonCashAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNonCashAmt.Location = new System.Drawing.Point(3, 55);
            this.lblNonCashAmt.Name = "lblNonCashAmt";
            this.tablePanel3.SetRow(this.lblNonCashAmt, 3);
            this.lblNonCashAmt.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.lblNonCashAmt.Size = new System.Drawing.Size(336, 32);
            this.lblNonCashAmt.TabIndex = 4;
            this.lblNonCashAmt.Text = "$0.00";
            this.lblNonCashAmt.Visible = false;
            // 
            // TenderReceipt
            // 
            this.ClientSize = new System.Drawing.Size(1005, 365);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblRemaining);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblPaid);
            this.Controls.Add(this.tablePanel1);
            this.Controls.Add(this.btnComplete);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tablePanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TenderReceipt";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TENDER";
            this.Load += new System.EventHandler(this.TenderReceipt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTenders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTenders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTenders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnGiftCard;
        private DevExpress.XtraEditors.SimpleButton btnCard;
        private DevExpress.XtraEditors.SimpleButton btnCash;
        private DevExpress.XtraGrid.GridControl gcTenders;
        private System.Windows.Forms.BindingSource bsTenders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTenders;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.LabelControl lblAD;
        private DevExpress.XtraEditors.LabelControl lblAmountDue;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.SimpleButton btnReturn;
        private DevExpress.XtraEditors.SimpleButton btnComplete;
        private DevExpress.XtraGrid.Columns.GridColumn colEpsSurchargeAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colCashAdvantageAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colRemove;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnStoreCredit;
        private DevExpress.XtraEditors.SimpleButton btnAR;
        private DevExpress.XtraEditors.SimpleButton btnCustomTender;
        private DevExpress.XtraEditors.SimpleButton btnCheck;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblPaid;
        private DevExpress.XtraEditors.LabelControl lblRemaining;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.BackgroundWorker bgwHandleQuantities;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCreditToken;
        private DevExpress.XtraEditors.LabelControl lblNonCashAmt;
        private DevExpress.XtraEditors.LabelControl lblNonCashLabel;
    }
}
