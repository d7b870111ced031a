namespace POS2_5.EpsClasses
{
    partial class EpsResponseForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpsResponseForm));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lblTransNum = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeStamp = new DevExpress.XtraEditors.LabelControl();
            this.lblCardLast4 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblReasonText = new DevExpress.XtraEditors.LabelControl();
            this.lblCmdStatus = new DevExpress.XtraEditors.LabelControl();
            this.timerAutoClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel1.Controls.Add(this.lblTransNum);
            this.tablePanel1.Controls.Add(this.lblTimeStamp);
            this.tablePanel1.Controls.Add(this.lblCardLast4);
            this.tablePanel1.Controls.Add(this.btnClose);
            this.tablePanel1.Controls.Add(this.lblReasonText);
            this.tablePanel1.Controls.Add(this.lblCmdStatus);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 40F)});
            this.tablePanel1.Size = new System.Drawing.Size(292, 173);
            this.tablePanel1.TabIndex = 0;
            // 
            // lblTransNum
            // 
            this.lblTransNum.Appearance.Options.UseTextOptions = true;
            this.lblTransNum.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblTransNum, 0);
            this.lblTransNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransNum.Location = new System.Drawing.Point(3, 107);
            this.lblTransNum.Name = "lblTransNum";
            this.tablePanel1.SetRow(this.lblTransNum, 4);
            this.lblTransNum.Size = new System.Drawing.Size(286, 20);
            this.lblTransNum.TabIndex = 5;
            this.lblTransNum.Text = "lblTransNum";
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.Appearance.Options.UseTextOptions = true;
            this.lblTimeStamp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblTimeStamp, 0);
            this.lblTimeStamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTimeStamp.Location = new System.Drawing.Point(3, 81);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.tablePanel1.SetRow(this.lblTimeStamp, 3);
            this.lblTimeStamp.Size = new System.Drawing.Size(286, 20);
            this.lblTimeStamp.TabIndex = 4;
            this.lblTimeStamp.Text = "lblTimeStamp";
            // 
            // lblCardLast4
            // 
            this.lblCardLast4.Appearance.Options.UseTextOptions = true;
            this.lblCardLast4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblCardLast4, 0);
            this.lblCardLast4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCardLast4.Location = new System.Drawing.Point(3, 55);
            this.lblCardLast4.Name = "lblCardLast4";
            this.tablePanel1.SetRow(this.lblCardLast4, 2);
            this.lblCardLast4.Size = new System.Drawing.Size(286, 20);
            this.lblCardLast4.TabIndex = 3;
            this.lblCardLast4.Text = "lblCardLast4";
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnClose, 0);
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Location = new System.Drawing.Point(3, 133);
            this.btnClose.Name = "btnClose";
            this.tablePanel1.SetRow(this.btnClose, 6);
            this.btnClose.Size = new System.Drawing.Size(286, 37);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblReasonText
            // 
            this.lblReasonText.Appearance.Options.UseTextOptions = true;
            this.lblReasonText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblReasonText, 0);
            this.lblReasonText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReasonText.Location = new System.Drawing.Point(3, 29);
            this.lblReasonText.Name = "lblReasonText";
            this.tablePanel1.SetRow(this.lblReasonText, 1);
            this.lblReasonText.Size = new System.Drawing.Size(286, 20);
            this.lblReasonText.TabIndex = 1;
            this.lblReasonText.Text = "lblReasonText";
            // 
            // lblCmdStatus
            // 
            this.lblCmdStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblCmdStatus.Appearance.Options.UseFont = true;
            this.lblCmdStatus.Appearance.Options.UseTextOptions = true;
            this.lblCmdStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblCmdStatus, 0);
            this.lblCmdStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCmdStatus.Location = new System.Drawing.Point(3, 3);
            this.lblCmdStatus.Name = "lblCmdStatus";
            this.tablePanel1.SetRow(this.lblCmdStatus, 0);
            this.lblCmdStatus.Size = new System.Drawing.Size(286, 20);
            this.lblCmdStatus.TabIndex = 0;
            this.lblCmdStatus.Text = "lblCmdStatus";
            // 
            // timerAutoClose
            // 
            this.timerAutoClose.Interval = 3000;
            this.timerAutoClose.Tick += new System.EventHandler(this.timerAutoClose_Tick);
            // 
            // EpsResponseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 173);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EpsResponseForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EpsResponseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EPS Response";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EpsResponseForm_FormClosing);
            this.Load += new System.EventHandler(this.EpsResponseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblReasonText;
        private DevExpress.XtraEditors.LabelControl lblCmdStatus;
        private DevExpress.XtraEditors.LabelControl lblTransNum;
        private DevExpress.XtraEditors.LabelControl lblTimeStamp;
        private DevExpress.XtraEditors.LabelControl lblCardLast4;
        private System.Windows.Forms.Timer timerAutoClose;
    }
}
