using System.Windows.Forms;

namespace POS2_5.Customers
{
    partial class AddOrUpdateCustomer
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
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colProductSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductColor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colExtPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescriptionPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription21 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantityPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            gcProductSales = new DevExpress.XtraGrid.GridControl();
            bsProductSales = new BindingSource(components);
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colProductSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize11 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize21 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductColor = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colExtPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colBarcode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategory1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepartment1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuPrint1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription22 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription31 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription41 = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomerPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescriptionPrint1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colCashAdvantageAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            colEpsSurchargeAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            gvProductSales = new DevExpress.XtraGrid.Views.Grid.GridView();
            colInvGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkstationName = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionType = new DevExpress.XtraGrid.Columns.GridColumn();
            colCashierUsername_Print = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotesLong = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colInvGroupName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkstationName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionType2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gcProducts = new DevExpress.XtraGrid.GridControl();
            bsPurchasedProducts = new BindingSource(components);
            gvProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCheckAvailability = new DevExpress.XtraGrid.Columns.GridColumn();
            repoCheckAvailability = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            colProductSku2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSkuExtended2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDesc2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDesc3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDesc4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize12 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize22 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductColor2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf6 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf7 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUdf8 = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes6 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gvWODetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSku1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuExtended1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize11 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize21 = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalLineItemPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            gcWOHistory = new DevExpress.XtraGrid.GridControl();
            bsWorkOrderDetails = new BindingSource(components);
            gvWOHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            colWorkOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkOrderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_Notes = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_CustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_CustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_CustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_CustomerCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_StartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colWO_DueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colSubTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemRemove = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gcTransactionHistory = new DevExpress.XtraGrid.GridControl();
            bsTransactionHistory = new BindingSource(components);
            gvTransactionHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            colBarcode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCapturedDL = new DevExpress.XtraGrid.Columns.GridColumn();
            colCapturedDOB = new DevExpress.XtraGrid.Columns.GridColumn();
            colCategory2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepartment2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescriptionPrint2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsReturned = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsShipped = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsSpecialOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsTaxable = new DevExpress.XtraGrid.Columns.GridColumn();
            colLineItemCustomerPrint1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colNotes7 = new DevExpress.XtraGrid.Columns.GridColumn();
            colOnWorkOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            colPickedUp = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductColor3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription5 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription23 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription32 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductDescription42 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize13 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSize23 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSku = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductSkuExtended3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colProductStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colQtyComplete = new DevExpress.XtraGrid.Columns.GridColumn();
            colQtyOpen = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantityPrint1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRecordedTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            colReturnReason = new DevExpress.XtraGrid.Columns.GridColumn();
            colEndDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colStartDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalLineItemPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colVariablePriceUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            colManualPriceChange = new DevExpress.XtraGrid.Columns.GridColumn();
            colExtPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDiscPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionStatus1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTransactionType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            custTotalsGeneral = new RT_CoreUi.Widgets.CustomerTotalsWidget();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            gcCustomerAddress = new DevExpress.XtraGrid.GridControl();
            bsCustomerAddresses = new BindingSource(components);
            gvCustomerAddress = new DevExpress.XtraGrid.Views.Grid.GridView();
            colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            colState = new DevExpress.XtraGrid.Columns.GridColumn();
            colZip = new DevExpress.XtraGrid.Columns.GridColumn();
            colNickName = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsPrimary = new DevExpress.XtraGrid.Columns.GridColumn();
            colMarkedForDeletion = new DevExpress.XtraGrid.Columns.GridColumn();
            tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            btnAddImage = new DevExpress.XtraEditors.SimpleButton();
            pictureBox1 = new PictureBox();
            btnClearImage = new DevExpress.XtraEditors.SimpleButton();
            lblCustomerAddresses = new DevExpress.XtraEditors.LabelControl();
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnAddNewAddress = new DevExpress.XtraEditors.SimpleButton();
            btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            btnRemove = new DevExpress.XtraEditors.SimpleButton();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            chkFarmer = new DevExpress.XtraEditors.CheckEdit();
            txtCompany = new DevExpress.XtraEditors.TextEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            lblFirstName = new DevExpress.XtraEditors.LabelControl();
            groupNotes = new DevExpress.XtraEditors.GroupControl();
            memoNotes = new DevExpress.XtraEditors.MemoEdit();
            chkInactive = new DevExpress.XtraEditors.CheckEdit();
            txtMobilePhone = new DevExpress.XtraEditors.TextEdit();
            txtFirstName = new DevExpress.XtraEditors.TextEdit();
            txtAccountNumber = new DevExpress.XtraEditors.TextEdit();
            chkIsWholesaler = new DevExpress.XtraEditors.CheckEdit();
            lblAccountNum = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            txtTaxCertificateNum = new DevExpress.XtraEditors.TextEdit();
            txtFax = new DevExpress.XtraEditors.TextEdit();
            lblFax = new DevExpress.XtraEditors.LabelControl();
            txtEmail = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            lblLastName = new DevExpress.XtraEditors.LabelControl();
            lblEmail = new DevExpress.XtraEditors.LabelControl();
            chkIsTaxExempt = new DevExpress.XtraEditors.CheckEdit();
            txtLastName = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            lblPhone = new DevExpress.XtraEditors.LabelControl();
            txtCustomerId = new DevExpress.XtraEditors.TextEdit();
            txtPhone = new DevExpress.XtraEditors.TextEdit();
            txtSuffix = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            tabMisc = new DevExpress.XtraTab.XtraTabPage();
            chkPriceBook = new DevExpress.XtraEditors.CheckEdit();
            btnSmsHistory = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            groupShift4SavedCard = new DevExpress.XtraEditors.GroupControl();
            btnShift4ClearCard = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            btnShift4SaveNewCard = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            lblShift4HasSavedCard = new DevExpress.XtraEditors.LabelControl();
            groupLoyalty = new DevExpress.XtraEditors.GroupControl();
            tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            chkAllowRtLoyalty = new DevExpress.XtraEditors.CheckEdit();
            spinLoyaltyPointsBalance = new DevExpress.XtraEditors.SpinEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            spinLoyaltyPointsEarned = new DevExpress.XtraEditors.SpinEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            spinLoyaltyPointsRedeemed = new DevExpress.XtraEditors.SpinEdit();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            txtUDF8 = new DevExpress.XtraEditors.TextEdit();
            lblUdf1 = new DevExpress.XtraEditors.LabelControl();
            txtUDF7 = new DevExpress.XtraEditors.TextEdit();
            lblUdf8 = new DevExpress.XtraEditors.LabelControl();
            txtUDF6 = new DevExpress.XtraEditors.TextEdit();
            txtUDF1 = new DevExpress.XtraEditors.TextEdit();
            txtUDF5 = new DevExpress.XtraEditors.TextEdit();
            lblUdf2 = new DevExpress.XtraEditors.LabelControl();
            txtUDF4 = new DevExpress.XtraEditors.TextEdit();
            txtUDF3 = new DevExpress.XtraEditors.TextEdit();
            lblUdf3 = new DevExpress.XtraEditors.LabelControl();
            lblUdf4 = new DevExpress.XtraEditors.LabelControl();
            txtUDF2 = new DevExpress.XtraEditors.TextEdit();
            lblUdf7 = new DevExpress.XtraEditors.LabelControl();
            lblUdf5 = new DevExpress.XtraEditors.LabelControl();
            lblUdf6 = new DevExpress.XtraEditors.LabelControl();
            txtGlobalDiscount = new DevExpress.XtraEditors.TextEdit();
            custTotalsMisc = new RT_CoreUi.Widgets.CustomerTotalsWidget();
            groupAR = new DevExpress.XtraEditors.GroupControl();
            tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            btnArBalanceHistory = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            btnArUnpaidInvoices = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            btnModifyARBalance = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            chkAllowAR = new DevExpress.XtraEditors.CheckEdit();
            txtARBalance = new DevExpress.XtraEditors.TextEdit();
            lblARLimit = new DevExpress.XtraEditors.LabelControl();
            txtARLimit = new DevExpress.XtraEditors.TextEdit();
            lblARBalance = new DevExpress.XtraEditors.LabelControl();
            groupStoreCredit = new DevExpress.XtraEditors.GroupControl();
            tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            btnModify = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            lblStoreCredit = new DevExpress.XtraEditors.LabelControl();
            btnStoreCreditHistory = new RT_CoreUi.Controls.SimpleButton_Primary(components);
            txtStoreCredit = new DevExpress.XtraEditors.TextEdit();
            lookupPriceLevels = new DevExpress.XtraEditors.LookUpEdit();
            bsPriceLevels = new BindingSource(components);
            chkUsePriceLevel = new DevExpress.XtraEditors.CheckEdit();
            chkIsCategoryDiscount = new DevExpress.XtraEditors.CheckEdit();
            chkGiftCardEnabled = new DevExpress.XtraEditors.CheckEdit();
            chkCheckEnabled = new DevExpress.XtraEditors.CheckEdit();
            chkCashEnabled = new DevExpress.XtraEditors.CheckEdit();
            chkCreditCardEnabled = new DevExpress.XtraEditors.CheckEdit();
            chkIsGlobalDiscount = new DevExpress.XtraEditors.CheckEdit();
            chkIsWebCustomer = new DevExpress.XtraEditors.CheckEdit();
            tabPageCustomerTransactions = new DevExpress.XtraTab.XtraTabPage();
            tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            stackPanel2 = new DevExpress.Utils.Layout.StackPanel();
            custTotalsTransactions = new RT_CoreUi.Widgets.CustomerTotalsWidget();
            dateCustTransastions_Start = new RT_CoreUi.Controls.RtDateControl();
            dateCustTransastions_End = new RT_CoreUi.Controls.RtDateControl();
            chkIncludeHeldAndOpen = new DevExpress.XtraEditors.CheckEdit();
            btnApplyFiltersTransactions = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnPreviewReceipt = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnEmailReceipt = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnPrintHistoryReport = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnReorderReceipt = new RT_CoreUi.Controls.SimpleButton_Question(components);
            tabPagePurchasedProducts = new DevExpress.XtraTab.XtraTabPage();
            tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            stackPanel4 = new DevExpress.Utils.Layout.StackPanel();
            custTotalsProducts = new RT_CoreUi.Widgets.CustomerTotalsWidget();
            datePurchased_Start = new RT_CoreUi.Controls.RtDateControl();
            datePurchased_End = new RT_CoreUi.Controls.RtDateControl();
            btnAplyFilters = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnReprintTrans_Products = new RT_CoreUi.Controls.SimpleButton_Question(components);
            tabPageTransactionHistory = new DevExpress.XtraTab.XtraTabPage();
            tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            stackPanel5 = new DevExpress.Utils.Layout.StackPanel();
            customerTotalsWidget1 = new RT_CoreUi.Widgets.CustomerTotalsWidget();
            dateTransHistory_Start = new RT_CoreUi.Controls.RtDateControl();
            dateTransHistory_End = new RT_CoreUi.Controls.RtDateControl();
            chkIncludeVoided = new DevExpress.XtraEditors.CheckEdit();
            btnApplyTransactionHistoryFilter = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnPrintSelected = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnRecallTransaction = new RT_CoreUi.Controls.SimpleButton_Question(components);
            groupReOrder = new DevExpress.XtraEditors.GroupControl();
            btnReOrderItem = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnReOrder = new RT_CoreUi.Controls.SimpleButton_Question(components);
            tabCustomerPriceBooks = new DevExpress.XtraTab.XtraTabPage();
            tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            gcPriceBook = new DevExpress.XtraGrid.GridControl();
            contextMenuStrip1 = new ContextMenuStrip(components);
            selectedToolStripMenuItem = new ToolStripMenuItem();
            setAllToFirstInSelectedListToolStripMenuItem = new ToolStripMenuItem();
            bsPriceBook = new BindingSource(components);
            gvPriceBook = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSku = new DevExpress.XtraGrid.Columns.GridColumn();
            colSkuExtended = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription4 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrimaryVendorItemNum = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastCostMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            colAverageCostMargin = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colAverageCost = new DevExpress.XtraGrid.Columns.GridColumn();
            colAverageCostMarginPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            colAverageCostMarkupPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            colCatalogPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastCostMarginPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastCostMarkupPerc = new DevExpress.XtraGrid.Columns.GridColumn();
            colCalculatedPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colPercentOffCatalog = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPercentOff = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colUsePercentCalc = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemUsePercent = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            stackPanel6 = new DevExpress.Utils.Layout.StackPanel();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            asyncProductSearch1 = new UserControls.Widgets.AsyncProductSearch();
            btnSearchProducts = new DevExpress.XtraEditors.SimpleButton();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            progressPanel3 = new DevExpress.XtraWaitForm.ProgressPanel();
            tabWOHistory = new DevExpress.XtraTab.XtraTabPage();
            tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            stackPanel7 = new DevExpress.Utils.Layout.StackPanel();
            customerTotalsWidget2 = new RT_CoreUi.Widgets.CustomerTotalsWidget();
            rtWOHistoryDateBegin = new RT_CoreUi.Controls.RtDateControl();
            rtWOHistoryDateEnd = new RT_CoreUi.Controls.RtDateControl();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            btnWOHistoryFilter = new RT_CoreUi.Controls.SimpleButton_Question(components);
            simpleButton_Question2 = new RT_CoreUi.Controls.SimpleButton_Question(components);
            btnWorkOrderRecall = new RT_CoreUi.Controls.SimpleButton_Question(components);
            tabSalesArchive = new DevExpress.XtraTab.XtraTabPage();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            stackPanel3 = new DevExpress.Utils.Layout.StackPanel();
            progressPanel2 = new DevExpress.XtraWaitForm.ProgressPanel();
            bgwSalesTotals = new System.ComponentModel.BackgroundWorker();
            bgwLoadCustomerTransactions = new System.ComponentModel.BackgroundWorker();
            bgwPurchasedProducts = new System.ComponentModel.BackgroundWorker();
            bgwLoadTransactionDetails = new System.ComponentModel.BackgroundWorker();
            bgwPriceBook = new System.ComponentModel.BackgroundWorker();
            bgwWOHistory = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcProductSales).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsProductSales).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvProductSales).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcProducts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsPurchasedProducts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvProducts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoCheckAvailability).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvWODetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcWOHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsWorkOrderDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvWOHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRemove).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcTransactionHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsTransactionHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvTransactionHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcCustomerAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsCustomerAddresses).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvCustomerAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel8).BeginInit();
            tablePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkFarmer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCompany.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupNotes).BeginInit();
            groupNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoNotes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkInactive.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMobilePhone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFirstName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAccountNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsWholesaler.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTaxCertificateNum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtFax.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsTaxExempt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLastName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPhone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSuffix.Properties).BeginInit();
            tabMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkPriceBook.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupShift4SavedCard).BeginInit();
            groupShift4SavedCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupLoyalty).BeginInit();
            groupLoyalty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel7).BeginInit();
            tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkAllowRtLoyalty.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinLoyaltyPointsBalance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinLoyaltyPointsEarned.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinLoyaltyPointsRedeemed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel11).BeginInit();
            tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtUDF8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtUDF2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtGlobalDiscount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupAR).BeginInit();
            groupAR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel3).BeginInit();
            tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkAllowAR.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtARBalance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtARLimit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupStoreCredit).BeginInit();
            groupStoreCredit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel2).BeginInit();
            tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtStoreCredit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookupPriceLevels.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsPriceLevels).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkUsePriceLevel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsCategoryDiscount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkGiftCardEnabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkCheckEnabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkCashEnabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkCreditCardEnabled.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsGlobalDiscount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIsWebCustomer.Properties).BeginInit();
            tabPageCustomerTransactions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel4).BeginInit();
            tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel2).BeginInit();
            stackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkIncludeHeldAndOpen.Properties).BeginInit();
            tabPagePurchasedProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel5).BeginInit();
            tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel4).BeginInit();
            stackPanel4.SuspendLayout();
            tabPageTransactionHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel6).BeginInit();
            tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel5).BeginInit();
            stackPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkIncludeVoided.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupReOrder).BeginInit();
            groupReOrder.SuspendLayout();
            tabCustomerPriceBooks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel9).BeginInit();
            tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcPriceBook).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bsPriceBook).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvPriceBook).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPercentOff).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemUsePercent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel6).BeginInit();
            stackPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            tabWOHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel10).BeginInit();
            tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)stackPanel7).BeginInit();
            stackPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stackPanel3).BeginInit();
            stackPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colProductSkuExtended, colProductSize1, colProductSize2, colProductColor1, colUnitPrice, colExtPrice, colNotes, colDepartment, colDescriptionPrint, colBarcode, colCategory, colLineItemCustomer, colProductDescription, colProductDescription21, colProductDescription3, colProductDescription4, colSkuPrint, colQuantityPrint });
            gridView2.GridControl = gcProductSales;
            gridView2.Name = "gridView2";
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colProductSkuExtended
            // 
            colProductSkuExtended.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSkuExtended.AppearanceCell.Options.UseFont = true;
            colProductSkuExtended.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSkuExtended.AppearanceHeader.Options.UseFont = true;
            colProductSkuExtended.Caption = "Sku Extended";
            colProductSkuExtended.FieldName = "ProductSkuExtended";
            colProductSkuExtended.Name = "colProductSkuExtended";
            colProductSkuExtended.OptionsColumn.AllowEdit = false;
            colProductSkuExtended.Visible = true;
            colProductSkuExtended.VisibleIndex = 1;
            colProductSkuExtended.Width = 218;
            // 
            // colProductSize1
            // 
            colProductSize1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSize1.AppearanceCell.Options.UseFont = true;
            colProductSize1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSize1.AppearanceHeader.Options.UseFont = true;
            colProductSize1.Caption = "Size 1";
            colProductSize1.FieldName = "ProductSize1";
            colProductSize1.Name = "colProductSize1";
            colProductSize1.OptionsColumn.AllowEdit = false;
            colProductSize1.Width = 55;
            // 
            // colProductSize2
            // 
            colProductSize2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSize2.AppearanceCell.Options.UseFont = true;
            colProductSize2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSize2.AppearanceHeader.Options.UseFont = true;
            colProductSize2.Caption = "Size 2";
            colProductSize2.FieldName = "ProductSize2";
            colProductSize2.Name = "colProductSize2";
            colProductSize2.OptionsColumn.AllowEdit = false;
            colProductSize2.Width = 59;
            // 
            // colProductColor1
            // 
            colProductColor1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductColor1.AppearanceCell.Options.UseFont = true;
            colProductColor1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductColor1.AppearanceHeader.Options.UseFont = true;
            colProductColor1.Caption = "Color";
            colProductColor1.FieldName = "ProductColor";
            colProductColor1.Name = "colProductColor1";
            colProductColor1.OptionsColumn.AllowEdit = false;
            colProductColor1.Width = 56;
            // 
            // colUnitPrice
            // 
            colUnitPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUnitPrice.AppearanceCell.Options.UseFont = true;
            colUnitPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colUnitPrice.AppearanceHeader.Options.UseFont = true;
            colUnitPrice.FieldName = "UnitPrice";
            colUnitPrice.Name = "colUnitPrice";
            colUnitPrice.OptionsColumn.AllowEdit = false;
            colUnitPrice.Width = 80;
            // 
            // colExtPrice
            // 
            colExtPrice.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colExtPrice.AppearanceCell.Options.UseFont = true;
            colExtPrice.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colExtPrice.AppearanceHeader.Options.UseFont = true;
            colExtPrice.FieldName = "ExtPrice";
            colExtPrice.Name = "colExtPrice";
            colExtPrice.OptionsColumn.AllowEdit = false;
            colExtPrice.Visible = true;
            colExtPrice.VisibleIndex = 5;
            colExtPrice.Width = 226;
            // 
            // colNotes
            // 
            colNotes.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colNotes.AppearanceCell.Options.UseFont = true;
            colNotes.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colNotes.AppearanceHeader.Options.UseFont = true;
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            colNotes.OptionsColumn.AllowEdit = false;
            colNotes.Visible = true;
            colNotes.VisibleIndex = 3;
            colNotes.Width = 226;
            // 
            // colDepartment
            // 
            colDepartment.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDepartment.AppearanceCell.Options.UseFont = true;
            colDepartment.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDepartment.AppearanceHeader.Options.UseFont = true;
            colDepartment.FieldName = "Department";
            colDepartment.Name = "colDepartment";
            colDepartment.OptionsColumn.AllowEdit = false;
            colDepartment.Width = 122;
            // 
            // colDescriptionPrint
            // 
            colDescriptionPrint.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescriptionPrint.AppearanceCell.Options.UseFont = true;
            colDescriptionPrint.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colDescriptionPrint.AppearanceHeader.Options.UseFont = true;
            colDescriptionPrint.Caption = "Full Product Description";
            colDescriptionPrint.FieldName = "DescriptionPrint";
            colDescriptionPrint.Name = "colDescriptionPrint";
            colDescriptionPrint.OptionsColumn.AllowEdit = false;
            colDescriptionPrint.Visible = true;
            colDescriptionPrint.VisibleIndex = 2;
            colDescriptionPrint.Width = 215;
            // 
            // colBarcode
            // 
            colBarcode.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colBarcode.AppearanceCell.Options.UseFont = true;
            colBarcode.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colBarcode.AppearanceHeader.Options.UseFont = true;
            colBarcode.FieldName = "Barcode";
            colBarcode.Name = "colBarcode";
            colBarcode.OptionsColumn.AllowEdit = false;
            colBarcode.Width = 77;
            // 
            // colCategory
            // 
            colCategory.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colCategory.AppearanceCell.Options.UseFont = true;
            colCategory.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colCategory.AppearanceHeader.Options.UseFont = true;
            colCategory.FieldName = "Category";
            colCategory.Name = "colCategory";
            colCategory.OptionsColumn.AllowEdit = false;
            colCategory.Width = 77;
            // 
            // colLineItemCustomer
            // 
            colLineItemCustomer.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colLineItemCustomer.AppearanceCell.Options.UseFont = true;
            colLineItemCustomer.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colLineItemCustomer.AppearanceHeader.Options.UseFont = true;
            colLineItemCustomer.FieldName = "LineItemCustomer";
            colLineItemCustomer.Name = "colLineItemCustomer";
            colLineItemCustomer.OptionsColumn.AllowEdit = false;
            colLineItemCustomer.Visible = true;
            colLineItemCustomer.VisibleIndex = 4;
            colLineItemCustomer.Width = 215;
            // 
            // colProductDescription
            // 
            colProductDescription.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription.AppearanceCell.Options.UseFont = true;
            colProductDescription.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription.AppearanceHeader.Options.UseFont = true;
            colProductDescription.Caption = "Description";
            colProductDescription.FieldName = "ProductDescription";
            colProductDescription.Name = "colProductDescription";
            colProductDescription.OptionsColumn.AllowEdit = false;
            colProductDescription.Width = 77;
            // 
            // colProductDescription21
            // 
            colProductDescription21.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription21.AppearanceCell.Options.UseFont = true;
            colProductDescription21.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription21.AppearanceHeader.Options.UseFont = true;
            colProductDescription21.Caption = "Description2";
            colProductDescription21.FieldName = "ProductDescription2";
            colProductDescription21.Name = "colProductDescription21";
            colProductDescription21.OptionsColumn.AllowEdit = false;
            colProductDescription21.Width = 77;
            // 
            // colProductDescription3
            // 
            colProductDescription3.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription3.AppearanceCell.Options.UseFont = true;
            colProductDescription3.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription3.AppearanceHeader.Options.UseFont = true;
            colProductDescription3.Caption = "Description3";
            colProductDescription3.FieldName = "ProductDescription3";
            colProductDescription3.Name = "colProductDescription3";
            colProductDescription3.OptionsColumn.AllowEdit = false;
            colProductDescription3.Width = 77;
            // 
            // colProductDescription4
            // 
            colProductDescription4.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription4.AppearanceCell.Options.UseFont = true;
            colProductDescription4.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription4.AppearanceHeader.Options.UseFont = true;
            colProductDescription4.Caption = "Description4";
            colProductDescription4.FieldName = "ProductDescription4";
            colProductDescription4.Name = "colProductDescription4";
            colProductDescription4.OptionsColumn.AllowEdit = false;
            colProductDescription4.Width = 77;
            // 
            // colSkuPrint
            // 
            colSkuPrint.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSkuPrint.AppearanceCell.Options.UseFont = true;
            colSkuPrint.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colSkuPrint.AppearanceHeader.Options.UseFont = true;
            colSkuPrint.Caption = "Sku";
            colSkuPrint.FieldName = "SkuPrint";
            colSkuPrint.Name = "colSkuPrint";
            colSkuPrint.OptionsColumn.AllowEdit = false;
            colSkuPrint.Visible = true;
            colSkuPrint.VisibleIndex = 0;
            colSkuPrint.Width = 143;
            // 
            // colQuantityPrint
            // 
            colQuantityPrint.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colQuantityPrint.AppearanceCell.Options.UseFont = true;
            colQuantityPrint.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colQuantityPrint.AppearanceHeader.Options.UseFont = true;
            colQuantityPrint.Caption = "Quantity";
            colQuantityPrint.FieldName = "QuantityPrint";
            colQuantityPrint.Name = "colQuantityPrint";
            colQuantityPrint.OptionsColumn.AllowEdit = false;
            colQuantityPrint.Visible = true;
            colQuantityPrint.VisibleIndex = 6;
            colQuantityPrint.Width = 332;
            // 
            // gcProductSales
            // 
            tablePanel4.SetColumn(gcProductSales, 0);
            gcProductSales.DataSource = bsProductSales;
            gcProductSales.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = gridView2;
            gridLevelNode1.RelationName = "TransactionDetails";
            gridLevelNode2.LevelTemplate = gridView4;
            gridLevelNode2.RelationName = "TransactionDetailsConsolidated";
            gridLevelNode3.LevelTemplate = gridView3;
            gridLevelNode3.RelationName = "ReceiptTenders";
            gcProductSales.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1, gridLevelNode2, gridLevelNode3 });
            gcProductSales.Location = new System.Drawing.Point(3, 3);
            gcProductSales.MainView = gvProductSales;
            gcProductSales.Name = "gcProductSales";
            tablePanel4.SetRow(gcProductSales, 0);
            gcProductSales.ShowOnlyPredefinedDetails = true;
            gcProductSales.Size = new System.Drawing.Size(1077, 575);
            gcProductSales.TabIndex = 1;
            gcProductSales.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView4, gridView3, gvProductSales, gridView2 });
            // 
            // bsProductSales
            // 
            bsProductSales.DataSource = typeof(EntityServices.ViewModels.TransactionViewModel);
            // 
            // gridView4
            // 
            gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colProductSkuExtended1, colProductDescription2, colProductSize11, colProductSize21, colProductColor, colQuantity1, colUnitPrice1, colExtPrice1, colBarcode1, colCategory1, colDepartment1, colNotes5, colSkuPrint1, colProductDescription22, colProductDescription31, colProductDescription41, colLineItemCustomerPrint, colDescriptionPrint1 });
            gridView4.GridControl = gcProductSales;
            gridView4.Name = "gridView4";
            // 
            // colProductSkuExtended1
            // 
            colProductSkuExtended1.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSkuExtended1.AppearanceCell.Options.UseFont = true;
            colProductSkuExtended1.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSkuExtended1.AppearanceHeader.Options.UseFont = true;
            colProductSkuExtended1.Caption = "Sku Extended";
            colProductSkuExtended1.FieldName = "ProductSkuExtended";
            colProductSkuExtended1.Name = "colProductSkuExtended1";
            colProductSkuExtended1.OptionsColumn.AllowEdit = false;
            colProductSkuExtended1.Visible = true;
            colProductSkuExtended1.VisibleIndex = 1;
            colProductSkuExtended1.Width = 136;
            // 
            // colProductDescription2
            // 
            colProductDescription2.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription2.AppearanceCell.Options.UseFont = true;
            colProductDescription2.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductDescription2.AppearanceHeader.Options.UseFont = true;
            colProductDescription2.Caption = "Description";
            colProductDescription2.FieldName = "ProductDescription";
            colProductDescription2.Name = "colProductDescription2";
            colProductDescription2.OptionsColumn.AllowEdit = false;
            colProductDescription2.Width = 146;
            // 
            // colProductSize11
            // 
            colProductSize11.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSize11.AppearanceCell.Options.UseFont = true;
            colProductSize11.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            colProductSize11.AppearanceHeader.Options.UseFont = true;
            colProductSize11.Caption = "Size 1";
            colProductSize11.FieldName = "ProductSize1";
            colProductSize11.Name = "colProductSize11";
            colProductSize11.OptionsColumn.AllowEdit = false;
            colProductSize11.Width = 146;
            // 
            // colProductSize21
            // 
            colProductSize21.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }

        #endregion
    }
}
