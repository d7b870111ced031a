using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.TenderScreens
{
    partial class CustomTenderSelectForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroupTenders;
        private DevExpress.XtraEditors.TileItem tileClose;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTenderSelectForm));
            tileControl1 = new DevExpress.XtraEditors.TileControl();
            tileGroupTenders = new DevExpress.XtraEditors.TileGroup();
            tileClose = new DevExpress.XtraEditors.TileItem();
            SuspendLayout();
            // 
            // tileControl1
            // 
            tileControl1.Dock = DockStyle.Fill;
            tileControl1.Groups.Add(tileGroupTenders);
            tileControl1.Location = new Point(0, 0);
            tileControl1.MaxId = 1;
            tileControl1.Name = "tileControl1";
            tileControl1.Size = new Size(643, 478);
            tileControl1.TabIndex = 0;
            tileControl1.Text = "tileControl1";
            // 
            // tileGroupTenders
            // 
            tileGroupTenders.Items.Add(tileClose);
            tileGroupTenders.Name = "tileGroupTenders";
            // 
            // tileClose
            // 
            tileClose.AppearanceItem.Disabled.BackColor = Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Disabled.Options.UseBackColor = true;
            tileClose.AppearanceItem.Hovered.BackColor = Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Hovered.Options.UseBackColor = true;
            tileClose.AppearanceItem.Normal.BackColor = Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Normal.Options.UseBackColor = true;
            tileClose.AppearanceItem.Pressed.BackColor = Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Pressed.Options.UseBackColor = true;
            tileClose.AppearanceItem.Selected.BackColor = Color.FromArgb(192, 0, 0);
            tileClose.AppearanceItem.Selected.Options.UseBackColor = true;
            TileItemElement tileItemElement1 = new TileItemElement();
            tileItemElement1.Text = "Close";
            tileClose.Elements.Add(tileItemElement1);
            tileClose.Id = 0;
            tileClose.ItemSize = TileItemSize.Wide;
            tileClose.Name = "tileClose";
            tileClose.ItemClick += tileClose_ItemClick;
            // 
            // CustomTenderSelectForm
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(643, 478);
            Controls.Add(tileControl1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("CustomTenderSelectForm.IconOptions.Icon");
            Name = "CustomTenderSelectForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CustomTenderSelectForm";
            Load += CustomTenderSelectForm_Load;
            ResumeLayout(false);
        }
    }
}
