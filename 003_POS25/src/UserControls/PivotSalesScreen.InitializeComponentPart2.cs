/*
 * Sets the sales screen's layout properties, nests controls into stack and table panels, loads
 * button images from resources and wires click handlers.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Device.Location;
using DevExpress.XtraBars;
using RT2_5.Models;

namespace POS2_5.UserControls
{
   public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl

   {
      /// <summary>
      /// Every control touched here must already be constructed, or the first property assignment
      /// throws a NullReferenceException.
      /// </summary>
      private void InitializeComponentPart2()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotSalesScreen));
         this.rtxtTax.Location = new System.Drawing.Point(481, 6);
         this.rtxtTax.Name = "rtxtTax";
         this.rtxtTax.Size = new System.Drawing.Size(142, 60);
         this.rtxtTax.TabIndex = 1;
         // 
         // rtxtSubtotal
         // 
         this.rtxtSubtotal.AllowFocused = false;
         this.rtxtSubtotal.Caption = "Subtotal";
         this.rtxtSubtotal.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rtxtSubtotal.CaptionForeColor = System.Drawing.Color.Black;
         this.rtxtSubtotal.DisplayForeColor = System.Drawing.Color.Black;
         this.rtxtSubtotal.DisplayFormatString = "C";
         this.rtxtSubtotal.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         this.rtxtSubtotal.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.rtxtSubtotal.IsReadOnly = true;
         this.rtxtSubtotal.Location = new System.Drawing.Point(333, 6);
         this.rtxtSubtotal.Name = "rtxtSubtotal";
         this.rtxtSubtotal.Size = new System.Drawing.Size(142, 60);
         this.rtxtSubtotal.TabIndex = 2;
         // 
         // rtxtDiscounts
         // 
         this.rtxtDiscounts.AllowFocused = false;
         this.rtxtDiscounts.Caption = "Discounts";
         this.rtxtDiscounts.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rtxtDiscounts.CaptionForeColor = System.Drawing.Color.Black;
         this.rtxtDiscounts.DisplayForeColor = System.Drawing.Color.Black;
         this.rtxtDiscounts.DisplayFormatString = "C";
         this.rtxtDiscounts.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         this.rtxtDiscounts.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.rtxtDiscounts.IsReadOnly = true;
         this.rtxtDiscounts.Location = new System.Drawing.Point(185, 6);
         this.rtxtDiscounts.Name = "rtxtDiscounts";
         this.rtxtDiscounts.Size = new System.Drawing.Size(142, 60);
         this.rtxtDiscounts.TabIndex = 3;
         // 
         // rtxtQO
         // 
         this.rtxtQO.AllowFocused = false;
         this.rtxtQO.Caption = "QTY O";
         this.rtxtQO.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rtxtQO.CaptionForeColor = System.Drawing.Color.Black;
         this.rtxtQO.DisplayForeColor = System.Drawing.Color.Black;
         this.rtxtQO.DisplayFormatString = "";
         this.rtxtQO.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         this.rtxtQO.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.rtxtQO.IsReadOnly = true;
         this.rtxtQO.Location = new System.Drawing.Point(113, 6);
         this.rtxtQO.Name = "rtxtQO";
         this.rtxtQO.Size = new System.Drawing.Size(66, 60);
         this.rtxtQO.TabIndex = 4;
         // 
         // rtxtQC
         // 
         this.rtxtQC.AllowFocused = false;
         this.rtxtQC.Caption = "QTY C";
         this.rtxtQC.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rtxtQC.CaptionForeColor = System.Drawing.Color.Black;
         this.rtxtQC.DisplayForeColor = System.Drawing.Color.Black;
         this.rtxtQC.DisplayFormatString = "";
         this.rtxtQC.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         this.rtxtQC.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.rtxtQC.IsReadOnly = true;
         this.rtxtQC.Location = new System.Drawing.Point(41, 6);
         this.rtxtQC.Name = "rtxtQC";
         this.rtxtQC.Size = new System.Drawing.Size(66, 60);
         this.rtxtQC.TabIndex = 5;
         // 
         // stackPanel4
         // 
         this.stackPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.stackPanel4.Controls.Add(this.rtxtAmountDue);
         this.stackPanel4.Controls.Add(this.rtxtDeposits);
         this.stackPanel4.Controls.Add(this.rdateDueDate);
         this.stackPanel4.Controls.Add(this.stackPanel3);
         this.stackPanel4.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
         this.stackPanel4.Location = new System.Drawing.Point(358, 3);
         this.stackPanel4.Name = "stackPanel4";
         this.stackPanel4.Size = new System.Drawing.Size(699, 73);
         this.stackPanel4.TabIndex = 109;
         this.stackPanel4.Click += new System.EventHandler(this.stackPanel2_Click);
         // 
         // rtxtAmountDue
         // 
         this.rtxtAmountDue.AllowFocused = false;
         this.rtxtAmountDue.Caption = "Amount Due";
         this.rtxtAmountDue.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rtxtAmountDue.CaptionForeColor = System.Drawing.Color.Black;
         this.rtxtAmountDue.DisplayForeColor = System.Drawing.Color.Black;
         this.rtxtAmountDue.DisplayFormatString = "C";
         this.rtxtAmountDue.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         this.rtxtAmountDue.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.rtxtAmountDue.IsReadOnly = true;
         this.rtxtAmountDue.Location = new System.Drawing.Point(533, 6);
         this.rtxtAmountDue.Name = "rtxtAmountDue";
         this.rtxtAmountDue.Size = new System.Drawing.Size(163, 61);
         this.rtxtAmountDue.TabIndex = 1;
         // 
         // rtxtDeposits
         // 
         this.rtxtDeposits.AllowFocused = false;
         this.rtxtDeposits.Caption = "Deposits Total";
         this.rtxtDeposits.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rtxtDeposits.CaptionForeColor = System.Drawing.Color.Black;
         this.rtxtDeposits.DisplayForeColor = System.Drawing.Color.Black;
         this.rtxtDeposits.DisplayFormatString = "C";
         this.rtxtDeposits.DisplayFormatType = DevExpress.Utils.FormatType.Numeric;
         this.rtxtDeposits.HorzAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.rtxtDeposits.IsReadOnly = true;
         this.rtxtDeposits.Location = new System.Drawing.Point(385, 6);
         this.rtxtDeposits.Name = "rtxtDeposits";
         this.rtxtDeposits.Size = new System.Drawing.Size(142, 61);
         this.rtxtDeposits.TabIndex = 2;
         // 
         // rdateDueDate
         // 
         this.rdateDueDate.Caption = "Due Date";
         this.rdateDueDate.CaptionFont = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
         this.rdateDueDate.IsReadOnly = false;
         this.rdateDueDate.Location = new System.Drawing.Point(222, 6);
         this.rdateDueDate.Name = "rdateDueDate";
         this.rdateDueDate.Size = new System.Drawing.Size(157, 61);
         this.rdateDueDate.TabIndex = 4;
         // 
         // stackPanel3
         // 
         this.stackPanel3.Controls.Add(this.progressInventory);
         this.stackPanel3.Controls.Add(this.progressTenders);
         this.stackPanel3.Controls.Add(this.progressZoutProcessing);
         this.stackPanel3.Controls.Add(this.progressHoldRecover);
         this.stackPanel3.Controls.Add(this.progressInitialize);
         this.stackPanel3.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
         this.stackPanel3.Location = new System.Drawing.Point(3, 10);
         this.stackPanel3.Name = "stackPanel3";
         this.stackPanel3.Size = new System.Drawing.Size(213, 52);
         this.stackPanel3.TabIndex = 111;
         // 
         // progressInventory
         // 
         this.progressInventory.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.progressInventory.Appearance.Options.UseBackColor = true;
         this.progressInventory.Caption = "Please Wait";
         this.progressInventory.Description = "Fetching Inventory";
         this.progressInventory.Location = new System.Drawing.Point(9, 4);
         this.progressInventory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.progressInventory.Name = "progressInventory";
         this.progressInventory.Size = new System.Drawing.Size(195, 43);
         this.progressInventory.TabIndex = 14;
         this.progressInventory.Text = "progressPanel2";
         this.progressInventory.Visible = false;
         // 
         // progressTenders
         // 
         this.progressTenders.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.progressTenders.Appearance.Options.UseBackColor = true;
         this.progressTenders.Caption = "Please Wait";
         this.progressTenders.Description = "Processing Promotions";
         this.progressTenders.Location = new System.Drawing.Point(9, 55);
         this.progressTenders.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.progressTenders.Name = "progressTenders";
         this.progressTenders.Size = new System.Drawing.Size(195, 43);
         this.progressTenders.TabIndex = 20;
         this.progressTenders.Text = "progressPanel2";
         this.progressTenders.Visible = false;
         // 
         // progressZoutProcessing
         // 
         this.progressZoutProcessing.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.progressZoutProcessing.Appearance.Options.UseBackColor = true;
         this.progressZoutProcessing.Caption = "Please Wait";
         this.progressZoutProcessing.Description = "Building Zout";
         this.progressZoutProcessing.Location = new System.Drawing.Point(9, 106);
         this.progressZoutProcessing.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.progressZoutProcessing.Name = "progressZoutProcessing";
         this.progressZoutProcessing.Size = new System.Drawing.Size(195, 43);
         this.progressZoutProcessing.TabIndex = 21;
         this.progressZoutProcessing.Text = "progressPanel2";
         this.progressZoutProcessing.Visible = false;
         // 
         // progressHoldRecover
         // 
         this.progressHoldRecover.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.progressHoldRecover.Appearance.Options.UseBackColor = true;
         this.progressHoldRecover.Caption = "Please Wait";
         this.progressHoldRecover.Description = "Processing Request";
         this.progressHoldRecover.Location = new System.Drawing.Point(9, 157);
         this.progressHoldRecover.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.progressHoldRecover.Name = "progressHoldRecover";
         this.progressHoldRecover.Size = new System.Drawing.Size(195, 43);
         this.progressHoldRecover.TabIndex = 22;
         this.progressHoldRecover.Visible = false;
         // 
         // progressInitialize
         // 
         this.progressInitialize.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.progressInitialize.Appearance.Options.UseBackColor = true;
         this.progressInitialize.Caption = "Please Wait";
         this.progressInitialize.Description = "Initializing Sales Screen";
         this.progressInitialize.Location = new System.Drawing.Point(12, 208);
         this.progressInitialize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.progressInitialize.Name = "progressInitialize";
         this.progressInitialize.Size = new System.Drawing.Size(189, 47);
         this.progressInitialize.TabIndex = 18;
         this.progressInitialize.Visible = false;
         this.progressInitialize.Click += new System.EventHandler(this.progressPanel1_Click);
         // 
         // stackPanel8
         // 
         this.stackPanel8.AllowTouchScroll = true;
         this.stackPanel8.AutoScroll = true;
         this.stackPanel8.AutoSize = true;
         this.stackPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.tablePanel1.SetColumn(this.stackPanel8, 2);
         this.stackPanel8.Controls.Add(this.stackSubtractAddRemove);
         this.stackPanel8.Controls.Add(this.stackPanel9);
         this.stackPanel8.Controls.Add(this.btnReturns);
         this.stackPanel8.Controls.Add(this.btnHoldReceipt);
         this.stackPanel8.Controls.Add(this.btnHeldReceipts);
         this.stackPanel8.Controls.Add(this.btnViewSalesOrders);
         this.stackPanel8.Controls.Add(this.btnGiftCard);
         this.stackPanel8.Controls.Add(this.btnSalesHistory);
         this.stackPanel8.Controls.Add(this.btnOptions);
         this.stackPanel8.Controls.Add(this.btnManagers);
         this.stackPanel8.Controls.Add(this.btnLogout);
         this.stackPanel8.Controls.Add(this.btnLeaveSales);
         this.stackPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
         this.stackPanel8.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
         this.stackPanel8.Location = new System.Drawing.Point(1060, 256);
         this.stackPanel8.Margin = new System.Windows.Forms.Padding(0);
         this.stackPanel8.Name = "stackPanel8";
         this.tablePanel1.SetRow(this.stackPanel8, 1);
         this.stackPanel8.Size = new System.Drawing.Size(133, 361);
         this.stackPanel8.TabIndex = 120;
         this.stackPanel8.Click += new System.EventHandler(this.stackPanel8_Click);
         // 
         // stackSubtractAddRemove
         // 
         this.stackSubtractAddRemove.AutoSize = true;
         this.stackSubtractAddRemove.Controls.Add(this.picMinus);
         this.stackSubtractAddRemove.Controls.Add(this.picPlus);
         this.stackSubtractAddRemove.Controls.Add(this.picRemove);
         this.stackSubtractAddRemove.Location = new System.Drawing.Point(3, 3);
         this.stackSubtractAddRemove.Name = "stackSubtractAddRemove";
         this.stackSubtractAddRemove.Size = new System.Drawing.Size(123, 43);
         this.stackSubtractAddRemove.TabIndex = 124;
         this.stackSubtractAddRemove.Click += new System.EventHandler(this.stackPanel2_Click);
         // 
         // picMinus
         // 
         this.picMinus.EditValue = ((object)(resources.GetObject("picMinus.EditValue")));
         this.picMinus.Location = new System.Drawing.Point(2, 1);
         this.picMinus.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
         this.picMinus.Name = "picMinus";
         this.picMinus.Properties.AllowFocused = false;
         this.picMinus.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
         this.picMinus.Size = new System.Drawing.Size(38, 41);
         this.picMinus.TabIndex = 0;
         this.picMinus.Click += new System.EventHandler(this.picMinus_Click);
         // 
         // picPlus
         // 
         this.picPlus.EditValue = ((object)(resources.GetObject("picPlus.EditValue")));
         this.picPlus.Location = new System.Drawing.Point(43, 1);
         this.picPlus.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
         this.picPlus.Name = "picPlus";
         this.picPlus.Properties.AllowFocused = false;
         this.picPlus.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
         this.picPlus.Size = new System.Drawing.Size(38, 41);
         this.picPlus.TabIndex = 1;
         this.picPlus.Click += new System.EventHandler(this.picPlus_Click);
         // 
         // picRemove
         // 
         this.picRemove.EditValue = ((object)(resources.GetObject("picRemove.EditValue")));
         this.picRemove.Location = new System.Drawing.Point(84, 1);
         this.picRemove.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
         this.picRemove.Name = "picRemove";
         this.picRemove.Properties.AllowFocused = false;
         this.picRemove.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
         this.picRemove.Size = new System.Drawing.Size(38, 41);
         this.picRemove.TabIndex = 2;
         this.picRemove.Click += new System.EventHandler(this.picRemove_Click);
         // 
         // stackPanel9
         // 
         this.stackPanel9.Controls.Add(this.btnDiscounts);
         this.stackPanel9.Controls.Add(this.btnDiscountAdv);
         this.stackPanel9.Location = new System.Drawing.Point(6, 49);
         this.stackPanel9.Margin = new System.Windows.Forms.Padding(0);
         this.stackPanel9.Name = "stackPanel9";
         this.stackPanel9.Size = new System.Drawing.Size(117, 41);
         this.stackPanel9.TabIndex = 6;
         this.stackPanel9.Click += new System.EventHandler(this.stackPanel2_Click);
         // 
         // btnDiscounts
         // 
         this.btnDiscounts.AllowFocus = false;
         this.btnDiscounts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnDiscounts.Appearance.Options.UseBackColor = true;
         this.btnDiscounts.Appearance.Options.UseFont = true;
         this.btnDiscounts.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnDiscounts.AppearanceDisabled.Options.UseFont = true;
         this.btnDiscounts.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnDiscounts.AppearanceHovered.Options.UseFont = true;
         this.btnDiscounts.Location = new System.Drawing.Point(0, 4);
         this.btnDiscounts.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnDiscounts.Name = "btnDiscounts";
         this.btnDiscounts.Size = new System.Drawing.Size(70, 33);
         this.btnDiscounts.TabIndex = 5;
         this.btnDiscounts.Text = "Discounts";
         this.btnDiscounts.Click += new System.EventHandler(this.btnDiscounts_Click);
         // 
         // btnDiscountAdv
         // 
         this.btnDiscountAdv.AllowFocus = false;
         this.btnDiscountAdv.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnDiscountAdv.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnDiscountAdv.Appearance.Options.UseBackColor = true;
         this.btnDiscountAdv.Appearance.Options.UseFont = true;
         this.btnDiscountAdv.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnDiscountAdv.AppearanceDisabled.Options.UseFont = true;
         this.btnDiscountAdv.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnDiscountAdv.AppearanceHovered.Options.UseFont = true;
         this.btnDiscountAdv.Location = new System.Drawing.Point(70, 4);
         this.btnDiscountAdv.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnDiscountAdv.Name = "btnDiscountAdv";
         this.btnDiscountAdv.Size = new System.Drawing.Size(45, 33);
         this.btnDiscountAdv.TabIndex = 6;
         this.btnDiscountAdv.Text = "Adv";
         this.btnDiscountAdv.Click += new System.EventHandler(this.btnDiscountAdv_Click);
         // 
         // btnReturns
         // 
         this.btnReturns.AllowFocus = false;
         this.btnReturns.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnReturns.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnReturns.Appearance.Options.UseBackColor = true;
         this.btnReturns.Appearance.Options.UseFont = true;
         this.btnReturns.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnReturns.AppearanceDisabled.Options.UseFont = true;
         this.btnReturns.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnReturns.AppearanceHovered.Options.UseFont = true;
         this.btnReturns.Location = new System.Drawing.Point(7, 93);
         this.btnReturns.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnReturns.Name = "btnReturns";
         this.btnReturns.Size = new System.Drawing.Size(115, 33);
         this.btnReturns.TabIndex = 116;
         this.btnReturns.Text = "Returns";
         this.btnReturns.Click += new System.EventHandler(this.btnReturns_Click);
         // 
         // btnHoldReceipt
         // 
         this.btnHoldReceipt.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnHoldReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnHoldReceipt.Appearance.Options.UseBackColor = true;
         this.btnHoldReceipt.Appearance.Options.UseFont = true;
         this.btnHoldReceipt.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnHoldReceipt.AppearanceDisabled.Options.UseFont = true;
         this.btnHoldReceipt.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnHoldReceipt.AppearanceHovered.Options.UseFont = true;
         this.btnHoldReceipt.Location = new System.Drawing.Point(7, 129);
         this.btnHoldReceipt.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnHoldReceipt.Name = "btnHoldReceipt";
         this.btnHoldReceipt.Size = new System.Drawing.Size(114, 33);
         this.btnHoldReceipt.TabIndex = 3;
         this.btnHoldReceipt.Text = "Hold ";
         this.btnHoldReceipt.Click += new System.EventHandler(this.btnHoldReceipt_Click);
         // 
         // btnHeldReceipts
         // 
         this.btnHeldReceipts.AllowFocus = false;
         this.btnHeldReceipts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnHeldReceipts.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnHeldReceipts.Appearance.Options.UseBackColor = true;
         this.btnHeldReceipts.Appearance.Options.UseFont = true;
         this.btnHeldReceipts.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnHeldReceipts.AppearanceDisabled.Options.UseFont = true;
         this.btnHeldReceipts.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnHeldReceipts.AppearanceHovered.Options.UseFont = true;
         this.btnHeldReceipts.Location = new System.Drawing.Point(7, 165);
         this.btnHeldReceipts.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnHeldReceipts.Name = "btnHeldReceipts";
         this.btnHeldReceipts.Size = new System.Drawing.Size(114, 33);
         this.btnHeldReceipts.TabIndex = 6;
         this.btnHeldReceipts.Text = "Recall";
         this.btnHeldReceipts.Click += new System.EventHandler(this.btnHeldReceipts_Click);
         // 
         // btnViewSalesOrders
         // 
         this.btnViewSalesOrders.AllowFocus = false;
         this.btnViewSalesOrders.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnViewSalesOrders.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnViewSalesOrders.Appearance.Options.UseBackColor = true;
         this.btnViewSalesOrders.Appearance.Options.UseFont = true;
         this.btnViewSalesOrders.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnViewSalesOrders.AppearanceDisabled.Options.UseFont = true;
         this.btnViewSalesOrders.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnViewSalesOrders.AppearanceHovered.Options.UseFont = true;
         this.btnViewSalesOrders.Location = new System.Drawing.Point(7, 201);
         this.btnViewSalesOrders.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnViewSalesOrders.Name = "btnViewSalesOrders";
         this.btnViewSalesOrders.Size = new System.Drawing.Size(114, 33);
         this.btnViewSalesOrders.TabIndex = 7;
         this.btnViewSalesOrders.Text = "View SOs";
         this.btnViewSalesOrders.Click += new System.EventHandler(this.btnViewSalesOrders_Click);
         // 
         // btnGiftCard
         // 
         this.btnGiftCard.AllowFocus = false;
         this.btnGiftCard.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnGiftCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnGiftCard.Appearance.Options.UseBackColor = true;
         this.btnGiftCard.Appearance.Options.UseFont = true;
         this.btnGiftCard.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnGiftCard.AppearanceDisabled.Options.UseFont = true;
         this.btnGiftCard.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnGiftCard.AppearanceHovered.Options.UseFont = true;
         this.btnGiftCard.Location = new System.Drawing.Point(7, 237);
         this.btnGiftCard.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnGiftCard.Name = "btnGiftCard";
         this.btnGiftCard.Size = new System.Drawing.Size(115, 33);
         this.btnGiftCard.TabIndex = 114;
         this.btnGiftCard.Text = "Gift Card";
         this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
         // 
         // btnSalesHistory
         // 
         this.btnSalesHistory.AllowFocus = false;
         this.btnSalesHistory.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnSalesHistory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnSalesHistory.Appearance.Options.UseBackColor = true;
         this.btnSalesHistory.Appearance.Options.UseFont = true;
         this.btnSalesHistory.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnSalesHistory.AppearanceDisabled.Options.UseFont = true;
         this.btnSalesHistory.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnSalesHistory.AppearanceHovered.Options.UseFont = true;
         this.btnSalesHistory.Location = new System.Drawing.Point(7, 273);
         this.btnSalesHistory.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnSalesHistory.Name = "btnSalesHistory";
         this.btnSalesHistory.Size = new System.Drawing.Size(115, 33);
         this.btnSalesHistory.TabIndex = 115;
         this.btnSalesHistory.Text = "History";
         this.btnSalesHistory.Click += new System.EventHandler(this.btnSalesHistory_Click);
         // 
         // btnOptions
         // 
         this.btnOptions.AllowFocus = false;
         this.btnOptions.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnOptions.Appearance.Options.UseBackColor = true;
         this.btnOptions.Appearance.Options.UseFont = true;
         this.btnOptions.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnOptions.AppearanceDisabled.Options.UseFont = true;
         this.btnOptions.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnOptions.AppearanceHovered.Options.UseFont = true;
         this.btnOptions.Location = new System.Drawing.Point(7, 309);
         this.btnOptions.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnOptions.Name = "btnOptions";
         this.btnOptions.Size = new System.Drawing.Size(115, 33);
         this.btnOptions.TabIndex = 17;
         this.btnOptions.Text = "Options";
         this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
         // 
         // btnManagers
         // 
         this.btnManagers.AllowFocus = false;
         this.btnManagers.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
         this.btnManagers.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnManagers.Appearance.Options.UseBackColor = true;
         this.btnManagers.Appearance.Options.UseFont = true;
         this.btnManagers.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnManagers.AppearanceDisabled.Options.UseFont = true;
         this.btnManagers.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnManagers.AppearanceHovered.Options.UseFont = true;
         this.btnManagers.Location = new System.Drawing.Point(7, 345);
         this.btnManagers.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnManagers.Name = "btnManagers";
         this.btnManagers.Size = new System.Drawing.Size(115, 33);
         this.btnManagers.TabIndex = 121;
         this.btnManagers.Text = "Managers";
         this.btnManagers.Click += new System.EventHandler(this.btnManagers_Click);
         // 
         // btnLogout
         // 
         this.btnLogout.AllowFocus = false;
         this.btnLogout.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
         this.btnLogout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnLogout.Appearance.Options.UseBackColor = true;
         this.btnLogout.Appearance.Options.UseFont = true;
         this.btnLogout.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnLogout.AppearanceDisabled.Options.UseFont = true;
         this.btnLogout.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnLogout.AppearanceHovered.Options.UseFont = true;
         this.btnLogout.Location = new System.Drawing.Point(7, 381);
         this.btnLogout.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnLogout.Name = "btnLogout";
         this.btnLogout.Size = new System.Drawing.Size(115, 33);
         this.btnLogout.TabIndex = 120;
         this.btnLogout.Text = "Logout";
         this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
         // 
         // btnLeaveSales
         // 
         this.btnLeaveSales.AllowFocus = false;
         this.btnLeaveSales.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
         this.btnLeaveSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnLeaveSales.Appearance.Options.UseBackColor = true;
         this.btnLeaveSales.Appearance.Options.UseFont = true;
         this.btnLeaveSales.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnLeaveSales.AppearanceDisabled.Options.UseFont = true;
         this.btnLeaveSales.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnLeaveSales.AppearanceHovered.Options.UseFont = true;
         this.btnLeaveSales.Location = new System.Drawing.Point(7, 417);
         this.btnLeaveSales.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnLeaveSales.Name = "btnLeaveSales";
         this.btnLeaveSales.Size = new System.Drawing.Size(115, 33);
         this.btnLeaveSales.TabIndex = 10;
         this.btnLeaveSales.Text = "Exit";
         this.btnLeaveSales.Click += new System.EventHandler(this.btnLeaveSales_Click);
         // 
         // stackPanel5
         // 
         this.tablePanel1.SetColumn(this.stackPanel5, 2);
         this.stackPanel5.Controls.Add(this.btnTender);
         this.stackPanel5.Controls.Add(this.btnOpenCashDrawer);
         this.stackPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
         this.stackPanel5.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.BottomUp;
         this.stackPanel5.Location = new System.Drawing.Point(1060, 617);
         this.stackPanel5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 7);
         this.stackPanel5.Name = "stackPanel5";
         this.tablePanel1.SetRow(this.stackPanel5, 2);
         this.stackPanel5.Size = new System.Drawing.Size(133, 144);
         this.stackPanel5.TabIndex = 114;
         this.stackPanel5.Click += new System.EventHandler(this.stackPanel2_Click);
         // 
         // btnTender
         // 
         this.btnTender.AllowFocus = false;
         this.btnTender.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
         this.btnTender.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnTender.Appearance.Options.UseBackColor = true;
         this.btnTender.Appearance.Options.UseFont = true;
         this.btnTender.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnTender.AppearanceDisabled.Options.UseFont = true;
         this.btnTender.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnTender.AppearanceHovered.Options.UseFont = true;
         this.btnTender.Location = new System.Drawing.Point(9, 79);
         this.btnTender.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnTender.Name = "btnTender";
         this.btnTender.Size = new System.Drawing.Size(115, 65);
         this.btnTender.TabIndex = 121;
         this.btnTender.Text = "Tender";
         this.btnTender.Click += new System.EventHandler(this.btnTender_Click);
         // 
         // btnOpenCashDrawer
         // 
         this.btnOpenCashDrawer.AllowFocus = false;
         this.btnOpenCashDrawer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnOpenCashDrawer.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
         this.btnOpenCashDrawer.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnOpenCashDrawer.Appearance.Options.UseBackColor = true;
         this.btnOpenCashDrawer.Appearance.Options.UseFont = true;
         this.btnOpenCashDrawer.Location = new System.Drawing.Point(9, 11);
         this.btnOpenCashDrawer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnOpenCashDrawer.Name = "btnOpenCashDrawer";
         this.btnOpenCashDrawer.Size = new System.Drawing.Size(115, 65);
         this.btnOpenCashDrawer.TabIndex = 108;
         this.btnOpenCashDrawer.Text = "Open Drawer";
         this.btnOpenCashDrawer.Click += new System.EventHandler(this.btnOpenCashDrawer_Click);
         // 
         // stackPanel2
         // 
         this.stackPanel2.AutoSize = true;
         this.stackPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.tablePanel1.SetColumn(this.stackPanel2, 0);
         this.stackPanel2.Controls.Add(this.panelControl1);
         this.stackPanel2.Controls.Add(this.variableCustomerInfo1);
         this.stackPanel2.Controls.Add(this.so_CustomerInfoWidget);
         this.stackPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.stackPanel2.Location = new System.Drawing.Point(0, 0);
         this.stackPanel2.Margin = new System.Windows.Forms.Padding(0);
         this.stackPanel2.Name = "stackPanel2";
         this.tablePanel1.SetRow(this.stackPanel2, 0);
         this.stackPanel2.Size = new System.Drawing.Size(990, 256);
         this.stackPanel2.TabIndex = 15;
         this.stackPanel2.Click += new System.EventHandler(this.stackPanel2_Click);
         // 
         // panelControl1
         // 
         this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl1.Controls.Add(this.tblHeaderUDF2);
         this.panelControl1.Controls.Add(this.btnEmailReceipt);
         this.panelControl1.Controls.Add(this.tblHeaderUDF1);
         this.panelControl1.Controls.Add(this.lblReceipt);
         this.panelControl1.Controls.Add(this.lblPriceWarning);
         this.panelControl1.Controls.Add(this.btnPrintReceipt);
         this.panelControl1.Controls.Add(this.lblStore);
         this.panelControl1.Controls.Add(this.searchLookSalesPerson);
         this.panelControl1.Controls.Add(this.lblWholesale);
         this.panelControl1.Controls.Add(this.labelControl4);
         this.panelControl1.Controls.Add(this.lblTransactionType);
         this.panelControl1.Controls.Add(this.labelControl3);
         this.panelControl1.Controls.Add(this.labelControl2);
         this.panelControl1.Controls.Add(this.labelControl1);
         this.panelControl1.Location = new System.Drawing.Point(0, 11);
         this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
         this.panelControl1.Name = "panelControl1";
         this.panelControl1.Size = new System.Drawing.Size(292, 233);
         this.panelControl1.TabIndex = 1;
         // 
         // tblHeaderUDF2
         // 
         this.tblHeaderUDF2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
         this.tblHeaderUDF2.Controls.Add(this.txtHeaderUDF2);
         this.tblHeaderUDF2.Controls.Add(this.lblHeaderUDF2);
         this.tblHeaderUDF2.Location = new System.Drawing.Point(17, 163);
         this.tblHeaderUDF2.Name = "tblHeaderUDF2";
         this.tblHeaderUDF2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 73F)});
         this.tblHeaderUDF2.Size = new System.Drawing.Size(264, 42);
         this.tblHeaderUDF2.TabIndex = 130;
         // 
         // txtHeaderUDF2
         // 
         this.tblHeaderUDF2.SetColumn(this.txtHeaderUDF2, 1);
         this.txtHeaderUDF2.Location = new System.Drawing.Point(40, 3);
         this.txtHeaderUDF2.Name = "txtHeaderUDF2";
         this.txtHeaderUDF2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.txtHeaderUDF2.Properties.Appearance.Options.UseFont = true;
         this.tblHeaderUDF2.SetRow(this.txtHeaderUDF2, 0);
         this.txtHeaderUDF2.Size = new System.Drawing.Size(221, 36);
         this.txtHeaderUDF2.TabIndex = 125;
         // 
         // lblHeaderUDF2
         // 
         this.lblHeaderUDF2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblHeaderUDF2.Appearance.Options.UseFont = true;
         this.tblHeaderUDF2.SetColumn(this.lblHeaderUDF2, 0);
         this.lblHeaderUDF2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblHeaderUDF2.Location = new System.Drawing.Point(3, 4);
         this.lblHeaderUDF2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.lblHeaderUDF2.Name = "lblHeaderUDF2";
         this.tblHeaderUDF2.SetRow(this.lblHeaderUDF2, 0);
         this.lblHeaderUDF2.Size = new System.Drawing.Size(31, 34);
         this.lblHeaderUDF2.TabIndex = 123;
         this.lblHeaderUDF2.Text = "UDF2";
         // 
         // btnEmailReceipt
         // 
         this.btnEmailReceipt.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.btnEmailReceipt.Appearance.BorderColor = System.Drawing.Color.Transparent;
         this.btnEmailReceipt.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnEmailReceipt.Appearance.Options.UseBackColor = true;
         this.btnEmailReceipt.Appearance.Options.UseBorderColor = true;
         this.btnEmailReceipt.Appearance.Options.UseFont = true;
         this.btnEmailReceipt.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnEmailReceipt.AppearanceDisabled.Options.UseFont = true;
         this.btnEmailReceipt.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.btnEmailReceipt.AppearanceHovered.Options.UseFont = true;
         this.btnEmailReceipt.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
         this.btnEmailReceipt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailReceipt.ImageOptions.Image")));
         this.btnEmailReceipt.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
         this.btnEmailReceipt.ImageOptions.ImageToTextIndent = 0;
         this.btnEmailReceipt.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
         this.btnEmailReceipt.Location = new System.Drawing.Point(251, 93);
         this.btnEmailReceipt.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.btnEmailReceipt.Name = "btnEmailReceipt";
         this.btnEmailReceipt.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this.btnEmailReceipt.Size = new System.Drawing.Size(30, 25);
         this.btnEmailReceipt.TabIndex = 131;
         this.btnEmailReceipt.Click += new System.EventHandler(this.btnEmailReceipt_Click);
         // 
         // tblHeaderUDF1
         // 
         this.tblHeaderUDF1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
         this.tblHeaderUDF1.Controls.Add(this.txtHeaderUDF1);
         this.tblHeaderUDF1.Controls.Add(this.lblHeaderUDF1);
         this.tblHeaderUDF1.Location = new System.Drawing.Point(17, 119);
         this.tblHeaderUDF1.Name = "tblHeaderUDF1";
         this.tblHeaderUDF1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 73F)});
         this.tblHeaderUDF1.Size = new System.Drawing.Size(264, 42);
         this.tblHeaderUDF1.TabIndex = 129;
         // 
         // txtHeaderUDF1
         // 
         this.tblHeaderUDF1.SetColumn(this.txtHeaderUDF1, 1);
         this.txtHeaderUDF1.Location = new System.Drawing.Point(40, 3);
         this.txtHeaderUDF1.Name = "txtHeaderUDF1";
         this.txtHeaderUDF1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
         this.txtHeaderUDF1.Properties.Appearance.Options.UseFont = true;
         this.tblHeaderUDF1.SetRow(this.txtHeaderUDF1, 0);
         this.txtHeaderUDF1.Size = new System.Drawing.Size(221, 36);
      }
   }
}
