namespace POS2_5.SettingsForms
{
    partial class DebugSettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugSettingsForm));
            this.bsLoggingLevels = new System.Windows.Forms.BindingSource(this.components);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.chkTaxExemptUnder = new DevExpress.XtraEditors.CheckEdit();
            this.spinExemptUnder = new DevExpress.XtraEditors.SpinEdit();
            this.chkEnforceVarMinPrice = new DevExpress.XtraEditors.CheckEdit();
            this.btnFetchCompanyInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnFetchInvGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnFetchWorkstation = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoggingLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExemptUnder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExemptUnder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnforceVarMinPrice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bsLoggingLevels
            // 
            this.bsLoggingLevels.DataSource = typeof(EntityServices.ViewModels.GeneralLookupViewModel);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            this.btnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(12, 217);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(321, 37);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkTaxExemptUnder
            // 
            this.chkTaxExemptUnder.Location = new System.Drawing.Point(12, 28);
            this.chkTaxExemptUnder.Name = "chkTaxExemptUnder";
            this.chkTaxExemptUnder.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkTaxExemptUnder.Properties.Appearance.Options.UseFont = true;
            this.chkTaxExemptUnder.Properties.Caption = "Use Tax Exempt Under Override  :";
            this.chkTaxExemptUnder.Size = new System.Drawing.Size(268, 21);
            this.chkTaxExemptUnder.TabIndex = 12;
            // 
            // spinExemptUnder
            // 
            this.spinExemptUnder.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinExemptUnder.Location = new System.Drawing.Point(243, 21);
            this.spinExemptUnder.Name = "spinExemptUnder";
            this.spinExemptUnder.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.spinExemptUnder.Properties.Appearance.Options.UseFont = true;
            this.spinExemptUnder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinExemptUnder.Properties.MaskSettings.Set("mask", "c");
            this.spinExemptUnder.Properties.UseMaskAsDisplayFormat = true;
            this.spinExemptUnder.Size = new System.Drawing.Size(90, 36);
            this.spinExemptUnder.TabIndex = 13;
            // 
            // chkEnforceVarMinPrice
            // 
            this.chkEnforceVarMinPrice.Location = new System.Drawing.Point(10, 63);
            this.chkEnforceVarMinPrice.Name = "chkEnforceVarMinPrice";
            this.chkEnforceVarMinPrice.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkEnforceVarMinPrice.Properties.Appearance.Options.UseFont = true;
            this.chkEnforceVarMinPrice.Properties.Caption = "Enforce Variable Min Price";
            this.chkEnforceVarMinPrice.Size = new System.Drawing.Size(268, 21);
            this.chkEnforceVarMinPrice.TabIndex = 20;
            // 
            // btnFetchCompanyInfo
            // 
            this.btnFetchCompanyInfo.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnFetchCompanyInfo.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFetchCompanyInfo.Appearance.Options.UseBackColor = true;
            this.btnFetchCompanyInfo.Appearance.Options.UseFont = true;
            this.btnFetchCompanyInfo.Location = new System.Drawing.Point(12, 90);
            this.btnFetchCompanyInfo.Name = "btnFetchCompanyInfo";
            this.btnFetchCompanyInfo.Size = new System.Drawing.Size(321, 35);
            this.btnFetchCompanyInfo.TabIndex = 23;
            this.btnFetchCompanyInfo.Text = "Fetch CompanyInfo";
            this.btnFetchCompanyInfo.Click += new System.EventHandler(this.btnFetchCompanyInfo_Click);
            // 
            // btnFetchInvGroup
            // 
            this.btnFetchInvGroup.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnFetchInvGroup.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFetchInvGroup.Appearance.Options.UseBackColor = true;
            this.btnFetchInvGroup.Appearance.Options.UseFont = true;
            this.btnFetchInvGroup.Location = new System.Drawing.Point(12, 131);
            this.btnFetchInvGroup.Name = "btnFetchInvGroup";
            this.btnFetchInvGroup.Size = new System.Drawing.Size(321, 37);
            this.btnFetchInvGroup.TabIndex = 24;
            this.btnFetchInvGroup.Text = "Fetch InvGroup";
            this.btnFetchInvGroup.Click += new System.EventHandler(this.btnFetchInvGroup_Click);
            // 
            // btnFetchWorkstation
            // 
            this.btnFetchWorkstation.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            this.btnFetchWorkstation.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFetchWorkstation.Appearance.Options.UseBackColor = true;
            this.btnFetchWorkstation.Appearance.Options.UseFont = true;
            this.btnFetchWorkstation.Location = new System.Drawing.Point(12, 172);
            this.btnFetchWorkstation.Name = "btnFetchWorkstation";
            this.btnFetchWorkstation.Size = new System.Drawing.Size(321, 37);
            this.btnFetchWorkstation.TabIndex = 25;
            this.btnFetchWorkstation.Text = "Fetch Workstation";
            this.btnFetchWorkstation.Click += new System.EventHandler(this.btnFetchWorkstation_Click);
            // 
            // DebugSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 266);
            this.Controls.Add(this.btnFetchWorkstation);
            this.Controls.Add(this.btnFetchInvGroup);
            this.Controls.Add(this.btnFetchCompanyInfo);
            this.Controls.Add(this.chkEnforceVarMinPrice);
            this.Controls.Add(this.spinExemptUnder);
            this.Controls.Add(this.chkTaxExemptUnder);
            this.Controls.Add(this.btnSave);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DebugSettingsForm.IconOptions.Icon")));
            this.Name = "DebugSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DebugSettings";
            ((System.ComponentModel.ISupportInitialize)(this.bsLoggingLevels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaxExemptUnder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExemptUnder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnforceVarMinPrice.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bsLoggingLevels;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.CheckEdit chkTaxExemptUnder;
        private DevExpress.XtraEditors.SpinEdit spinExemptUnder;
        private DevExpress.XtraEditors.CheckEdit chkEnforceVarMinPrice;
        private DevExpress.XtraEditors.SimpleButton btnFetchCompanyInfo;
        private DevExpress.XtraEditors.SimpleButton btnFetchInvGroup;
        private DevExpress.XtraEditors.SimpleButton btnFetchWorkstation;
    }
}
