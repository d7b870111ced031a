namespace POS2_5.Sales {
  partial class SoTenderReceipt {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Disposes resources used by this form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoTenderReceipt));
      this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.btnCash = new DevExpress.XtraEditors.SimpleButton();
      this.btnCard = new DevExpress.XtraEditors.SimpleButton();
      this.btnCreditToken = new DevExpress.XtraEditors.SimpleButton();
      this.btnCheck = new DevExpress.XtraEditors.SimpleButton();
      this.btnStoreCredit = new DevExpress.XtraEditors.SimpleButton();
      this.btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
      this.btnAR = new DevExpress.XtraEditors.SimpleButton();
      this.btnCustomTender = new DevExpress.XtraEditors.SimpleButton();
      this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
      this.lblNonCashAmt = new DevExpress.XtraEditors.LabelControl();
      this.lblNonCashLabel = new DevExpress.XtraEditors.LabelControl();
      this.lblOpenWoWarning = new DevExpress.XtraEditors.LabelControl();
      this.btnPlaceOnHold = new DevExpress.XtraEditors.SimpleButton();
      this.lblMinimum = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
      this.lblRemaining = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.lblPaid = new DevExpress.XtraEditors.LabelControl();
      this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
      this.btnComplete = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
      this.lblAD = new DevExpress.XtraEditors.LabelControl();
      this.lblAmountDue = new DevExpress.XtraEditors.LabelControl();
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
      this.colTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
      this.bgwHandleQuantities = new System.ComponentModel.BackgroundWorker();
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
      this.tablePanel1.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
      this.tablePanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
      this.tablePanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcTenders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsTenders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvTenders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
      this.SuspendLayout();
      // 
      // tablePanel1
      // 
      this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33.90F)});
      this.tablePanel1.Controls.Add(this.flowLayoutPanel1);
      this.tablePanel1.Controls.Add(this.tablePanel2);
      this.tablePanel1.Controls.Add(this.labelControl2);
      this.tablePanel1.Controls.Add(this.tablePanel3);
      this.tablePanel1.Controls.Add(this.gcTenders);
      this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tablePanel1.Location = new System.Drawing.Point(0, 0);
      this.tablePanel1.Name = "tablePanel1";
      this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
      this.tablePanel1.Size = new System.Drawing.Size(593, 622);
      this.tablePanel1.TabIndex = 0;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.AutoSize = true;
      this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tablePanel1.SetColumn(this.flowLayoutPanel1, 0);
      this.flowLayoutPanel1.Controls.Add(this.btnCash);
      this.flowLayoutPanel1.Controls.Add(this.btnCard);
      this.flowLayoutPanel1.Controls.Add(this.btnCreditToken);
      this.flowLayoutPanel1.Controls.Add(this.btnCheck);
      this.flowLayoutPanel1.Controls.Add(this.btnStoreCredit);
      this.flowLayoutPanel1.Controls.Add(this.btnGiftCard);
      this.flowLayoutPanel1.Controls.Add(this.btnAR);
      this.flowLayoutPanel1.Controls.Add(this.btnCustomTender);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 65);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.tablePanel1.SetRow(this.flowLayoutPanel1, 2);
      this.flowLayoutPanel1.Size = new System.Drawing.Size(578, 138);
      this.flowLayoutPanel1.TabIndex = 21;
      // 
      // btnCash
      // 
      this.btnCash.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnCash.Appearance.Options.UseFont = true;
      this.btnCash.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCash.ImageOptions.Image")));
      this.btnCash.Location = new System.Drawing.Point(3, 3);
      this.btnCash.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnCash.Name = "btnCash";
      this.btnCash.Size = new System.Drawing.Size(138, 40);
      this.btnCash.TabIndex = 0;
      this.btnCash.Text = "Cash";
      this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
      // 
      // btnCard
      // 
      this.btnCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnCard.Appearance.Options.UseFont = true;
      this.btnCard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCard.ImageOptions.Image")));
      this.btnCard.Location = new System.Drawing.Point(147, 3);
      this.btnCard.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnCard.Name = "btnCard";
      this.btnCard.Size = new System.Drawing.Size(138, 40);
      this.btnCard.TabIndex = 1;
      this.btnCard.Text = "Credit Card";
      this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
      // 
      // btnCreditToken
      // 
      this.btnCreditToken.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnCreditToken.Appearance.Options.UseFont = true;
      this.btnCreditToken.AutoSize = true;
      this.btnCreditToken.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCreditToken.ImageOptions.Image")));
      this.btnCreditToken.Location = new System.Drawing.Point(291, 3);
      this.btnCreditToken.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnCreditToken.Name = "btnCreditToken";
      this.btnCreditToken.Size = new System.Drawing.Size(164, 40);
      this.btnCreditToken.TabIndex = 16;
      this.btnCreditToken.Text = "Use Saved Card";
      this.btnCreditToken.Click += new System.EventHandler(this.btnCreditToken_Click);
      // 
      // btnCheck
      // 
      this.btnCheck.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnCheck.Appearance.Options.UseFont = true;
      this.btnCheck.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCheck.ImageOptions.Image")));
      this.btnCheck.Location = new System.Drawing.Point(3, 49);
      this.btnCheck.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnCheck.Name = "btnCheck";
      this.btnCheck.Size = new System.Drawing.Size(138, 40);
      this.btnCheck.TabIndex = 15;
      this.btnCheck.Text = "Check";
      this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
      // 
      // btnStoreCredit
      // 
      this.btnStoreCredit.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnStoreCredit.Appearance.Options.UseFont = true;
      this.btnStoreCredit.AutoSize = true;
      this.btnStoreCredit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStoreCredit.ImageOptions.Image")));
      this.btnStoreCredit.Location = new System.Drawing.Point(147, 49);
      this.btnStoreCredit.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnStoreCredit.Name = "btnStoreCredit";
      this.btnStoreCredit.Size = new System.Drawing.Size(140, 40);
      this.btnStoreCredit.TabIndex = 12;
      this.btnStoreCredit.Text = "Store Credit";
      this.btnStoreCredit.Click += new System.EventHandler(this.btnStoreCredit_Click);
      // 
      // btnGiftCard
      // 
      this.btnGiftCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnGiftCard.Appearance.Options.UseFont = true;
      this.btnGiftCard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGiftCard.ImageOptions.Image")));
      this.btnGiftCard.Location = new System.Drawing.Point(293, 49);
      this.btnGiftCard.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnGiftCard.Name = "btnGiftCard";
      this.btnGiftCard.Size = new System.Drawing.Size(138, 40);
      this.btnGiftCard.TabIndex = 10;
      this.btnGiftCard.Text = "Gift Card";
      this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
      // 
      // btnAR
      // 
      this.btnAR.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnAR.Appearance.Options.UseFont = true;
      this.btnAR.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAR.ImageOptions.Image")));
      this.btnAR.Location = new System.Drawing.Point(437, 49);
      this.btnAR.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnAR.Name = "btnAR";
      this.btnAR.Size = new System.Drawing.Size(138, 40);
      this.btnAR.TabIndex = 13;
      this.btnAR.Text = "AR Charge";
      this.btnAR.Click += new System.EventHandler(this.btnAR_Click);
      // 
      // btnCustomTender
      // 
      this.btnCustomTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.btnCustomTender.Appearance.Options.UseFont = true;
      this.btnCustomTender.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomTender.ImageOptions.Image")));
      this.btnCustomTender.Location = new System.Drawing.Point(3, 95);
      this.btnCustomTender.MinimumSize = new System.Drawing.Size(130, 40);
      this.btnCustomTender.Name = "btnCustomTender";
      this.btnCustomTender.Size = new System.Drawing.Size(138, 40);
      this.btnCustomTender.TabIndex = 14;
      this.btnCustomTender.Text = "Custom";
      this.btnCustomTender.Click += new System.EventHandler(this.btnCustomTender_Click);
      // 
      // tablePanel2
      // 
      this.tablePanel2.AutoSize = true;
      this.tablePanel1.SetColumn(this.tablePanel2, 0);
      this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
      this.tablePanel2.Controls.Add(this.lblNonCashAmt);
      this.tablePanel2.Controls.Add(this.lblNonCashLabel);
      this.tablePanel2.Controls.Add(this.lblOpenWoWarning);
      this.tablePanel2.Controls.Add(this.btnPlaceOnHold);
      this.tablePanel2.Controls.Add(this.lblMinimum);
      this.tablePanel2.Controls.Add(this.labelControl3);
      this.tablePanel2.Controls.Add(this.progressPanel1);
      this.tablePanel2.Controls.Add(this.lblRemaining);
      this.tablePanel2.Controls.Add(this.labelControl1);
      this.tablePanel2.Controls.Add(this.labelControl4);
      this.tablePanel2.Controls.Add(this.lblPaid);
      this.tablePanel2.Controls.Add(this.btnReturn);
      this.tablePanel2.Controls.Add(this.btnComplete);
      this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tablePanel2.Location = new System.Drawing.Point(3, 421);
      this.tablePanel2.Name = "tablePanel2";
      this.tablePanel1.SetRow(this.tablePanel2, 4);
      this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 52F)});
      this.tablePanel2.Size = new System.Drawing.Size(587, 198);
      this.tablePanel2.TabIndex = 20;
      // 
      // lblNonCashAmt
      // 
      this.lblNonCashAmt.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblNonCashAmt.Appearance.Options.UseFont = true;
      this.lblNonCashAmt.Appearance.Options.UseTextOptions = true;
      this.lblNonCashAmt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.tablePanel2.SetColumn(this.lblNonCashAmt, 2);
      this.lblNonCashAmt.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNonCashAmt.Location = new System.Drawing.Point(394, 3);
      this.lblNonCashAmt.Name = "lblNonCashAmt";
      this.tablePanel2.SetRow(this.lblNonCashAmt, 0);
      this.lblNonCashAmt.Size = new System.Drawing.Size(190, 24);
      this.lblNonCashAmt.TabIndex = 31;
      this.lblNonCashAmt.Text = "$0.00";
      this.lblNonCashAmt.Visible = false;
      // 
      // lblNonCashLabel
      // 
      this.lblNonCashLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblNonCashLabel.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.lblNonCashLabel, 1);
      this.lblNonCashLabel.Dock = System.Windows.Forms.DockStyle.Right;
      this.lblNonCashLabel.Location = new System.Drawing.Point(206, 3);
      this.lblNonCashLabel.Name = "lblNonCashLabel";
      this.tablePanel2.SetRow(this.lblNonCashLabel, 0);
      this.lblNonCashLabel.Size = new System.Drawing.Size(183, 24);
      this.lblNonCashLabel.TabIndex = 30;
      this.lblNonCashLabel.Text = "Non-Cash Charge:";
      this.lblNonCashLabel.Visible = false;
      // 
      // lblOpenWoWarning
      // 
      this.lblOpenWoWarning.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.lblOpenWoWarning.Appearance.ForeColor = System.Drawing.Color.Red;
      this.lblOpenWoWarning.Appearance.Options.UseFont = true;
      this.lblOpenWoWarning.Appearance.Options.UseForeColor = true;
      this.lblOpenWoWarning.Appearance.Options.UseTextOptions = true;
      this.lblOpenWoWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.tablePanel2.SetColumn(this.lblOpenWoWarning, 0);
      this.tablePanel2.SetColumnSpan(this.lblOpenWoWarning, 3);
      this.lblOpenWoWarning.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblOpenWoWarning.Location = new System.Drawing.Point(3, 123);
      this.lblOpenWoWarning.Name = "lblOpenWoWarning";
      this.tablePanel2.SetRow(this.lblOpenWoWarning, 4);
      this.lblOpenWoWarning.Size = new System.Drawing.Size(581, 20);
      this.lblOpenWoWarning.TabIndex = 29;
      this.lblOpenWoWarning.Text = "You must complete all associated Work Orders to complete this Transaction.";
      // 
      // btnPlaceOnHold
      // 
      this.btnPlaceOnHold.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.btnPlaceOnHold.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.btnPlaceOnHold, 1);
      this.btnPlaceOnHold.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnPlaceOnHold.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPlaceOnHold.ImageOptions.Image")));
      this.btnPlaceOnHold.Location = new System.Drawing.Point(199, 149);
      this.btnPlaceOnHold.Name = "btnPlaceOnHold";
      this.tablePanel2.SetRow(this.btnPlaceOnHold, 5);
      this.btnPlaceOnHold.Size = new System.Drawing.Size(190, 46);
      this.btnPlaceOnHold.TabIndex = 28;
      this.btnPlaceOnHold.Text = "Place On Hold";
      this.btnPlaceOnHold.Click += new System.EventHandler(this.btnPlaceOnHold_Click);
      // 
      // lblMinimum
      // 
      this.lblMinimum.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblMinimum.Appearance.Options.UseFont = true;
      this.lblMinimum.Appearance.Options.UseTextOptions = true;
      this.lblMinimum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.tablePanel2.SetColumn(this.lblMinimum, 2);
      this.lblMinimum.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblMinimum.Location = new System.Drawing.Point(394, 63);
      this.lblMinimum.Name = "lblMinimum";
      this.tablePanel2.SetRow(this.lblMinimum, 2);
      this.lblMinimum.Size = new System.Drawing.Size(190, 24);
      this.lblMinimum.TabIndex = 27;
      this.lblMinimum.Text = "$0.00";
      // 
      // labelControl3
      // 
      this.labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.labelControl3.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.labelControl3, 1);
      this.labelControl3.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelControl3.Location = new System.Drawing.Point(296, 63);
      this.labelControl3.Name = "labelControl3";
      this.tablePanel2.SetRow(this.labelControl3, 2);
      this.labelControl3.Size = new System.Drawing.Size(93, 24);
      this.labelControl3.TabIndex = 26;
      this.labelControl3.Text = "Minimum:";
      // 
      // progressPanel1
      // 
      this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.progressPanel1.Appearance.Options.UseBackColor = true;
      this.tablePanel2.SetColumn(this.progressPanel1, 0);
      this.progressPanel1.Location = new System.Drawing.Point(3, 71);
      this.progressPanel1.Name = "progressPanel1";
      this.tablePanel2.SetRow(this.progressPanel1, 2);
      this.tablePanel2.SetRowSpan(this.progressPanel1, 2);
      this.progressPanel1.Size = new System.Drawing.Size(190, 38);
      this.progressPanel1.TabIndex = 25;
      this.progressPanel1.Text = "progressPanel1";
      this.progressPanel1.Visible = false;
      // 
      // lblRemaining
      // 
      this.lblRemaining.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblRemaining.Appearance.Options.UseFont = true;
      this.lblRemaining.Appearance.Options.UseTextOptions = true;
      this.lblRemaining.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.tablePanel2.SetColumn(this.lblRemaining, 2);
      this.lblRemaining.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblRemaining.Location = new System.Drawing.Point(394, 93);
      this.lblRemaining.Name = "lblRemaining";
      this.tablePanel2.SetRow(this.lblRemaining, 3);
      this.lblRemaining.Size = new System.Drawing.Size(190, 24);
      this.lblRemaining.TabIndex = 24;
      this.lblRemaining.Text = "$0.00";
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.labelControl1.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.labelControl1, 1);
      this.labelControl1.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelControl1.Location = new System.Drawing.Point(283, 93);
      this.labelControl1.Name = "labelControl1";
      this.tablePanel2.SetRow(this.labelControl1, 3);
      this.labelControl1.Size = new System.Drawing.Size(106, 24);
      this.labelControl1.TabIndex = 23;
      this.labelControl1.Text = "Remaining:";
      // 
      // labelControl4
      // 
      this.labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.labelControl4.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.labelControl4, 1);
      this.labelControl4.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelControl4.Location = new System.Drawing.Point(341, 33);
      this.labelControl4.Name = "labelControl4";
      this.tablePanel2.SetRow(this.labelControl4, 1);
      this.labelControl4.Size = new System.Drawing.Size(48, 24);
      this.labelControl4.TabIndex = 22;
      this.labelControl4.Text = "Paid:";
      // 
      // lblPaid
      // 
      this.lblPaid.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblPaid.Appearance.Options.UseFont = true;
      this.lblPaid.Appearance.Options.UseTextOptions = true;
      this.lblPaid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.tablePanel2.SetColumn(this.lblPaid, 2);
      this.lblPaid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblPaid.Location = new System.Drawing.Point(394, 33);
      this.lblPaid.Name = "lblPaid";
      this.tablePanel2.SetRow(this.lblPaid, 1);
      this.lblPaid.Size = new System.Drawing.Size(190, 24);
      this.lblPaid.TabIndex = 21;
      this.lblPaid.Text = "$0.00";
      // 
      // btnReturn
      // 
      this.btnReturn.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.btnReturn.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.btnReturn, 0);
      this.btnReturn.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnReturn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReturn.ImageOptions.Image")));
      this.btnReturn.Location = new System.Drawing.Point(3, 149);
      this.btnReturn.Name = "btnReturn";
      this.tablePanel2.SetRow(this.btnReturn, 5);
      this.btnReturn.Size = new System.Drawing.Size(190, 46);
      this.btnReturn.TabIndex = 20;
      this.btnReturn.Text = "Return to Cart";
      this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
      // 
      // btnComplete
      // 
      this.btnComplete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
      this.btnComplete.Appearance.Options.UseFont = true;
      this.tablePanel2.SetColumn(this.btnComplete, 2);
      this.btnComplete.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.btnComplete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnComplete.ImageOptions.Image")));
      this.btnComplete.Location = new System.Drawing.Point(394, 149);
      this.btnComplete.Name = "btnComplete";
      this.tablePanel2.SetRow(this.btnComplete, 5);
      this.btnComplete.Size = new System.Drawing.Size(190, 46);
      this.btnComplete.TabIndex = 19;
      this.btnComplete.Text = "Complete Receipt";
      this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.labelControl2.Appearance.Options.UseFont = true;
      this.tablePanel1.SetColumn(this.labelControl2, 0);
      this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelControl2.Location = new System.Drawing.Point(3, 43);
      this.labelControl2.Name = "labelControl2";
      this.tablePanel1.SetRow(this.labelControl2, 1);
      this.labelControl2.Size = new System.Drawing.Size(587, 16);
      this.labelControl2.TabIndex = 18;
      this.labelControl2.Text = "Select Payment Option";
      // 
      // tablePanel3
      // 
      this.tablePanel1.SetColumn(this.tablePanel3, 0);
      this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F)});
      this.tablePanel3.Controls.Add(this.lblAD);
      this.tablePanel3.Controls.Add(this.lblAmountDue);
      this.tablePanel3.Location = new System.Drawing.Point(3, 3);
      this.tablePanel3.Name = "tablePanel3";
      this.tablePanel1.SetRow(this.tablePanel3, 0);
      this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
      this.tablePanel3.Size = new System.Drawing.Size(587, 34);
      this.tablePanel3.TabIndex = 17;
      // 
      // lblAD
      // 
      this.lblAD.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblAD.Appearance.Options.UseFont = true;
      this.tablePanel3.SetColumn(this.lblAD, 0);
      this.lblAD.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAD.Location = new System.Drawing.Point(3, 3);
      this.lblAD.Name = "lblAD";
      this.tablePanel3.SetRow(this.lblAD, 0);
      this.lblAD.Size = new System.Drawing.Size(143, 28);
      this.lblAD.TabIndex = 1;
      this.lblAD.Text = "Amount Due : ";
      // 
      // lblAmountDue
      // 
      this.lblAmountDue.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F);
      this.lblAmountDue.Appearance.Options.UseFont = true;
      this.tablePanel3.SetColumn(this.lblAmountDue, 1);
      this.lblAmountDue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblAmountDue.Location = new System.Drawing.Point(152, 3);
      this.lblAmountDue.Name = "lblAmountDue";
      this.tablePanel3.SetRow(this.lblAmountDue, 0);
      this.lblAmountDue.Size = new System.Drawing.Size(432, 28);
      this.lblAmountDue.TabIndex = 13;
      this.lblAmountDue.Text = "$0.00";
      // 
      // gcTenders
      // 
      this.tablePanel1.SetColumn(this.gcTenders, 0);
      this.gcTenders.DataSource = this.bsTenders;
      this.gcTenders.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcTenders.Location = new System.Drawing.Point(3, 209);
      this.gcTenders.MainView = this.gvTenders;
      this.gcTenders.Name = "gcTenders";
      this.gcTenders.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemButtonEdit1});
      this.tablePanel1.SetRow(this.gcTenders, 3);
      this.gcTenders.Size = new System.Drawing.Size(587, 206);
      this.gcTenders.TabIndex = 10;
      this.gcTenders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvTenders});
      this.gcTenders.Click += new System.EventHandler(this.gcTenders_Click);
      this.gcTenders.DoubleClick += new System.EventHandler(this.gcTenders_DoubleClick);
      // 
      // bsTenders
      // 
      this.bsTenders.DataSource = typeof(POS2_5.ViewModels.ReceiptTenderDisplayViewModel);
      // 
      // gvTenders
      // 
      this.gvTenders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colAmount,
        this.colTenderType,
        this.colEpsSurchargeAmt,
        this.colCashAdvantageAmt,
        this.colSelected,
        this.colRemove,
        this.colTimestamp});
      this.gvTenders.GridControl = this.gcTenders;
      this.gvTenders.Name = "gvTenders";
      this.gvTenders.OptionsCustomization.AllowFilter = false;
      this.gvTenders.OptionsCustomization.AllowGroup = false;
      this.gvTenders.OptionsCustomization.AllowSort = false;
      this.gvTenders.OptionsMenu.EnableColumnMenu = false;
      this.gvTenders.OptionsMenu.EnableFooterMenu = false;
      this.gvTenders.OptionsView.ShowGroupPanel = false;
      this.gvTenders.OptionsView.ShowIndicator = false;
      // 
      // colAmount
      // 
      this.colAmount.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colAmount.AppearanceCell.Options.UseFont = true;
      this.colAmount.AppearanceCell.Options.UseTextOptions = true;
      this.colAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colAmount.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colAmount.AppearanceHeader.Options.UseFont = true;
      this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
      this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.colAmount.DisplayFormat.FormatString = "C";
      this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colAmount.FieldName = "Amount";
      this.colAmount.Name = "colAmount";
      this.colAmount.OptionsColumn.AllowEdit = false;
      this.colAmount.OptionsColumn.AllowFocus = false;
      this.colAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "Total Paid: {0:0.##}")});
      this.colAmount.Visible = true;
      this.colAmount.VisibleIndex = 2;
      this.colAmount.Width = 176;
      // 
      // colTenderType
      // 
      this.colTenderType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colTenderType.AppearanceCell.Options.UseFont = true;
      this.colTenderType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colTenderType.AppearanceHeader.Options.UseFont = true;
      this.colTenderType.FieldName = "TenderType";
      this.colTenderType.Name = "colTenderType";
      this.colTenderType.OptionsColumn.AllowEdit = false;
      this.colTenderType.OptionsColumn.AllowFocus = false;
      this.colTenderType.Visible = true;
      this.colTenderType.VisibleIndex = 0;
      this.colTenderType.Width = 121;
      // 
      // colEpsSurchargeAmt
      // 
      this.colEpsSurchargeAmt.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colEpsSurchargeAmt.AppearanceCell.Options.UseFont = true;
      this.colEpsSurchargeAmt.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colEpsSurchargeAmt.AppearanceHeader.Options.UseFont = true;
      this.colEpsSurchargeAmt.FieldName = "EpsSurchargeAmt";
      this.colEpsSurchargeAmt.Name = "colEpsSurchargeAmt";
      this.colEpsSurchargeAmt.OptionsColumn.AllowEdit = false;
      this.colEpsSurchargeAmt.OptionsColumn.AllowFocus = false;
      // 
      // colCashAdvantageAmt
      // 
      this.colCashAdvantageAmt.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colCashAdvantageAmt.AppearanceCell.Options.UseFont = true;
      this.colCashAdvantageAmt.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colCashAdvantageAmt.AppearanceHeader.Options.UseFont = true;
      this.colCashAdvantageAmt.FieldName = "CashAdvantageAmt";
      this.colCashAdvantageAmt.Name = "colCashAdvantageAmt";
      this.colCashAdvantageAmt.OptionsColumn.AllowEdit = false;
      this.colCashAdvantageAmt.OptionsColumn.AllowFocus = false;
      // 
      // colSelected
      // 
      this.colSelected.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colSelected.AppearanceCell.Options.UseFont = true;
      this.colSelected.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colSelected.AppearanceHeader.Options.UseFont = true;
      this.colSelected.FieldName = "Selected";
      this.colSelected.Name = "colSelected";
      this.colSelected.OptionsColumn.AllowEdit = false;
      // 
      // colRemove
      // 
      this.colRemove.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colRemove.AppearanceCell.Options.UseFont = true;
      this.colRemove.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.colRemove.AppearanceHeader.Options.UseFont = true;
      this.colRemove.Caption = "Remove";
      this.colRemove.ColumnEdit = this.repositoryItemButtonEdit1;
      this.colRemove.MinWidth = 40;
      this.colRemove.Name = "colRemove";
      this.colRemove.Visible = true;
      this.colRemove.VisibleIndex = 3;
      this.colRemove.Width = 99;
      // 
      // repositoryItemButtonEdit1
      // 
      this.repositoryItemButtonEdit1.AutoHeight = false;
      this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
      this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
      // 
      // colTimestamp
      // 
      this.colTimestamp.FieldName = "Timestamp";
      this.colTimestamp.Name = "colTimestamp";
      this.colTimestamp.OptionsColumn.AllowEdit = false;
      this.colTimestamp.Visible = true;
      this.colTimestamp.VisibleIndex = 1;
      this.colTimestamp.Width = 187;
      // 
      // bgwHandleQuantities
      // 
      this.bgwHandleQuantities.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwHandleQuantities_DoWork);
      this.bgwHandleQuantities.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwHandleQuantities_RunWorkerCompleted);
      // 
      // SoTenderReceipt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(593, 622);
      this.ControlBox = false;
      this.Controls.Add(this.tablePanel1);
      this.Name = "SoTenderReceipt";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SoTenderForm_FormClosing);
      this.Load += new System.EventHandler(this.TenderReceipt_Load);
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
      this.tablePanel1.ResumeLayout(false);
      this.tablePanel1.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
      this.tablePanel2.ResumeLayout(false);
      this.tablePanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
      this.tablePanel3.ResumeLayout(false);
      this.tablePanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcTenders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsTenders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvTenders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
