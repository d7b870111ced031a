/*
 * Builds the sales screen layout: a cart pivot grid, read-only currency totals, barcode and
 * product lookup inputs, header labels, and right-side button stacks.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json.Linq;
using POS2_5.UserControls.Widgets;
using RT_CoreUi;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Console = System.Console;


namespace POS2_5.UserControls
{
    public partial class POS_SalesScreen : UserControl
    {
        /// <summary>
        /// Controls are wrapped in BeginInit/SuspendLayout before their properties are set and
        /// EndInit/ResumeLayout after, so layout waits until every property is applied.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POS_SalesScreen));
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnTenders = new RT_CoreUi.Controls.SimpleButton_Success(components);
            btnSpeedMenu = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            btnOpenDrawer = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            stackPanel6 = new DevExpress.Utils.Layout.StackPanel();
            btnRemoveOne = new DevExpress.XtraEditors.SimpleButton();
            btnAddOne = new DevExpress.XtraEditors.SimpleButton();
            btnRemoveSelected = new DevExpress.XtraEditors.SimpleButton();
            btnOpenProductList = new DevExpress.XtraEditors.SimpleButton();
            btnSearchCatalog = new DevExpress.XtraEditors.SimpleButton();
            btnDiscounts = new DevExpress.XtraEditors.SimpleButton();
            btnReturns = new DevExpress.XtraEditors.SimpleButton();
            btnHeldReceipts = new DevExpress.XtraEditors.SimpleButton();
            btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
            btnSalesHistory = new DevExpress.XtraEditors.SimpleButton();
            btnOptions = new DevExpress.XtraEditors.SimpleButton();
            btnLogout = new DevExpress.XtraEditors.SimpleButton();
            btnLeaveSales = new DevExpress.XtraEditors.SimpleButton();
            groupBarcode = new DevExpress.XtraEditors.GroupControl();
            txtBarcode = new DevExpress.XtraEditors.TextEdit();
            groupSearch = new DevExpress.XtraEditors.GroupControl();
            searchLookupProduct = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSku2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuExtended2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize12 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize22 = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepartment2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategory2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colBrand2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPriceLevel1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPriceLevel2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPriceLevel3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPriceLevel4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPriceLevel5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUsePriceLevel1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUsePriceLevel2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUsePriceLevel3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUsePriceLevel4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUsePriceLevel5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSubCategory2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF11 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF21 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF31 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF41 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF51 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUDF61 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize1Description1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize2Description1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription21 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription31 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription41 = new DevExpress.XtraGrid.Columns.GridColumn();
            colFullProductDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAvailableQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            stackPanel3 = new DevExpress.Utils.Layout.StackPanel();
            customerInfoWidget1 = new POS2_5.UserControls.Widgets.CustomerInfo();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            txtReceiptNum = new DevExpress.XtraEditors.LabelControl();
            txtWorkstation = new DevExpress.XtraEditors.LabelControl();
            txtStore = new DevExpress.XtraEditors.LabelControl();
            searchLookSalesPerson = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            stackNetworkLevels = new DevExpress.Utils.Layout.StackPanel();
            picConnected = new DevExpress.XtraEditors.PictureEdit();
            picLANOnly = new DevExpress.XtraEditors.PictureEdit();
            picOffline = new DevExpress.XtraEditors.PictureEdit();
            lblWholesale = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            lblTransactionType = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            pivotCartItems = new DevExpress.XtraPivotGrid.PivotGridControl();
            fieldAddSequenceNum = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSku = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSkuExtended = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDescription = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDescription2 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDescription3 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDescription4 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSize1 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSize2 = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldColor = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldPrice = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCost = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldPriceAfterDiscount = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldTax = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDiscountAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCommEmployee = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDepartment = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCategory = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldSubCategory = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldBrand = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldCatalogPrice = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldFullProductDescription = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDiscountReason = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldDiscountPercent = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldNotes = new DevExpress.XtraPivotGrid.PivotGridField();
            fieldAvailableQuantity = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotWeightAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            pivotWeightUnit = new DevExpress.XtraPivotGrid.PivotGridField();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            txtDeposits = new DevExpress.XtraEditors.TextEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            txtTransportation = new DevExpress.XtraEditors.TextEdit();
            txtAmountDue = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            lblTaxLabel = new DevExpress.XtraEditors.LabelControl();
            txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            txtTax = new DevExpress.XtraEditors.TextEdit();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            txtGrandTotal = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel2).BeginInit();
            stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel6).BeginInit();
            stackPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBarcode).BeginInit();
            groupBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtBarcode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupSearch).BeginInit();
            groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)searchLookupProduct.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel3).BeginInit();
            stackPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)searchLookSalesPerson.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackNetworkLevels).BeginInit();
            stackNetworkLevels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picConnected.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picLANOnly.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picOffline.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pivotCartItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtDeposits.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTransportation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAmountDue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSubTotal.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTax.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtGrandTotal.Properties).BeginInit();
            SuspendLayout();
            // 
            // stackPanel1
            // 
            stackPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            stackPanel1.Controls.Add(btnTenders);
            stackPanel1.Controls.Add(btnSpeedMenu);
            stackPanel1.Controls.Add(btnOpenDrawer);
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.BottomUp;
            stackPanel1.Location = new System.Drawing.Point(1112, 837);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new System.Drawing.Size(155, 163);
            stackPanel1.TabIndex = 0;
            // 
            // btnTenders
            // 
            btnTenders.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnTenders.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            btnTenders.Appearance.Options.UseBackColor = true;
            btnTenders.Appearance.Options.UseFont = true;
            btnTenders.Location = new System.Drawing.Point(5, 100);
            btnTenders.Name = "btnTenders";
            btnTenders.Size = new System.Drawing.Size(145, 60);
            btnTenders.TabIndex = 0;
            btnTenders.Text = "Tenders";
            // 
            // btnSpeedMenu
            // 
            btnSpeedMenu.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnSpeedMenu.Appearance.Options.UseBackColor = true;
            btnSpeedMenu.Location = new System.Drawing.Point(5, 59);
            btnSpeedMenu.Name = "btnSpeedMenu";
            btnSpeedMenu.Size = new System.Drawing.Size(145, 35);
            btnSpeedMenu.TabIndex = 1;
            btnSpeedMenu.Text = "Speed Menu";
            // 
            // btnOpenDrawer
            // 
            btnOpenDrawer.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnOpenDrawer.Appearance.Options.UseBackColor = true;
            btnOpenDrawer.Location = new System.Drawing.Point(5, 18);
            btnOpenDrawer.Name = "btnOpenDrawer";
            btnOpenDrawer.Size = new System.Drawing.Size(145, 35);
            btnOpenDrawer.TabIndex = 2;
            btnOpenDrawer.Text = "Open Drawer";
            // 
            // stackPanel2
            // 
            stackPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            stackPanel2.Controls.Add(stackPanel6);
            stackPanel2.Controls.Add(btnOpenProductList);
            stackPanel2.Controls.Add(btnSearchCatalog);
            stackPanel2.Controls.Add(btnDiscounts);
            stackPanel2.Controls.Add(btnReturns);
            stackPanel2.Controls.Add(btnHeldReceipts);
            stackPanel2.Controls.Add(btnGiftCard);
            stackPanel2.Controls.Add(btnSalesHistory);
            stackPanel2.Controls.Add(btnOptions);
            stackPanel2.Controls.Add(btnLogout);
            stackPanel2.Controls.Add(btnLeaveSales);
            stackPanel2.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel2.Location = new System.Drawing.Point(1112, 149);
            stackPanel2.Name = "stackPanel2";
            stackPanel2.Size = new System.Drawing.Size(155, 682);
            stackPanel2.TabIndex = 1;
            // 
            // stackPanel6
            // 
            stackPanel6.AutoSize = true;
            stackPanel6.Controls.Add(btnRemoveOne);
            stackPanel6.Controls.Add(btnAddOne);
            stackPanel6.Controls.Add(btnRemoveSelected);
            stackPanel6.Location = new System.Drawing.Point(8, 5);
            stackPanel6.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            stackPanel6.Name = "stackPanel6";
            stackPanel6.Size = new System.Drawing.Size(138, 44);
            stackPanel6.TabIndex = 114;
            // 
            // btnRemoveOne
            // 
            btnRemoveOne.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRemoveOne.Appearance.Options.UseFont = true;
            btnRemoveOne.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRemoveOne.ImageOptions.Image");
            btnRemoveOne.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnRemoveOne.Location = new System.Drawing.Point(0, 2);
            btnRemoveOne.Margin = new System.Windows.Forms.Padding(0, 2, 4, 2);
            btnRemoveOne.Name = "btnRemoveOne";
            btnRemoveOne.Size = new System.Drawing.Size(42, 40);
            btnRemoveOne.TabIndex = 7;
            // 
            // btnAddOne
            // 
            btnAddOne.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAddOne.Appearance.Options.UseFont = true;
            btnAddOne.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnAddOne.ImageOptions.Image");
            btnAddOne.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnAddOne.Location = new System.Drawing.Point(46, 2);
            btnAddOne.Margin = new System.Windows.Forms.Padding(0, 2, 4, 2);
            btnAddOne.Name = "btnAddOne";
            btnAddOne.Size = new System.Drawing.Size(42, 40);
            btnAddOne.TabIndex = 8;
            // 
            // btnRemoveSelected
            // 
            btnRemoveSelected.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnRemoveSelected.Appearance.Options.UseFont = true;
            btnRemoveSelected.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRemoveSelected.ImageOptions.Image");
            btnRemoveSelected.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnRemoveSelected.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnRemoveSelected.Location = new System.Drawing.Point(92, 2);
            btnRemoveSelected.Margin = new System.Windows.Forms.Padding(0, 2, 4, 2);
            btnRemoveSelected.Name = "btnRemoveSelected";
            btnRemoveSelected.Size = new System.Drawing.Size(42, 40);
            btnRemoveSelected.TabIndex = 9;
            // 
            // btnOpenProductList
            // 
            btnOpenProductList.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnOpenProductList.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnOpenProductList.Appearance.Options.UseBackColor = true;
            btnOpenProductList.Appearance.Options.UseFont = true;
            btnOpenProductList.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnOpenProductList.AppearanceDisabled.Options.UseFont = true;
            btnOpenProductList.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnOpenProductList.AppearanceHovered.Options.UseFont = true;
            btnOpenProductList.Location = new System.Drawing.Point(5, 56);
            btnOpenProductList.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnOpenProductList.Name = "btnOpenProductList";
            btnOpenProductList.Size = new System.Drawing.Size(145, 35);
            btnOpenProductList.TabIndex = 115;
            btnOpenProductList.Text = "Product &List";
            // 
            // btnSearchCatalog
            // 
            btnSearchCatalog.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnSearchCatalog.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSearchCatalog.Appearance.Options.UseBackColor = true;
            btnSearchCatalog.Appearance.Options.UseFont = true;
            btnSearchCatalog.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSearchCatalog.AppearanceDisabled.Options.UseFont = true;
            btnSearchCatalog.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSearchCatalog.AppearanceHovered.Options.UseFont = true;
            btnSearchCatalog.Location = new System.Drawing.Point(5, 93);
            btnSearchCatalog.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnSearchCatalog.Name = "btnSearchCatalog";
            btnSearchCatalog.Size = new System.Drawing.Size(145, 35);
            btnSearchCatalog.TabIndex = 116;
            btnSearchCatalog.Text = "&Full Catalog";
            btnSearchCatalog.Visible = false;
            // 
            // btnDiscounts
            // 
            btnDiscounts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnDiscounts.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDiscounts.Appearance.Options.UseBackColor = true;
            btnDiscounts.Appearance.Options.UseFont = true;
            btnDiscounts.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnDiscounts.AppearanceDisabled.Options.UseFont = true;
            btnDiscounts.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnDiscounts.AppearanceHovered.Options.UseFont = true;
            btnDiscounts.Location = new System.Drawing.Point(5, 130);
            btnDiscounts.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnDiscounts.Name = "btnDiscounts";
            btnDiscounts.Size = new System.Drawing.Size(145, 35);
            btnDiscounts.TabIndex = 117;
            btnDiscounts.Text = "&Discounts";
            // 
            // btnReturns
            // 
            btnReturns.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnReturns.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnReturns.Appearance.Options.UseBackColor = true;
            btnReturns.Appearance.Options.UseFont = true;
            btnReturns.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnReturns.AppearanceDisabled.Options.UseFont = true;
            btnReturns.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnReturns.AppearanceHovered.Options.UseFont = true;
            btnReturns.Location = new System.Drawing.Point(5, 167);
            btnReturns.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnReturns.Name = "btnReturns";
            btnReturns.Size = new System.Drawing.Size(145, 35);
            btnReturns.TabIndex = 118;
            btnReturns.Text = "&Returns";
            // 
            // btnHeldReceipts
            // 
            btnHeldReceipts.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnHeldReceipts.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnHeldReceipts.Appearance.Options.UseBackColor = true;
            btnHeldReceipts.Appearance.Options.UseFont = true;
            btnHeldReceipts.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnHeldReceipts.AppearanceDisabled.Options.UseFont = true;
            btnHeldReceipts.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnHeldReceipts.AppearanceHovered.Options.UseFont = true;
            btnHeldReceipts.Location = new System.Drawing.Point(5, 204);
            btnHeldReceipts.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnHeldReceipts.Name = "btnHeldReceipts";
            btnHeldReceipts.Size = new System.Drawing.Size(145, 35);
            btnHeldReceipts.TabIndex = 119;
            btnHeldReceipts.Text = "&Recall";
            // 
            // btnGiftCard
            // 
            btnGiftCard.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnGiftCard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnGiftCard.Appearance.Options.UseBackColor = true;
            btnGiftCard.Appearance.Options.UseFont = true;
            btnGiftCard.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnGiftCard.AppearanceDisabled.Options.UseFont = true;
            btnGiftCard.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnGiftCard.AppearanceHovered.Options.UseFont = true;
            btnGiftCard.Location = new System.Drawing.Point(5, 241);
            btnGiftCard.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnGiftCard.Name = "btnGiftCard";
            btnGiftCard.Size = new System.Drawing.Size(145, 35);
            btnGiftCard.TabIndex = 120;
            btnGiftCard.Text = "&Gift Card";
            // 
            // btnSalesHistory
            // 
            btnSalesHistory.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnSalesHistory.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSalesHistory.Appearance.Options.UseBackColor = true;
            btnSalesHistory.Appearance.Options.UseFont = true;
            btnSalesHistory.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSalesHistory.AppearanceDisabled.Options.UseFont = true;
            btnSalesHistory.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnSalesHistory.AppearanceHovered.Options.UseFont = true;
            btnSalesHistory.Location = new System.Drawing.Point(5, 278);
            btnSalesHistory.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnSalesHistory.Name = "btnSalesHistory";
            btnSalesHistory.Size = new System.Drawing.Size(145, 35);
            btnSalesHistory.TabIndex = 121;
            btnSalesHistory.Text = "&Sales History";
            // 
            // btnOptions
            // 
            btnOptions.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Primary;
            btnOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnOptions.Appearance.Options.UseBackColor = true;
            btnOptions.Appearance.Options.UseFont = true;
            btnOptions.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnOptions.AppearanceDisabled.Options.UseFont = true;
            btnOptions.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnOptions.AppearanceHovered.Options.UseFont = true;
            btnOptions.Location = new System.Drawing.Point(5, 315);
            btnOptions.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnOptions.Name = "btnOptions";
            btnOptions.Size = new System.Drawing.Size(145, 35);
            btnOptions.TabIndex = 122;
            btnOptions.Text = "&Options";
            // 
            // btnLogout
            // 
            btnLogout.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnLogout.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLogout.Appearance.Options.UseBackColor = true;
            btnLogout.Appearance.Options.UseFont = true;
            btnLogout.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLogout.AppearanceDisabled.Options.UseFont = true;
            btnLogout.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLogout.AppearanceHovered.Options.UseFont = true;
            btnLogout.Location = new System.Drawing.Point(5, 352);
            btnLogout.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnLogout.Name = "btnLogout";
            btnLogout.Size = new System.Drawing.Size(145, 35);
            btnLogout.TabIndex = 123;
            btnLogout.Text = "&Logout";
            // 
            // btnLeaveSales
            // 
            btnLeaveSales.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnLeaveSales.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnLeaveSales.Appearance.Options.UseBackColor = true;
            btnLeaveSales.Appearance.Options.UseFont = true;
            btnLeaveSales.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLeaveSales.AppearanceDisabled.Options.UseFont = true;
            btnLeaveSales.AppearanceHovered.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btnLeaveSales.AppearanceHovered.Options.UseFont = true;
            btnLeaveSales.Location = new System.Drawing.Point(5, 389);
            btnLeaveSales.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            btnLeaveSales.Name = "btnLeaveSales";
            btnLeaveSales.Size = new System.Drawing.Size(145, 35);
            btnLeaveSales.TabIndex = 124;
            btnLeaveSales.Text = "&Exit";
            // 
            // groupBarcode
            // 
            groupBarcode.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBarcode.AppearanceCaption.Options.UseFont = true;
            groupBarcode.Controls.Add(txtBarcode);
            groupBarcode.Location = new System.Drawing.Point(7, 2);
            groupBarcode.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            groupBarcode.Name = "groupBarcode";
            groupBarcode.Size = new System.Drawing.Size(206, 67);
            groupBarcode.TabIndex = 16;
            groupBarcode.Text = "Barcode";
            // 
            // txtBarcode
            // 
            txtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            txtBarcode.Location = new System.Drawing.Point(2, 24);
            txtBarcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            txtBarcode.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtBarcode.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            txtBarcode.Properties.Appearance.Options.UseBackColor = true;
            txtBarcode.Properties.Appearance.Options.UseFont = true;
            txtBarcode.Properties.Appearance.Options.UseForeColor = true;
            txtBarcode.Properties.Appearance.Options.UseTextOptions = true;
            txtBarcode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtBarcode.Size = new System.Drawing.Size(202, 40);
            txtBarcode.TabIndex = 0;
            // 
            // groupSearch
            // 
            groupSearch.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupSearch.AppearanceCaption.Options.UseFont = true;
            groupSearch.Controls.Add(searchLookupProduct);
            groupSearch.Location = new System.Drawing.Point(7, 71);
            groupSearch.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            groupSearch.Name = "groupSearch";
            groupSearch.Size = new System.Drawing.Size(206, 60);
            groupSearch.TabIndex = 17;
            groupSearch.Text = "Products";
            // 
            // searchLookupProduct
            // 
            searchLookupProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            searchLookupProduct.Location = new System.Drawing.Point(2, 24);
            searchLookupProduct.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            searchLookupProduct.MinimumSize = new System.Drawing.Size(133, 36);
            searchLookupProduct.Name = "searchLookupProduct";
            searchLookupProduct.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            searchLookupProduct.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            searchLookupProduct.Properties.Appearance.Options.UseFont = true;
            searchLookupProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookupProduct.Properties.DisplayMember = "FullProductDescription";
            searchLookupProduct.Properties.NullText = "";
            searchLookupProduct.Properties.PopupFormMinSize = new System.Drawing.Size(549, 0);
            searchLookupProduct.Properties.PopupView = searchLookUpEdit1View;
            searchLookupProduct.Properties.ValueMember = "Id";
            searchLookupProduct.Size = new System.Drawing.Size(202, 36);
            searchLookupProduct.TabIndex = 1;
            searchLookupProduct.TabStop = false;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSku2, colSkuExtended2, colDescription5, colSize12, colSize22, colColor2, colDepartment2, colCategory2, colBrand2, colPriceLevel1, colPriceLevel2, colPriceLevel3, colPriceLevel4, colPriceLevel5, colUsePriceLevel1, colUsePriceLevel2, colUsePriceLevel3, colUsePriceLevel4, colUsePriceLevel5, colSubCategory2, colUDF11, colUDF21, colUDF31, colUDF41, colUDF51, colUDF61, colSize1Description1, colSize2Description1, colDescription21, colDescription31, colDescription41, colFullProductDescription2, colAvailableQuantity, colPrice });
            searchLookUpEdit1View.DetailHeight = 458;
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            searchLookUpEdit1View.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colPriceLevel1, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colSku2
            // 
            colSku2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSku2.AppearanceCell.Options.UseFont = true;
            colSku2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSku2.AppearanceHeader.Options.UseFont = true;
            colSku2.FieldName = "Sku";
            colSku2.MinWidth = 23;
            colSku2.Name = "colSku2";
            colSku2.OptionsColumn.ReadOnly = true;
            colSku2.Visible = true;
            colSku2.VisibleIndex = 1;
            colSku2.Width = 104;
            // 
            // colSkuExtended2
            // 
            colSkuExtended2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSkuExtended2.AppearanceCell.Options.UseFont = true;
            colSkuExtended2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSkuExtended2.AppearanceHeader.Options.UseFont = true;
            colSkuExtended2.FieldName = "SkuExtended";
            colSkuExtended2.MinWidth = 23;
            colSkuExtended2.Name = "colSkuExtended2";
            colSkuExtended2.OptionsColumn.ReadOnly = true;
            colSkuExtended2.Visible = true;
            colSkuExtended2.VisibleIndex = 2;
            colSkuExtended2.Width = 208;
            // 
            // colDescription5
            // 
            colDescription5.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription5.AppearanceCell.Options.UseFont = true;
            colDescription5.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription5.AppearanceHeader.Options.UseFont = true;
            colDescription5.FieldName = "Description";
            colDescription5.MinWidth = 23;
            colDescription5.Name = "colDescription5";
            colDescription5.OptionsColumn.ReadOnly = true;
            colDescription5.Width = 107;
            // 
            // colSize12
            // 
            colSize12.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize12.AppearanceCell.Options.UseFont = true;
            colSize12.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize12.AppearanceHeader.Options.UseFont = true;
            colSize12.FieldName = "Size1";
            colSize12.MinWidth = 23;
            colSize12.Name = "colSize12";
            colSize12.OptionsColumn.ReadOnly = true;
            colSize12.Width = 68;
            // 
            // colSize22
            // 
            colSize22.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize22.AppearanceCell.Options.UseFont = true;
            colSize22.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize22.AppearanceHeader.Options.UseFont = true;
            colSize22.FieldName = "Size2";
            colSize22.MinWidth = 23;
            colSize22.Name = "colSize22";
            colSize22.OptionsColumn.ReadOnly = true;
            colSize22.Width = 52;
            // 
            // colColor2
            // 
            colColor2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colColor2.AppearanceCell.Options.UseFont = true;
            colColor2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colColor2.AppearanceHeader.Options.UseFont = true;
            colColor2.FieldName = "Color";
            colColor2.MinWidth = 23;
            colColor2.Name = "colColor2";
            colColor2.OptionsColumn.ReadOnly = true;
            colColor2.Width = 68;
            // 
            // colDepartment2
            // 
            colDepartment2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDepartment2.AppearanceCell.Options.UseFont = true;
            colDepartment2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDepartment2.AppearanceHeader.Options.UseFont = true;
            colDepartment2.FieldName = "Department";
            colDepartment2.MinWidth = 23;
            colDepartment2.Name = "colDepartment2";
            colDepartment2.OptionsColumn.ReadOnly = true;
            colDepartment2.Visible = true;
            colDepartment2.VisibleIndex = 5;
            colDepartment2.Width = 233;
            // 
            // colCategory2
            // 
            colCategory2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colCategory2.AppearanceCell.Options.UseFont = true;
            colCategory2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colCategory2.AppearanceHeader.Options.UseFont = true;
            colCategory2.FieldName = "Category";
            colCategory2.MinWidth = 23;
            colCategory2.Name = "colCategory2";
            colCategory2.OptionsColumn.ReadOnly = true;
            colCategory2.Visible = true;
            colCategory2.VisibleIndex = 6;
            colCategory2.Width = 178;
            // 
            // colBrand2
            // 
            colBrand2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colBrand2.AppearanceCell.Options.UseFont = true;
            colBrand2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colBrand2.AppearanceHeader.Options.UseFont = true;
            colBrand2.FieldName = "Brand";
            colBrand2.MinWidth = 23;
            colBrand2.Name = "colBrand2";
            colBrand2.OptionsColumn.ReadOnly = true;
            colBrand2.Visible = true;
            colBrand2.VisibleIndex = 7;
            colBrand2.Width = 206;
            // 
            // colPriceLevel1
            // 
            colPriceLevel1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel1.AppearanceCell.Options.UseFont = true;
            colPriceLevel1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel1.AppearanceHeader.Options.UseFont = true;
            colPriceLevel1.FieldName = "PriceLevel1";
            colPriceLevel1.MinWidth = 23;
            colPriceLevel1.Name = "colPriceLevel1";
            colPriceLevel1.OptionsColumn.ReadOnly = true;
            colPriceLevel1.Width = 89;
            // 
            // colPriceLevel2
            // 
            colPriceLevel2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel2.AppearanceCell.Options.UseFont = true;
            colPriceLevel2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel2.AppearanceHeader.Options.UseFont = true;
            colPriceLevel2.FieldName = "PriceLevel2";
            colPriceLevel2.MinWidth = 23;
            colPriceLevel2.Name = "colPriceLevel2";
            colPriceLevel2.OptionsColumn.ReadOnly = true;
            colPriceLevel2.Width = 71;
            // 
            // colPriceLevel3
            // 
            colPriceLevel3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel3.AppearanceCell.Options.UseFont = true;
            colPriceLevel3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel3.AppearanceHeader.Options.UseFont = true;
            colPriceLevel3.FieldName = "PriceLevel3";
            colPriceLevel3.MinWidth = 23;
            colPriceLevel3.Name = "colPriceLevel3";
            colPriceLevel3.OptionsColumn.ReadOnly = true;
            colPriceLevel3.Width = 23;
            // 
            // colPriceLevel4
            // 
            colPriceLevel4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel4.AppearanceCell.Options.UseFont = true;
            colPriceLevel4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel4.AppearanceHeader.Options.UseFont = true;
            colPriceLevel4.FieldName = "PriceLevel4";
            colPriceLevel4.MinWidth = 23;
            colPriceLevel4.Name = "colPriceLevel4";
            colPriceLevel4.OptionsColumn.ReadOnly = true;
            colPriceLevel4.Width = 23;
            // 
            // colPriceLevel5
            // 
            colPriceLevel5.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel5.AppearanceCell.Options.UseFont = true;
            colPriceLevel5.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPriceLevel5.AppearanceHeader.Options.UseFont = true;
            colPriceLevel5.FieldName = "PriceLevel5";
            colPriceLevel5.MinWidth = 23;
            colPriceLevel5.Name = "colPriceLevel5";
            colPriceLevel5.OptionsColumn.ReadOnly = true;
            colPriceLevel5.Width = 23;
            // 
            // colUsePriceLevel1
            // 
            colUsePriceLevel1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel1.AppearanceCell.Options.UseFont = true;
            colUsePriceLevel1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel1.AppearanceHeader.Options.UseFont = true;
            colUsePriceLevel1.FieldName = "UsePriceLevel1";
            colUsePriceLevel1.MinWidth = 23;
            colUsePriceLevel1.Name = "colUsePriceLevel1";
            colUsePriceLevel1.OptionsColumn.ReadOnly = true;
            colUsePriceLevel1.Width = 26;
            // 
            // colUsePriceLevel2
            // 
            colUsePriceLevel2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel2.AppearanceCell.Options.UseFont = true;
            colUsePriceLevel2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel2.AppearanceHeader.Options.UseFont = true;
            colUsePriceLevel2.FieldName = "UsePriceLevel2";
            colUsePriceLevel2.MinWidth = 23;
            colUsePriceLevel2.Name = "colUsePriceLevel2";
            colUsePriceLevel2.OptionsColumn.ReadOnly = true;
            colUsePriceLevel2.Width = 26;
            // 
            // colUsePriceLevel3
            // 
            colUsePriceLevel3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel3.AppearanceCell.Options.UseFont = true;
            colUsePriceLevel3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel3.AppearanceHeader.Options.UseFont = true;
            colUsePriceLevel3.FieldName = "UsePriceLevel3";
            colUsePriceLevel3.MinWidth = 23;
            colUsePriceLevel3.Name = "colUsePriceLevel3";
            colUsePriceLevel3.OptionsColumn.ReadOnly = true;
            colUsePriceLevel3.Width = 26;
            // 
            // colUsePriceLevel4
            // 
            colUsePriceLevel4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel4.AppearanceCell.Options.UseFont = true;
            colUsePriceLevel4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel4.AppearanceHeader.Options.UseFont = true;
            colUsePriceLevel4.FieldName = "UsePriceLevel4";
            colUsePriceLevel4.MinWidth = 23;
            colUsePriceLevel4.Name = "colUsePriceLevel4";
            colUsePriceLevel4.OptionsColumn.ReadOnly = true;
            colUsePriceLevel4.Width = 26;
            // 
            // colUsePriceLevel5
            // 
            colUsePriceLevel5.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel5.AppearanceCell.Options.UseFont = true;
            colUsePriceLevel5.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUsePriceLevel5.AppearanceHeader.Options.UseFont = true;
            colUsePriceLevel5.FieldName = "UsePriceLevel5";
            colUsePriceLevel5.MinWidth = 23;
            colUsePriceLevel5.Name = "colUsePriceLevel5";
            colUsePriceLevel5.OptionsColumn.ReadOnly = true;
            colUsePriceLevel5.Width = 23;
            // 
            // colSubCategory2
            // 
            colSubCategory2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSubCategory2.AppearanceCell.Options.UseFont = true;
            colSubCategory2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSubCategory2.AppearanceHeader.Options.UseFont = true;
            colSubCategory2.FieldName = "SubCategory";
            colSubCategory2.MinWidth = 23;
            colSubCategory2.Name = "colSubCategory2";
            colSubCategory2.OptionsColumn.ReadOnly = true;
            colSubCategory2.Width = 23;
            // 
            // colUDF11
            // 
            colUDF11.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF11.AppearanceCell.Options.UseFont = true;
            colUDF11.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF11.AppearanceHeader.Options.UseFont = true;
            colUDF11.FieldName = "UDF1";
            colUDF11.MinWidth = 23;
            colUDF11.Name = "colUDF11";
            colUDF11.OptionsColumn.ReadOnly = true;
            colUDF11.Width = 23;
            // 
            // colUDF21
            // 
            colUDF21.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF21.AppearanceCell.Options.UseFont = true;
            colUDF21.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF21.AppearanceHeader.Options.UseFont = true;
            colUDF21.FieldName = "UDF2";
            colUDF21.MinWidth = 23;
            colUDF21.Name = "colUDF21";
            colUDF21.OptionsColumn.ReadOnly = true;
            colUDF21.Width = 23;
            // 
            // colUDF31
            // 
            colUDF31.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF31.AppearanceCell.Options.UseFont = true;
            colUDF31.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF31.AppearanceHeader.Options.UseFont = true;
            colUDF31.FieldName = "UDF3";
            colUDF31.MinWidth = 23;
            colUDF31.Name = "colUDF31";
            colUDF31.OptionsColumn.ReadOnly = true;
            colUDF31.Width = 23;
            // 
            // colUDF41
            // 
            colUDF41.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF41.AppearanceCell.Options.UseFont = true;
            colUDF41.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF41.AppearanceHeader.Options.UseFont = true;
            colUDF41.FieldName = "UDF4";
            colUDF41.MinWidth = 23;
            colUDF41.Name = "colUDF41";
            colUDF41.OptionsColumn.ReadOnly = true;
            colUDF41.Width = 23;
            // 
            // colUDF51
            // 
            colUDF51.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF51.AppearanceCell.Options.UseFont = true;
            colUDF51.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF51.AppearanceHeader.Options.UseFont = true;
            colUDF51.FieldName = "UDF5";
            colUDF51.MinWidth = 23;
            colUDF51.Name = "colUDF51";
            colUDF51.OptionsColumn.ReadOnly = true;
            colUDF51.Width = 23;
            // 
            // colUDF61
            // 
            colUDF61.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF61.AppearanceCell.Options.UseFont = true;
            colUDF61.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUDF61.AppearanceHeader.Options.UseFont = true;
            colUDF61.FieldName = "UDF6";
            colUDF61.MinWidth = 23;
            colUDF61.Name = "colUDF61";
            colUDF61.OptionsColumn.ReadOnly = true;
            colUDF61.Width = 23;
            // 
            // colSize1Description1
            // 
            colSize1Description1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize1Description1.AppearanceCell.Options.UseFont = true;
            colSize1Description1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize1Description1.AppearanceHeader.Options.UseFont = true;
            colSize1Description1.FieldName = "Size1Description";
            colSize1Description1.MinWidth = 23;
            colSize1Description1.Name = "colSize1Description1";
            colSize1Description1.OptionsColumn.ReadOnly = true;
            colSize1Description1.Width = 23;
            // 
            // colSize2Description1
            // 
            colSize2Description1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize2Description1.AppearanceCell.Options.UseFont = true;
            colSize2Description1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSize2Description1.AppearanceHeader.Options.UseFont = true;
            colSize2Description1.FieldName = "Size2Description";
            colSize2Description1.MinWidth = 23;
            colSize2Description1.Name = "colSize2Description1";
            colSize2Description1.OptionsColumn.ReadOnly = true;
            colSize2Description1.Width = 23;
            // 
            // colDescription21
            // 
            colDescription21.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription21.AppearanceCell.Options.UseFont = true;
            colDescription21.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription21.AppearanceHeader.Options.UseFont = true;
            colDescription21.FieldName = "Description2";
            colDescription21.MinWidth = 23;
            colDescription21.Name = "colDescription21";
            colDescription21.OptionsColumn.ReadOnly = true;
            colDescription21.Width = 23;
            // 
            // colDescription31
            // 
            colDescription31.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription31.AppearanceCell.Options.UseFont = true;
            colDescription31.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription31.AppearanceHeader.Options.UseFont = true;
            colDescription31.FieldName = "Description3";
            colDescription31.MinWidth = 23;
            colDescription31.Name = "colDescription31";
            colDescription31.OptionsColumn.ReadOnly = true;
            colDescription31.Width = 23;
            // 
            // colDescription41
            // 
            colDescription41.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription41.AppearanceCell.Options.UseFont = true;
            colDescription41.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescription41.AppearanceHeader.Options.UseFont = true;
            colDescription41.FieldName = "Description4";
            colDescription41.MinWidth = 23;
            colDescription41.Name = "colDescription41";
            colDescription41.OptionsColumn.ReadOnly = true;
            colDescription41.Width = 89;
            // 
            // colFullProductDescription2
            // 
            colFullProductDescription2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colFullProductDescription2.AppearanceCell.Options.UseFont = true;
            colFullProductDescription2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colFullProductDescription2.AppearanceHeader.Options.UseFont = true;
            colFullProductDescription2.FieldName = "FullProductDescription";
            colFullProductDescription2.MinWidth = 23;
            colFullProductDescription2.Name = "colFullProductDescription2";
            colFullProductDescription2.OptionsColumn.ReadOnly = true;
            colFullProductDescription2.Visible = true;
            colFullProductDescription2.VisibleIndex = 3;
            colFullProductDescription2.Width = 360;
            // 
            // colAvailableQuantity
            // 
            colAvailableQuantity.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colAvailableQuantity.AppearanceCell.Options.UseFont = true;
            colAvailableQuantity.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colAvailableQuantity.AppearanceHeader.Options.UseFont = true;
            colAvailableQuantity.FieldName = "AvailableQuantity";
            colAvailableQuantity.Name = "colAvailableQuantity";
            colAvailableQuantity.OptionsColumn.AllowEdit = false;
            colAvailableQuantity.Visible = true;
            colAvailableQuantity.VisibleIndex = 0;
            colAvailableQuantity.Width = 131;
            // 
            // colPrice
            // 
            colPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrice.AppearanceCell.Options.UseFont = true;
            colPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colPrice.AppearanceHeader.Options.UseFont = true;
            colPrice.FieldName = "Price";
            colPrice.Name = "colPrice";
            colPrice.OptionsColumn.AllowEdit = false;
            colPrice.Visible = true;
            colPrice.VisibleIndex = 4;
            colPrice.Width = 185;
            // 
            // stackPanel3
            // 
            stackPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            stackPanel3.Controls.Add(groupBarcode);
            stackPanel3.Controls.Add(groupSearch);
            stackPanel3.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel3.Location = new System.Drawing.Point(1047, 3);
            stackPanel3.Name = "stackPanel3";
            stackPanel3.Size = new System.Drawing.Size(220, 140);
            stackPanel3.TabIndex = 2;
            // 
            // customerInfoWidget1
            // 
            customerInfoWidget1.Location = new System.Drawing.Point(325, 3);
            customerInfoWidget1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            customerInfoWidget1.Name = "customerInfoWidget1";
            customerInfoWidget1.Customer = null;
            customerInfoWidget1.Size = new System.Drawing.Size(325, 226);
            customerInfoWidget1.TabIndex = 3;
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(txtReceiptNum);
            panelControl1.Controls.Add(txtWorkstation);
            panelControl1.Controls.Add(txtStore);
            panelControl1.Controls.Add(searchLookSalesPerson);
            panelControl1.Controls.Add(stackNetworkLevels);
            panelControl1.Controls.Add(lblWholesale);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(lblTransactionType);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(labelControl13);
            panelControl1.Location = new System.Drawing.Point(0, 5);
            panelControl1.Margin = new System.Windows.Forms.Padding(0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(322, 224);
            panelControl1.TabIndex = 4;
            // 
            // txtReceiptNum
            // 
            txtReceiptNum.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            txtReceiptNum.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtReceiptNum.Appearance.Options.UseFont = true;
            txtReceiptNum.Location = new System.Drawing.Point(107, 117);
            txtReceiptNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtReceiptNum.Name = "txtReceiptNum";
            txtReceiptNum.Size = new System.Drawing.Size(70, 21);
            txtReceiptNum.TabIndex = 95;
            txtReceiptNum.Text = "Receipt #";
            // 
            // txtWorkstation
            // 
            txtWorkstation.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            txtWorkstation.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtWorkstation.Appearance.Options.UseFont = true;
            txtWorkstation.Location = new System.Drawing.Point(107, 88);
            txtWorkstation.Name = "txtWorkstation";
            txtWorkstation.Size = new System.Drawing.Size(94, 21);
            txtWorkstation.TabIndex = 94;
            txtWorkstation.Text = "Workstation";
            // 
            // txtStore
            // 
            txtStore.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            txtStore.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtStore.Appearance.Options.UseFont = true;
            txtStore.Location = new System.Drawing.Point(107, 60);
            txtStore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtStore.Name = "txtStore";
            txtStore.Size = new System.Drawing.Size(40, 21);
            txtStore.TabIndex = 93;
            txtStore.Text = "Store";
            // 
            // searchLookSalesPerson
            // 
            searchLookSalesPerson.Location = new System.Drawing.Point(107, 145);
            searchLookSalesPerson.Name = "searchLookSalesPerson";
            searchLookSalesPerson.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            searchLookSalesPerson.Properties.Appearance.Options.UseFont = true;
            searchLookSalesPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookSalesPerson.Properties.DisplayMember = "UserName";
            searchLookSalesPerson.Properties.NullText = "[Select Sales Person]";
            searchLookSalesPerson.Properties.PopupView = gridView1;
            searchLookSalesPerson.Properties.ValueMember = "EmployeeId";
            searchLookSalesPerson.Size = new System.Drawing.Size(206, 36);
            searchLookSalesPerson.TabIndex = 0;
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colUserName });
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colUserName
            // 
            colUserName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            colUserName.AppearanceCell.Options.UseFont = true;
            colUserName.FieldName = "UserName";
            colUserName.Name = "colUserName";
            colUserName.OptionsColumn.AllowEdit = false;
            colUserName.Visible = true;
            colUserName.VisibleIndex = 0;
            // 
            // stackNetworkLevels
            // 
            stackNetworkLevels.Controls.Add(picConnected);
            stackNetworkLevels.Controls.Add(picLANOnly);
            stackNetworkLevels.Controls.Add(picOffline);
            stackNetworkLevels.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackNetworkLevels.Location = new System.Drawing.Point(0, 3);
            stackNetworkLevels.Name = "stackNetworkLevels";
            stackNetworkLevels.Size = new System.Drawing.Size(58, 54);
            stackNetworkLevels.TabIndex = 92;
            // 
            // picConnected
            // 
            picConnected.EditValue = resources.GetObject("picConnected.EditValue");
            picConnected.Location = new System.Drawing.Point(3, 3);
            picConnected.Name = "picConnected";
            picConnected.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            picConnected.Properties.Appearance.Options.UseBackColor = true;
            picConnected.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            picConnected.Size = new System.Drawing.Size(52, 48);
            picConnected.TabIndex = 91;
            picConnected.ToolTip = "Connected to the Internet";
            // 
            // picLANOnly
            // 
            picLANOnly.EditValue = resources.GetObject("picLANOnly.EditValue");
            picLANOnly.Location = new System.Drawing.Point(3, 57);
            picLANOnly.Name = "picLANOnly";
            picLANOnly.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            picLANOnly.Properties.Appearance.Options.UseBackColor = true;
            picLANOnly.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            picLANOnly.Size = new System.Drawing.Size(52, 48);
            picLANOnly.TabIndex = 92;
            picLANOnly.ToolTip = "Local Area Network Only";
            // 
            // picOffline
            // 
            picOffline.EditValue = resources.GetObject("picOffline.EditValue");
            picOffline.Location = new System.Drawing.Point(3, 111);
            picOffline.Name = "picOffline";
            picOffline.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            picOffline.Properties.Appearance.Options.UseBackColor = true;
            picOffline.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            picOffline.Size = new System.Drawing.Size(52, 48);
            picOffline.TabIndex = 93;
            picOffline.ToolTip = "Could Not Access Server";
            // 
            // lblWholesale
            // 
            lblWholesale.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            lblWholesale.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblWholesale.Appearance.Options.UseFont = true;
            lblWholesale.Appearance.Options.UseTextOptions = true;
            lblWholesale.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblWholesale.Location = new System.Drawing.Point(7, 183);
            lblWholesale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lblWholesale.Name = "lblWholesale";
            lblWholesale.Size = new System.Drawing.Size(94, 21);
            lblWholesale.TabIndex = 90;
            lblWholesale.Text = "WHOLESALE";
            lblWholesale.Visible = false;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new System.Drawing.Point(203, 187);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(110, 17);
            labelControl4.TabIndex = 89;
            labelControl4.Text = "F1 for Hotkey List";
            // 
            // lblTransactionType
            // 
            lblTransactionType.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            lblTransactionType.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTransactionType.Appearance.Options.UseFont = true;
            lblTransactionType.Appearance.Options.UseTextOptions = true;
            lblTransactionType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTransactionType.Location = new System.Drawing.Point(87, 7);
            lblTransactionType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lblTransactionType.Name = "lblTransactionType";
            lblTransactionType.Size = new System.Drawing.Size(145, 30);
            lblTransactionType.TabIndex = 7;
            lblTransactionType.Text = "SALES SCREEN";
            // 
            // labelControl3
            // 
            labelControl3.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            labelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new System.Drawing.Point(31, 117);
            labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(70, 21);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Receipt #";
            // 
            // labelControl2
            // 
            labelControl2.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            labelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(45, 153);
            labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(56, 21);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Cashier";
            // 
            // labelControl1
            // 
            labelControl1.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(61, 59);
            labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(40, 21);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Store";
            // 
            // labelControl13
            // 
            labelControl13.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            labelControl13.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl13.Appearance.Options.UseFont = true;
            labelControl13.Location = new System.Drawing.Point(7, 88);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(94, 21);
            labelControl13.TabIndex = 87;
            labelControl13.Text = "Workstation";
            // 
            // pivotCartItems
            // 
            pivotCartItems.Anchor =  System.Windows.Forms. AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Left |  System.Windows.Forms.AnchorStyles.Right;
            pivotCartItems.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.Cell.Options.UseFont = true;
            pivotCartItems.Appearance.ColumnHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.ColumnHeaderArea.Options.UseFont = true;
            pivotCartItems.Appearance.DataHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.DataHeaderArea.Options.UseFont = true;
            pivotCartItems.Appearance.FieldHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.FieldHeader.Options.UseFont = true;
            pivotCartItems.Appearance.FieldValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.FieldValue.Options.UseFont = true;
            pivotCartItems.Appearance.FieldValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.FieldValueTotal.Options.UseFont = true;
            pivotCartItems.Appearance.HeaderArea.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.HeaderArea.Options.UseFont = true;
            pivotCartItems.Appearance.RowHeaderArea.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            pivotCartItems.Appearance.RowHeaderArea.Options.UseFont = true;
            pivotCartItems.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] { fieldAddSequenceNum, fieldSku, fieldSkuExtended, fieldDescription, fieldDescription2, fieldDescription3, fieldDescription4, fieldSize1, fieldSize2, fieldColor, fieldPrice, fieldCost, fieldPriceAfterDiscount, fieldTax, fieldDiscountAmount, fieldCommEmployee, fieldDepartment, fieldCategory, fieldSubCategory, fieldBrand, fieldCatalogPrice, fieldQuantity, fieldFullProductDescription, fieldDiscountReason, fieldDiscountPercent, fieldNotes, fieldAvailableQuantity, pivotWeightAmount, pivotWeightUnit });
            pivotCartItems.Location = new System.Drawing.Point(0, 233);
            pivotCartItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pivotCartItems.Name = "pivotCartItems";
            pivotCartItems.OptionsBehavior.ApplyBestFitOnFieldDragging = true;
            pivotCartItems.OptionsBehavior.BestFitMode = DevExpress.XtraPivotGrid.PivotGridBestFitMode.FieldHeader;
            pivotCartItems.OptionsDataField.RowHeaderWidth = 117;
            pivotCartItems.OptionsView.RowTreeOffset = 24;
            pivotCartItems.OptionsView.ShowColumnGrandTotalHeader = false;
            pivotCartItems.OptionsView.ShowColumnGrandTotals = false;
            pivotCartItems.OptionsView.ShowColumnTotals = false;
            pivotCartItems.OptionsView.ShowRowGrandTotalHeader = false;
            pivotCartItems.OptionsView.ShowRowGrandTotals = false;
            pivotCartItems.OptionsView.ShowRowTotals = false;
            pivotCartItems.Size = new System.Drawing.Size(1106, 656);
            pivotCartItems.TabIndex = 15;
            // 
            // fieldAddSequenceNum
            // 
            fieldAddSequenceNum.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldAddSequenceNum.AreaIndex = 0;
            fieldAddSequenceNum.Caption = "Order";
            fieldAddSequenceNum.FieldName = "AddSequenceNum";
            fieldAddSequenceNum.Name = "fieldAddSequenceNum";
            fieldAddSequenceNum.Options.AllowEdit = false;
            fieldAddSequenceNum.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldAddSequenceNum.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldAddSequenceNum.Visible = false;
            // 
            // fieldSku
            // 
            fieldSku.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            fieldSku.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.Cell.Options.UseFont = true;
            fieldSku.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSku.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.CellTotal.Options.UseFont = true;
            fieldSku.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.Header.Options.UseFont = true;
            fieldSku.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.Value.Options.UseFont = true;
            fieldSku.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSku.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSku.Appearance.ValueTotal.Options.UseFont = true;
            fieldSku.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldSku.AreaIndex = 0;
            fieldSku.FieldName = "Sku";
            fieldSku.MinWidth = 80;
            fieldSku.Name = "fieldSku";
            fieldSku.Options.AllowEdit = false;
            fieldSku.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldSku.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldSku.Visible = false;
            fieldSku.Width = 301;
            // 
            // fieldSkuExtended
            // 
            fieldSkuExtended.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            fieldSkuExtended.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.Cell.Options.UseFont = true;
            fieldSkuExtended.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSkuExtended.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.CellTotal.Options.UseFont = true;
            fieldSkuExtended.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.Header.Options.UseFont = true;
            fieldSkuExtended.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.Value.Options.UseFont = true;
            fieldSkuExtended.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSkuExtended.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSkuExtended.Appearance.ValueTotal.Options.UseFont = true;
            fieldSkuExtended.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldSkuExtended.AreaIndex = 0;
            fieldSkuExtended.FieldName = "SkuExtended";
            fieldSkuExtended.MinWidth = 80;
            fieldSkuExtended.Name = "fieldSkuExtended";
            fieldSkuExtended.Options.AllowDrag = DefaultBoolean.False;
            fieldSkuExtended.Options.AllowDragInCustomizationForm = DefaultBoolean.False;
            fieldSkuExtended.Options.AllowEdit = false;
            fieldSkuExtended.Options.AllowHide = DefaultBoolean.True;
            fieldSkuExtended.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldSkuExtended.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldSkuExtended.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldSkuExtended.Width = 195;
            // 
            // fieldDescription
            // 
            fieldDescription.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.Cell.Options.UseFont = true;
            fieldDescription.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDescription.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.CellTotal.Options.UseFont = true;
            fieldDescription.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.Header.Options.UseFont = true;
            fieldDescription.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.Value.Options.UseFont = true;
            fieldDescription.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDescription.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription.Appearance.ValueTotal.Options.UseFont = true;
            fieldDescription.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldDescription.AreaIndex = 2;
            fieldDescription.FieldName = "Description";
            fieldDescription.MinWidth = 58;
            fieldDescription.Name = "fieldDescription";
            fieldDescription.Options.AllowEdit = false;
            fieldDescription.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDescription.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldDescription.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldDescription.Visible = false;
            fieldDescription.Width = 117;
            // 
            // fieldDescription2
            // 
            fieldDescription2.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.Cell.Options.UseFont = true;
            fieldDescription2.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDescription2.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.CellTotal.Options.UseFont = true;
            fieldDescription2.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.Header.Options.UseFont = true;
            fieldDescription2.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.Value.Options.UseFont = true;
            fieldDescription2.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDescription2.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription2.Appearance.ValueTotal.Options.UseFont = true;
            fieldDescription2.AreaIndex = 0;
            fieldDescription2.FieldName = "Description2";
            fieldDescription2.MinWidth = 58;
            fieldDescription2.Name = "fieldDescription2";
            fieldDescription2.Options.AllowEdit = false;
            fieldDescription2.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDescription2.Visible = false;
            fieldDescription2.Width = 117;
            // 
            // fieldDescription3
            // 
            fieldDescription3.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.Cell.Options.UseFont = true;
            fieldDescription3.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDescription3.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.CellTotal.Options.UseFont = true;
            fieldDescription3.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.Header.Options.UseFont = true;
            fieldDescription3.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.Value.Options.UseFont = true;
            fieldDescription3.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDescription3.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription3.Appearance.ValueTotal.Options.UseFont = true;
            fieldDescription3.AreaIndex = 0;
            fieldDescription3.FieldName = "Description3";
            fieldDescription3.MinWidth = 58;
            fieldDescription3.Name = "fieldDescription3";
            fieldDescription3.Options.AllowEdit = false;
            fieldDescription3.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDescription3.Visible = false;
            fieldDescription3.Width = 117;
            // 
            // fieldDescription4
            // 
            fieldDescription4.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.Cell.Options.UseFont = true;
            fieldDescription4.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDescription4.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.CellTotal.Options.UseFont = true;
            fieldDescription4.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.Header.Options.UseFont = true;
            fieldDescription4.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.Value.Options.UseFont = true;
            fieldDescription4.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDescription4.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDescription4.Appearance.ValueTotal.Options.UseFont = true;
            fieldDescription4.AreaIndex = 0;
            fieldDescription4.FieldName = "Description4";
            fieldDescription4.MinWidth = 58;
            fieldDescription4.Name = "fieldDescription4";
            fieldDescription4.Options.AllowEdit = false;
            fieldDescription4.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDescription4.Visible = false;
            fieldDescription4.Width = 117;
            // 
            // fieldSize1
            // 
            fieldSize1.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.Cell.Options.UseFont = true;
            fieldSize1.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSize1.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.CellTotal.Options.UseFont = true;
            fieldSize1.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.Header.Options.UseFont = true;
            fieldSize1.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.Value.Options.UseFont = true;
            fieldSize1.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSize1.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize1.Appearance.ValueTotal.Options.UseFont = true;
            fieldSize1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldSize1.AreaIndex = 2;
            fieldSize1.FieldName = "Size1";
            fieldSize1.MinWidth = 80;
            fieldSize1.Name = "fieldSize1";
            fieldSize1.Options.AllowEdit = false;
            fieldSize1.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldSize1.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldSize1.Visible = false;
            fieldSize1.Width = 117;
            // 
            // fieldSize2
            // 
            fieldSize2.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.Cell.Options.UseFont = true;
            fieldSize2.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSize2.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.CellTotal.Options.UseFont = true;
            fieldSize2.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.Header.Options.UseFont = true;
            fieldSize2.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.Value.Options.UseFont = true;
            fieldSize2.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSize2.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSize2.Appearance.ValueTotal.Options.UseFont = true;
            fieldSize2.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldSize2.AreaIndex = 2;
            fieldSize2.FieldName = "Size2";
            fieldSize2.MinWidth = 80;
            fieldSize2.Name = "fieldSize2";
            fieldSize2.Options.AllowEdit = false;
            fieldSize2.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldSize2.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldSize2.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldSize2.Visible = false;
            fieldSize2.Width = 117;
            // 
            // fieldColor
            // 
            fieldColor.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.Cell.Options.UseFont = true;
            fieldColor.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldColor.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.CellTotal.Options.UseFont = true;
            fieldColor.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.Header.Options.UseFont = true;
            fieldColor.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.Value.Options.UseFont = true;
            fieldColor.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldColor.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldColor.Appearance.ValueTotal.Options.UseFont = true;
            fieldColor.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldColor.AreaIndex = 2;
            fieldColor.FieldName = "Color";
            fieldColor.MinWidth = 80;
            fieldColor.Name = "fieldColor";
            fieldColor.Options.AllowEdit = false;
            fieldColor.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldColor.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldColor.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldColor.Visible = false;
            fieldColor.Width = 117;
            // 
            // fieldPrice
            // 
            fieldPrice.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.Cell.Options.UseFont = true;
            fieldPrice.Appearance.Cell.Options.UseTextOptions = true;
            fieldPrice.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldPrice.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldPrice.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.CellTotal.Options.UseFont = true;
            fieldPrice.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldPrice.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.Header.Options.UseFont = true;
            fieldPrice.Appearance.Header.Options.UseTextOptions = true;
            fieldPrice.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.Value.Options.UseFont = true;
            fieldPrice.Appearance.Value.Options.UseTextOptions = true;
            fieldPrice.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldPrice.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldPrice.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPrice.Appearance.ValueTotal.Options.UseFont = true;
            fieldPrice.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldPrice.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPrice.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldPrice.AreaIndex = 0;
            fieldPrice.FieldName = "Price";
            fieldPrice.MinWidth = 70;
            fieldPrice.Name = "fieldPrice";
            fieldPrice.Options.AllowEdit = false;
            fieldPrice.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldPrice.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldPrice.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldPrice.Width = 70;
            // 
            // fieldCost
            // 
            fieldCost.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.Cell.Options.UseFont = true;
            fieldCost.Appearance.Cell.Options.UseTextOptions = true;
            fieldCost.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldCost.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldCost.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.CellTotal.Options.UseFont = true;
            fieldCost.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldCost.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.Header.Options.UseFont = true;
            fieldCost.Appearance.Header.Options.UseTextOptions = true;
            fieldCost.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.Value.Options.UseFont = true;
            fieldCost.Appearance.Value.Options.UseTextOptions = true;
            fieldCost.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldCost.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldCost.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCost.Appearance.ValueTotal.Options.UseFont = true;
            fieldCost.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldCost.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCost.AreaIndex = 0;
            fieldCost.FieldName = "Cost";
            fieldCost.MinWidth = 77;
            fieldCost.Name = "fieldCost";
            fieldCost.Options.AllowEdit = false;
            fieldCost.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldCost.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldCost.Visible = false;
            fieldCost.Width = 77;
            // 
            // fieldPriceAfterDiscount
            // 
            fieldPriceAfterDiscount.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.Cell.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.Cell.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.CellTotal.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.Header.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.Header.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.Value.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.Value.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldPriceAfterDiscount.Appearance.ValueTotal.Options.UseFont = true;
            fieldPriceAfterDiscount.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldPriceAfterDiscount.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldPriceAfterDiscount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldPriceAfterDiscount.AreaIndex = 3;
            fieldPriceAfterDiscount.Caption = "Ext Price with Discount";
            fieldPriceAfterDiscount.CellFormat.FormatString = "C";
            fieldPriceAfterDiscount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldPriceAfterDiscount.FieldName = "PriceAfterDiscount";
            fieldPriceAfterDiscount.MinWidth = 80;
            fieldPriceAfterDiscount.Name = "fieldPriceAfterDiscount";
            fieldPriceAfterDiscount.Options.AllowEdit = false;
            fieldPriceAfterDiscount.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldPriceAfterDiscount.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldPriceAfterDiscount.TotalCellFormat.FormatString = "C";
            fieldPriceAfterDiscount.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldPriceAfterDiscount.TotalValueFormat.FormatString = "C";
            fieldPriceAfterDiscount.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldPriceAfterDiscount.ValueFormat.FormatString = "C";
            fieldPriceAfterDiscount.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldPriceAfterDiscount.Width = 161;
            // 
            // fieldTax
            // 
            fieldTax.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.Cell.Options.UseFont = true;
            fieldTax.Appearance.Cell.Options.UseTextOptions = true;
            fieldTax.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldTax.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldTax.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldTax.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldTax.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.CellTotal.Options.UseFont = true;
            fieldTax.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldTax.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldTax.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.Header.Options.UseFont = true;
            fieldTax.Appearance.Header.Options.UseTextOptions = true;
            fieldTax.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            fieldTax.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.Value.Options.UseFont = true;
            fieldTax.Appearance.Value.Options.UseTextOptions = true;
            fieldTax.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldTax.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldTax.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldTax.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            fieldTax.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldTax.Appearance.ValueTotal.Options.UseFont = true;
            fieldTax.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldTax.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldTax.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldTax.AreaIndex = 1;
            fieldTax.Caption = "Unit Tax";
            fieldTax.FieldName = "Tax";
            fieldTax.MinWidth = 80;
            fieldTax.Name = "fieldTax";
            fieldTax.Options.AllowEdit = false;
            fieldTax.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldTax.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldTax.TotalCellFormat.FormatString = "C";
            fieldTax.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldTax.TotalValueFormat.FormatString = "C";
            fieldTax.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldTax.ValueFormat.FormatString = "C";
            fieldTax.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldTax.Width = 80;
            // 
            // fieldDiscountAmount
            // 
            fieldDiscountAmount.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            fieldDiscountAmount.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.Cell.Options.UseFont = true;
            fieldDiscountAmount.Appearance.Cell.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDiscountAmount.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.CellTotal.Options.UseFont = true;
            fieldDiscountAmount.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.Header.Options.UseFont = true;
            fieldDiscountAmount.Appearance.Header.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.Value.Options.UseFont = true;
            fieldDiscountAmount.Appearance.Value.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDiscountAmount.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountAmount.Appearance.ValueTotal.Options.UseFont = true;
            fieldDiscountAmount.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldDiscountAmount.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountAmount.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldDiscountAmount.AreaIndex = 3;
            fieldDiscountAmount.Caption = "Discount $";
            fieldDiscountAmount.FieldName = "DiscountAmount";
            fieldDiscountAmount.Name = "fieldDiscountAmount";
            fieldDiscountAmount.Options.AllowEdit = false;
            fieldDiscountAmount.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDiscountAmount.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldDiscountAmount.TotalCellFormat.FormatString = "C";
            fieldDiscountAmount.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldDiscountAmount.TotalValueFormat.FormatString = "C";
            fieldDiscountAmount.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldDiscountAmount.ValueFormat.FormatString = "C";
            fieldDiscountAmount.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldDiscountAmount.Width = 84;
            // 
            // fieldCommEmployee
            // 
            fieldCommEmployee.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.Cell.Options.UseFont = true;
            fieldCommEmployee.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldCommEmployee.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.CellTotal.Options.UseFont = true;
            fieldCommEmployee.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.Header.Options.UseFont = true;
            fieldCommEmployee.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.Value.Options.UseFont = true;
            fieldCommEmployee.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldCommEmployee.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCommEmployee.Appearance.ValueTotal.Options.UseFont = true;
            fieldCommEmployee.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldCommEmployee.AreaIndex = 2;
            fieldCommEmployee.Caption = "Sales Person(s)";
            fieldCommEmployee.FieldName = "CommEmployee";
            fieldCommEmployee.Name = "fieldCommEmployee";
            fieldCommEmployee.Options.AllowEdit = false;
            fieldCommEmployee.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldCommEmployee.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            // 
            // fieldDepartment
            // 
            fieldDepartment.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.Cell.Options.UseFont = true;
            fieldDepartment.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDepartment.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.CellTotal.Options.UseFont = true;
            fieldDepartment.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.Header.Options.UseFont = true;
            fieldDepartment.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.Value.Options.UseFont = true;
            fieldDepartment.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDepartment.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDepartment.Appearance.ValueTotal.Options.UseFont = true;
            fieldDepartment.AreaIndex = 0;
            fieldDepartment.FieldName = "Department";
            fieldDepartment.MinWidth = 80;
            fieldDepartment.Name = "fieldDepartment";
            fieldDepartment.Options.AllowEdit = false;
            fieldDepartment.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDepartment.Visible = false;
            fieldDepartment.Width = 117;
            // 
            // fieldCategory
            // 
            fieldCategory.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.Cell.Options.UseFont = true;
            fieldCategory.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldCategory.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.CellTotal.Options.UseFont = true;
            fieldCategory.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.Header.Options.UseFont = true;
            fieldCategory.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.Value.Options.UseFont = true;
            fieldCategory.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldCategory.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCategory.Appearance.ValueTotal.Options.UseFont = true;
            fieldCategory.AreaIndex = 0;
            fieldCategory.FieldName = "Category";
            fieldCategory.MinWidth = 80;
            fieldCategory.Name = "fieldCategory";
            fieldCategory.Options.AllowEdit = false;
            fieldCategory.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldCategory.Visible = false;
            fieldCategory.Width = 117;
            // 
            // fieldSubCategory
            // 
            fieldSubCategory.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.Cell.Options.UseFont = true;
            fieldSubCategory.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldSubCategory.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.CellTotal.Options.UseFont = true;
            fieldSubCategory.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.Header.Options.UseFont = true;
            fieldSubCategory.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.Value.Options.UseFont = true;
            fieldSubCategory.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldSubCategory.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldSubCategory.Appearance.ValueTotal.Options.UseFont = true;
            fieldSubCategory.AreaIndex = 0;
            fieldSubCategory.FieldName = "SubCategory";
            fieldSubCategory.MinWidth = 80;
            fieldSubCategory.Name = "fieldSubCategory";
            fieldSubCategory.Options.AllowEdit = false;
            fieldSubCategory.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldSubCategory.Visible = false;
            fieldSubCategory.Width = 117;
            // 
            // fieldBrand
            // 
            fieldBrand.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.Cell.Options.UseFont = true;
            fieldBrand.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldBrand.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.CellTotal.Options.UseFont = true;
            fieldBrand.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.Header.Options.UseFont = true;
            fieldBrand.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.Value.Options.UseFont = true;
            fieldBrand.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldBrand.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldBrand.Appearance.ValueTotal.Options.UseFont = true;
            fieldBrand.AreaIndex = 0;
            fieldBrand.FieldName = "Brand";
            fieldBrand.MinWidth = 58;
            fieldBrand.Name = "fieldBrand";
            fieldBrand.Options.AllowEdit = false;
            fieldBrand.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldBrand.Visible = false;
            fieldBrand.Width = 117;
            // 
            // fieldCatalogPrice
            // 
            fieldCatalogPrice.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.Cell.Options.UseFont = true;
            fieldCatalogPrice.Appearance.Cell.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldCatalogPrice.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.CellTotal.Options.UseFont = true;
            fieldCatalogPrice.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.Header.Options.UseFont = true;
            fieldCatalogPrice.Appearance.Header.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.Value.Options.UseFont = true;
            fieldCatalogPrice.Appearance.Value.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldCatalogPrice.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldCatalogPrice.Appearance.ValueTotal.Options.UseFont = true;
            fieldCatalogPrice.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldCatalogPrice.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldCatalogPrice.AreaIndex = 0;
            fieldCatalogPrice.FieldName = "CatalogPrice";
            fieldCatalogPrice.MinWidth = 58;
            fieldCatalogPrice.Name = "fieldCatalogPrice";
            fieldCatalogPrice.Options.AllowEdit = false;
            fieldCatalogPrice.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldCatalogPrice.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldCatalogPrice.TotalCellFormat.FormatString = "C";
            fieldCatalogPrice.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldCatalogPrice.TotalValueFormat.FormatString = "C";
            fieldCatalogPrice.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldCatalogPrice.ValueFormat.FormatString = "C";
            fieldCatalogPrice.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldCatalogPrice.Visible = false;
            fieldCatalogPrice.Width = 117;
            // 
            // fieldQuantity
            // 
            fieldQuantity.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.Cell.Options.UseFont = true;
            fieldQuantity.Appearance.Cell.Options.UseTextOptions = true;
            fieldQuantity.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldQuantity.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldQuantity.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.CellTotal.Options.UseFont = true;
            fieldQuantity.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldQuantity.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.Header.Options.UseFont = true;
            fieldQuantity.Appearance.Header.Options.UseTextOptions = true;
            fieldQuantity.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.Value.Options.UseFont = true;
            fieldQuantity.Appearance.Value.Options.UseTextOptions = true;
            fieldQuantity.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldQuantity.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldQuantity.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldQuantity.Appearance.ValueTotal.Options.UseFont = true;
            fieldQuantity.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldQuantity.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldQuantity.AreaIndex = 2;
            fieldQuantity.FieldName = "Quantity";
            fieldQuantity.MinWidth = 58;
            fieldQuantity.Name = "fieldQuantity";
            fieldQuantity.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldQuantity.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldQuantity.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldQuantity.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldQuantity.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            fieldQuantity.Width = 68;
            // 
            // fieldFullProductDescription
            // 
            fieldFullProductDescription.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.Cell.Options.UseFont = true;
            fieldFullProductDescription.Appearance.Cell.Options.UseTextOptions = true;
            fieldFullProductDescription.Appearance.Cell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            fieldFullProductDescription.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldFullProductDescription.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.CellTotal.Options.UseFont = true;
            fieldFullProductDescription.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.Header.Options.UseFont = true;
            fieldFullProductDescription.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.Value.Options.UseFont = true;
            fieldFullProductDescription.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldFullProductDescription.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldFullProductDescription.Appearance.ValueTotal.Options.UseFont = true;
            fieldFullProductDescription.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldFullProductDescription.AreaIndex = 1;
            fieldFullProductDescription.FieldName = "FullProductDescription";
            fieldFullProductDescription.MinWidth = 100;
            fieldFullProductDescription.Name = "fieldFullProductDescription";
            fieldFullProductDescription.Options.AllowEdit = false;
            fieldFullProductDescription.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldFullProductDescription.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldFullProductDescription.Width = 117;
            // 
            // fieldDiscountReason
            // 
            fieldDiscountReason.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.Cell.Options.UseFont = true;
            fieldDiscountReason.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDiscountReason.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.CellTotal.Options.UseFont = true;
            fieldDiscountReason.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.Header.Options.UseFont = true;
            fieldDiscountReason.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.Value.Options.UseFont = true;
            fieldDiscountReason.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDiscountReason.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountReason.Appearance.ValueTotal.Options.UseFont = true;
            fieldDiscountReason.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldDiscountReason.AreaIndex = 2;
            fieldDiscountReason.FieldName = "DiscountReason";
            fieldDiscountReason.Name = "fieldDiscountReason";
            fieldDiscountReason.Options.AllowEdit = false;
            fieldDiscountReason.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDiscountReason.Visible = false;
            // 
            // fieldDiscountPercent
            // 
            fieldDiscountPercent.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea;
            fieldDiscountPercent.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.Cell.Options.UseFont = true;
            fieldDiscountPercent.Appearance.Cell.Options.UseTextOptions = true;
            fieldDiscountPercent.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountPercent.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldDiscountPercent.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.CellTotal.Options.UseFont = true;
            fieldDiscountPercent.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.Header.Options.UseFont = true;
            fieldDiscountPercent.Appearance.Header.Options.UseTextOptions = true;
            fieldDiscountPercent.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountPercent.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.Value.Options.UseFont = true;
            fieldDiscountPercent.Appearance.Value.Options.UseTextOptions = true;
            fieldDiscountPercent.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountPercent.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldDiscountPercent.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldDiscountPercent.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldDiscountPercent.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldDiscountPercent.Appearance.ValueTotal.Options.UseFont = true;
            fieldDiscountPercent.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            fieldDiscountPercent.AreaIndex = 3;
            fieldDiscountPercent.Caption = "Discount %";
            fieldDiscountPercent.FieldName = "DiscountPercent";
            fieldDiscountPercent.Name = "fieldDiscountPercent";
            fieldDiscountPercent.Options.AllowEdit = false;
            fieldDiscountPercent.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldDiscountPercent.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldDiscountPercent.Visible = false;
            // 
            // fieldNotes
            // 
            fieldNotes.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            fieldNotes.Appearance.Cell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.Cell.Options.UseFont = true;
            fieldNotes.Appearance.CellGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.CellGrandTotal.Options.UseFont = true;
            fieldNotes.Appearance.CellTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.CellTotal.Options.UseFont = true;
            fieldNotes.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.Header.Options.UseFont = true;
            fieldNotes.Appearance.Value.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.Value.Options.UseFont = true;
            fieldNotes.Appearance.ValueGrandTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.ValueGrandTotal.Options.UseFont = true;
            fieldNotes.Appearance.ValueTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            fieldNotes.Appearance.ValueTotal.Options.UseFont = true;
            fieldNotes.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            fieldNotes.AreaIndex = 0;
            fieldNotes.Caption = "Notes (F10)";
            fieldNotes.FieldName = "Notes";
            fieldNotes.MinWidth = 80;
            fieldNotes.Name = "fieldNotes";
            fieldNotes.Options.AllowEdit = false;
            fieldNotes.SortMode = DevExpress.XtraPivotGrid.PivotSortMode.Custom;
            fieldNotes.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            fieldNotes.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Min;
            fieldNotes.Visible = false;
            // 
            // fieldAvailableQuantity
            // 
            fieldAvailableQuantity.Appearance.Cell.Options.UseTextOptions = true;
            fieldAvailableQuantity.Appearance.Cell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldAvailableQuantity.Appearance.CellGrandTotal.Options.UseTextOptions = true;
            fieldAvailableQuantity.Appearance.CellGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldAvailableQuantity.Appearance.CellTotal.Options.UseTextOptions = true;
            fieldAvailableQuantity.Appearance.CellTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldAvailableQuantity.Appearance.Value.Options.UseTextOptions = true;
            fieldAvailableQuantity.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldAvailableQuantity.Appearance.ValueGrandTotal.Options.UseTextOptions = true;
            fieldAvailableQuantity.Appearance.ValueGrandTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldAvailableQuantity.Appearance.ValueTotal.Options.UseTextOptions = true;
            fieldAvailableQuantity.Appearance.ValueTotal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            fieldAvailableQuantity.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            fieldAvailableQuantity.AreaIndex = 0;
            fieldAvailableQuantity.FieldName = "AvailableQuantity";
            fieldAvailableQuantity.Name = "fieldAvailableQuantity";
            fieldAvailableQuantity.Options.AllowEdit = false;
            fieldAvailableQuantity.SummaryType = DevExpress.Data.PivotGrid.PivotSummaryType.Custom;
            fieldAvailableQuantity.Visible = false;
            // 
            // pivotWeightAmount
            // 
            pivotWeightAmount.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            pivotWeightAmount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pivotWeightAmount.AreaIndex = 4;
            pivotWeightAmount.Caption = "Weight/Count";
            pivotWeightAmount.FieldName = "ItemWeight";
            pivotWeightAmount.Name = "pivotWeightAmount";
            pivotWeightAmount.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            pivotWeightAmount.Visible = false;
            // 
            // pivotWeightUnit
            // 
            pivotWeightUnit.AllowedAreas = DevExpress.XtraPivotGrid.PivotGridAllowedAreas.RowArea | DevExpress.XtraPivotGrid.PivotGridAllowedAreas.DataArea;
            pivotWeightUnit.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pivotWeightUnit.AreaIndex = 5;
            pivotWeightUnit.Caption = "Weight Unit";
            pivotWeightUnit.FieldName = "WeightUnit";
            pivotWeightUnit.Name = "pivotWeightUnit";
            pivotWeightUnit.SortOrder = DevExpress.XtraPivotGrid.PivotSortOrder.Descending;
            pivotWeightUnit.Visible = false;
            // 
            // panelControl2
            // 
            panelControl2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl2.Controls.Add(labelControl6);
            panelControl2.Controls.Add(txtDeposits);
            panelControl2.Controls.Add(labelControl7);
            panelControl2.Controls.Add(labelControl8);
            panelControl2.Controls.Add(txtTransportation);
            panelControl2.Controls.Add(txtAmountDue);
            panelControl2.Controls.Add(labelControl5);
            panelControl2.Controls.Add(textEdit1);
            panelControl2.Controls.Add(labelControl9);
            panelControl2.Controls.Add(lblTaxLabel);
            panelControl2.Controls.Add(txtSubTotal);
            panelControl2.Controls.Add(txtTax);
            panelControl2.Controls.Add(labelControl12);
            panelControl2.Controls.Add(txtGrandTotal);
            panelControl2.Location = new System.Drawing.Point(1, 896);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1105, 101);
            panelControl2.TabIndex = 16;
            // 
            // labelControl6
            // 
            labelControl6.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Appearance.Options.UseTextOptions = true;
            labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl6.Location = new System.Drawing.Point(353, 19);
            labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(66, 21);
            labelControl6.TabIndex = 105;
            labelControl6.Text = "Deposits";
            // 
            // txtDeposits
            // 
            txtDeposits.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            txtDeposits.EditValue = "123456.99";
            txtDeposits.Location = new System.Drawing.Point(425, 11);
            txtDeposits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtDeposits.Name = "txtDeposits";
            txtDeposits.Properties.AllowFocused = false;
            txtDeposits.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtDeposits.Properties.Appearance.Options.UseFont = true;
            txtDeposits.Properties.Appearance.Options.UseTextOptions = true;
            txtDeposits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtDeposits.Properties.DisplayFormat.FormatString = "C";
            txtDeposits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtDeposits.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtDeposits.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtDeposits.Properties.MaskSettings.Set("mask", "c");
            txtDeposits.Properties.ReadOnly = true;
            txtDeposits.Properties.UseReadOnlyAppearance = false;
            txtDeposits.Size = new System.Drawing.Size(104, 36);
            txtDeposits.TabIndex = 104;
            txtDeposits.TabStop = false;
            // 
            // labelControl7
            // 
            labelControl7.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            labelControl7.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Appearance.Options.UseTextOptions = true;
            labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl7.Location = new System.Drawing.Point(121, 19);
            labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(113, 21);
            labelControl7.TabIndex = 103;
            labelControl7.Text = "Transportation";
            // 
            // labelControl8
            // 
            labelControl8.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            labelControl8.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Appearance.Options.UseTextOptions = true;
            labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl8.Location = new System.Drawing.Point(535, 19);
            labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(67, 21);
            labelControl8.TabIndex = 102;
            labelControl8.Text = "Amt Due";
            // 
            // txtTransportation
            // 
            txtTransportation.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            txtTransportation.EditValue = "123456.99";
            txtTransportation.Location = new System.Drawing.Point(240, 11);
            txtTransportation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtTransportation.Name = "txtTransportation";
            txtTransportation.Properties.AllowFocused = false;
            txtTransportation.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtTransportation.Properties.Appearance.Options.UseFont = true;
            txtTransportation.Properties.Appearance.Options.UseTextOptions = true;
            txtTransportation.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtTransportation.Properties.DisplayFormat.FormatString = "C";
            txtTransportation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTransportation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtTransportation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtTransportation.Properties.MaskSettings.Set("mask", "c");
            txtTransportation.Properties.ReadOnly = true;
            txtTransportation.Properties.UseReadOnlyAppearance = false;
            txtTransportation.Size = new System.Drawing.Size(104, 36);
            txtTransportation.TabIndex = 101;
            txtTransportation.TabStop = false;
            // 
            // txtAmountDue
            // 
            txtAmountDue.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            txtAmountDue.EditValue = "123456.99";
            txtAmountDue.Location = new System.Drawing.Point(608, 11);
            txtAmountDue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtAmountDue.Name = "txtAmountDue";
            txtAmountDue.Properties.AllowFocused = false;
            txtAmountDue.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtAmountDue.Properties.Appearance.Options.UseFont = true;
            txtAmountDue.Properties.Appearance.Options.UseTextOptions = true;
            txtAmountDue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtAmountDue.Properties.DisplayFormat.FormatString = "C";
            txtAmountDue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtAmountDue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtAmountDue.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtAmountDue.Properties.MaskSettings.Set("mask", "c");
            txtAmountDue.Properties.ReadOnly = true;
            txtAmountDue.Properties.UseReadOnlyAppearance = false;
            txtAmountDue.Size = new System.Drawing.Size(104, 36);
            txtAmountDue.TabIndex = 100;
            txtAmountDue.TabStop = false;
            // 
            // labelControl5
            // 
            labelControl5.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            labelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Appearance.Options.UseTextOptions = true;
            labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl5.Location = new System.Drawing.Point(384, 63);
            labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(75, 21);
            labelControl5.TabIndex = 99;
            labelControl5.Text = "Discounts";
            // 
            // textEdit1
            // 
            textEdit1.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            textEdit1.EditValue = "123456.99";
            textEdit1.Location = new System.Drawing.Point(465, 55);
            textEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.AllowFocused = false;
            textEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            textEdit1.Properties.Appearance.Options.UseFont = true;
            textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit1.Properties.DisplayFormat.FormatString = "C";
            textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            textEdit1.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEdit1.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            textEdit1.Properties.MaskSettings.Set("mask", "c");
            textEdit1.Properties.ReadOnly = true;
            textEdit1.Properties.UseReadOnlyAppearance = false;
            textEdit1.Size = new System.Drawing.Size(104, 36);
            textEdit1.TabIndex = 98;
            textEdit1.TabStop = false;
            // 
            // labelControl9
            // 
            labelControl9.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            labelControl9.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Appearance.Options.UseTextOptions = true;
            labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl9.Location = new System.Drawing.Point(200, 63);
            labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(65, 21);
            labelControl9.TabIndex = 97;
            labelControl9.Text = "Subtotal";
            // 
            // lblTaxLabel
            // 
            lblTaxLabel.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            lblTaxLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTaxLabel.Appearance.Options.UseFont = true;
            lblTaxLabel.Appearance.Options.UseTextOptions = true;
            lblTaxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTaxLabel.Location = new System.Drawing.Point(575, 63);
            lblTaxLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lblTaxLabel.Name = "lblTaxLabel";
            lblTaxLabel.Size = new System.Drawing.Size(27, 21);
            lblTaxLabel.TabIndex = 96;
            lblTaxLabel.Text = "Tax";
            // 
            // txtSubTotal
            // 
            txtSubTotal.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            txtSubTotal.EditValue = "123456.99";
            txtSubTotal.Location = new System.Drawing.Point(271, 55);
            txtSubTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtSubTotal.Name = "txtSubTotal";
            txtSubTotal.Properties.AllowFocused = false;
            txtSubTotal.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtSubTotal.Properties.Appearance.Options.UseFont = true;
            txtSubTotal.Properties.Appearance.Options.UseTextOptions = true;
            txtSubTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtSubTotal.Properties.DisplayFormat.FormatString = "C";
            txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSubTotal.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtSubTotal.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtSubTotal.Properties.MaskSettings.Set("mask", "c");
            txtSubTotal.Properties.ReadOnly = true;
            txtSubTotal.Properties.UseReadOnlyAppearance = false;
            txtSubTotal.Size = new System.Drawing.Size(104, 36);
            txtSubTotal.TabIndex = 95;
            txtSubTotal.TabStop = false;
            // 
            // txtTax
            // 
            txtTax.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            txtTax.EditValue = "123456.99";
            txtTax.Location = new System.Drawing.Point(608, 55);
            txtTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtTax.Name = "txtTax";
            txtTax.Properties.AllowFocused = false;
            txtTax.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtTax.Properties.Appearance.Options.UseFont = true;
            txtTax.Properties.Appearance.Options.UseTextOptions = true;
            txtTax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtTax.Properties.DisplayFormat.FormatString = "C";
            txtTax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTax.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            txtTax.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            txtTax.Properties.MaskSettings.Set("mask", "c");
            txtTax.Properties.ReadOnly = true;
            txtTax.Properties.UseReadOnlyAppearance = false;
            txtTax.Size = new System.Drawing.Size(104, 36);
            txtTax.TabIndex = 94;
            txtTax.TabStop = false;
            // 
            // labelControl12
            // 
            labelControl12.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            labelControl12.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelControl12.Appearance.Options.UseFont = true;
            labelControl12.Appearance.Options.UseTextOptions = true;
            labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl12.Location = new System.Drawing.Point(718, 41);
            labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(178, 45);
            labelControl12.TabIndex = 7;
            labelControl12.Text = "Grand Total";
            // 
            // txtGrandTotal
            // 
            txtGrandTotal.Anchor =  System.Windows.Forms. AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right;
            txtGrandTotal.EditValue = "123456.99";
            txtGrandTotal.Location = new System.Drawing.Point(902, 31);
            txtGrandTotal.Name = "txtGrandTotal";
            txtGrandTotal.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            txtGrandTotal.Properties.Appearance.ForeColor = System.Drawing.Color.Green;
            txtGrandTotal.Properties.Appearance.Options.UseFont = true;
            txtGrandTotal.Properties.Appearance.Options.UseForeColor = true;
            txtGrandTotal.Properties.Appearance.Options.UseTextOptions = true;
            txtGrandTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtGrandTotal.Size = new System.Drawing.Size(197, 64);
            txtGrandTotal.TabIndex = 0;
            // 
            // POS_SalesScreen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelControl2);
            Controls.Add(pivotCartItems);
            Controls.Add(panelControl1);
            Controls.Add(customerInfoWidget1);
            Controls.Add(stackPanel3);
            Controls.Add(stackPanel2);
            Controls.Add(stackPanel1);
            Name = "POS_SalesScreen";
            Size = new System.Drawing.Size(1270, 1000);
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)stackPanel2).EndInit();
            stackPanel2.ResumeLayout(false);
            stackPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel6).EndInit();
            stackPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBarcode).EndInit();
            groupBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtBarcode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupSearch).EndInit();
            groupSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)searchLookupProduct.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel3).EndInit();
            stackPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)searchLookSalesPerson.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)stackNetworkLevels).EndInit();
            stackNetworkLevels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picConnected.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)picLANOnly.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)picOffline.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pivotCartItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtDeposits.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTransportation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAmountDue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSubTotal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTax.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtGrandTotal.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
