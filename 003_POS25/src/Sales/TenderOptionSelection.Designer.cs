namespace POS2_5.Sales
{
    partial class TenderOptionSelection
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
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileVoidCardTransaction = new DevExpress.XtraEditors.TileItem();
            this.tileItemCancelCashEntry = new DevExpress.XtraEditors.TileItem();
            this.tileItemExit = new DevExpress.XtraEditors.TileItem();
            this.tileItemCheck = new DevExpress.XtraEditors.TileItem();
            this.tileItemGiftCard = new DevExpress.XtraEditors.TileItem();
            this.tileItemARCharge = new DevExpress.XtraEditors.TileItem();
            this.tileItemStoreCredit = new DevExpress.XtraEditors.TileItem();
            this.SuspendLayout();

            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.AllowDragTilesBetweenGroups = false;
            this.tileControl1.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileControl1.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileControl1.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tileControl1.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileControl1.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tileControl1.AppearanceItem.Normal.Options.UseFont = true;
            this.tileControl1.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tileControl1.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileControl1.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tileControl1.AppearanceItem.Selected.Options.UseFont = true;
            this.tileControl1.AppearanceText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileControl1.AppearanceText.Options.UseFont = true;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.EnableItemDoubleClickEvent = false;
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.ItemPadding = new System.Windows.Forms.Padding(8);
            this.tileControl1.ItemSize = 80;
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.MaxId = 7;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.OptionsAdaptiveLayout.ItemMinSize = new System.Drawing.Size(80, 60);
            this.tileControl1.Position = 355;
            this.tileControl1.ShowGroupText = true;
            this.tileControl1.Size = new System.Drawing.Size(201, 364);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";

            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileVoidCardTransaction);
            this.tileGroup1.Items.Add(this.tileItemCancelCashEntry);
            this.tileGroup1.Items.Add(this.tileItemExit);
            this.tileGroup1.Items.Add(this.tileItemCheck);
            this.tileGroup1.Items.Add(this.tileItemGiftCard);
            this.tileGroup1.Items.Add(this.tileItemARCharge);
            this.tileGroup1.Items.Add(this.tileItemStoreCredit);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "Tender Options";

            // 
            // tileVoidCardTransaction
            // 
            this.tileVoidCardTransaction.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileVoidCardTransaction.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileVoidCardTransaction.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileVoidCardTransaction.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileVoidCardTransaction.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileVoidCardTransaction.AppearanceItem.Normal.Options.UseFont = true;
            this.tileVoidCardTransaction.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileVoidCardTransaction.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileVoidCardTransaction.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileVoidCardTransaction.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement1.Text = "Void Card Transaction";
            this.tileVoidCardTransaction.Elements.Add(tileItemElement1);
            this.tileVoidCardTransaction.Id = 0;
            this.tileVoidCardTransaction.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileVoidCardTransaction.Name = "tileVoidCardTransaction";
            this.tileVoidCardTransaction.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileVoidCardTransaction_ItemClick);

            // 
            // tileItemCancelCashEntry
            // 
            this.tileItemCancelCashEntry.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCancelCashEntry.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileItemCancelCashEntry.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCancelCashEntry.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileItemCancelCashEntry.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileItemCancelCashEntry.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItemCancelCashEntry.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCancelCashEntry.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileItemCancelCashEntry.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCancelCashEntry.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement2.Text = "Cancel Cash Amount";
            this.tileItemCancelCashEntry.Elements.Add(tileItemElement2);
            this.tileItemCancelCashEntry.Id = 1;
            this.tileItemCancelCashEntry.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemCancelCashEntry.Name = "tileItemCancelCashEntry";
            this.tileItemCancelCashEntry.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemCancelCashEntry_ItemClick);

            // 
            // tileItemExit
            // 
            this.tileItemExit.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemExit.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileItemExit.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemExit.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileItemExit.AppearanceItem.Normal.BackColor = System.Drawing.Color.Red;
            this.tileItemExit.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileItemExit.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileItemExit.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItemExit.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemExit.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileItemExit.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemExit.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement3.Text = "Exit";
            this.tileItemExit.Elements.Add(tileItemElement3);
            this.tileItemExit.Id = 2;
            this.tileItemExit.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemExit.Name = "tileItemExit";
            this.tileItemExit.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemExit_ItemClick);

            // 
            // tileItemCheck
            // 
            this.tileItemCheck.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCheck.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileItemCheck.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCheck.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileItemCheck.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCheck.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItemCheck.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCheck.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileItemCheck.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemCheck.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement4.Text = "Void Check";
            this.tileItemCheck.Elements.Add(tileItemElement4);
            this.tileItemCheck.Id = 3;
            this.tileItemCheck.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemCheck.Name = "tileItemCheck";
            this.tileItemCheck.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemCheck_ItemClick);

            // 
            // tileItemGiftCard
            // 
            this.tileItemGiftCard.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemGiftCard.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileItemGiftCard.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemGiftCard.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileItemGiftCard.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemGiftCard.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItemGiftCard.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemGiftCard.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileItemGiftCard.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemGiftCard.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement5.Text = "Refund Gift Card";
            this.tileItemGiftCard.Elements.Add(tileItemElement5);
            this.tileItemGiftCard.Id = 4;
            this.tileItemGiftCard.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemGiftCard.Name = "tileItemGiftCard";
            this.tileItemGiftCard.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemGiftCard_ItemClick);

            // 
            // tileItemARCharge
            // 
            this.tileItemARCharge.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileItemARCharge.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileItemARCharge.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemARCharge.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileItemARCharge.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemARCharge.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItemARCharge.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemARCharge.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileItemARCharge.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemARCharge.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement6.Text = "Void AR Charge";
            this.tileItemARCharge.Elements.Add(tileItemElement6);
            this.tileItemARCharge.Id = 5;
            this.tileItemARCharge.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemARCharge.Name = "tileItemARCharge";
            this.tileItemARCharge.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemARCharge_ItemClick);

            // 
            // tileItemStoreCredit
            // 
            this.tileItemStoreCredit.AppearanceItem.Disabled.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemStoreCredit.AppearanceItem.Disabled.Options.UseFont = true;
            this.tileItemStoreCredit.AppearanceItem.Hovered.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemStoreCredit.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileItemStoreCredit.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemStoreCredit.AppearanceItem.Normal.Options.UseFont = true;
            this.tileItemStoreCredit.AppearanceItem.Pressed.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemStoreCredit.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileItemStoreCredit.AppearanceItem.Selected.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.tileItemStoreCredit.AppearanceItem.Selected.Options.UseFont = true;
            tileItemElement7.Text = "Void Store Credit";
            this.tileItemStoreCredit.Elements.Add(tileItemElement7);
            this.tileItemStoreCredit.Id = 6;
            this.tileItemStoreCredit.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            this.tileItemStoreCredit.Name = "tileItemStoreCredit";
            this.tileItemStoreCredit.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItemStoreCredit_ItemClick);

            // 
            // TenderOptionSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(201, 364);
            this.ControlBox = false;
            this.Controls.Add(this.tileControl1);
            this.Name = "TenderOptionSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;

            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tileVoidCardTransaction;
        private DevExpress.XtraEditors.TileItem tileItemCancelCashEntry;
        private DevExpress.XtraEditors.TileItem tileItemExit;
        private DevExpress.XtraEditors.TileItem tileItemCheck;
        private DevExpress.XtraEditors.TileItem tileItemGiftCard;
        private DevExpress.XtraEditors.TileItem tileItemARCharge;
        private DevExpress.XtraEditors.TileItem tileItemStoreCredit;
        #endregion
    }
}
