namespace POS2_5.EpsClasses
{
    partial class AddOrUpdateEpsConfig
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
            this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendParams = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnResetDevice = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.btnShift4_GetAccessToken = new RT_CoreUi.Controls.SimpleButton_Question(this.components);
            this.pgEpsSettings = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
            this.stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgEpsSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // stackPanel1
            // 
            this.stackPanel1.Controls.Add(this.btnClose);
            this.stackPanel1.Controls.Add(this.btnSave);
            this.stackPanel1.Controls.Add(this.btnSendParams);
            this.stackPanel1.Controls.Add(this.btnResetDevice);
            this.stackPanel1.Controls.Add(this.btnShift4_GetAccessToken);
            this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            this.stackPanel1.Location = new System.Drawing.Point(570, 0);
            this.stackPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stackPanel1.Name = "stackPanel1";
            this.stackPanel1.Size = new System.Drawing.Size(142, 460);
            this.stackPanel1.TabIndex = 21;
            // 
            // btnClose
            // 
            this.btnClose.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseBackColor = true;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(7, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(127, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(7, 30);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(127, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSendParams
            // 
            this.btnSendParams.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
            this.btnSendParams.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendParams.Appearance.Options.UseBackColor = true;
            this.btnSendParams.Appearance.Options.UseFont = true;
            this.btnSendParams.Location = new System.Drawing.Point(7, 58);
            this.btnSendParams.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendParams.Name = "btnSendParams";
            this.btnSendParams.Size = new System.Drawing.Size(127, 24);
            this.btnSendParams.TabIndex = 6;
            this.btnSendParams.Text = "Send Params";
            this.btnSendParams.Click += new System.EventHandler(this.btnSendParams_Click);
            // 
            // btnResetDevice
            // 
            this.btnResetDevice.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
            this.btnResetDevice.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetDevice.Appearance.Options.UseBackColor = true;
            this.btnResetDevice.Appearance.Options.UseFont = true;
            this.btnResetDevice.Location = new System.Drawing.Point(7, 86);
            this.btnResetDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnResetDevice.Name = "btnResetDevice";
            this.btnResetDevice.Size = new System.Drawing.Size(127, 24);
            this.btnResetDevice.TabIndex = 7;
            this.btnResetDevice.Text = "Reset Device";
            this.btnResetDevice.Click += new System.EventHandler(this.btnResetDevice_Click);
            // 
            // btnShift4_GetAccessToken
            // 
            this.btnShift4_GetAccessToken.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
            this.btnShift4_GetAccessToken.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShift4_GetAccessToken.Appearance.Options.UseBackColor = true;
            this.btnShift4_GetAccessToken.Appearance.Options.UseFont = true;
            this.btnShift4_GetAccessToken.Location = new System.Drawing.Point(7, 114);
            this.btnShift4_GetAccessToken.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnShift4_GetAccessToken.Name = "btnShift4_GetAccessToken";
            this.btnShift4_GetAccessToken.Size = new System.Drawing.Size(127, 24);
            this.btnShift4_GetAccessToken.TabIndex = 8;
            this.btnShift4_GetAccessToken.Text = "Get AccessToken";
            this.btnShift4_GetAccessToken.Visible = false;
            this.btnShift4_GetAccessToken.Click += new System.EventHandler(this.btnShift4_GetAccessToken_Click);
            // 
            // pgEpsSettings
            // 
            this.pgEpsSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgEpsSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.pgEpsSettings.Location = new System.Drawing.Point(12, 12);
            this.pgEpsSettings.Name = "pgEpsSettings";
            this.pgEpsSettings.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.pgEpsSettings.Size = new System.Drawing.Size(552, 436);
            this.pgEpsSettings.TabIndex = 22;
            // 
            // AddOrUpdateEpsConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 460);
            this.Controls.Add(this.pgEpsSettings);
            this.Controls.Add(this.stackPanel1);
            this.Name = "AddOrUpdateEpsConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit EPS Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
            this.stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgEpsSettings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Question btnSendParams;
        private RT_CoreUi.Controls.SimpleButton_Question btnResetDevice;
        private RT_CoreUi.Controls.SimpleButton_Question btnShift4_GetAccessToken;
        private DevExpress.XtraVerticalGrid.PropertyGridControl pgEpsSettings;
    }
}
