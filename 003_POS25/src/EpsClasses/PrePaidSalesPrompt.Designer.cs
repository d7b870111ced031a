namespace POS2_5.EpsClasses
{
    partial class PrePaidSalesPrompt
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
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrePaidSalesPrompt));
            tileControlClerkOptions = new DevExpress.XtraEditors.TileControl();
            tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            tileIssue = new DevExpress.XtraEditors.TileItem();
            tileReload = new DevExpress.XtraEditors.TileItem();
            tileBalance = new DevExpress.XtraEditors.TileItem();
            tileClose = new DevExpress.XtraEditors.TileItem();
            SuspendLayout();
            // 
            // tileControlClerkOptions
            // 
            tileControlClerkOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            tileControlClerkOptions.Groups.Add(tileGroup2);
            tileControlClerkOptions.Location = new System.Drawing.Point(0, 0);
            tileControlClerkOptions.MaxId = 33;
            tileControlClerkOptions.Name = "tileControlClerkOptions";
            tileControlClerkOptions.Padding = new System.Windows.Forms.Padding(17, 18, 17, 18);
            tileControlClerkOptions.SelectionColor = System.Drawing.Color.Red;
            tileControlClerkOptions.ShowText = true;
            tileControlClerkOptions.Size = new System.Drawing.Size(392, 425);
            tileControlClerkOptions.TabIndex = 1;
            tileControlClerkOptions.Text = "Gift Card Options";
            // 
            // tileGroup2
            // 
            tileGroup2.Items.Add(tileIssue);
            tileGroup2.Items.Add(tileReload);
            tileGroup2.Items.Add(tileBalance);
            tileGroup2.Items.Add(tileClose);
            tileGroup2.Name = "tileGroup2";
            // 
            // tileIssue
            // 
            tileIssue.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            tileIssue.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement1.Text = "Issue New Gift Card";
            tileIssue.Elements.Add(tileItemElement1);
            tileIssue.Id = 1;
            tileIssue.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tileIssue.Name = "tileIssue";
            tileIssue.ItemClick += tileIssue_ItemClick;
            // 
            // tileReload
            // 
            tileReload.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            tileReload.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement2.Text = "Reload Gift Card";
            tileReload.Elements.Add(tileItemElement2);
            tileReload.Id = 3;
            tileReload.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tileReload.Name = "tileReload";
            tileReload.ItemClick += tileReload_ItemClick;
            // 
            // tileBalance
            // 
            tileBalance.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            tileBalance.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement3.Text = "Check Balance";
            tileBalance.Elements.Add(tileItemElement3);
            tileBalance.Id = 26;
            tileBalance.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tileBalance.Name = "tileBalance";
            tileBalance.ItemClick += tileBalance_ItemClick;
            // 
            // tileClose
            // 
            tileClose.AppearanceItem.Disabled.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Disabled.Options.UseBackColor = true;
            tileClose.AppearanceItem.Hovered.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Hovered.Options.UseBackColor = true;
            tileClose.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            tileClose.AppearanceItem.Normal.Options.UseBackColor = true;
            tileClose.AppearanceItem.Normal.Options.UseFont = true;
            tileClose.AppearanceItem.Pressed.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Pressed.Options.UseBackColor = true;
            tileClose.AppearanceItem.Selected.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Selected.Options.UseBackColor = true;
            tileItemElement4.Text = "Close";
            tileClose.Elements.Add(tileItemElement4);
            tileClose.Id = 32;
            tileClose.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            tileClose.Name = "tileClose";
            tileClose.ItemClick += tileClose_ItemClick;
            // 
            // PrePaidSalesPrompt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(392, 425);
            ControlBox = false;
            Controls.Add(tileControlClerkOptions);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("PrePaidSalesPrompt.IconOptions.Icon");
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "PrePaidSalesPrompt";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraEditors.TileControl tileControlClerkOptions;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem tileIssue;
        private DevExpress.XtraEditors.TileItem tileReload;
        private DevExpress.XtraEditors.TileItem tileBalance;
        private DevExpress.XtraEditors.TileItem tileClose;
    }
}
