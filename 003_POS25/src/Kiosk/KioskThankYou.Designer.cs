using DevExpress.Utils.Layout;

namespace POS2_5.Kiosk
{
    partial class KioskThankYou
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl lblThanks;
        private DevExpress.XtraEditors.LabelControl labelControl1;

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
            tablePanel1 = new TablePanel();
            lblThanks = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new TablePanelColumn[] { new TablePanelColumn(TablePanelEntityStyle.Relative, 50F), new TablePanelColumn(TablePanelEntityStyle.Absolute, 252F), new TablePanelColumn(TablePanelEntityStyle.Relative, 50F) });
            tablePanel1.Controls.Add(labelControl1);
            tablePanel1.Controls.Add(lblThanks);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new TablePanelRow[] { new TablePanelRow(TablePanelEntityStyle.Relative, 50F), new TablePanelRow(TablePanelEntityStyle.Absolute, 26F), new TablePanelRow(TablePanelEntityStyle.Absolute, 50F), new TablePanelRow(TablePanelEntityStyle.Relative, 50F) });
            tablePanel1.Size = new System.Drawing.Size(749, 539);
            tablePanel1.TabIndex = 0;
            // 
            // lblThanks
            // 
            lblThanks.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblThanks.Appearance.Options.UseFont = true;
            lblThanks.Appearance.Options.UseTextOptions = true;
            lblThanks.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel1.SetColumn(lblThanks, 1);
            lblThanks.Dock = System.Windows.Forms.DockStyle.Fill;
            lblThanks.Location = new System.Drawing.Point(252, 275);
            lblThanks.Name = "lblThanks";
            tablePanel1.SetRow(lblThanks, 2);
            lblThanks.Size = new System.Drawing.Size(246, 32);
            lblThanks.TabIndex = 0;
            lblThanks.Text = "Thank you!";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel1.SetColumn(labelControl1, 1);
            labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl1.Location = new System.Drawing.Point(252, 232);
            labelControl1.Name = "labelControl1";
            tablePanel1.SetRow(labelControl1, 1);
            labelControl1.Size = new System.Drawing.Size(246, 37);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Payment Received!";
            // 
            // KioskThankYou
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(749, 539);
            ControlBox = false;
            Controls.Add(tablePanel1);
            Name = "KioskThankYou";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
