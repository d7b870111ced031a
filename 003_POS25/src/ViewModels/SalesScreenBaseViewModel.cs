/*
 * Holds the state behind a point-of-sale sales screen: the cart, the selected customer, the
 * transaction identity, the totals and the button-visibility flags, with every settable property
 * raising a change notification. The constructor takes the next transaction number, the location
 * tax rate and the cash-advantage settings from the GlobalPM.Instance singleton, and it creates
 * empty collections that later methods fill. Repricing runs through RecalculateCartItems. For each
 * cart item it gets a price-level formula, applies pricing, applies the customer's global
 * discount, then sets tax using a category rule looked up in InvGroupCategories, which
 * GetInvGroupCategoryTaxRules loads. Most methods catch and log their own exceptions, so on
 * failure callers see unchanged, empty or null state rather than an exception.
 */
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;
using EntityServices;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using POS2_5.Utilities;
using RT_CoreUi.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// NotifyPropertyChanged is not declared here, so it comes from BaseViewModel or its ancestors;
    /// every property setter below relies on it.
    /// </summary>
    public class SalesScreenBaseViewModel : BaseViewModel
    {
		private string _barcode;
        private ILoggingService _logger;
        private string _loggingLevel;
        private ObservableCollection<CartItemViewModel> _cartItems;
        /// <summary>
        /// Defaults to 1, and the constructor sets TransactionTypeId to the same value.
        /// SetHoldHeldVisible compares this id against SaleTransTypeConstants.SaleOrder to choose
        /// between the Held and Recall SO buttons.
        /// </summary>
        private long _transactionTypeId = 1L;
        private string _transactionType = "Sales";
		private ObservableCollection<RT_CoreUi.ViewModels.CustomerViewModel> _customers;
		private ObservableCollection<EmployeeBaseViewModel> _employees;
		private EntityList<RT2_5.Models.Layout> _layoutEntities;
		private ObservableCollection<EntityServices.ViewModels.LayoutViewModel> _layouts;
		private ObservableCollection<EntityServices.ViewModels.PromotionViewModel> _promotions;
		private bool _showProcessPromotions;
        private RT2_5.Models.Customer _selectedCustomer;
		private string _receiptNumber;
		private ObservableCollection<SelectCartItemViewModel> _productList;
		private SelectCartItemViewModel _selectedSearchItem;
		private decimal _total;
		private decimal _totalDiscounts;
		private decimal _cartItemTax;
		private decimal _subTotal;
		private decimal _totalTax;
		private TaxRate _taxRate;
		private string _transactionNumber;
		private bool _transactionCreated;
		private Transaction _transaction;
		private int _addSequenceNum;
		private bool _outOfStateTaxExemption;
        private bool _cashAdvantageEnabled = false;
        private decimal _cashAdvantagePerc = 0;
        private decimal _cashAdvantageAmount = 0;
        private bool _cashDiscountEnabled = false;
        private decimal _cashDiscountPerc = 0;
		private decimal _totalDeposits;
		private bool _showHoldButton;
		private bool _showHeldButton;
		/// <summary>
		/// Keyed by a long id with one CouponCountDetail per key; the constructor replaces this
		/// with a new empty dictionary.
		/// </summary>
		private Dictionary<long, RT2_5.Models.Unmapped.CouponCountDetail> _couponsAppliedList;
		private EntityServices.ViewModels.PromotionViewModel _wholeReceiptPromotion;
		private bool _enableConfiguration;
		private bool _isCustomerMode;
		private string _qbArInvoiceBlob;
		private Dictionary<int, PriceLevelFormula> _defaultPriceLevels;
		private List<InvGroupCategoryTaxRuleViewModel> _invGroupCategories = new List<InvGroupCategoryTaxRuleViewModel>();
        private decimal _subtotalBeforeDiscounts;
        private decimal _amountDue;
        private bool _showSoRecallButton;
        /// <summary>
        /// Initialised at declaration, so UnallocateSoQtys is never null unless a caller assigns
        /// null.
        /// </summary>
        private Dictionary<long, InvStoreQty> _unallocateSoQtys = new Dictionary<long, InvStoreQty>();
        private ObservableCollection<RT2_5.Models.ReceiptTender> _originalTenders;
        private bool _isWholesale;
        private DateTime? _dueDate;
        /// <summary>
        /// Static, so this dictionary and the date below are shared by every instance of the class
        /// rather than reset with each screen.
        /// </summary>
        private static Dictionary<long, SelectCartItemViewModel> _existingSelectList = new Dictionary<long, SelectCartItemViewModel>();
        private static DateTime? _viewStoreProductSearchModifyDate = null;

        public SalesScreenBaseViewModel(ILoggingService logger, string loggingLevel)
        {
            // stpw times the whole constructor and spw times each section. Each section label is
            // appended to timingSb, which is written as a single trace entry at the end.
            var stpw = System.Diagnostics.Stopwatch.StartNew();
            var spw = System.Diagnostics.Stopwatch.StartNew();
            string timingSb = "Initialize SalesScreenBaseViewModel Timing:";
            // The transaction number is drawn first, before any collection exists, so even a
            // screen that never sells anything has consumed a number from TransactionUtils.
            TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
            TransactionTypeId = 1L;
            
            timingSb += LogLineUtil.Timing(Environment.NewLine + "GetNextTransactionNumber", ref spw); 
            ReturnTransactions = new ObservableCollection<RT2_5.Models.Transaction>();
            OriginalTenders = new ObservableCollection<RT2_5.Models.ReceiptTender>();
            Logger = logger;
            LoggingLevel = loggingLevel;
            CartItems = new ObservableCollection<CartItemViewModel>();
            ShowHeldButton = true;
            ShowHoldButton = false;
            timingSb += LogLineUtil.Timing(Environment.NewLine + "Part 1", ref spw); 
            // Reads the current location's rate from the global instance. RecalculateCartItems
            // reads the same global value directly instead of this property.
            TaxRate = GlobalPM.Instance.CurrentLocationTaxRate;
            timingSb += LogLineUtil.Timing(Environment.NewLine + "GetTaxRate", ref spw);
            // A missing tax rate is only logged as an ArgumentNullException; construction carries
            // on and TaxRate stays null, so later code must tolerate a null rate.
            if (TaxRate == null)
                Logger.LogException(new ArgumentNullException("TaxRate"), GlobalPM.Instance.ExCoreInfo, false);
            timingSb += LogLineUtil.Timing(Environment.NewLine + "Part 2", ref spw);
            // Loads the card-processing settings statically at this point, so building a sales
            // screen also refreshes those settings.
            POS2_5.EpsClasses.DataCapClasses.DataCapParams.LoadCreditSettings();
            CashAdvantageEnabled = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled;
            CashAdvantagePerc = GlobalPM.Instance.CompanyInfo.CashAdvantagePerc;
            Employees = new ObservableCollection<EmployeeBaseViewModel>();
            Layouts = new ObservableCollection<EntityServices.ViewModels.LayoutViewModel>();
            // LoadLayouts calls ReplaceRange on this list, so it must exist before any layout
            // load.
            _layoutEntities = new EntityList<RT2_5.Models.Layout>();
            Promotions = new ObservableCollection<EntityServices.ViewModels.PromotionViewModel>();
            InvGroupCategories = new List<InvGroupCategoryTaxRuleViewModel>();
            CouponsAppliedList = new Dictionary<long, RT2_5.Models.Unmapped.CouponCountDetail>();
            ProductList = new ObservableCollection<SelectCartItemViewModel>();
            _defaultPriceLevels = new Dictionary<int, RT2_5.Models.PriceLevelFormula>();
            
            timingSb += LogLineUtil.Timing(Environment.NewLine + "Part 3", ref spw, false);
            timingSb += LogLineUtil.Timing(Environment.NewLine + "Initialization", ref stpw, false);
            logger.LogTrace("Message", timingSb, loggingLevel);
        }

        private void CartItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        public void SetHoldHeldVisible()
        {
            try
            {
                // Hold is offered only for a non-empty cart that contains no return, gift-card or
                // AR-payment item. If CartItems is null, the lifted comparison null > 0 is false,
                // so the button stays hidden.
                ShowHoldButton =
                    CartItems?.ToList()?.Count > 0
                    && CartItems?.Where(w => w.IsReturnItem)?.Count() == 0
                    && CartItems?.Where(w => w.IsGiftCard)?.Count() == 0
                    && CartItems?.Where(w => w.IsArPayment)?.Count() == 0;

                // Held and Recall SO need an empty cart and split on the transaction type, so at
                // most one of them is true. For a null CartItems, null == 0 is false and both are
                // hidden.
                ShowHeldButton = (CartItems?.ToList()?.Count == 0) && !TransactionTypeId.Equals(RT2_5.Models.SaleTransTypeConstants.SaleOrder);
                ShowSoRecallButton = (CartItems?.ToList()?.Count == 0) && TransactionTypeId.Equals(RT2_5.Models.SaleTransTypeConstants.SaleOrder);
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
            }
        }

        public EntityServices.ViewModels.LayoutViewModel CurrentLayout { get; internal set; }

        /// <summary>
        /// Loads the layouts saved for the named control under the current company code into
        /// Layouts. CurrentLayout is not changed here.
        /// </summary>
        public void LoadLayouts(string control)
        {
            // Clearing happens before the try block, so a failed query leaves Layouts empty rather
            // than stale. It also throws if Cleanup has already set Layouts to null.
            Layouts.Clear();
            try
            {
                using (var layoutService = new LayoutService())
                {
                    RdbQuery query = new RdbQuery(typeof(RT2_5.Models.Layout));
                    query.AddClause(LayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(LayoutDataRow.ControlNameEntityColumn, EntityQueryOp.EQ, control);
                    // ReplaceRange swaps the contents of the shared _layoutEntities list instead
                    // of creating a new list, so the entities from the last load stay in this
                    // field.
                    _layoutEntities.ReplaceRange(layoutService.ToEntityList(GlobalPM.Instance.PersistenceManager, Logger, query, GlobalPM.Instance.GetQueryStrategy(), LoggingLevel));
                }
                foreach (var item in _layoutEntities?.ToList())
                {
                    // Shared layouts (IsUserLayout false) are always shown. Personal layouts are
                    // shown only when their EmployeeId equals the current cashier's; a layout
                    // belonging to employee 7 is skipped for cashier 9.
                    if (item.IsUserLayout == false || (item.IsUserLayout && item.EmployeeId.Equals(GlobalPM.Instance.CurrentCashier.EmployeeId)))
                    {
                        Layouts.Add(new EntityServices.ViewModels.LayoutViewModel(item));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Method to retrieve InvGroupCategory Tax Rules based on the passed Category value.
        /// </summary>
        /// <param name="categoryCode">The InvGroupCategory Value from the current cart item.</param>
        /// <returns>The matching InvGroupCategoryTaxRuleViewModel or null if no match is found.</returns>
        internal InvGroupCategoryTaxRuleViewModel GetInvGroupTaxCategory(long? categoryCode)
        {
            // Reads only the already-loaded InvGroupCategories and never loads them, unlike
            // GetTaxCatg. It returns null when exemptions are disabled, the code is null, or no
            // rule matches.
            InvGroupCategoryTaxRuleViewModel result = null;
            if (!GlobalPM.Instance.EnableTaxCatgExemptions ||
                categoryCode == null) return null;

            List<InvGroupCategoryTaxRuleViewModel> temporaryItems =
                InvGroupCategories.Where(i => i.CategoryCode.Equals(categoryCode)).ToList();

            // Distinguish between the Farm rule and the Standard rule if the current customer is the Farmer.
            try
            {
                // Suppose category 12 has both a farm rule and a standard rule: a farmer gets the
                // farm rule and everyone else gets the standard one. If category 12 has only a
                // farm rule, a farmer still gets it, but a non-farmer gets null because the
                // fallback skips farm rules.
                if (SelectedCustomer?.IsFarmer ?? false)
                { result = temporaryItems.FirstOrDefault(i => i.IsFarmRule); }

                if (result == null)
                { result = temporaryItems.FirstOrDefault(i => !i.IsFarmRule); }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            return result;
        }

        /// <summary>
        /// Method to retrieve the InvGroupCategoryTaxRules based on the global InvGroupId setting.
        /// </summary>
        public void GetInvGroupCategoryTaxRules()
        {
            // If the rules are disabled, do nothing.
            if (!GlobalPM.Instance.EnableTaxCatgExemptions) return;

            try
            {
                string timingSb = "Retrieve InvGroupCategoryTaxRules Timing";

                DateTime timingstart = DateTime.Now;
                // The list is cleared before the query, so if the query throws the list stays
                // empty. GetTaxCatg then retries the load on its next call.
                InvGroupCategories.Clear();
                timingSb += $"{ Environment.NewLine }Clear VM List Total Milliseconds:{ DateTime.Now.Subtract(timingstart).TotalMilliseconds}";

                timingstart = DateTime.Now;
                QueryStrategy qs = GlobalPM.Instance.GetQueryStrategy();
                timingSb += $"{ Environment.NewLine }Get QueryStrategy Total Milliseconds:{ DateTime.Now.Subtract(timingstart).TotalMilliseconds}";

                timingstart = DateTime.Now;
                // Rules are filtered only by the global InvGroupId. Company code is applied
                // afterwards, when each row is wrapped in a view model.
                var q = new RdbQuery(typeof(viewInvGroupCategoryTaxExemptions));
                q.AddClause(
                    viewInvGroupCategoryTaxExemptionsDataRow.InvGroupIdEntityColumn, 
                    EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                timingSb += $"{ Environment.NewLine }Build Query Total Milliseconds:{ DateTime.Now.Subtract(timingstart).TotalMilliseconds}";

                timingstart = DateTime.Now;
                var entities = GlobalPM.Instance.PersistenceManager.GetEntities<viewInvGroupCategoryTaxExemptions>(q, qs);
                timingSb += $"{ Environment.NewLine }Retrieve InvGroupCategoryTaxRules Total Milliseconds:{ DateTime.Now.Subtract(timingstart).TotalMilliseconds}";

                timingstart = DateTime.Now;
                var compcd = GlobalPM.Instance.CompanyCode;
                timingSb += $"{ Environment.NewLine }Retrieve CompanyCode Total Milliseconds:{ DateTime.Now.Subtract(timingstart).TotalMilliseconds}";

                timingstart = DateTime.Now;
                // The timing summary is logged before the view models are built, and the time
                // spent building them is logged separately afterwards.
                Logger.LogInfo(timingSb, LoggingLevel);

                timingstart = DateTime.Now;
                // Create a VM for each retrieved entity and add it to the list. 
                for (int i = 0; i < entities.Count(); i++)
                { InvGroupCategories.Add(new InvGroupCategoryTaxRuleViewModel(compcd, entities[i])); }
                
                Logger.LogInfo(
                    $"Elapsed MilliSeconds in GetInvGroupCategoryTaxRules :" +
                        $"{ DateTime.Now.Subtract(timingstart).TotalMilliseconds}",
                    LoggingLevel);
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        public bool TransactionInProgress()
        {
            // With no transaction entity, or only the null entity, the sale counts as in progress
            // whenever the cart holds items. A null CartItems counts as not in progress.
            if (Transaction == null || Transaction.IsNullEntity)
            {
                return CartItems?.Any() ?? false;
            }
            else
            {
                // Once a transaction entity exists, only its Id decides: an Id above zero means in
                // progress, even if the cart is empty.
                return Transaction.Id > 0;
            }
        }

        /// <summary>
        /// Returns true when the caller should go on to the normal inventory price. It returns
        /// false only after a customer price-book price has been applied to the item.
        /// </summary>
        private bool CheckCustomerPriceBook(bool outOfStateTaqxExempt, bool isWholesale, TaxRate taxRate,
            RT2_5.Models.Customer customer, InvGroupCategoryTaxRuleViewModel invtc, CartItemViewModel cartItem)
        {
            bool checkInvPrice = true;
            // The price book applies only to a real, non-null customer with UsePriceBook set, and
            // never to flash items.
            if (customer != null 
                && !customer.IsNullEntity
                && customer != null 
                && customer.UsePriceBook && !cartItem.IsFlashItem)
            {
                var prodPPs = EntityTools.GetPricesByCustomerAndProduct(GlobalPM.Instance.PersistenceManager,
                    customer.CustomerCode, new List<long> { cartItem.ProductId },
                    LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                var prodPP = prodPPs?.FirstOrDefault();
                if (prodPP != null && !prodPP.IsNullEntity)
                {
                    // The price-book price overwrites both the current price and
                    // OrigCalculatedPrice, and the item is flagged as priced from the customer's
                    // book.
                    cartItem.Price = prodPP.CustomerPrice;
                    cartItem.OrigCalculatedPrice = prodPP.CustomerPrice;
                    cartItem.CustomerPriceBookUsed = true;

                    // Tax is recalculated here only for taxable items when the customer is not
                    // tax-exempt; in every other case the item's tax is left as it was.
                    if (cartItem.IsTaxable && (customer?.IsTaxExempt ?? false) == false)
                    {
                        cartItem.SetTax(outOfStateTaqxExempt, isWholesale, taxRate, customer, invtc);
                    }

                    checkInvPrice = false;
                }

            }
            return checkInvPrice;
        }

        public RT2_5.Models.GetPriceLevelFormula GetPriceLevelForProduct(long productId)
        {
            // A formula is looked up only when price levels are enabled globally, the customer
            // uses a price level, and that level is above zero. A customer with PriceLevel 0 or
            // null gets null.
            if (GlobalPM.Instance.EnablePriceLevels && (SelectedCustomer?.UsePriceLevel ?? false) &&
                (SelectedCustomer?.PriceLevel ?? 0) > 0)
            {
                using (var ps = new GetPriceLevelFormulaService())
                {
                    var dto = new GetPriceLevelFormulaSearchDTO
                    {
                        ProductId = productId,
                        PriceLevel = (int)(SelectedCustomer?.PriceLevel ?? 0)
                    };

                    // When several formulas match the product and level, only the first one
                    // returned by the search is used.
                    var priceFormuals = ps.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    return priceFormuals?.FirstOrDefault();
                }
            }

            return null;
        }

        public void CheckFromGlobalDiscount(CartItemViewModel cartItem)
        {
            // Items marked non-discount keep whatever discount they already have, including one
            // that came from a customer.
            if (cartItem.IsNonDiscount)
                return;
            if (SelectedCustomer?.IsGlobalDisc ?? false)
            {
                cartItem.DiscountPercent = SelectedCustomer?.GlobalDiscPerc ?? 0.00M;
                // The percent is multiplied by the price directly, with no division by 100, so it
                // acts as a fraction. For example, 0.15 with a price of 20.00 gives 3.00 before
                // Truncate is applied.
                cartItem.DiscountAmount  = (cartItem.DiscountPercent * cartItem.Price).Truncate();
                cartItem.DiscountReason = "Global Discount Used";
            }
            else
            {
                // When the customer has no global discount, only a discount flagged as coming from
                // a customer is cleared. Discounts entered any other way are kept.
                if(cartItem.DiscountFromCustomer)
                {
                    cartItem.DiscountPercent = 0.00M;
                    cartItem.DiscountAmount  = 0.00M;
                    cartItem.DiscountReason = string.Empty;
                }
            }
        }

        public void RecalculateCartItems()
        {
            try
            {
                // The loop runs over a copy of the cart. If CartItems is null, ToList yields null,
                // the foreach throws, and the exception is caught and logged below.
                foreach (var cartItem in CartItems?.ToList())
                {
                    var plf = GetPriceLevelForProduct(cartItem.ProductId);
                    // The order matters: price is set first because the global discount amount is
                    // computed from Price; tax follows the discount; commissions are recalculated
                    // last, from the final figures.
                    cartItem.SetPricing(SelectedCustomer, IsWholesale, plf);
                    CheckFromGlobalDiscount(cartItem);
                    var invtc = GetInvGroupTaxCategory(cartItem.CategoryCode);
                    cartItem.SetTax(OutOfStateTaxExemption, IsWholesale, GlobalPM.Instance.CurrentLocationTaxRate, SelectedCustomer, invtc);
                    cartItem.RecalculateCommissions();
                }
            }
            catch (Exception e)
            {
                // One failing item ends the loop, so the items after it keep their old pricing and
                // tax.
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, handled: false);
            }
        }

        public static Stream GenerateStreamFromString(string s)
        {
            try
            {
                // The caller owns the returned stream and must dispose it. Disposing the writer
                // would also close the stream, so only Flush is called here.
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(s);
                writer.Flush();
                // The position is reset to the start so that a reader sees the text from its first
                // character.
                stream.Position = 0;
                return stream;
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo, true, $"{MethodBase.GetCurrentMethod().Name}");
                // Any failure is logged and turns into a null return, so callers must check for
                // null.
                return null;
            }
        }

        internal void SelectCustomer(long? id)
        {
            System.Diagnostics.Stopwatch stpw = System.Diagnostics.Stopwatch.StartNew();
            string timingSb;

            try
            {
                // A null or zero id clears the customer and returns early, before the timing trace
                // is written.
                if (id == null || id.Value == 0)
                {
                    SelectedCustomer = null;
                    return;
                }
                using (var customerService = new CustomerService())
                {
                    // If the lookup throws, the catch leaves SelectedCustomer as it was before the
                    // call, not null.
                    SelectedCustomer = customerService.GetById(GlobalPM.Instance.PersistenceManager, id.Value, Logger, GlobalPM.Instance.GetQueryStrategy(), LoggingLevel);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e, GlobalPM.Instance.ExCoreInfo);
            }
            timingSb = string.Concat(Environment.NewLine, " ", LogLineUtil.Timing("SelectCustomer Full Total Milliseconds:", ref stpw));
            LoggingService.Instance.LogTrace("SalesScreenBaseViewModel", timingSb, GlobalPM.Instance.LoggingLevel);
            
        }

        #region Properties

        public string Barcode
        {
            get { return _barcode; }
            set
            {
                _barcode = value;
                NotifyPropertyChanged();
            }
        }

        public ILoggingService Logger
        {
            get { return _logger; }
            set
            {
                _logger = value;
                NotifyPropertyChanged();
            }
        }

        public string LoggingLevel
        {
            get
            {
                return _loggingLevel;
            }
            set
            {
                _loggingLevel = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<CartItemViewModel> CartItems
        {
            get { return _cartItems; }
            set
            {
                _cartItems = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<EmployeeBaseViewModel> Employees
        {
            get => _employees;
            set
            {
                _employees = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<EntityServices.ViewModels.LayoutViewModel> Layouts
        {
            get { return _layouts; }
            set
            {
                _layouts = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<EntityServices.ViewModels.PromotionViewModel> Promotions
        {
            get { return _promotions; }
            set
            {
                _promotions = value;
                NotifyPropertyChanged();
            }
        }

        public bool ShowProcessPromos
        {
            get
            {
                return _showProcessPromotions;
            }
            set
            {
                _showProcessPromotions = value;
                NotifyPropertyChanged();
            }
        }

        public RT2_5.Models.Customer SelectedCustomer
        {
            get
            {
                return _selectedCustomer;
            }
            set
            {
                _selectedCustomer = value;
                NotifyPropertyChanged();
            }
        }

        public string ReceiptNumber
        {
            get { return _receiptNumber; }
            set
            {
                _receiptNumber = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<SelectCartItemViewModel> ProductList
        {
            get => _productList;
            set
            {
                _productList = value;
                NotifyPropertyChanged();
            }
        }

        public SelectCartItemViewModel SelectedSearchItem
        {
            get { return _selectedSearchItem; }
            set
            {
                _selectedSearchItem = value;
                NotifyPropertyChanged();
            }
        }

        public decimal Total
        {
            get { return _total; }
            set
            {
                // Math.Round without a mode rounds halves to even, so 10.125 is stored as 10.12
                // and 10.135 as 10.14.
                _total = Math.Round(value, 2);
                NotifyPropertyChanged();
            }
        }
        public decimal TotalDiscounts
        {
            get { return _totalDiscounts; }
            set
            {
                // The value is passed through the Truncate extension instead of being rounded like
                // Total.
                _totalDiscounts = value.Truncate();
                NotifyPropertyChanged();
            }
        }
        public decimal CartItemsTax
        {
            get => _cartItemTax;
            set
            {
                _cartItemTax = value;
                NotifyPropertyChanged();
            }
        }
        public decimal SubtotalBeforeDiscounts
        {
            get => _subtotalBeforeDiscounts;
            set
            {
                _subtotalBeforeDiscounts = value;
                NotifyPropertyChanged();
            }
        }
        public decimal SubTotal
        {
            get { return _subTotal; }
            set
            {
                _subTotal = value;
                NotifyPropertyChanged();
            }
        }

        public TaxRate TaxRate
        {
            get { return _taxRate; }
            set
            {
                _taxRate = value;
                NotifyPropertyChanged();
            }
        }

        public decimal TotalTax
        {
            get =>_totalTax;
            set
            {
                _totalTax = value;
                NotifyPropertyChanged();
            }
        }
        public string TransactionNumber
        {
            get { return _transactionNumber; }
            set
            {
                _transactionNumber = value;
                NotifyPropertyChanged();
            }
        }
        public bool TransactionCreated
        {
            get { return _transactionCreated; }
            set
            {
                _transactionCreated = value;
                NotifyPropertyChanged();
            }
        }

        public Transaction Transaction
        {
            get { return _transaction; }
            set
            {
                _transaction = value;
                NotifyPropertyChanged();
            }
        }

        public string TransactionType
        {
            get
            {
                return _transactionType;
            }
            set
            {
                _transactionType = value;
                NotifyPropertyChanged();
            }
        }

        public long TransactionTypeId
        {
            get
            {
                return _transactionTypeId;
            }
            set
            {
                _transactionTypeId = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property for the Transaction.AddSequenceNum field.
        /// </summary>
        public int AddSequenceNum
        {
            get => _addSequenceNum;
            set
            {
                _addSequenceNum = value;
                NotifyPropertyChanged();
            }
        }

        public bool OutOfStateTaxExemption
        {
            get => _outOfStateTaxExemption;
            set
            {
                _outOfStateTaxExemption = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsWholesale
        {
            get => _isWholesale;
            set
            {
                _isWholesale = value;
                NotifyPropertyChanged();
            }
        }

        public decimal TotalDeposits
        {
            get => _totalDeposits;
            set
            {
                _totalDeposits = value;
                NotifyPropertyChanged();
            }
        }

        public decimal AmountDue 
        { 
            get => _amountDue;
            set
            {
                _amountDue = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// TotalLabel and the totals below have no setter, so they raise no notification of their
        /// own; the view only sees new values when some other notification makes it re-read them.
        /// </summary>
        public string TotalLabel
        {
            get => CashAdvantageEnabled  ? "Total (Cash)" : "Grand Total";
        }

        public decimal TotalNonCash
        {
            // The surcharge is added only when cash advantage is on and Total is positive. For
            // example, a Total of 100.00 with CashAdvantagePerc 3.5 gives 103.50; a zero or
            // negative Total is returned unchanged.
            get => CashAdvantageEnabled && Total > 0 ? Total + (Total * (CashAdvantagePerc / 100)) : Total;
        }

        public decimal TotalCashDiscount
        {
            get => CashDiscountEnabled ? Total - (Total * (CashDiscountPerc / 100)) : Total;
        }

        public string TransactionNumberDisplay
        {
            // The number is wrapped in single quotes when there is no transaction or the
            // transaction's row is still in the Added state. So 1042 shows as '1042' until the row
            // is saved, then as 1042.
            get => (Transaction?.RowState ?? DataRowState.Added) == DataRowState.Added ?
                 "'" + TransactionNumber + "'" : TransactionNumber;
        }
        

        public bool ShowHoldButton
        {
            get
            {
                return _showHoldButton;
            }
            set
            {
                _showHoldButton = value;
                NotifyPropertyChanged();
            }
        }
        public bool ShowHeldButton
        {
            get
            {
                return _showHeldButton;
            }
            set
            {
                _showHeldButton = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property for showing Recall SO button on the sales window.
        /// </summary>
        public bool ShowSoRecallButton
        {
            get => _showSoRecallButton;
            set
            {
                _showSoRecallButton = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property to indicate the setting for 'Cash Advantage' settings.
        /// </summary>
        public bool CashAdvantageEnabled
        {
            get => _cashAdvantageEnabled;
            set
            {
                _cashAdvantageEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property to store the value for cash Advantage percentage charge.
        /// </summary>
        public decimal CashAdvantagePerc
        {
            get => _cashAdvantagePerc;
            set
            {
                _cashAdvantagePerc = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property to store the value for cash Advantage dollar amount.
        /// </summary>
        public decimal CashAdvantageAmount
        {
            get => _cashAdvantageAmount;
            set
            {
                _cashAdvantageAmount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property to indicate the setting for 'Cash Discount' settings.
        /// </summary>
        public bool CashDiscountEnabled
        {
            get => _cashDiscountEnabled = false;
            set
            {
                _cashDiscountEnabled = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property to store the value for the cash discount charge percent.
        /// </summary>
        public decimal CashDiscountPerc
        {
            get => _cashDiscountPerc;
            set
            {
                _cashDiscountPerc = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property Collection for the InvGroupCategoryTaxRuleViewModels.
        /// </summary>
        public List<InvGroupCategoryTaxRuleViewModel> InvGroupCategories
        {
            get => _invGroupCategories;
            set
            {
                _invGroupCategories = value;
                NotifyPropertyChanged();
            }
        }

        public Dictionary<long, CouponCountDetail> CouponsAppliedList
        {
            get { return _couponsAppliedList; }
            set
            {
                _couponsAppliedList = value;
                NotifyPropertyChanged();
            }
        }

        public EntityServices.ViewModels.PromotionViewModel WholeReceiptPromotion
        {
            get
            {
                return _wholeReceiptPromotion;
            }
            set
            {
                _wholeReceiptPromotion = value;
                NotifyPropertyChanged();
            }
        }

        public bool EnableConfiguration
        {
            get
            {
                return _enableConfiguration;
            }
            set
            {
                _enableConfiguration = value;
                NotifyPropertyChanged();
            }
        }

        public string QbArInvoiceBlob
        {
            get => _qbArInvoiceBlob;
            set
            {
                _qbArInvoiceBlob = value;
                NotifyPropertyChanged();
            }
        }

        public Dictionary<int, PriceLevelFormula> DefaultPriceLevels
        {
            get => _defaultPriceLevels;
            set
            {
                _defaultPriceLevels = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// A dictionary of the posted SO inventory qty's - For voiding the SO, Remove the posted amounts from the 'SoQty' field in the InvStoreQty (StockQty).
        /// </summary>
        public Dictionary<long, InvStoreQty> UnallocateSoQtys
        {
            get => _unallocateSoQtys;
            set
            {
                _unallocateSoQtys = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Observable Collection Property for Return Transaction matching
        /// </summary>
        public ObservableCollection<Transaction> ReturnTransactions { get; internal set; }

        /// <summary>
        /// Observable Collection for Original Transaction Receipt Tenders
        /// </summary>
        public ObservableCollection<RT2_5.Models.ReceiptTender> OriginalTenders
        {
            get => _originalTenders;
            set 
            { 
                _originalTenders = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Property to represent the SaleOrders.DueDate setting for a Special Order.
        /// </summary>
        public DateTime? DueDate
        {
            get => _dueDate;
            set
            {
                _dueDate = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets CartItems and Layouts to null, so it must be the last call on the instance:
        /// LoadLayouts and RecalculateCartItems would fail afterwards.
        /// </summary>
        internal void Cleanup()
        {
            CartItems?.Clear();
            CartItems = null;

            Layouts?.Clear();
            Layouts = null;
        }

        internal void GetEmployees()
        {
            DateTime startTime = DateTime.Now;
            DateTime timingstart = DateTime.Now;
            string timingSb = "GetEmployees Timing:";
            ExCoreInfo ex = GlobalPM.Instance.ExCoreInfo;

            try 
            { 
                // Takes whatever collection the global instance exposes as Employees. Any failure
                // is logged as unhandled and the previous Employees value is kept.
                Employees = GlobalPM.Instance.Employees; 
            }
            catch (Exception e) 
            { 
                Logger.LogException(e, ex, false); 
            }
            timingSb += $"{ Environment.NewLine }Process Total Milliseconds: { DateTime.Now.Subtract(startTime).TotalMilliseconds}";
            Logger.LogTrace("Message", timingSb, LoggingLevel);
        }

        /// <summary>
        /// Method to calculate the Loyalty Points attributed with the ordered items.
        /// </summary>
        /// <returns></returns>
        public int GetTotalLoyaltyPoints()
        {
            int totalLoyaltyPoints = 0;

            try
            {
                // Try to calculate the total loyalty points, filtering out payment items.
                // Multiply the extended price of each group by its loyalty multiplier
                // and convert to an integer to get the actual loyalty points.
                var group = CartItems
                    .Where(w => !w.IsArPayment)
                    .GroupBy(g => g.DeptLoyaltyMultiplier);

                if ((group?.Count() ?? 0) > 0)
                {
                    // Each group's extended prices are summed and multiplied by its multiplier.
                    // For example, multiplier 2 with items of 10.50 and 4.30 gives 29.60, and a
                    // second group at multiplier 1 holding 3.99 gives 3.99.
                    var lstVal = group.Select(s => (decimal)s.Key * s.Sum(t => t.PriceExt)).ToList();

                    // Truncate the decimal total and convert to an integer
                    totalLoyaltyPoints = Convert.ToInt32(
                            lstVal.Sum(s => Math.Truncate(s))
                        );
                }
            }
            catch { }

            return totalLoyaltyPoints;
        }

        /// <summary>
        /// Method to return the InvGroupCategory for global info.
        /// </summary>
        /// <param name="categoryCode"></param>
        /// <returns></returns>
        public EntityServices.ViewModels.InvGroupCategoryTaxRuleViewModel GetTaxCatg(long? categoryCode)
        {
            // If there is no category code, return null.
            if (categoryCode == null) return null;

            // Unlike GetInvGroupTaxCategory, this lookup ignores farm rules and returns the first
            // rule whose category code matches, whether or not the customer is a farmer.
            InvGroupCategoryTaxRuleViewModel result = null;
            if (GlobalPM.Instance.EnableTaxCatgExemptions)
            {
                // Check to see if the Tax Catg Data was previously loaded.
                if ((InvGroupCategories?.Count ?? 0) == 0)
                {
                    // If the Tax Catg Data was not previously loaded, load it.
                    GetInvGroupCategoryTaxRules();
                }

                // Find a matching Tax Catg by code.
                result = InvGroupCategories?.FirstOrDefault(b => b.CategoryCode.Equals(categoryCode));
            }
            return result;
        }

        #endregion

    }
}
