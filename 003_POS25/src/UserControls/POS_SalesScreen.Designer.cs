namespace POS2_5.UserControls
{
    partial class POS_SalesScreen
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

        /// <summary>
        /// Creates a new instance of the <see cref="POS_SalesScreen"/> user control.
        /// </summary>
        public POS_SalesScreen()
        {
            InitializeComponent();
        }

        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private RT_CoreUi.Controls.SimpleButton_Success btnTenders;
        private RT_CoreUi.Controls.SimpleButton_Primary btnSpeedMenu;
        private RT_CoreUi.Controls.SimpleButton_Primary btnOpenDrawer;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        private DevExpress.XtraEditors.GroupControl groupBarcode;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.GroupControl groupSearch;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookupProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colSku2;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended2;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription5;
        private DevExpress.XtraGrid.Columns.GridColumn colSize12;
        private DevExpress.XtraGrid.Columns.GridColumn colSize22;
        private DevExpress.XtraGrid.Columns.GridColumn colColor2;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment2;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory2;
        private DevExpress.XtraGrid.Columns.GridColumn colBrand2;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel1;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel2;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel3;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel4;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceLevel5;
        private DevExpress.XtraGrid.Columns.GridColumn colUsePriceLevel1;
        private DevExpress.XtraGrid.Columns.GridColumn colUsePriceLevel2;
        private DevExpress.XtraGrid.Columns.GridColumn colUsePriceLevel3;
        private DevExpress.XtraGrid.Columns.GridColumn colUsePriceLevel4;
        private DevExpress.XtraGrid.Columns.GridColumn colUsePriceLevel5;
        private DevExpress.XtraGrid.Columns.GridColumn colSubCategory2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF11;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF21;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF31;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF41;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF51;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF61;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1Description1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2Description1;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription21;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription31;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription41;
        private DevExpress.XtraGrid.Columns.GridColumn colFullProductDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailableQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.Utils.Layout.StackPanel stackPanel6;
        private DevExpress.XtraEditors.SimpleButton btnRemoveOne;
        private DevExpress.XtraEditors.SimpleButton btnAddOne;
        private DevExpress.XtraEditors.SimpleButton btnRemoveSelected;
        private DevExpress.XtraEditors.SimpleButton btnOpenProductList;
        private DevExpress.XtraEditors.SimpleButton btnSearchCatalog;
        private DevExpress.XtraEditors.SimpleButton btnDiscounts;
        private DevExpress.XtraEditors.SimpleButton btnReturns;
        private DevExpress.XtraEditors.SimpleButton btnHeldReceipts;
        private DevExpress.XtraEditors.SimpleButton btnGiftCard;
        private DevExpress.XtraEditors.SimpleButton btnSalesHistory;
        private DevExpress.XtraEditors.SimpleButton btnOptions;
        private DevExpress.XtraEditors.SimpleButton btnLogout;
        private DevExpress.XtraEditors.SimpleButton btnLeaveSales;
        private DevExpress.Utils.Layout.StackPanel stackPanel3;
        private POS2_5.UserControls.Widgets.CustomerInfo customerInfoWidget1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl txtReceiptNum;
        private DevExpress.XtraEditors.LabelControl txtWorkstation;
        private DevExpress.XtraEditors.LabelControl txtStore;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookSalesPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.Utils.Layout.StackPanel stackNetworkLevels;
        private DevExpress.XtraEditors.PictureEdit picConnected;
        private DevExpress.XtraEditors.PictureEdit picLANOnly;
        private DevExpress.XtraEditors.PictureEdit picOffline;
        private DevExpress.XtraEditors.LabelControl lblWholesale;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblTransactionType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotCartItems;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAddSequenceNum;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSku;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSkuExtended;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDescription4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSize1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSize2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldColor;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPrice;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCost;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPriceAfterDiscount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldTax;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscountAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCommEmployee;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDepartment;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSubCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBrand;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCatalogPrice;
        private DevExpress.XtraPivotGrid.PivotGridField fieldQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFullProductDescription;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscountReason;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDiscountPercent;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNotes;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAvailableQuantity;
        private DevExpress.XtraPivotGrid.PivotGridField pivotWeightAmount;
        private DevExpress.XtraPivotGrid.PivotGridField pivotWeightUnit;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtGrandTotal;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtSubTotal;
        private DevExpress.XtraEditors.TextEdit txtTax;
        private DevExpress.XtraEditors.LabelControl lblTaxLabel;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtDeposits;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtTransportation;
        private DevExpress.XtraEditors.TextEdit txtAmountDue;
    }
}
