namespace POS2_5.OfflineMode
{
    partial class OfflineCashTenderScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineCashTenderScreen));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.btnExact = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlusTwentyFiveCents = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlus20 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlusTenCents = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlus10 = new DevExpress.XtraEditors.SimpleButton();
            this.btnFiveCents = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlusOneHundred = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlus5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlusOneCent = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlus50 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlus1 = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.txtAmountReceived = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmountDue = new DevExpress.XtraEditors.TextEdit();
            this.groupKeypad = new DevExpress.XtraEditors.GroupControl();
            this.kaypad1 = new POS2_5.UserControls.Kaypad();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountReceived.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountDue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupKeypad)).BeginInit();
            this.groupKeypad.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.43F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 16.57F)});
            this.tablePanel1.Controls.Add(this.groupControl1);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.groupKeypad);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 117F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(715, 418);
            this.tablePanel1.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.tablePanel1.SetColumn(this.groupControl1, 0);
            this.groupControl1.Controls.Add(this.tablePanel3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(3, 117);
            this.groupControl1.Name = "groupControl1";
            this.tablePanel1.SetRow(this.groupControl1, 1);
            this.groupControl1.Size = new System.Drawing.Size(381, 298);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Quick Keys";
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel3.Controls.Add(this.btnExact);
            this.tablePanel3.Controls.Add(this.btnPlusTwentyFiveCents);
            this.tablePanel3.Controls.Add(this.btnPlus20);
            this.tablePanel3.Controls.Add(this.btnPlusTenCents);
            this.tablePanel3.Controls.Add(this.btnPlus10);
            this.tablePanel3.Controls.Add(this.btnFiveCents);
            this.tablePanel3.Controls.Add(this.btnPlusOneHundred);
            this.tablePanel3.Controls.Add(this.btnPlus5);
            this.tablePanel3.Controls.Add(this.btnPlusOneCent);
            this.tablePanel3.Controls.Add(this.btnPlus50);
            this.tablePanel3.Controls.Add(this.btnPlus1);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 24);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel3.Size = new System.Drawing.Size(377, 272);
            this.tablePanel3.TabIndex = 0;
            // 
            // btnExact
            // 
            this.btnExact.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExact.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnExact, 2);
            this.tablePanel3.SetColumnSpan(this.btnExact, 2);
            this.btnExact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExact.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExact.ImageOptions.Image")));
            this.btnExact.Location = new System.Drawing.Point(192, 94);
            this.btnExact.Name = "btnExact";
            this.tablePanel3.SetRow(this.btnExact, 1);
            this.btnExact.Size = new System.Drawing.Size(182, 85);
            this.btnExact.TabIndex = 15;
            this.btnExact.Text = "Exact";
            this.btnExact.Click += new System.EventHandler(this.btnExact_Click);
            // 
            // btnPlusTwentyFiveCents
            // 
            this.btnPlusTwentyFiveCents.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlusTwentyFiveCents.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlusTwentyFiveCents, 3);
            this.btnPlusTwentyFiveCents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlusTwentyFiveCents.Location = new System.Drawing.Point(286, 185);
            this.btnPlusTwentyFiveCents.Name = "btnPlusTwentyFiveCents";
            this.tablePanel3.SetRow(this.btnPlusTwentyFiveCents, 2);
            this.btnPlusTwentyFiveCents.Size = new System.Drawing.Size(88, 84);
            this.btnPlusTwentyFiveCents.TabIndex = 14;
            this.btnPlusTwentyFiveCents.Tag = "0.25";
            this.btnPlusTwentyFiveCents.Text = "+$.25";
            this.btnPlusTwentyFiveCents.Click += new System.EventHandler(this.btnPlusTwentyFiveCents_Click);
            // 
            // btnPlus20
            // 
            this.btnPlus20.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus20.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlus20, 3);
            this.btnPlus20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlus20.Location = new System.Drawing.Point(286, 3);
            this.btnPlus20.Name = "btnPlus20";
            this.tablePanel3.SetRow(this.btnPlus20, 0);
            this.btnPlus20.Size = new System.Drawing.Size(88, 85);
            this.btnPlus20.TabIndex = 12;
            this.btnPlus20.Tag = "20";
            this.btnPlus20.Text = "+$20";
            this.btnPlus20.Click += new System.EventHandler(this.btnPlus20_Click);
            // 
            // btnPlusTenCents
            // 
            this.btnPlusTenCents.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlusTenCents.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlusTenCents, 2);
            this.btnPlusTenCents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlusTenCents.Location = new System.Drawing.Point(192, 185);
            this.btnPlusTenCents.Name = "btnPlusTenCents";
            this.tablePanel3.SetRow(this.btnPlusTenCents, 2);
            this.btnPlusTenCents.Size = new System.Drawing.Size(88, 84);
            this.btnPlusTenCents.TabIndex = 10;
            this.btnPlusTenCents.Tag = "0.10";
            this.btnPlusTenCents.Text = "+$.10";
            this.btnPlusTenCents.Click += new System.EventHandler(this.btnPlusTenCents_Click);
            // 
            // btnPlus10
            // 
            this.btnPlus10.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus10.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlus10, 2);
            this.btnPlus10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlus10.Location = new System.Drawing.Point(192, 3);
            this.btnPlus10.Name = "btnPlus10";
            this.tablePanel3.SetRow(this.btnPlus10, 0);
            this.btnPlus10.Size = new System.Drawing.Size(88, 85);
            this.btnPlus10.TabIndex = 8;
            this.btnPlus10.Tag = "10";
            this.btnPlus10.Text = "+$10";
            this.btnPlus10.Click += new System.EventHandler(this.btnPlus10_Click);
            // 
            // btnFiveCents
            // 
            this.btnFiveCents.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFiveCents.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnFiveCents, 1);
            this.btnFiveCents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFiveCents.Location = new System.Drawing.Point(97, 185);
            this.btnFiveCents.Name = "btnFiveCents";
            this.tablePanel3.SetRow(this.btnFiveCents, 2);
            this.btnFiveCents.Size = new System.Drawing.Size(88, 84);
            this.btnFiveCents.TabIndex = 6;
            this.btnFiveCents.Tag = "0.05";
            this.btnFiveCents.Text = "+$.05";
            this.btnFiveCents.Click += new System.EventHandler(this.btnFiveCents_Click);
            // 
            // btnPlusOneHundred
            // 
            this.btnPlusOneHundred.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlusOneHundred.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlusOneHundred, 1);
            this.btnPlusOneHundred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlusOneHundred.Location = new System.Drawing.Point(97, 94);
            this.btnPlusOneHundred.Name = "btnPlusOneHundred";
            this.tablePanel3.SetRow(this.btnPlusOneHundred, 1);
            this.btnPlusOneHundred.Size = new System.Drawing.Size(88, 85);
            this.btnPlusOneHundred.TabIndex = 5;
            this.btnPlusOneHundred.Tag = "100";
            this.btnPlusOneHundred.Text = "+$100";
            this.btnPlusOneHundred.Click += new System.EventHandler(this.btnPlusOneHundred_Click);
            // 
            // btnPlus5
            // 
            this.btnPlus5.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus5.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlus5, 1);
            this.btnPlus5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlus5.Location = new System.Drawing.Point(97, 3);
            this.btnPlus5.Name = "btnPlus5";
            this.tablePanel3.SetRow(this.btnPlus5, 0);
            this.btnPlus5.Size = new System.Drawing.Size(88, 85);
            this.btnPlus5.TabIndex = 4;
            this.btnPlus5.Tag = "5";
            this.btnPlus5.Text = "+$5";
            this.btnPlus5.Click += new System.EventHandler(this.btnPlus5_Click);
            // 
            // btnPlusOneCent
            // 
            this.btnPlusOneCent.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlusOneCent.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlusOneCent, 0);
            this.btnPlusOneCent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlusOneCent.Location = new System.Drawing.Point(3, 185);
            this.btnPlusOneCent.Name = "btnPlusOneCent";
            this.tablePanel3.SetRow(this.btnPlusOneCent, 2);
            this.btnPlusOneCent.Size = new System.Drawing.Size(88, 84);
            this.btnPlusOneCent.TabIndex = 2;
            this.btnPlusOneCent.Tag = "0.01";
            this.btnPlusOneCent.Text = "+$.01";
            this.btnPlusOneCent.Click += new System.EventHandler(this.btnPlusOneCent_Click);
            // 
            // btnPlus50
            // 
            this.btnPlus50.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus50.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlus50, 0);
            this.btnPlus50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlus50.Location = new System.Drawing.Point(3, 94);
            this.btnPlus50.Name = "btnPlus50";
            this.tablePanel3.SetRow(this.btnPlus50, 1);
            this.btnPlus50.Size = new System.Drawing.Size(88, 85);
            this.btnPlus50.TabIndex = 1;
            this.btnPlus50.Tag = "50";
            this.btnPlus50.Text = "+$50";
            this.btnPlus50.Click += new System.EventHandler(this.btnPlus50_Click);
            // 
            // btnPlus1
            // 
            this.btnPlus1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus1.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.btnPlus1, 0);
            this.btnPlus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlus1.Location = new System.Drawing.Point(3, 3);
            this.btnPlus1.Name = "btnPlus1";
            this.tablePanel3.SetRow(this.btnPlus1, 0);
            this.btnPlus1.Size = new System.Drawing.Size(88, 85);
            this.btnPlus1.TabIndex = 0;
            this.btnPlus1.Tag = "1";
            this.btnPlus1.Text = "+$1";
            this.btnPlus1.Click += new System.EventHandler(this.btnPlus1_Click);
            // 
            // tablePanel2
            // 
            this.tablePanel2.AutoSize = true;
            this.tablePanel1.SetColumn(this.tablePanel2, 0);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32.48F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 27.52F)});
            this.tablePanel1.SetColumnSpan(this.tablePanel2, 2);
            this.tablePanel2.Controls.Add(this.txtAmountReceived);
            this.tablePanel2.Controls.Add(this.labelControl2);
            this.tablePanel2.Controls.Add(this.labelControl1);
            this.tablePanel2.Controls.Add(this.txtAmountDue);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(3, 3);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetRow(this.tablePanel2, 0);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 43F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(709, 108);
            this.tablePanel2.TabIndex = 3;
            // 
            // txtAmountReceived
            // 
            this.tablePanel2.SetColumn(this.txtAmountReceived, 1);
            this.txtAmountReceived.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmountReceived.EditValue = "$0.00";
            this.txtAmountReceived.Enabled = false;
            this.txtAmountReceived.Location = new System.Drawing.Point(387, 57);
            this.txtAmountReceived.Name = "txtAmountReceived";
            this.txtAmountReceived.Properties.Appearance.BackColor = System.Drawing.Color.Green;
            this.txtAmountReceived.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountReceived.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtAmountReceived.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmountReceived.Properties.Appearance.Options.UseFont = true;
            this.txtAmountReceived.Properties.Appearance.Options.UseForeColor = true;
            this.txtAmountReceived.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAmountReceived.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAmountReceived.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Green;
            this.txtAmountReceived.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.txtAmountReceived.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAmountReceived.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAmountReceived.Properties.BeepOnError = false;
            this.txtAmountReceived.Properties.DisplayFormat.FormatString = "C";
            this.txtAmountReceived.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmountReceived.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmountReceived.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txtAmountReceived.Properties.MaskSettings.Set("mask", "c");
            this.txtAmountReceived.Properties.ReadOnly = true;
            this.tablePanel2.SetRow(this.txtAmountReceived, 1);
            this.txtAmountReceived.Size = new System.Drawing.Size(319, 48);
            this.txtAmountReceived.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.labelControl2, 0);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(3, 57);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel2.SetRow(this.labelControl2, 1);
            this.labelControl2.Size = new System.Drawing.Size(378, 48);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Amount Received";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel2.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(378, 48);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Amount Due";
            // 
            // txtAmountDue
            // 
            this.tablePanel2.SetColumn(this.txtAmountDue, 1);
            this.txtAmountDue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmountDue.EditValue = "$0.00";
            this.txtAmountDue.Enabled = false;
            this.txtAmountDue.Location = new System.Drawing.Point(387, 3);
            this.txtAmountDue.Name = "txtAmountDue";
            this.txtAmountDue.Properties.Appearance.BackColor = System.Drawing.Color.Red;
            this.txtAmountDue.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountDue.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtAmountDue.Properties.Appearance.Options.UseBackColor = true;
            this.txtAmountDue.Properties.Appearance.Options.UseFont = true;
            this.txtAmountDue.Properties.Appearance.Options.UseForeColor = true;
            this.txtAmountDue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAmountDue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtAmountDue.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Red;
            this.txtAmountDue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.txtAmountDue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAmountDue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAmountDue.Properties.BeepOnError = false;
            this.txtAmountDue.Properties.DisplayFormat.FormatString = "C";
            this.txtAmountDue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAmountDue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtAmountDue.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txtAmountDue.Properties.MaskSettings.Set("mask", "c");
            this.txtAmountDue.Properties.ReadOnly = true;
            this.tablePanel2.SetRow(this.txtAmountDue, 0);
            this.txtAmountDue.Size = new System.Drawing.Size(319, 48);
            this.txtAmountDue.TabIndex = 1;
            // 
            // groupKeypad
            // 
            this.groupKeypad.AutoSize = true;
            this.groupKeypad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel1.SetColumn(this.groupKeypad, 1);
            this.groupKeypad.Controls.Add(this.kaypad1);
            this.groupKeypad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupKeypad.Location = new System.Drawing.Point(390, 117);
            this.groupKeypad.Name = "groupKeypad";
            this.tablePanel1.SetRow(this.groupKeypad, 1);
            this.groupKeypad.Size = new System.Drawing.Size(322, 298);
            this.groupKeypad.TabIndex = 2;
            this.groupKeypad.Text = "Keypad";
            // 
            // kaypad1
            // 
            this.kaypad1.AutoSize = true;
            this.kaypad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kaypad1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kaypad1.Location = new System.Drawing.Point(2, 24);
            this.kaypad1.Name = "kaypad1";
            this.kaypad1.Size = new System.Drawing.Size(318, 272);
            this.kaypad1.TabIndex = 0;
            // 
            // OfflineCashTenderScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 418);
            this.ControlBox = false;
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OfflineCashTenderScreen.IconOptions.Icon")));
            this.Name = "OfflineCashTenderScreen";
            this.Text = "OfflineCashTenderScreen";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountReceived.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountDue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupKeypad)).EndInit();
            this.groupKeypad.ResumeLayout(false);
            this.groupKeypad.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.SimpleButton btnExact;
        private DevExpress.XtraEditors.SimpleButton btnPlusTwentyFiveCents;
        private DevExpress.XtraEditors.SimpleButton btnPlus20;
        private DevExpress.XtraEditors.SimpleButton btnPlusTenCents;
        private DevExpress.XtraEditors.SimpleButton btnPlus10;
        private DevExpress.XtraEditors.SimpleButton btnFiveCents;
        private DevExpress.XtraEditors.SimpleButton btnPlusOneHundred;
        private DevExpress.XtraEditors.SimpleButton btnPlus5;
        private DevExpress.XtraEditors.SimpleButton btnPlusOneCent;
        private DevExpress.XtraEditors.SimpleButton btnPlus50;
        private DevExpress.XtraEditors.SimpleButton btnPlus1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.TextEdit txtAmountReceived;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtAmountDue;
        private DevExpress.XtraEditors.GroupControl groupKeypad;
        private POS2_5.UserControls.Kaypad kaypad1;
    }
}
