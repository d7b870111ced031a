namespace POS2_5.TenderScreens
{
    partial class CheckTenderForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckTenderForm));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.kaypad1 = new POS2_5.UserControls.Kaypad();
            this.txtCheckNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.lblCheckNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 96F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel1.Controls.Add(this.kaypad1);
            this.tablePanel1.Controls.Add(this.txtCheckNumber);
            this.tablePanel1.Controls.Add(this.txtAmount);
            this.tablePanel1.Controls.Add(this.lblCheckNumber);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(325, 361);
            this.tablePanel1.TabIndex = 0;
            // 
            // kaypad1
            // 
            this.kaypad1.AutoSize = true;
            this.kaypad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel1.SetColumn(this.kaypad1, 0);
            this.tablePanel1.SetColumnSpan(this.kaypad1, 2);
            this.kaypad1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kaypad1.Location = new System.Drawing.Point(3, 87);
            this.kaypad1.Name = "kaypad1";
            this.tablePanel1.SetRow(this.kaypad1, 2);
            this.kaypad1.Size = new System.Drawing.Size(319, 271);
            this.kaypad1.TabIndex = 4;
            // 
            // txtCheckNumber
            // 
            this.tablePanel1.SetColumn(this.txtCheckNumber, 1);
            this.txtCheckNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCheckNumber.Location = new System.Drawing.Point(99, 45);
            this.txtCheckNumber.Name = "txtCheckNumber";
            this.txtCheckNumber.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCheckNumber.Properties.Appearance.Options.UseFont = true;
            this.tablePanel1.SetRow(this.txtCheckNumber, 1);
            this.txtCheckNumber.Size = new System.Drawing.Size(223, 36);
            this.txtCheckNumber.TabIndex = 3;
            this.txtCheckNumber.Enter += new System.EventHandler(this.txtCheckNumber_Enter);
            // 
            // txtAmount
            // 
            this.tablePanel1.SetColumn(this.txtAmount, 1);
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmount.Location = new System.Drawing.Point(99, 3);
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
            this.txtAmount.Size = new System.Drawing.Size(223, 36);
            this.txtAmount.TabIndex = 1;
            this.txtAmount.Enter += new System.EventHandler(this.txtAmount_Enter);
            // 
            // lblCheckNumber
            // 
            this.lblCheckNumber.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckNumber.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblCheckNumber, 0);
            this.lblCheckNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCheckNumber.Location = new System.Drawing.Point(3, 45);
            this.lblCheckNumber.Name = "lblCheckNumber";
            this.tablePanel1.SetRow(this.lblCheckNumber, 1);
            this.lblCheckNumber.Size = new System.Drawing.Size(90, 36);
            this.lblCheckNumber.TabIndex = 2;
            this.lblCheckNumber.Text = "Check Number";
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
            this.labelControl1.Size = new System.Drawing.Size(90, 36);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Amount";
            // 
            // CheckTenderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 361);
            this.Controls.Add(this.tablePanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CheckTenderForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(333, 397);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(333, 397);
            this.Name = "CheckTenderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Check Information";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private UserControls.Kaypad kaypad1;
        private DevExpress.XtraEditors.TextEdit txtCheckNumber;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.LabelControl lblCheckNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
