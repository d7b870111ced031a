namespace POS2_5.Sales
{
    partial class Modern_ManagerOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnTillAdjust = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetTaxRate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCurrentDrawerTotal = new DevExpress.XtraEditors.SimpleButton();
            this.btnVoidTransaction = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmergencyExit = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new RT_CoreUi.Controls.SimpleButton_Danger(components);
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // stackPanel1
            // 
            this.stackPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.stackPanel1.AutoSize = true;
            this.stackPanel1.Controls.Add(btnCancel);
            this.stackPanel1.Controls.Add(this.btnTillAdjust);
            this.stackPanel1.Controls.Add(this.btnSetTaxRate);
            this.stackPanel1.Controls.Add(this.btnCurrentDrawerTotal);
            this.stackPanel1.Controls.Add(this.btnVoidTransaction);
            this.stackPanel1.Controls.Add(this.btnEmergencyExit);
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(12, 12);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(259, 268);
            this.stackPanel1.TabIndex = 0;
            //
            // btnCancel
            //
            btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnCancel.Appearance.Options.UseBackColor = true;
            btnCancel.Location = new System.Drawing.Point(32, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(194, 35);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnTillAdjust
            // 
            this.btnTillAdjust.Location = new System.Drawing.Point(32, 44);
            this.btnTillAdjust.Name = "btnTillAdjust";
            this.btnTillAdjust.Size = new System.Drawing.Size(194, 35);
            this.btnTillAdjust.TabIndex = 1;
            this.btnTillAdjust.Text = "Till Adjust";
            this.btnTillAdjust.Click += new System.EventHandler(this.btnTillAdjust_Click);
            // 
            // btnSetTaxRate
            // 
            this.btnSetTaxRate.Location = new System.Drawing.Point(32, 85);
            this.btnSetTaxRate.Name = "btnSetTaxRate";
            this.btnSetTaxRate.Size = new System.Drawing.Size(194, 35);
            this.btnSetTaxRate.TabIndex = 2;
            this.btnSetTaxRate.Text = "Select Tax Rate";
            this.btnSetTaxRate.Click += new System.EventHandler(this.btnSetTaxRate_Click);
            // 
            // btnCurrentDrawerTotal
            // 
            this.btnCurrentDrawerTotal.Location = new System.Drawing.Point(32, 126);
            this.btnCurrentDrawerTotal.Name = "btnCurrentDrawerTotal";
            this.btnCurrentDrawerTotal.Size = new System.Drawing.Size(194, 35);
            this.btnCurrentDrawerTotal.TabIndex = 3;
            this.btnCurrentDrawerTotal.Text = "Current Drawer Total";
            this.btnCurrentDrawerTotal.Click += new System.EventHandler(this.btnCurrentDrawerTotal_Click);
            // 
            // btnVoidTransaction
            // 
            this.btnVoidTransaction.Location = new System.Drawing.Point(32, 167);
            this.btnVoidTransaction.Name = "btnVoidTransaction";
            this.btnVoidTransaction.Size = new System.Drawing.Size(194, 35);
            this.btnVoidTransaction.TabIndex = 4;
            this.btnVoidTransaction.Text = "VOID Transaction";
            this.btnVoidTransaction.Click += new System.EventHandler(this.btnVoidTransaction_Click);
            // 
            // btnEmergencyExit
            // 
            this.btnEmergencyExit.Location = new System.Drawing.Point(32, 208);
            this.btnEmergencyExit.Name = "btnEmergencyExit";
            this.btnEmergencyExit.Size = new System.Drawing.Size(194, 35);
            this.btnEmergencyExit.TabIndex = 5;
            this.btnEmergencyExit.Text = "Emergency Exit (No Save)";
            this.btnEmergencyExit.Click += new System.EventHandler(this.btnEmergencyExit_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.stackPanel1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(283, 292);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // Modern_ManagerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 292);
            this.ControlBox = false;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "Modern_ManagerOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manager Options";
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Danger btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnTillAdjust;
        private DevExpress.XtraEditors.SimpleButton btnSetTaxRate;
        private DevExpress.XtraEditors.SimpleButton btnCurrentDrawerTotal;
        private DevExpress.XtraEditors.SimpleButton btnVoidTransaction;
        private DevExpress.XtraEditors.SimpleButton btnEmergencyExit;
    }
}
