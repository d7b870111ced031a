/*
 * Holds the state of SalesOrderScreen, a DevExpress XtraUserControl declared as a partial class.
 * The state covers a view model and a buffer cart, cached product and store-quantity lookups,
 * flags for session, pricing and layout handling, constants for an audible alert and for log text,
 * popup menu items, and a field for every control placed on the screen. The members carry no
 * logic; the class's methods share them. The two dictionaries are static, so every
 * SalesOrderScreen instance in the process reads and writes the same two collections. All other
 * fields belong to one screen. Several BackgroundWorker and BindingSource fields pair longer work
 * and data binding with the grids and editors named beside them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using EntityServices.ViewModels;
using IdeaBlade.EntityModel;
using IdeaBlade.Rdb;
using IdeaBlade.Tasks;
using IdeaBlade.Util;
using POS2_5.Customers;
using POS2_5.DashboardClasses;
using POS2_5.Products;
using POS2_5.Reporting;
using POS2_5.Services;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using static POS2_5.UserControls.TransactionList;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The view model behind the screen. It has no initializer, so it stays null until
        /// assigned, and any member that dereferences it earlier throws NullReferenceException.
        /// </summary>
        private SalesOrderScreenViewModel _vm;
        /// <summary>
        /// A List of SoCartItemViewModel kept apart from the cart bound to bsCart. It starts null
        /// because it has no initializer.
        /// </summary>
        private List<SoCartItemViewModel> _tempCart;      //used while holding
        /// <summary>
        /// Hosted child controls for store inventory, catalog viewing and the product list wrapper.
        /// Each is null until it is created and assigned.
        /// </summary>
        private AllProductsInStore _ucStoreInventory;
        private ViewProductCatalog _ucProductCatalog;
        private ProductListWrapper _productListWrapper;
        /// <summary>
        /// The current Transaction reference, null until assigned.
        /// </summary>
        private Transaction _transaction;
        /// <summary>
        /// Bill-to and ship-to are two separate AddressViewModel references, so the two addresses
        /// can differ. They sit beside the lookupBillTo and lookupShipTo editors declared further
        /// down.
        /// </summary>
        private AddressViewModel _billToAddress;
        private AddressViewModel _shipToAddress;
        /// <summary>
        /// This field is static, so one dictionary is shared across all SalesOrderScreen instances
        /// and outlives any single screen. It is keyed by Int64. Dictionary.Add with a key already
        /// present throws ArgumentException, while assigning through the indexer replaces the
        /// entry.
        /// </summary>
        private static Dictionary<Int64, viewCompanyProductSearch> _productDictionary;
        /// <summary>
        /// Also static and shared across instances. The key type long is the same type as the Int64
        /// key above, so the same numeric id fits both dictionaries.
        /// </summary>
        private static Dictionary<long, viewInvStoreQty> _invStoreQuantityDictionary;
        /// <summary>
        /// One customer statistics row, null until a customer's data has been loaded into it.
        /// </summary>
        private viewCustomerSalesStat _customerStats;
        /// <summary>
        /// Both fields use ZoutViewModel. They sit beside the bgwZOut and bgwXout workers declared
        /// later.
        /// </summary>
        private ZoutViewModel _zoutItem;
        private ZoutViewModel _xoutData;
        /// <summary>
        /// Hosted screens for the transaction list, the dashboard and reports, each null until
        /// created.
        /// </summary>
        private TransactionList _transactionList;
        private DashboardHome _ucDashboard;
        private ReportingBaseUserControlV2 _ucReports;
        /// <summary>
        /// These bool fields have no initializer, so they start false under C# defaults: the
        /// second-screen display is off and no logout or main-menu exit is in progress.
        /// </summary>
        private bool _enableSecondScreenDisplay;
        private bool _loggingOut;
        private bool _exitToMainMenu;
        /// <summary>
        /// A const string, so the compiler puts the literal in at each use. Changing it needs a
        /// rebuild of this assembly.
        /// </summary>
        private const string _logPrepend = "SalesOrderScreen";
        /// <summary>
        /// This field has no access modifier, so it is private, and it starts at 0m.
        /// </summary>
        decimal _maxPercent;
        /// <summary>
        /// Written with its full namespace, which pins it to the WinForms Orientation enum. Its
        /// default is Horizontal, the enum's zero value.
        /// </summary>
        System.Windows.Forms.Orientation _orientation;
        /// <summary>
        /// Explicitly false, the same as the bool default. Nothing requests a reset until code sets
        /// it.
        /// </summary>
        bool _resetForNext = false;
        /// <summary>
        /// The current Timecard, null until one is loaded.
        /// </summary>
        Timecard _currentTimecard;
        /// <summary>
        /// Starts false, so price changes are denied until code grants them.
        /// </summary>
        bool _canChangePrice = false;
        /// <summary>
        /// Null until a layout has been saved.
        /// </summary>
        private Layout _lastSavedLayout = null;

        // Define a frequency (in Hertz) and duration (in milliseconds) for the beep sound.
        private const int _frequency = 1800;
        /// <summary>
        /// Read with _frequency above, it gives one 1800 Hz tone lasting 300 ms, which is 540
        /// cycles. Both are consts, so changing either needs a rebuild.
        /// </summary>
        private const int _duration = 300;
        private System.Drawing.Icon _icon;

        /// <summary>
        /// The popup items are declared in runs. Each DXSubMenuItem is followed by DXMenuItem
        /// fields whose names share its prefix, for example _popupSpecialOrder with
        /// _popupSpecialOrderSetAll and _popupSpecialOrderUnsetAll. All are null until built.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem _popupCustomerSetSelected;
        /// <summary>
        /// Status, technician, work order and customer set-selected items share their suffixes with
        /// the ToolStripMenuItem fields cmsWoStatusSetSelected, cmsWOTechSetSelected,
        /// cmsWoWorkOrderSetSelected and cmsCustomerSetSelected on contextMenuStrip1.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem _popupWoStatusSetSelected;
        private DevExpress.Utils.Menu.DXMenuItem _popupWOTechSetSelected;
        private DevExpress.Utils.Menu.DXMenuItem _popupWoWorkOrderSetSelected;
        /// <summary>
        /// Has a ToolStripMenuItem counterpart named splitQuantityToolStripMenuItem.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem _popupSplitQuantity;
        private DevExpress.Utils.Menu.DXSubMenuItem _popupSelectionOptions;
        private DevExpress.Utils.Menu.DXMenuItem _popupSelectionSelectAll;
        private DevExpress.Utils.Menu.DXMenuItem _popupSelectionDeselectAll;
        private DevExpress.Utils.Menu.DXSubMenuItem _popupPickupOptions;
        private DevExpress.Utils.Menu.DXMenuItem _popupPickupPickupAllSelected;
        private DevExpress.Utils.Menu.DXMenuItem _popupPickupPickupAllInCart;
        private DevExpress.Utils.Menu.DXSubMenuItem _popupSpecialOrder;
        private DevExpress.Utils.Menu.DXMenuItem _popupSpecialOrderSetAll;
        private DevExpress.Utils.Menu.DXMenuItem _popupSpecialOrderUnsetAll;
        private DevExpress.Utils.Menu.DXSubMenuItem _popupPrinting;
        private DevExpress.Utils.Menu.DXMenuItem _popupPrintingSelected;
        private DevExpress.Utils.Menu.DXMenuItem _popupPrintingPickedUp;
        private DevExpress.Utils.Menu.DXMenuItem _popupPrintingSpecialOrder;
        /// <summary>
        /// A DXMenuItem on its own, declared after the printing items but without the
        /// _popupPrinting name prefix.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem _popupPrintPickTicket;

        //logging constants
        private const string CheckingCartForPromos = "Checking Cart For Promotions";
        /// <summary>
        /// Like CheckingCartForPromos above, these are consts, so every log entry of a step carries
        /// identical text.
        /// </summary>
        private const string StartingTenderProcess = "Starting Tender Process";
        private const string SavingTransaction = "Saving Transaction";
        private const string TransactionWasNotSaved = "Transaction Was not saved!";
        /// <summary>
        /// Starts false, so layout editing is off until code enables it. The navbarItemEditLayout
        /// and navResetLayout items declared below deal with layouts.
        /// </summary>
        private bool _canEditLayouts;

        /// <summary>
        /// From here to the end, the fields are the controls placed on the screen. Each is null
        /// until assigned, so no code may use them before the controls are built.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tablePanelMain;
        private DevExpress.Utils.Layout.TablePanel tablePanelHeader;
        private DevExpress.XtraEditors.LabelControl lblTransactionNum;
        /// <summary>
        /// One of two ProgressPanel fields; progressPanel1 is declared with the employee controls.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressStatus;
        private DevExpress.XtraEditors.SimpleButton btnCashier;
        /// <summary>
        /// The nav bar fields follow a pattern: each NavBarGroup (navSales, navProducts,
        /// navReports, navSettings) is followed by NavBarItem fields. navBarItemRecallWorkOrder,
        /// navBarItemServicedItemLookup, navResetLayout, navbaritemViewAudits and
        /// navbarItemEditLayout are declared far below.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navSales;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSalesScreen;
        private DevExpress.XtraNavBar.NavBarItem navBarItemZOut;
        private DevExpress.XtraNavBar.NavBarItem navBarItemXOut;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSalesHistory;
        private DevExpress.XtraNavBar.NavBarItem navBarItemHeldTransactions;
        private DevExpress.XtraNavBar.NavBarGroup navProducts;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSearchCatalog;
        private DevExpress.XtraNavBar.NavBarItem navBarItemStoreInventory;
        private DevExpress.XtraNavBar.NavBarItem navViewCompanyCatalog;
        private DevExpress.XtraNavBar.NavBarItem navBarItemManageCustomers;
        private DevExpress.XtraNavBar.NavBarGroup navReports;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDashboard;
        private DevExpress.XtraNavBar.NavBarItem navBarItemOtherReports;
        private DevExpress.XtraNavBar.NavBarGroup navSettings;
        private DevExpress.XtraNavBar.NavBarItem navBarItemUsers;
        private DevExpress.Utils.Layout.TablePanel tableScreenContents;
        private DevExpress.Utils.Layout.TablePanel tableCashier;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, so DoWork must not touch these
        /// controls directly. When started from the UI thread, RunWorkerCompleted comes back on
        /// that thread. Calling RunWorkerAsync while IsBusy is true throws
        /// InvalidOperationException. The same rules hold for every bgw field below.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwHoldTransaction;
        private DevExpress.XtraEditors.LabelControl lblCashierName;
        private DevExpress.XtraEditors.LabelControl lblSecurityGroup;
        private DevExpress.XtraEditors.SimpleButton btnSwitchUser;
        /// <summary>
        /// The docking tab control; the XtraTabPage fields declared after it carry the screen's
        /// pages.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControlDock;
        private DevExpress.XtraTab.XtraTabPage tabpageSalesGrid;
        private DevExpress.XtraTab.XtraTabPage tabpageProducts;
        private DevExpress.XtraEditors.SplitContainerControl splitSalesGrid;
        private DevExpress.Utils.Layout.TablePanel tableSalesGrid;
        private DevExpress.XtraEditors.PanelControl panelSalesGrid;
        /// <summary>
        /// The BindingSource bound to the item grid. The grid is gcItems_SO, and gvItems_SO is the
        /// GridView it displays through.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCart;
        private DevExpress.XtraGrid.GridControl gcItems_SO;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems_SO;
        /// <summary>
        /// Repository items are in-place editors attached to grid columns. Here colRemove sits with
        /// repositoryItemButtonEdit1, colPrice with repositoryItemPrice, and colDiscountPercent and
        /// colDiscountAmount with their own spin edits.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colRemove;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemPrice;
        /// <summary>
        /// Two RepositoryItemSpinEdit fields exist for quantity: repoQtyDec, declared next, and
        /// repoQtyInt, declared near the end.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repoQtyDec;
        private DevExpress.XtraGrid.Columns.GridColumn colSku;
        private DevExpress.XtraGrid.Columns.GridColumn colSkuExtended;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemDiscountPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceExt;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceAfterDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemDiscountAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSize1;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        /// <summary>
        /// A memo popup editor for the notes column. repositoryItemMemoEdit1 further down is a
        /// separate RepositoryItemMemoEdit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoNotes;
        private DevExpress.Utils.Layout.TablePanel tableSalesHeader;
        private DevExpress.XtraEditors.SimpleButton btnHold;
        /// <summary>
        /// The product search widget in the sales header, next to btnHold.
        /// </summary>
        private POS2_5.UserControls.Widgets.AsyncProductSearch asyncProductSearch1;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Totals labels. Each caption label (labelControl2, labelControl3, labelControl9) sits
        /// beside the value label it names.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblTotalDiscounts;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkNote;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkDiscount;
        private DevExpress.XtraEditors.LabelControl lblQTY;
        private DevExpress.XtraEditors.LabelControl lblTaxes;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblSubtotal;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// The tender button. The StartingTenderProcess log constant shares its wording.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnTender;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage tabCustomers;
        private DevExpress.Utils.Layout.TablePanel tableCustomerInfo;
        /// <summary>
        /// Customer lookup for the sale. customerSearchLookup2, declared later, belongs with the
        /// lblWo customer labels.
        /// </summary>
        private RT_CoreUi.Controls.CustomerSearchLookup customerSearchLookup1;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblStoreCredit;
        private DevExpress.XtraEditors.LabelControl lblStoreCreditCaption;
        private DevExpress.XtraEditors.LabelControl lblLastTwelve;
        private DevExpress.XtraEditors.LabelControl lblLifetime;
        private DevExpress.XtraEditors.LabelControl lblLastTwelveCaption;
        private DevExpress.XtraEditors.LabelControl lblLifetimeCaption;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLine3;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLine2;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLine1;
        private DevExpress.XtraTab.XtraTabPage xtraTabProducts;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        /// <summary>
        /// A WinForms WebBrowser control inside the product details page.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Eight product label fields, lblUDF1 to lblUDF8, matching the grid columns colUDF1 to
        /// colUDF8 declared later.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblUDF8;
        private DevExpress.XtraEditors.LabelControl lblUDF7;
        private DevExpress.XtraEditors.LabelControl lblUDF6;
        private DevExpress.XtraEditors.LabelControl lblUDF5;
        private DevExpress.XtraEditors.LabelControl lblUDF4;
        private DevExpress.XtraEditors.LabelControl lblUDF3;
        private DevExpress.XtraEditors.LabelControl lblUDF2;
        private DevExpress.XtraEditors.LabelControl lblUDF1;
        private DevExpress.XtraEditors.LabelControl lblStoreQty;
        private DevExpress.XtraEditors.LabelControl lblSubCategory;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblDepartment;
        private DevExpress.XtraEditors.LabelControl lblSize2;
        private DevExpress.XtraEditors.LabelControl lblSize1;
        private DevExpress.XtraEditors.LabelControl lblColor;
        private DevExpress.XtraEditors.LabelControl lblDescription4;
        private DevExpress.XtraEditors.LabelControl lblDescription3;
        private DevExpress.XtraEditors.LabelControl lblDescription2;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraTab.XtraTabPage tabPageSpeedMenu;
        private DevExpress.XtraTab.XtraTabControl tabcontrolSpeedMenu;
        /// <summary>
        /// A barcode text box, declared next to the bgwBarcodeSearch worker.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private System.ComponentModel.BackgroundWorker bgwBarcodeSearch;
        /// <summary>
        /// Worker for customer spending figures, next to the lblLastTwelve and lblLifetime labels
        /// above.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwGetCustomerSpendingData;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Both address lookups (lookupBillTo here, lookupShipTo below) have three labels each for
        /// address lines and city/state/zip. bsAddresses is the one address BindingSource declared.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookupBillTo;
        private System.Windows.Forms.BindingSource bsAddresses;
        private DevExpress.XtraEditors.LabelControl lblBillToAddress1;
        private DevExpress.XtraEditors.LabelControl lblBillToCityStateZip;
        private DevExpress.XtraEditors.LabelControl lblBillToAddress2;
        /// <summary>
        /// Worker for recalling a held transaction, alongside bgwHoldTransaction.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwRecallTransaction;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblShipToCityStateZip;
        private DevExpress.XtraEditors.LabelControl lblShipToAddress2;
        private DevExpress.XtraEditors.LabelControl lblShipToAddress1;
        private DevExpress.XtraEditors.LookUpEdit lookupShipTo;
        private DevExpress.XtraTab.XtraTabPage tabPageStoreInventory;
        private DevExpress.XtraTab.XtraTabPage tabpageEmployees;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.Utils.Layout.StackPanel stackPanelRight;
        private DevExpress.XtraEditors.SimpleButton btnAddEmployee;
        private DevExpress.XtraEditors.SimpleButton btnEditEmployee;
        private DevExpress.XtraEditors.SimpleButton btnViewScheduleEmployee;
        private DevExpress.XtraEditors.CheckEdit chkIncludeInactive;
        /// <summary>
        /// The progress panel of the employees page, kept apart from progressStatus in the header.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        /// <summary>
        /// The employee grid, with bsEmployees as its binding source and bgwLoadEmployees to load
        /// it. chkIncludeInactive and colInactive relate to inactive employees.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmployees;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeId;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colMobilePhone;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colZip;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSysAdmin;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFlatCommission;
        private DevExpress.XtraGrid.Columns.GridColumn colIsClockedIn;
        private DevExpress.XtraGrid.Columns.GridColumn colInvGroupId;
        private DevExpress.XtraGrid.Columns.GridColumn colInactive;
        private DevExpress.XtraGrid.Columns.GridColumn colHomePhone;
        private DevExpress.XtraGrid.Columns.GridColumn colScanCardData;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colUsesCommissionLevels;
        private DevExpress.XtraGrid.Columns.GridColumn colIsLocked;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrentWorkstationId;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private System.Windows.Forms.BindingSource bsEmployees;
        private System.ComponentModel.BackgroundWorker bgwLoadEmployees;
        /// <summary>
        /// colWorkOrderStatus and colWorkOrderStatus1 are two separate column fields. Only the
        /// numeric suffix tells them apart.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderStatus;
        private DevExpress.XtraTab.XtraTabPage tabpageWorkOrders;
        /// <summary>
        /// Work order grid bound through bsWorkOrders. Its status, work order and technician
        /// columns use lookup editors backed by bsWODStatus, bsWoLookup and bsTechnicians.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcWorkOrders;
        private System.Windows.Forms.BindingSource bsWorkOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWorkOrders;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderNum;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderStatus1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoWODStatus;
        private System.Windows.Forms.BindingSource bsWODStatus;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl lblWoNumber;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblWoStartDate;
        /// <summary>
        /// The column for whether a row is on the selected work order, next to colWorkOrderId.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOnSelectedWorkOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoWoLookup;
        private System.Windows.Forms.BindingSource bsWoLookup;
        /// <summary>
        /// Due date editor; lblWoStartDate above shows the start date.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateWoDueDate;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnWoComplete;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private RT_CoreUi.Controls.CustomerSearchLookup customerSearchLookup2;
        private DevExpress.XtraEditors.LabelControl lblWoCustomerEmail;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl lblWoCustomerPhone;
        private DevExpress.XtraEditors.LabelControl lblWoCustomerName;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SimpleButton btnWoPrintOptions;
        private System.Windows.Forms.BindingSource bsTechnicians;
        private DevExpress.XtraGrid.Columns.GridColumn colWoTechnician;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoWoTechnician;
        /// <summary>
        /// Worker paired with the _zoutItem field.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwZOut;
        private System.Windows.Forms.BindingSource bsCustomers;
        private DevExpress.XtraGrid.Columns.GridColumn colLineItemCustomerCode;
        /// <summary>
        /// Per-line customer lookup editor, backed by bsCustomers.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoLineItemCustomer;
        /// <summary>
        /// The comment grid uses bsWOComments. bsDocComments is a second comment BindingSource
        /// declared beside it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcWOComments;
        private System.Windows.Forms.BindingSource bsWOComments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWOComments;
        private System.Windows.Forms.BindingSource bsDocComments;
        private DevExpress.XtraEditors.SimpleButton btnAddWOComment;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraTab.XtraTabPage tabPageManageCustomers;
        private DevExpress.XtraTab.XtraTabPage tabPageSalesHistory;
        private DevExpress.XtraTab.XtraTabPage tabPageDashboard;
        private DevExpress.XtraTab.XtraTabPage tabPageReports;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// A WinForms ContextMenuStrip holding the cms items, parallel to the DevExpress popup
        /// items near the top.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmsWoStatusSetSelected;
        private System.Windows.Forms.ToolStripMenuItem cmsWOTechSetSelected;
        private System.Windows.Forms.ToolStripMenuItem cmsWoWorkOrderSetSelected;
        private System.Windows.Forms.ToolStripMenuItem cmsCustomerSetSelected;
        /// <summary>
        /// Worker paired with the _xoutData field.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwXout;
        private DevExpress.XtraNavBar.NavBarItem navBarItemRecallWorkOrder;
        private DevExpress.XtraEditors.SimpleButton btnCustomerDetails;
        /// <summary>
        /// Nested tab control for work order details, comments, serviced item and images.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControlWODetails;
        private DevExpress.XtraTab.XtraTabPage tabpageWODetails;
        private DevExpress.XtraTab.XtraTabPage tabpageWOComments;
        private DevExpress.XtraTab.XtraTabPage tabpageWOServicedItem;
        private DevExpress.Utils.Layout.TablePanel tableWoServicedItem;
        private DevExpress.XtraEditors.LabelControl lblServicedItemDesc4;
        private DevExpress.XtraEditors.LabelControl lblServicedItemDesc3;
        private DevExpress.XtraEditors.LabelControl lblServicedItemDesc2;
        private DevExpress.XtraEditors.LabelControl lblServicedItemDesc1;
        private DevExpress.XtraEditors.LabelControl lblServicedItemIdNumber;
        private DevExpress.XtraEditors.LabelControl lblServicedDescription4;
        private DevExpress.XtraEditors.LabelControl lblServicedDescription3;
        private DevExpress.XtraEditors.LabelControl lblServicedDescription2;
        private DevExpress.XtraEditors.LabelControl lblServicedDescription1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SimpleButton btnSelectServicedItem;
        /// <summary>
        /// The serviced item audit grid is fed through bsServicedItemAudit and loaded by
        /// bgwServicedItemAudit.
        /// </summary>
        private System.Windows.Forms.BindingSource bsServicedItemAudit;
        private System.ComponentModel.BackgroundWorker bgwServicedItemAudit;
        private DevExpress.XtraGrid.GridControl gcServicedItemAudit;
        private DevExpress.XtraGrid.Views.Grid.GridView gvServicedItem;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraGrid.Columns.GridColumn colCreateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colActionTypeString;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkOrderNum1;
        private DevExpress.XtraGrid.Columns.GridColumn colPickedUp;
        /// <summary>
        /// Two SMS buttons: btnSendSms here and btnSendSmsWO beside the work order fields.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSendSms;
        private DevExpress.XtraEditors.LabelControl lblDeposits;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.SimpleButton btnSendSmsWO;
        private DevExpress.XtraTab.XtraTabPage tabpageWOImages;
        /// <summary>
        /// The images grid gcImages is bound through bsWorkOrderImages. contextWoImages with
        /// deleteWoImageToolStripMenuItem acts on it.
        /// </summary>
        private System.Windows.Forms.BindingSource bsWorkOrderImages;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkAddImage;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraGrid.GridControl gcImages;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImages;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes1;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedImage;
        private System.Windows.Forms.ContextMenuStrip contextWoImages;
        private System.Windows.Forms.ToolStripMenuItem deleteWoImageToolStripMenuItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItemServicedItemLookup;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected1;
        /// <summary>
        /// The customer info area is six label/value pairs, lblCustomerInfoLabel1 to 6 with
        /// lblCustomerInfoLine1 to 6, declared out of order.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLine4;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLine5;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLabel1;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLabel5;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLabel4;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLabel3;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLabel2;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLine6;
        private DevExpress.XtraEditors.LabelControl lblCustomerInfoLabel6;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeUsername;
        private DevExpress.XtraEditors.MemoEdit memoWoNotes;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkPromotion;
        private DevExpress.XtraEditors.SimpleButton btnOpenMenu;
        private DevExpress.XtraGrid.Columns.GridColumn colFullProductDescription;
        private DevExpress.XtraNavBar.NavBarItem navResetLayout;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraNavBar.NavBarItem navbaritemViewAudits;
        private DevExpress.XtraEditors.LabelControl lblNonCash;
        private DevExpress.XtraEditors.LabelControl lblNonCashLabel;
        /// <summary>
        /// The tax column, followed by the eight colUDF columns that match the lblUDF labels.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraNavBar.NavBarItem navbarItemEditLayout;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF1;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF2;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF3;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF4;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF5;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF6;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF7;
        private DevExpress.XtraGrid.Columns.GridColumn colUDF8;
        /// <summary>
        /// Special-order checkbox column. colReceived, colReceivedBy and colReceivedOn follow it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colIsSpecialOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemIsSpecialOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colReceived;
        private DevExpress.XtraGrid.Columns.GridColumn colReceivedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colReceivedOn;
        /// <summary>
        /// Print button paired with the bgwPrintCurrent worker.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnPrintCurrent;
        private System.ComponentModel.BackgroundWorker bgwPrintCurrent;
        /// <summary>
        /// Clock-in controls: the button, status and hours labels, and timerClockedIn below.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnClockInOut;
        private DevExpress.XtraEditors.LabelControl lblYouAre;
        private DevExpress.XtraEditors.LabelControl lblTodaysHours;
        private DevExpress.XtraEditors.SimpleButton btnMainMenu;
        private DevExpress.XtraEditors.SimpleButton btnLogout;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler may update
        /// labels directly. It starts with Enabled false and runs only once started.
        /// </summary>
        private System.Windows.Forms.Timer timerClockedIn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemImageNotes;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnShowAllStores;
        /// <summary>
        /// Shares the split-quantity purpose of _popupSplitQuantity.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem splitQuantityToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colShowDetails;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkComments;
        private DevExpress.XtraEditors.SimpleButton btnOpenDrawer;
        private DevExpress.Utils.Layout.StackPanel stackPanel2;
        /// <summary>
        /// Two header UDF groups, each a TablePanel with a label and a TextEdit.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tblHeaderUDF2;
        private DevExpress.XtraEditors.TextEdit txtHeaderUDF2;
        private DevExpress.XtraEditors.LabelControl lblHeaderUDF2;
        private DevExpress.Utils.Layout.TablePanel tblHeaderUDF1;
        private DevExpress.XtraEditors.TextEdit txtHeaderUDF1;
        private DevExpress.XtraEditors.LabelControl lblHeaderUDF1;
        private DevExpress.XtraEditors.SimpleButton btnSwitchSales;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        /// <summary>
        /// A ToolStripMenuItem for hiding a column, declared after contextMenuStrip1.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem hideColumnToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnManagerOptions;
        /// <summary>
        /// The second quantity spin editor, next to repoQtyDec.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repoQtyInt;
        private DevExpress.XtraGrid.Columns.GridColumn colLastRcvd;
        private DevExpress.XtraEditors.SimpleButton btnEmailReceipt;
        private DevExpress.XtraTab.XtraTabPage tabPageFieldList;
        /// <summary>
        /// A closable group from RT_CoreUi placed on tabPageFieldList.
        /// </summary>
        private RT_CoreUi.Controls.RtGroupClosable groupFieldList;
    }
}
