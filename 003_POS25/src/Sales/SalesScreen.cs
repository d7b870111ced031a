/*
 * Builds and runs the point-of-sale sales entry screen as a DevExpress user control. The
 * constructor reads workstation settings, company settings and the employee's permissions to show,
 * hide or lock controls. It binds the cart grid and the line-item customer lookup to a
 * SimpleSalesScreenViewModel, subscribes to the customer and product search widgets, loads the
 * saved grid layout and starts the cashier sales background worker. Messages from the customer
 * panel are either handled here as reorders or passed on through SendMessage, and cart totals are
 * recalculated after each one.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using POS2_5.Common;
using POS2_5.Enums;
using POS2_5.UserControls.Widgets;
using POS2_5.Reporting;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using POS2_5.Properties;
using Enums = EntityServices.Enums;
using Utilities = EntityServices.Utilities;
using System.Windows.Forms.VisualStyles;
using System.Diagnostics;
using System.Net.Mail;
using static System.Net.Mime.MediaTypeNames;
using Image = System.Drawing.Image;
using System.IO.Ports;
using RT_CoreUi.ViewModels;
using EntityServices.Services;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Services;
using System.Runtime.CompilerServices;
using POS2_5.SettingsForms;
using System.Linq;

namespace POS2_5.Sales
{
  public partial class SalesScreen : XtraUserControl
  {
    /// <summary>
    /// Status texts for cart, tender, return, exchange and save steps, plus the messages used when
    /// a sale or return needs a customer.
    /// </summary>
    private const string CheckingCartForPromos = "Checking Cart For Promotions";
    private const string StartingTenderProcess = "Starting Tender Process";
    private const string MarkingTransactionAsReturn = "Marking Transaction as a Return";
    private const string MarkingTransactionAsExchange = "Marking Transaction as an Exchange";
    private const string SavingTransaction = "Saving Transaction";
    private const string TransactionWasNotSaved = "Transaction Was not saved!";
    private const string CustomerRequiredMSG = "A Customer is required to tender a Sale";
    private const string CustomerRequiredOnReturntWithoutRec = "A Customer is required for a return without receipt.";
    private const string CustomerRequiredOnReturn = "A Customer is required for a return.";
    private const int _frequency = 1800;
    private const int _duration = 300;

    private SimpleSalesScreenViewModel _vm;
    private bool _enableSecondScreenDisplay;
    private Timecard _currentTimecard;
    private Orientation _orientation;
    private Transaction _transaction;
    private ViewProductCatalog _ucProductCatalog;
    private AllProductsInStore _ucStoreInventory;
    private List<RT_CoreUi.ViewModels.EmployeeViewModel> _employees;
    private TransactionList _transactionList;
    private POS2_5.DashboardClasses.DashboardHome _ucDashboard;
    private ReportingBaseUserControlV2 _ucReports;
    private EntityServices.ViewModels.ZoutViewModel _zoutItem;
    private EntityServices.ViewModels.ZoutViewModel _xoutData;
    private viewCashierSalesStat _stats;
    private viewCustomerSalesStat _customerStats;
    private bool _loggingOut;
    private bool _resetForNext;
    private List<SimpleCartItemViewModel> _tempCart;
    private DateTime _januaryFirst;
    private Transaction _reorderTransaction;
    /// <summary>
    /// Static, so it is shared by every SalesScreen, but the constructor replaces it with an empty
    /// dictionary each time a screen is created.
    /// </summary>
    private static Dictionary<long, viewInvStoreQty> _invsqCache;
    private bool _exitToMainMenu;
    private bool _canChangePrice;
    private bool _canEditLayout;
    private Icon _icon;
    private RT2_5.Models.Layout _lastSavedLayout;
    private bool _bypassRestockingFee;
    private DXMenuItem _popupReorderTransaction;
    private DXMenuItem _popupReorderItem;
    private DXMenuItem _popupPrintPickTicket;

    private string _logPrepend = "SalesScreen";
    /// <summary>
    /// Public and set from the creation parameters in the constructor; stays Standard when no
    /// parameters are passed.
    /// </summary>
    public SalesScreenStartEnum _startType = SalesScreenStartEnum.Standard;
    /// <summary>
    /// Stays 0 when the creation parameters or their transaction are null.
    /// </summary>
    private long _initialLoadTransactionId = 0L;
    /// <summary>
    /// Captured once when the control is created, so _januaryFirst marks the start of that year
    /// even if the screen stays open into the next year.
    /// </summary>
    private int _currentYear = DateTime.Now.Year;
    private TimeSpan _clockedInTimeSpan;

    public SalesScreen(SalesScreenStartWrapper createParams, Icon icon)
    {
      InitializeComponent();
      ParentChanged += SalesScreen_ParentChanged;

      _icon = icon;
      // Each new screen starts with an empty cache, which also clears it for any other open
      // instance.
      _invsqCache = new();
      customerInfo1.SetFontFamily(this.lblDepartment.Font.Name);
      _januaryFirst = new DateTime(_currentYear, 1, 1);
      // Formats the integer 0 as currency to show a zero amount until totals are calculated.
      this.btnTender.Text = $"PAY: {0:C}";

      // A direct cast, so it throws if the workstation object is not a WorkstationDataRow.
      _enableSecondScreenDisplay = ((WorkstationDataRow)GlobalPM.Instance.Workstation).EnableSecondScreenDisplay;

      _vm = new SimpleSalesScreenViewModel();
            _employees = [];

      // A null wrapper falls back to a standard start.
      _startType = createParams != null ? createParams.StartType : SalesScreenStartEnum.Standard;
      _initialLoadTransactionId = createParams?.Transaction?.Id ?? 0L;
      _reorderDetails = createParams?.ReorderDetails;

      // The binding sources point at the view model's collections, so the grid and the customer
      // lookup show whatever the view model holds.
      bsCart.DataSource = _vm.CartItems;
      bsCustomers.DataSource = _vm.LineItemCustomerLookup;

      tblCashier.Visible = false;

      txtBarcode.TextChanged += TxtBarcode_TextChanged;
      _orientation = Orientation.Horizontal;

      customerInfo1.CustomerSelected += CustomerInfo1_CustomerSelected;
      customerInfo1.CustomerCleared += CustomerInfo1_CustomerCleared;
      customerInfo1.SendMessage += CustomerInfo1_SendMessage;

      asyncProductSearch1.ProductSelected += AsyncProductSearch1_ProductSelected;
      asyncProductSearch1.ClearBarcode += AsyncProductSearch1_ClearBarcode;
      asyncProductSearch1.SetWidth(this.Size);

      // The worker runs alongside the rest of this constructor, so nothing later here can rely on
      // its results.
      bgwGetCashierSalesData.RunWorkerAsync();

      customerInfo1.SecondaryInitialize();
      tabPageSpeedMenu.PageVisible = ((WorkstationDataRow)GlobalPM.Instance.Workstation).UseSpeedMenu;

      // The arrow icon reflects the navigation bar's visibility only as it is at construction
      // time.
      if (this.navBarControl1.Visible)
      {
        btnOpenMenu.ImageOptions.Image = Resources.navigate_left2;
      }
      else
      {
        btnOpenMenu.ImageOptions.Image = Resources.navigate_right2;
      }

      bool canSeeCost = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
      _canChangePrice = GlobalPM.Instance.EmployeeHasPermission("POS_CAN_CHANGE_SALE_PRICE");

      EntityServices.Enums.CustomLayoutLevelEnum e = (EntityServices.Enums.CustomLayoutLevelEnum)((CompanySettingsDataRow)GlobalPM.Instance.CompanySettings).CartLayoutLevel;
      // Editing is allowed with the configure permission, or whenever the company's cart layout
      // level is the enum's default value.
      _canEditLayout = GlobalPM.Instance.EmployeeHasPermission("CAN_CONFIGURE_SALES_SCREEN") || e == default(EntityServices.Enums.CustomLayoutLevelEnum);

      bool canAccessPOSDashboard = GlobalPM.Instance.EmployeeHasPermission("CAN_ACCESS_POS_DASHBOARD");

            bool canAccessManagerFunctions = GlobalPM.Instance.EmployeeHasPermission("CAN_ACCESS_MANAGER_OPTIONS");

            // Applies the stored layout to gvItems, with cost columns depending on canSeeCost, and
            // keeps the loaded layout for later comparison or reset.
            _lastSavedLayout = EntityServices.Utilities.LayoutsManager.LoadSalesScreenLayout(
          GlobalPM.Instance.PersistenceManager,
          this.gvItems,
          canSeeCost,
          GlobalPM.Instance.GetQueryStrategy(),
          (ILoggingService)LoggingService.Instance,
          GlobalPM.Instance.ExCoreInfo
          );

      resetLayoutItem.Visible = _canEditLayout;
      navbarItemEditGridLayout.Visible = _canEditLayout;

      EntityServices.Utilities.LayoutsManager.SetLayoutModifyable(this.gvItems, _canEditLayout);

      asyncProductSearch1.SetFontFamily(lblTransactionNum.Font.FontFamily.Name);

      // A width of 0 collapses the barcode search column instead of removing it.
      if (((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).POSShowBarcodeSearch)
      {
        searchTablePanel.Columns[0].Width = 100;
      }
      else
      {
        searchTablePanel.Columns[0].Width = 0;
      }
      hyperlinkPromotion.Visible = GlobalPM.Instance.EnablePromotions;
      btnSwitchSalesOrder.Visible = ((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).EnableSalesOrders;
      navReports.Visible = canAccessPOSDashboard;
      navBarItemZOut.Visible = canAccessManagerFunctions;
      navBarItemXOut.Visible = canAccessManagerFunctions;
      navBarItemUsers.Visible = canAccessManagerFunctions;
      // Prices in the cart can be edited only with the change-price permission.
      colPrice.OptionsColumn.AllowEdit = _canChangePrice;
      // These run last, after the permission flags they may rely on have been set.
      SetupPriceLevels();
      BuildPopupMenuItems();
      ConfigureHeaderUDF();
    }

    /// <summary>
    /// With no company label, both header UDF panels are hidden; otherwise each panel's visibility
    /// and caption come from the label. Exceptions are logged and swallowed so a bad label does not
    /// stop the constructor.
    /// </summary>
    private void ConfigureHeaderUDF()
    {
      try
      {
        CompanyLabel label = GlobalPM.Instance.CompanyLabel;
        if (label == null)
        {
          tblHeaderUDF1.Visible = false;
          tblHeaderUDF2.Visible = false;
          return;
        }
        tblHeaderUDF1.Visible = label.HeaderUdf1Show;
        lblHeaderUDF1.Text = label.HeaderUdf1Label;
        tblHeaderUDF2.Visible = label.HeaderUdf2Show;
        lblHeaderUDF2.Text = label.HeaderUdf2Label;
      }
      catch (Exception ex)
      {
        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
      }
    }


    #region Message Pump
    /// <summary>
    /// Each event starts with a no-op handler, so raising it works even when nothing has
    /// subscribed.
    /// </summary>
    internal event MainMessagePumpEvent SendMessage = (_, _) => { };
    internal event BarcodeScanned BarcodeScanned = _ => { };
    internal event ToggleUIVisibility ToggleVisibility = _ => { };
    internal event PoleDisplayUpdateEvent UpdatePoleDisplay = (_, _) => { };
    /// <summary>
    /// Handles requests from the customer panel: a receipt reorder copies the chosen transaction's
    /// details into the cart, an item reorder adds one unit of the chosen product, and any other
    /// request is forwarded unchanged to this screen's subscribers.
    /// </summary>
    private void CustomerInfo1_SendMessage(POS_ScreenChangeEnums screen, object payload = null)
    {
      if (screen.Equals(POS_ScreenChangeEnums.ReorderReceipt))
      {
        // A missing transaction or missing details gives an empty list, so the reorder call still
        // runs with nothing to add.
        List<EntityServices.ViewModels.TransactionDetailViewModel> trans = customerInfo1.ReorderTransaction?.TransactionDetails?.ToList() ?? [];

        ReorderTransaction(trans);
      }
      else if (screen.Equals(POS_ScreenChangeEnums.ReorderItem))
      {
        // With no selected item the product id falls back to 0.
        long id = customerInfo1.ReorderItem?.ProductId ?? 0;
        AddItemToCart(id, 1M);
      }
      else
      {
        SendMessage?.Invoke(screen, payload);
      }
      // Runs on every path, including forwarded messages, so the displayed totals match the cart
      // after any change.
      RecalculateTotals();
    }
    #endregion
  }
}
