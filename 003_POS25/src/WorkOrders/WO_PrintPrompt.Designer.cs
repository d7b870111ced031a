namespace POS2_5.WorkOrders
{
    partial class WO_PrintPrompt
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WO_PrintPrompt));
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnBuildPrintout = new DevExpress.XtraEditors.SimpleButton();
            btnPrintTSR = new DevExpress.XtraEditors.SimpleButton();
            btnWOCHIT = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // stackPanel1
            // 
            stackPanel1.AutoSize = true;
            stackPanel1.Controls.Add(btnPrint);
            stackPanel1.Controls.Add(btnBuildPrintout);
            stackPanel1.Controls.Add(btnPrintTSR);
            stackPanel1.Controls.Add(btnWOCHIT);
            stackPanel1.Controls.Add(btnCancel);
            stackPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(0, 0);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new System.Drawing.Size(207, 320);
            stackPanel1.TabIndex = 0;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnPrint.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPrint.Appearance.Options.UseFont = true;
            btnPrint.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnPrint.AppearanceDisabled.Options.UseFont = true;
            btnPrint.ImageOptions.SvgImage = Properties.Resources.print;
            btnPrint.Location = new System.Drawing.Point(4, 1);
            btnPrint.Margin = new System.Windows.Forms.Padding(1);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(198, 61);
            btnPrint.TabIndex = 26;
            btnPrint.Text = "Print Full WO Doc";
            btnPrint.ToolTip = "Print Work Order";
            btnPrint.Click += btnPrint_Click;
            // 
            // btnBuildPrintout
            // 
            btnBuildPrintout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBuildPrintout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnBuildPrintout.Appearance.Options.UseFont = true;
            btnBuildPrintout.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnBuildPrintout.AppearanceDisabled.Options.UseFont = true;
            btnBuildPrintout.ImageOptions.SvgImage = Properties.Resources.namemanager;
            btnBuildPrintout.Location = new System.Drawing.Point(4, 64);
            btnBuildPrintout.Margin = new System.Windows.Forms.Padding(1);
            btnBuildPrintout.Name = "btnBuildPrintout";
            btnBuildPrintout.Size = new System.Drawing.Size(198, 61);
            btnBuildPrintout.TabIndex = 27;
            btnBuildPrintout.Text = "Print WO Item Tag";
            btnBuildPrintout.ToolTip = "Print Work Order Item Tag";
            btnBuildPrintout.Click += btnBuildPrintout_Click;
            // 
            // btnPrintTSR
            // 
            btnPrintTSR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnPrintTSR.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPrintTSR.Appearance.Options.UseFont = true;
            btnPrintTSR.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnPrintTSR.AppearanceDisabled.Options.UseFont = true;
            btnPrintTSR.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrintTSR.ImageOptions.Image");
            btnPrintTSR.Location = new System.Drawing.Point(4, 127);
            btnPrintTSR.Margin = new System.Windows.Forms.Padding(1);
            btnPrintTSR.Name = "btnPrintTSR";
            btnPrintTSR.Size = new System.Drawing.Size(198, 61);
            btnPrintTSR.TabIndex = 28;
            btnPrintTSR.Text = "Print TSR";
            btnPrintTSR.ToolTip = "Print Products and Images";
            btnPrintTSR.Click += btnPrintTSR_Click;
            // 
            // btnWOCHIT
            // 
            btnWOCHIT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnWOCHIT.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnWOCHIT.Appearance.Options.UseFont = true;
            btnWOCHIT.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnWOCHIT.AppearanceDisabled.Options.UseFont = true;
            btnWOCHIT.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnWOCHIT.ImageOptions.Image");
            btnWOCHIT.Location = new System.Drawing.Point(4, 190);
            btnWOCHIT.Margin = new System.Windows.Forms.Padding(1);
            btnWOCHIT.Name = "btnWOCHIT";
            btnWOCHIT.Size = new System.Drawing.Size(198, 61);
            btnWOCHIT.TabIndex = 29;
            btnWOCHIT.Text = "Print WO CHIT";
            btnWOCHIT.ToolTip = "Print Products and Images";
            btnWOCHIT.Click += btnWOCHIT_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Appearance.Options.UseBackColor = true;
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnCancel.AppearanceDisabled.Options.UseFont = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnCancel.ImageOptions.Image");
            btnCancel.Location = new System.Drawing.Point(4, 253);
            btnCancel.Margin = new System.Windows.Forms.Padding(1);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(198, 61);
            btnCancel.TabIndex = 30;
            btnCancel.Text = "Cancel";
            btnCancel.ToolTip = "Print Products and Images";
            // 
            // WO_PrintPrompt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(207, 320);
            ControlBox = false;
            Controls.Add(stackPanel1);
            Name = "WO_PrintPrompt";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public WOPrintOptionEnums Result { get; set; }
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnBuildPrintout;
        private DevExpress.XtraEditors.SimpleButton btnPrintTSR;
        private DevExpress.XtraEditors.SimpleButton btnWOCHIT;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
