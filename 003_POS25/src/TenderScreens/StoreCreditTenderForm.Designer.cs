namespace POS2_5.TenderScreens
{
    using DevExpress.XtraEditors;
    using RT2_5.Models.Utilities;
    partial class StoreCreditTenderForm
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private UserControls.Kaypad kaypad1;
        private TextEdit txtAmount;
        private LabelControl labelControl1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreCreditTenderForm));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.kaypad1 = new POS2_5.UserControls.Kaypad();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel1.Controls.Add(this.kaypad1);
            this.tablePanel1.Controls.Add(this.txtAmount);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(325, 322);
            this.tablePanel1.TabIndex = 0;
            // 
            // kaypad1
            // 
            this.kaypad1.AutoSize = true;
            this.kaypad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel1.SetColumn(this.kaypad1, 0);
            this.tablePanel1.SetColumnSpan(this.kaypad1, 2);
            this.kaypad1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kaypad1.Location = new System.Drawing.Point(3, 45);
            this.kaypad1.Name = "kaypad1";
            this.tablePanel1.SetRow(this.kaypad1, 1);
            this.kaypad1.Size = new System.Drawing.Size(319, 274);
            this.kaypad1.TabIndex = 4;
            // 
            // txtAmount
            // 
            this.tablePanel1.SetColumn(this.txtAmount, 1);
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmount.Location = new System.Drawing.Point(59, 3);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Properties.Appearance.Options.UseFont = true;
            this.txtAmount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtAmount.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtAmount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAmount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAmount.Properties.ReadOnly = true;
            this.txtAmount.Properties.UseReadOnlyAppearance = false;
            this.tablePanel1.SetRow(this.txtAmount, 0);
            this.txtAmount.Size = new System.Drawing.Size(263, 36);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(50, 36);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Amount";
            // 
            // StoreCreditTenderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 322);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("StoreCreditTenderForm.IconOptions.Icon")));
            this.MaximumSize = new System.Drawing.Size(333, 358);
            this.MinimumSize = new System.Drawing.Size(333, 358);
            this.Name = "StoreCreditTenderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Store Credit Amount";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
