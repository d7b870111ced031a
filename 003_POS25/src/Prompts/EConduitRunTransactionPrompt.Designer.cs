namespace POS2_5.Prompts
{
    partial class EConduitRunTransactionPrompt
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblResultCodeVal = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.bgwRunTransaction = new System.ComponentModel.BackgroundWorker();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.timerStopwatch = new System.Windows.Forms.Timer(this.components);
            this.lblStopwatchDisplay = new DevExpress.XtraEditors.LabelControl();
            this.lblCheckStatusResult = new DevExpress.XtraEditors.LabelControl();
            this.btnCheckStatus = new RT_CoreUi.Controls.SimpleButton_Primary(this.components);
            this.bgwCheckStatus = new System.ComponentModel.BackgroundWorker();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(314, 29);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Proccessing Credit Card Transaction";
            // 
            // lblResultCodeVal
            // 
            this.lblResultCodeVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResultCodeVal.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultCodeVal.Appearance.Options.UseFont = true;
            this.lblResultCodeVal.Appearance.Options.UseTextOptions = true;
            this.lblResultCodeVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblResultCodeVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblResultCodeVal.Location = new System.Drawing.Point(0, 71);
            this.lblResultCodeVal.Name = "lblResultCodeVal";
            this.lblResultCodeVal.Size = new System.Drawing.Size(314, 21);
            this.lblResultCodeVal.TabIndex = 2;
            this.lblResultCodeVal.Text = "Result Code:";
            this.lblResultCodeVal.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(2, 27);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(312, 25);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Check Terminal Now";
            // 
            // bgwRunTransaction
            // 
            this.bgwRunTransaction.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRunTransaction_DoWork);
            this.bgwRunTransaction.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRunTransaction_RunWorkerCompleted);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnBack.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Appearance.Options.UseBackColor = true;
            this.btnBack.Appearance.Options.UseFont = true;
            this.btnBack.Location = new System.Drawing.Point(0, 114);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(86, 35);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "Back";
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // timerStopwatch
            // 
            this.timerStopwatch.Interval = 1000;
            this.timerStopwatch.Tick += new System.EventHandler(this.timerStopwatch_Tick);
            // 
            // lblStopwatchDisplay
            // 
            this.lblStopwatchDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStopwatchDisplay.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopwatchDisplay.Appearance.Options.UseFont = true;
            this.lblStopwatchDisplay.Appearance.Options.UseTextOptions = true;
            this.lblStopwatchDisplay.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStopwatchDisplay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStopwatchDisplay.Location = new System.Drawing.Point(0, 52);
            this.lblStopwatchDisplay.Name = "lblStopwatchDisplay";
            this.lblStopwatchDisplay.Size = new System.Drawing.Size(314, 17);
            this.lblStopwatchDisplay.TabIndex = 6;
            this.lblStopwatchDisplay.Text = "Time waiting for a reply:";
            // 
            // lblCheckStatusResult
            // 
            this.lblCheckStatusResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckStatusResult.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckStatusResult.Appearance.Options.UseFont = true;
            this.lblCheckStatusResult.Appearance.Options.UseTextOptions = true;
            this.lblCheckStatusResult.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCheckStatusResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCheckStatusResult.Location = new System.Drawing.Point(-7, 94);
            this.lblCheckStatusResult.Name = "lblCheckStatusResult";
            this.lblCheckStatusResult.Size = new System.Drawing.Size(328, 17);
            this.lblCheckStatusResult.TabIndex = 7;
            this.lblCheckStatusResult.Text = "--";
            this.lblCheckStatusResult.Visible = false;
            // 
            // btnCheckStatus
            // 
            this.btnCheckStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckStatus.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnCheckStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCheckStatus.Appearance.Options.UseBackColor = true;
            this.btnCheckStatus.Appearance.Options.UseFont = true;
            this.btnCheckStatus.Location = new System.Drawing.Point(89, 114);
            this.btnCheckStatus.Name = "btnCheckStatus";
            this.btnCheckStatus.Size = new System.Drawing.Size(187, 35);
            this.btnCheckStatus.TabIndex = 8;
            this.btnCheckStatus.Text = "Check Transaction Status";
            this.btnCheckStatus.Visible = false;
            this.btnCheckStatus.Click += new System.EventHandler(this.btnCheckStatus_Click);
            // 
            // bgwCheckStatus
            // 
            this.bgwCheckStatus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCheckStatus_DoWork);
            this.bgwCheckStatus.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCheckStatus_RunWorkerCompleted);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "One Moment";
            this.progressPanel1.Description = "Checking Status...";
            this.progressPanel1.Location = new System.Drawing.Point(282, 114);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(32, 35);
            this.progressPanel1.TabIndex = 9;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // EConduitRunTransactionPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 149);
            this.ControlBox = false;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.lblCheckStatusResult);
            this.Controls.Add(this.lblResultCodeVal);
            this.Controls.Add(this.btnCheckStatus);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStopwatchDisplay);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EConduitRunTransactionPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblResultCodeVal;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.ComponentModel.BackgroundWorker bgwRunTransaction;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private System.Windows.Forms.Timer timerStopwatch;
        private DevExpress.XtraEditors.LabelControl lblStopwatchDisplay;
        private DevExpress.XtraEditors.LabelControl lblCheckStatusResult;
        private RT_CoreUi.Controls.SimpleButton_Primary btnCheckStatus;
        private System.ComponentModel.BackgroundWorker bgwCheckStatus;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
