namespace POS2_5.Kiosk
{
    partial class KioskPrompt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblLine1;
        private DevExpress.XtraEditors.LabelControl lblLine2;
        private DevExpress.XtraEditors.LabelControl lblLine3;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnOption1;
        private DevExpress.XtraEditors.SimpleButton btnOption2;
        private DevExpress.XtraEditors.SimpleButton btnOption3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KioskPrompt));
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            lblLine1 = new DevExpress.XtraEditors.LabelControl();
            lblLine2 = new DevExpress.XtraEditors.LabelControl();
            lblLine3 = new DevExpress.XtraEditors.LabelControl();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            btnOption3 = new DevExpress.XtraEditors.SimpleButton();
            btnOption2 = new DevExpress.XtraEditors.SimpleButton();
            btnOption1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.Appearance.Options.UseFont = true;
            lblTitle.Appearance.Options.UseTextOptions = true;
            lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            tablePanel1.SetColumn(lblTitle, 0);
            tablePanel1.SetColumnSpan(lblTitle, 4);
            lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTitle.Location = new System.Drawing.Point(3, 2);
            lblTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblTitle.Name = "lblTitle";
            tablePanel1.SetRow(lblTitle, 0);
            lblTitle.Size = new System.Drawing.Size(653, 19);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Title";
            // 
            // lblLine1
            // 
            lblLine1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLine1.Appearance.Options.UseFont = true;
            lblLine1.Appearance.Options.UseTextOptions = true;
            lblLine1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblLine1.AppearanceDisabled.Options.UseTextOptions = true;
            lblLine1.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine1.AppearanceHovered.Options.UseTextOptions = true;
            lblLine1.AppearanceHovered.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine1.AppearancePressed.Options.UseTextOptions = true;
            lblLine1.AppearancePressed.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            tablePanel1.SetColumn(lblLine1, 0);
            tablePanel1.SetColumnSpan(lblLine1, 4);
            lblLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLine1.Location = new System.Drawing.Point(3, 25);
            lblLine1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblLine1.Name = "lblLine1";
            tablePanel1.SetRow(lblLine1, 1);
            lblLine1.Size = new System.Drawing.Size(653, 16);
            lblLine1.TabIndex = 1;
            lblLine1.Text = "Line 1";
            lblLine1.Visible = false;
            // 
            // lblLine2
            // 
            lblLine2.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLine2.Appearance.Options.UseFont = true;
            lblLine2.Appearance.Options.UseTextOptions = true;
            lblLine2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblLine2.AppearanceDisabled.Options.UseTextOptions = true;
            lblLine2.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine2.AppearanceHovered.Options.UseTextOptions = true;
            lblLine2.AppearanceHovered.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine2.AppearancePressed.Options.UseTextOptions = true;
            lblLine2.AppearancePressed.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            tablePanel1.SetColumn(lblLine2, 0);
            tablePanel1.SetColumnSpan(lblLine2, 4);
            lblLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLine2.Location = new System.Drawing.Point(3, 45);
            lblLine2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblLine2.Name = "lblLine2";
            tablePanel1.SetRow(lblLine2, 2);
            lblLine2.Size = new System.Drawing.Size(653, 16);
            lblLine2.TabIndex = 2;
            lblLine2.Text = "Line 2";
            lblLine2.Visible = false;
            // 
            // lblLine3
            // 
            lblLine3.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLine3.Appearance.Options.UseFont = true;
            lblLine3.Appearance.Options.UseTextOptions = true;
            lblLine3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblLine3.AppearanceDisabled.Options.UseTextOptions = true;
            lblLine3.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine3.AppearanceHovered.Options.UseTextOptions = true;
            lblLine3.AppearanceHovered.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine3.AppearancePressed.Options.UseTextOptions = true;
            lblLine3.AppearancePressed.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lblLine3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            tablePanel1.SetColumn(lblLine3, 0);
            tablePanel1.SetColumnSpan(lblLine3, 4);
            lblLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLine3.Location = new System.Drawing.Point(3, 65);
            lblLine3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            lblLine3.Name = "lblLine3";
            tablePanel1.SetRow(lblLine3, 3);
            lblLine3.Size = new System.Drawing.Size(653, 16);
            lblLine3.TabIndex = 3;
            lblLine3.Text = "Line 3";
            lblLine3.Visible = false;
            // 
            // tablePanel1
            // 
            tablePanel1.AutoSize = true;
            tablePanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F) });
            tablePanel1.Controls.Add(btnOption3);
            tablePanel1.Controls.Add(btnOption2);
            tablePanel1.Controls.Add(btnOption1);
            tablePanel1.Controls.Add(lblTitle);
            tablePanel1.Controls.Add(lblLine3);
            tablePanel1.Controls.Add(lblLine1);
            tablePanel1.Controls.Add(lblLine2);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F) });
            tablePanel1.Size = new System.Drawing.Size(659, 147);
            tablePanel1.TabIndex = 4;
            // 
            // btnOption3
            // 
            btnOption3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnOption3.Appearance.Options.UseFont = true;
            btnOption3.AutoSize = true;
            tablePanel1.SetColumn(btnOption3, 2);
            btnOption3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnOption3.Location = new System.Drawing.Point(449, 109);
            btnOption3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnOption3.Name = "btnOption3";
            btnOption3.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            tablePanel1.SetRow(btnOption3, 5);
            btnOption3.Size = new System.Drawing.Size(207, 36);
            btnOption3.TabIndex = 2;
            btnOption3.Text = "Option - 3";
            btnOption3.Visible = false;
            btnOption3.Click += btnOption3_Click;
            // 
            // btnOption2
            // 
            btnOption2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnOption2.Appearance.Options.UseFont = true;
            btnOption2.AutoSize = true;
            tablePanel1.SetColumn(btnOption2, 1);
            btnOption2.Dock = System.Windows.Forms.DockStyle.Fill;
            btnOption2.Location = new System.Drawing.Point(237, 109);
            btnOption2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnOption2.Name = "btnOption2";
            btnOption2.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            tablePanel1.SetRow(btnOption2, 5);
            btnOption2.Size = new System.Drawing.Size(207, 36);
            btnOption2.TabIndex = 1;
            btnOption2.Text = "Option - 2";
            btnOption2.Visible = false;
            btnOption2.Click += btnOption2_Click;
            // 
            // btnOption1
            // 
            btnOption1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnOption1.Appearance.Options.UseFont = true;
            btnOption1.AutoSize = true;
            tablePanel1.SetColumn(btnOption1, 0);
            btnOption1.Dock = System.Windows.Forms.DockStyle.Fill;
            btnOption1.Location = new System.Drawing.Point(3, 109);
            btnOption1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            btnOption1.Name = "btnOption1";
            btnOption1.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            tablePanel1.SetRow(btnOption1, 5);
            btnOption1.Size = new System.Drawing.Size(228, 36);
            btnOption1.TabIndex = 0;
            btnOption1.Text = "Option - 1";
            btnOption1.Visible = false;
            btnOption1.Click += btnOption1_Click;
            // 
            // KioskPrompt
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(659, 147);
            ControlBox = false;
            Controls.Add(tablePanel1);
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("KioskPrompt.IconOptions.Icon");
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "KioskPrompt";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "KIOSK - MESSAGE";
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
