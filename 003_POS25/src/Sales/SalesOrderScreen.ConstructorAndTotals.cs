/*
 * Builds the sales order screen and keeps its cart, totals, transaction and work orders in step.
 * The constructor binds grids to the view model's lists and wires the search controls; Load resets
 * to a fresh transaction and then either recalls an existing one in the background, found directly
 * or through a work order, or starts with a given customer. Items enter through AddVM, which
 * creates one transaction detail per unit and then recalculates the total labels and PAY amount
 * from the view model. ResetForNext removes never-saved entities from the persistence manager's
 * cache before making a new transaction, and the parent-change handler does the same for an empty
 * unsaved one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Modals;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen
    {
        /// <summary>
        /// The empty default handlers let these events be raised without a null check when nothing
        /// is subscribed.
        /// </summary>
        internal event MainMessagePumpEvent SendMessage = (_, _) => { };
        internal event PoleDisplayUpdateEvent UpdatePoleDisplay = (_, _) => { };
        internal event ToggleUIVisibility ToggleVisibility = _ => { };

        /// <summary>
        /// Never null, because the constructor puts empty parameters in its place, so Load can read
        /// every field.
        /// </summary>
        private readonly SalesOrderCreateParams _createParams;
        private TimeSpan _clockedInTimeSpan;
        private bool _gridEditInProgress;
        private bool _woInfoUpdateInProgress;
        private bool _allowUpdateServicedItemInfo;
        /// <summary>
        /// Replaced by an empty list whenever CreateTransaction makes a new transaction, so
        /// addresses never carry over between orders.
        /// </summary>
        private EntityList<TransactionAddress> _transactionAddresses = new EntityList<TransactionAddress>();

        /// <summary>
        /// Opens a new sales order, or the order, work order or customer the parameters name.
        /// </summary>
        public SalesOrderScreen(SalesOrderCreateParams createParams, Icon icon)
        {
            // Designer controls such as the binding sources and grids exist only after this call,
            // so it comes first.
            InitializeComponent();
            // Lets the screen drop or recreate its transaction as it is taken off or put back on a
            // parent.
            ParentChanged += SalesOrderScreen_ParentChanged;

            _icon = icon;
            _createParams = createParams ?? new SalesOrderCreateParams();
            _vm = new SalesOrderScreenViewModel();
            _tempCart = new List<SoCartItemViewModel>();
            _enableSecondScreenDisplay = ((WorkstationDataRow)GlobalPM.Instance.Workstation).EnableSecondScreenDisplay;
            _allowUpdateServicedItemInfo = GlobalPM.Instance.CompanyInfo.EnableServiceOrders;
            _canChangePrice = GlobalPM.Instance.EmployeeHasPermission("POS_CAN_CHANGE_SALE_PRICE");
            _orientation = Orientation.Horizontal;

            // The cart, customer and address grids stay bound to these view model collections, so
            // Clear and Add on them show in the grids.
            bsCart.DataSource = _vm.CartItems;
            bsCustomers.DataSource = _vm.LineItemCustomerLookup;
            bsAddresses.DataSource = _vm.Addresses;

            txtBarcode.TextChanged += TxtBarcode_TextChanged;
            // A product picked in the search adds one unit through the normal add-to-cart path.
            asyncProductSearch1.ProductSelected += productId => AddItemToCart(new AddItemToCartParams(productId, 1));
            asyncProductSearch1.ClearBarcode += () => txtBarcode.Text = string.Empty;
            customerSearchLookup1.SetUpControl(CreateCustomerLookup);
            // Both lookups share the same form factory and closing logic and differ only in where
            // the customer goes: onto the order or onto the work order.
            customerSearchLookup1.CustomerSelected += (result, customer) => CustomerLookupClosed(result, customer, SetCustomer);
            customerSearchLookup2.SetUpControl(CreateCustomerLookup);
            customerSearchLookup2.CustomerSelected += (result, customer) => CustomerLookupClosed(result, customer, SetWoCustomer);

            var layoutLevel = (CustomLayoutLevelEnum)((CompanySettingsDataRow)GlobalPM.Instance.CompanySettings).CartLayoutLevel;
            // Layouts are editable with the permission, or by anyone when the company's layout
            // level is the enum's default value.
            _canEditLayouts = GlobalPM.Instance.EmployeeHasPermission("CAN_CONFIGURE_SALES_SCREEN") || layoutLevel == default(CustomLayoutLevelEnum);
            // Whether cost columns may show is passed from the employee's permission when the
            // saved grid layout is applied.
            LayoutsManager.LoadSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems_SO, GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"),
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            LayoutsManager.SetLayoutModifyable(gvItems_SO, _canEditLayouts);
            navResetLayout.Visible = _canEditLayouts;
        }

        private CustomerSearchLookupForm CreateCustomerLookup()
        {
            // A new lookup form is built on each call from the shared persistence manager and
            // company settings.
            return new CustomerSearchLookupForm(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyLabel, GlobalPM.Instance.CompanySettings,
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// A chosen customer is used as is; otherwise the full customer list or the new customer
        /// form supplies one.
        /// </summary>
        private void CustomerLookupClosed(CustomerSearchResultEnum result, Customer customer, Action<Customer> use)
        {
            // AddedNew replaces the event's customer with the one saved in the add form, or null
            // when that form is cancelled.
            if (result == CustomerSearchResultEnum.AddedNew)
            {
                using (var addCustomer = new Customers.AddOrUpdateCustomer())
                {
                    customer = addCustomer.ShowDialog() == DialogResult.OK ? addCustomer.ResultingCustomer : null;
                }
            }
            else if (result == CustomerSearchResultEnum.StartSearch)
            {
                // StartSearch discards the event's customer; only one picked in the full list and
                // then reloaded by its code is used.
                customer = null;
                using (var customerListForm = new Customers.SalesCustomerListForm())
                {
                    if (customerListForm.ShowDialog() == DialogResult.OK && customerListForm.SelectedCustomer != null)
                    {
                        using (var service = new CustomerService())
                        {
                            // The list returns a view model, so the full customer entity is
                            // fetched again by CustomerCode.
                            customer = service.GetById(GlobalPM.Instance.PersistenceManager, ((CustomerBaseViewModel)customerListForm.SelectedCustomer).CustomerCode,
                                LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        }
                    }
                }
            }
            // Any other result uses the passed customer as is; a null or null-entity customer from
            // any path calls nothing.
            if (customer != null && !customer.IsNullEntity)
            {
                use(customer);
            }
        }

        private void SalesOrderScreen_Load(object sender, EventArgs e)
        {
            SetCashierInUI();
            // Starts from a fresh empty transaction and no customer before anything below is
            // loaded.
            ResetForNext();
            bgwLoadEmployees.RunWorkerAsync();

            // A transaction id wins over a work order id; the work order is used only to find its
            // transaction, giving 0 when it isn't found, for example TransactionId null and
            // WorkOrderId 12 recall work order 12's transaction.
            var transactionId = _createParams.TransactionId ?? 0L;
            if (transactionId == 0 && _createParams.WorkOrderId > 0)
            {
                transactionId = WorkOrderUtils.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _createParams.WorkOrderId,
                    LoggingService.Instance, GlobalPM.Instance.LoggingLevel)?.TransactionId ?? 0L;
            }
            // The recall runs on the background worker with the UI disabled and the progress panel
            // showing.
            if (transactionId > 0)
            {
                progressStatus.Description = "Loading Sales Order...";
                progressStatus.Show();
                EnableUI(false);
                bgwRecallTransaction.RunWorkerAsync(transactionId);
            }
            else if (_createParams.CustomerCode > 0)
            {
                // A customer code is used only when there is no transaction to recall, and only
                // then can a new work order be opened for that customer.
                using (var service = new CustomerService())
                {
                    SetCustomer(service.GetById(GlobalPM.Instance.PersistenceManager, _createParams.CustomerCode, LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel));
                }
                if (_createParams.CreateNewWorkOrder)
                {
                    AddNewWorkOrder();
                }
            }
            FocusBarcode();
        }

        /// <summary>
        /// A new open work order for the customer on this order, which is saved as held first (a
        /// work order needs its id), as a line's "New Work Order" makes one.
        /// </summary>
        private async void AddNewWorkOrder()
        {
            // The order is saved first, with its current status or Held, unless already created; a
            // save result that says not to continue stops here. The method is async void, so its
            // caller carries on before it finishes.
            if (!_vm.TransactionCreated && !(await SaveTransactionAsync(_transaction.TransactionStatus ?? "Held")).ContinueOn)
            {
                return;
            }
            _vm.TransactionCreated = true;
            var gpm = GlobalPM.Instance;
            var wo = WorkOrder.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, LoggingService.Instance, gpm.ExCoreInfo);
            // Every new work order starts OPEN, made by the logged-in employee for the order's
            // selected customer.
            wo.WorkOrderStatus = "OPEN";
            wo.CreatedBy = gpm.Employee.EmployeeId;
            wo.CustomerCode = _vm.SelectedCustomer.CustomerCode;
            wo.WorkOrderNum = WorkOrderUtils.GetWorkOrderNum(gpm.PersistenceManager, gpm.InvGroupId, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.ExCoreInfo);
            // Links back to the transaction's Id, which is why the transaction must be saved
            // first.
            wo.TransactionId = _transaction.Id;
            // A customer whose tax exemption is unset is treated as not exempt.
            wo.IsTaxExempt = _vm.SelectedCustomer.IsTaxExempt ?? false;
            wo.Notes = string.Empty;
            wo.Origin = (byte)WorkOrderOriginEnum.SalesOrderScreen;
            // Kept in the view model's entity list so ResetForNext can find it while it is still
            // in the Added state.
            _vm.WorkOrderEntities.Add(wo);
            gpm.SaveChanges(SaveOptions.UseMethodPredicates);
            // The work order lists are rebuilt and the binding sources pointed at them again, then
            // the new order's details are shown.
            _vm.RebuildWorkOrderLists();
            bsWorkOrders.DataSource = _vm.WorkOrders;
            bsWoLookup.DataSource = _vm.WorkOrderLookup;
            gvWorkOrders.RefreshData();
            SetWoDetails();
        }

        /// <summary>
        /// The cart splitter goes back where this workstation last left it, as a share of the
        /// width.
        /// </summary>
        internal void ResizeSplitters()
        {
            var percent = ((WorkstationDataRow)GlobalPM.Instance.Workstation).ModernSOSplitterPosition;
            // A saved share outside 0 to 1 falls back to 0.66; for example a 1500-pixel screen at
            // 0.5 puts the splitter at 750, and at 0 puts it at 990.
            splitSalesGrid.SplitterPosition = (int)(this.Width * (percent > 0 && percent < 1 ? percent : 0.66m));
        }

        private void SaveSplitterPosition()
        {
            // Writes the workstation row only when it has changed, so an untouched position costs
            // no save.
            if (GlobalPM.Instance.Workstation.RowState == DataRowState.Modified)
            {
                GlobalPM.Instance.SaveEntities_NoRejectChanges(new EntityList<Entity> { GlobalPM.Instance.Workstation }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }
        }

        private void FocusBarcode()
        {
            // The company setting decides which of the two search inputs takes the cursor.
            if (((CompanyInfoDataRow)GlobalPM.Instance.CompanyInfo).POSShowBarcodeSearch)
            {
                txtBarcode.Focus();
            }
            else
            {
                asyncProductSearch1.Focus();
            }
        }

        private void EnableUI(bool enabled)
        {
            SetUIEnabled(enabled);
            // Besides SetUIEnabled, these cart inputs are toggled so nothing reaches the cart
            // while a background recall runs.
            foreach (var control in new Control[] { btnHold, txtBarcode, asyncProductSearch1, gcItems_SO, navBarControl1 })
            {
                control.Enabled = enabled;
            }
        }

        #region Cart
        /// <summary>
        /// Puts the new line in the cart, or adds its units to the same product's open line, with
        /// one transaction detail a unit (one in all for a unit-of-measure line).
        /// </summary>
        private void AddVM(SoCartItemViewModel item, decimal quantity)
        {
            // Age and serial number checks run first; a refusal adds nothing at all.
            if (!CartItemUtilities.CheckCartItemAgeRestricted(item, _vm.CartItems) || !CartItemUtilities.CheckCartItemSerialNumber(item, _vm.CartItems))
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            // Unit-of-measure, serial-numbered and flash items always get a line of their own.
            // Others join an existing line of the same product only when that line is not
            // unit-of-measure, not a return, not on a work order and at the same price; two scans
            // of a 3.00 item give one line of quantity 2, a changed price starts a second line.
            var line = item.IsUOM || item.EnforceSN || item.IsFlashItem ? null
                : _vm.CartItems.FirstOrDefault(i => i.Id == item.Id && !i.IsUOM && !i.IsReturnItem && i.WorkOrderId == 0 && i.Price == item.Price);
            if (line == null)
            {
                line = item;
                // A new line is taxed for the current customer and starts at zero, so the units
                // added below set its quantity.
                line.SetTaxRates(_vm.SelectedCustomer, gpm.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(line.CategoryCode));
                line.Quantity = 0;
                _vm.CartItems.Add(line);
            }
            var details = new EntityList<Entity>();
            if (line.IsUOM)
            {
                // A unit-of-measure line gets a single detail for the whole amount, and Quantity
                // becomes that amount; 2.5 pounds gives one detail and Quantity 2.5.
                line.UOMQty = quantity;
                CreateTransactionDetail_Multi(details, gpm, line, 1);
                line.Quantity = quantity;
            }
            else
            {
                // Other lines get one detail per unit added, and the units add to what the line
                // already had.
                CreateTransactionDetail_Multi(details, gpm, line, quantity);
                line.Quantity += quantity;
            }
            // LastQuantity is set to match the new quantity.
            line.LastQuantity = line.Quantity;
            line.SetOrUpdateEntityFields();
            // The audit records the cashier, the amount added and the product.
            CreateTransactionAudit($"{gpm.CurrentCashier.UserName} Added {quantity} {line.SkuExtended} {line.FullProductDescription}");
            SetProductDetails(line);
            RecalculateTotals();
            if (_enableSecondScreenDisplay)
            {
                // The second screen receives a copy of the whole cart, not just the changed line.
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.UpdateCart, _vm.CartItems.ToList());
            }
        }

        /// <summary>
        /// Adds count details to the line, each for one unit (a unit-of-measure line takes one
        /// detail carrying its whole quantity).
        /// </summary>
        private void CreateTransactionDetail_Multi(EntityList<Entity> toSave, GlobalPM mgr, SoCartItemViewModel item, decimal count)
        {
            var added = new List<TransactionDetail>();
            // The int counter is compared with the decimal count, so a fractional count rounds up:
            // 2 gives two details, 2.5 gives three, 0 gives none.
            for (int i = 0; i < count; i++)
            {
                // Each detail takes a snapshot of the line's seven tax rates at the moment it is
                // created.
                var td = TransactionDetail.Create(mgr.PersistenceManager, mgr.CompanyCode, mgr.InvGroupId, _transaction.Id,
                    item.StateTaxRate, item.CountyTaxRate, item.CityTaxRate, item.SpecialTaxRate, item.FoodTaxRate, item.TobaccoTaxRate, item.SupplementalTaxRate,
                    LoggingService.Instance, mgr.LoggingLevel);
                td.ProductId = item.Id;
                td.CatalogPrice = item.CatalogPrice;
                td.OrigPrice = item.OrigPrice;
                // The detail's unit price is the discounted price, while catalog and original
                // prices are kept beside it.
                td.UnitPrice = item.PriceAfterDiscount;
                // Tax is stored as its absolute value.
                td.Tax = Math.Abs(item.Tax);
                td.IsFlashItem = item.IsFlashItem;
                td.LineItemCustomerCode = item.LineItemCustomerCode;
                td.WorkstationId = mgr.Workstation.WorkstationId;
                // A unit-of-measure detail carries the amount; every other detail stands for
                // exactly one unit.
                if (item.IsUOM)
                {
                    td.UOMUsed = true;
                    td.UOMQty = item.UOMQty;
                }
                else
                {
                    td.Quantity = 1;
                }
                added.Add(td);
                toSave.Add(td);
            }
            // The line is marked not new and the created details are attached to it.
            item.IsNew = false;
            item.AddTransactionDetail(added);
        }

        /// <summary>
        /// A unit-of-measure or variable-price line asks for its amount or price first.
        /// </summary>
        private bool CheckUOMAndVarPrice(SoCartItemViewModel item)
        {
            // When _maxPercent is zero or less, 1 is passed in its place.
            return CartItemUtilities.CheckUOMAndVarPrice(item, _vm.GetInvGroupTaxCategory(item.CategoryCode), _vm.SubTotal, _maxPercent > 0 ? _maxPercent : 1m);
        }

        private bool AllowRemoval(SoCartItemViewModel item, decimal quantity)
        {
            // Only a Yes answer allows the removal.
            return XtraMessageBox.Show($"Remove {quantity} of {item.FullProductDescription} from the order?", "Confirm deletion",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }

        private void RecalculateItemTaxes(SoCartItemViewModel item)
        {
            item.SetTaxRates(_vm.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
        }

        /// <summary>
        /// With recalculateItems, every line is retaxed for the current customer first.
        /// </summary>
        private void RecalculateTotals(bool recalculateItems = false)
        {
            try
            {
                // Retaxing every line is needed after the customer changes, since tax rates depend
                // on the customer.
                if (recalculateItems)
                {
                    foreach (var item in _vm.CartItems)
                    {
                        RecalculateItemTaxes(item);
                        item.SetOrUpdateEntityFields();
                    }
                }
                lblSubtotal.Text = $"{_vm.SubTotal:C}";
                lblTaxes.Text = $"{_vm.TotalTax:C}";
                lblTotalDiscounts.Text = $"{_vm.TotalDiscounts:C}";
                // Sums line quantities, so a unit-of-measure line counts its amount, such as 2.5.
                lblQTY.Text = $"{_vm.CartItems.Sum(i => i.Quantity)}";
                // The order's total follows its lines, so PAY on an order emptied of them refunds
                // its deposits whole.
                if (_transaction != null)
                {
                    _transaction.Total = _vm.Total;
                }
                // PAY shows what remains after payments already on the transaction; a total of
                // 100.00 with 30.00 paid shows PAY: $70.00, and it turns negative when payments
                // exceed the total.
                lblDeposits.Text = $"{_transaction?.TotalPayments ?? 0:C}";
                btnTender.Text = $"PAY: {_vm.Total - (_transaction?.TotalPayments ?? 0):C}";
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller continues and the labels may
                // keep earlier values.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Promotions are worked out over the whole cart, then each line takes its result.
        /// </summary>
        private async Task CheckCartForPromotions_Consolidated()
        {
            // Each line can supply several promotion entries, and the whole cart is processed in
            // one call.
            await PromotionUtility_Modern.CheckCartForPromotions(_vm.CartItems.SelectMany(i => i.GetProcessPromotionVMs()).ToList());
            var results = PromotionUtility_Modern.CartPromotionResults.Cast<ProcessPromotionViewModel>().ToList();
            foreach (var item in _vm.CartItems)
            {
                // Results are matched back to lines by the cart item GUID compared as text.
                var result = results.FirstOrDefault(r => $"{r.CartItemGuid}" == item.CartItemGuid.ToString());
                // Lines without a result keep their current pricing.
                if (result != null)
                {
                    item.UpdateFromProcessPromotionVM(result);
                    item.SetOrUpdateEntityFields();
                }
            }
        }

        /// <summary>
        /// A coupon code typed in takes the store's coupon of that code off the focused line.
        /// </summary>
        private void Coupons()
        {
            // An out-of-range focus gives a null item, and ApplyCoupon then asks for nothing.
            var index = gvItems_SO.GetFocusedDataSourceRowIndex();
            var item = index >= 0 && index < _vm.CartItems.Count ? _vm.CartItems[index] : null;
            if (ApplyCoupon(item, _vm.CouponsAppliedList))
            {
                RecalculateItemTaxes(item);
                item.SetOrUpdateEntityFields();
                RecalculateTotals();
                gvItems_SO.RefreshData();
            }
        }

        /// <summary>
        /// Asks for a coupon code and applies the company's coupon of that code to the line, as
        /// often on one transaction as the coupon allows; true when it was applied.
        /// </summary>
        internal static bool ApplyCoupon(SimpleCartItemViewModel cvm, Dictionary<long, CouponCountDetail> couponsAppliedList)
        {
            // No line, a cancelled prompt or a blank code ends before any lookup.
            var code = cvm == null ? null : XtraInputBox.Show("Coupon Code:", "Coupon", string.Empty)?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            // The coupon is looked up by company and the trimmed code.
            var coupon = EntityTools.One<Coupon>(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), "CompanyCode", GlobalPM.Instance.CompanyCode, "CouponCode", code);
            if (coupon.IsNullEntity)
            {
                XtraMessageBox.Show("Coupon code not found.");
                return false;
            }
            couponsAppliedList.TryGetValue(coupon.Id, out var appliedDetail);
            // For example, a limit of 2 with a count of 2 refuses a third use; a coupon not yet in
            // the dictionary skips this check.
            if (appliedDetail != null && appliedDetail.AppliedCount >= appliedDetail.MaxApplyOnTransaction)
            {
                XtraMessageBox.Show("This coupon is already applied as often as it may be on one transaction.");
                return false;
            }
            SetCouponData(new CouponViewModel(coupon), appliedDetail, cvm, couponsAppliedList);
            if (appliedDetail != null)
            {
                // Only an entry already present is counted here; the dictionary itself is handed
                // to SetCouponData.
                appliedDetail.AppliedCount++;
            }
            return true;
        }

        private async Task<int> GetTotalLoyaltyPoints()
        {
            // The loyalty total is computed on a thread-pool thread so the UI thread isn't held
            // while it runs.
            return await Task.Run(() => _vm.GetTotalLoyaltyPoints());
        }
        #endregion

        #region Transaction
        private void CreateTransaction()
        {
            var gpm = GlobalPM.Instance;
            // Every new transaction is an Open sales order for this workstation, employee and
            // cashier.
            _transaction = Transaction.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroup, gpm.Workstation, gpm.Employee, gpm.CurrentCashier,
                "Open", (long)POS_TransactionTypeEnums.SalesOrder, string.Empty);
            _transactionAddresses = new EntityList<TransactionAddress>();
            // The number label is cleared until the new transaction is given a number.
            lblTransactionNum.Text = string.Empty;
        }

        /// <summary>
        /// Writes the log to the transaction's audit; forceSave writes it even when the company
        /// keeps no audits.
        /// </summary>
        private void CreateTransactionAudit(string log, bool forceNewSession = false, bool forceSave = false)
        {
            var gpm = GlobalPM.Instance;
            // Without a transaction, or with the company's audit option at 0 and forceSave false,
            // nothing is written.
            if (_transaction == null || (!forceSave && gpm.CompanySettings.TransactionAuditOption == 0))
            {
                return;
            }
            var audit = new procCreateTransactionAuditSearchDTO
            {
                AuditLog = log,
                AuditTimestampUTC = DateTime.UtcNow,
                Cashier = gpm.CurrentCashier?.EmployeeId,
                CompanyCode = gpm.CompanyCode,
                InvGroupId = gpm.InvGroupId,
                LoggenInUser = gpm.Employee.EmployeeId,
                TransactionNumber = _transaction.TransactionNumber,
                TransactionId = _transaction.Id,
                WorkOrderNumber = _vm.SelectedWorkOrder?.WorkOrderNum ?? string.Empty,
                WorkstationId = gpm.Workstation.WorkstationId,
            };
            if (forceNewSession)
            {
                // With forceNewSession, a JSON snapshot of the transaction and its details is
                // attached to the audit.
                audit.RecoveryJSON = JsonConvert.SerializeObject(new RecoverableTransaction(_transaction, _transaction.TransactionDetails?.ToList(), null, null));
            }
            // Runs on the thread pool without being awaited, so the caller never waits and any
            // failure is not reported here.
            Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(gpm.PersistenceManager, audit, LoggingService.Instance, gpm.ExCoreInfo));
        }

        /// <summary>
        /// Drops what was never saved and starts a new order.
        /// </summary>
        private void ResetForNext()
        {
            _resetForNext = true;
            if (_transaction != null)
            {
                // Only entities still in the Added state are removed from the cache: new cart
                // details, new work orders and an unsaved transaction; saved rows are left alone.
                var added = _vm.CartItems.SelectMany(i => i.TransactionDetails).Where(d => d.RowState == DataRowState.Added).Cast<Entity>().ToList();
                added.AddRange(_vm.WorkOrderEntities.Where(w => w.RowState == DataRowState.Added));
                if (_transaction.RowState == DataRowState.Added)
                {
                    added.Add(_transaction);
                }
                GlobalPM.Instance.PersistenceManager.RemoveEntities(added);
            }
            _vm.CartItems.Clear();
            _vm.WorkOrderEntities.Clear();
            _vm.RebuildWorkOrderLists();
            _vm.SelectedWorkOrder = null;
            _vm.TransactionCreated = false;
            _vm.TransactionLevelNotes = new TransactionNotes();
            _billToAddress = _shipToAddress = null;
            // A fresh transaction exists before the customer and addresses are cleared and totals
            // recalculated.
            CreateTransaction();
            SetCustomer(null);
            SetBillToAddressInfo();
            SetShipToAddressInfo();
            // The work order binding sources are pointed at the rebuilt, now empty lists.
            bsWorkOrders.DataSource = _vm.WorkOrders;
            bsWoLookup.DataSource = _vm.WorkOrderLookup;
            RecalculateTotals();
            gvItems_SO.RefreshData();
            _resetForNext = false;
            FocusBarcode();
        }

        /// <summary>
        /// Left for another screen, a transaction never saved and still empty leaves the cache, as
        /// ResetForNext drops it, so no other save stores it; back on the screen, a new one is made.
        /// </summary>
        private void SalesOrderScreen_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null && _transaction?.RowState == DataRowState.Added && _vm.CartItems.Count == 0)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(new List<Entity> { _transaction });
            }
            else if (Parent != null && _transaction?.RowState == DataRowState.Detached)
            {
                CreateTransaction();
            }
        }

        /// <summary>
        /// An order never saved is discarded; a saved one is voided.
        /// </summary>
        private void AbandonTransaction()
        {
            // Only a saved order (Id above zero) is voided, and it is audited only when the void
            // succeeds; either way the screen resets.
            if (_transaction != null && _transaction.Id > 0 && TransactionUtils.VoidTransaction(_transaction.Id, GlobalPM.Instance.CompanyLabel))
            {
                CreateTransactionAudit(_transaction.TransactionNumber + " Abandoned By " + GlobalPM.Instance.CurrentCashier.UserName);
            }
            ResetForNext();
        }

        /// <summary>
        /// Saves the order as held; the screen keeps it, so it can be printed or sent by its Id.
        /// </summary>
        private MethodResult<Entity> Hold()
        {
            // An empty cart is refused with a warning and nothing is saved.
            if (_vm.CartItems.Count == 0)
            {
                return new MethodResult<Entity> { ContinueOn = false, Warn = true, WarningMessage = "There are no items in the cart" };
            }
            var result = SaveTransaction("Held");
            // TransactionCreated stays true once any save succeeds; a failed hold does not clear
            // it.
            _vm.TransactionCreated |= result.ContinueOn;
            return result;
        }

        /// <summary>
        /// The change owed on an order paid beyond its total goes back as a cash tender, and the
        /// order is completed.
        /// </summary>
        private bool CreateCashRefundTender(decimal amount)
        {
            try
            {
                var gpm = GlobalPM.Instance;
                // With no CASH tender type, nothing is created or changed and false is returned.
                var cash = gpm.GetTenderType("CASH");
                if (cash == null || cash.IsNullEntity)
                {
                    return false;
                }
                TenderCreation.CreateReceiptTender(_transaction.Id, cash, amount, 0m);
                _transaction.TransactionStatus = "Complete";
                _transaction.EndDate = DateTime.Now;
                // A null save result counts as failure; the drawer opens and the change is shown
                // only after a successful save.
                var ok = gpm.SaveChanges()?.Ok ?? false;
                if (ok)
                {
                    CashDrawerUtilities.OpenCashDrawer(gpm.PersistenceManager, gpm.Workstation.CashDrawerCode, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.ExCoreInfo);
                    // The absolute value is shown, so a negative amount reads as a positive sum of
                    // change.
                    XtraMessageBox.Show($"Change Due: {Math.Abs(amount):C}");
                }
                return ok;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return false;
            }
        }

        /// <summary>
        /// Logging out leaves the order held or abandoned as the cashier chooses.
        /// </summary>
        private void Logout()
        {
            LeaveSalesScreen(POS_ScreenChangeEnums.Logout);
        }

        private void PrintReceipt()
        {
            // An order never saved (Id 0) prints nothing.
            if (_transaction.Id > 0)
            {
                EntityServices.Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
            }
        }

        private void SendEmail(TransactionViewModel receipt)
        {
            // A null receipt sends nothing.
            if (receipt != null)
            {
                ReceiptPrinterTools.EmailReceipt(receipt, EmailTypeEnum.Sales, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }
        #endregion

        #region Work orders
        private void LoadWorkOrderImages(long workOrderId)
        {
            // Both lists are cleared first, so a work order id of 0 leaves the image grid empty.
            _vm.ImageEntities.Clear();
            _vm.Images.Clear();
            if (workOrderId > 0)
            {
                var query = new RdbQuery(typeof(WorkOrderImage));
                query.AddClause(WorkOrderImageDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
                foreach (var image in GlobalPM.Instance.PersistenceManager.GetEntities<WorkOrderImage>(query, GlobalPM.Instance.GetQueryStrategy()))
                {
                    _vm.ImageEntities.Add(image);
                    // The entity list and the view model list are filled in the same order, so one
                    // index addresses both.
                    _vm.Images.Add(new WorkOrderImageViewModel(image));
                }
            }
            bsWorkOrderImages.DataSource = _vm.Images;
            gvImages.RefreshData();
        }

        /// <summary>
        /// Shows the focused image with its notes; changed notes are saved.
        /// </summary>
        private void OpenWorkOrderImageNotes()
        {
            var index = gvImages.GetFocusedDataSourceRowIndex();
            // The focused index serves both lists, which holds only while they stay parallel.
            if (index < 0 || index >= _vm.ImageEntities.Count)
            {
                return;
            }
            var image = _vm.ImageEntities[index];
            using (var prompt = new Prompts.ViewWorkOrderImagePrompt(_vm.Images[index], false))
            {
                if (prompt.ShowDialog() == DialogResult.OK && prompt.NotesHaveChanged)
                {
                    // The notes go onto both the entity, which is saved, and the view model the
                    // grid shows.
                    image.Notes = _vm.Images[index].Notes = prompt.Notes;
                    GlobalPM.Instance.SaveEntitesSafely(new EntityList<Entity> { image }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    gvImages.RefreshData();
                }
            }
        }

        private static WorkOrderPrintableTagViewModel PrintableTag(WorkOrder wo)
        {
            // The tag reads the customer through the work order and formats StartDate with the
            // current culture's general long-time pattern.
            return new WorkOrderPrintableTagViewModel
            {
                CompanyName = GlobalPM.Instance.CompanyInfo.CompanyName,
                CustomerName = wo.Customer.FullName,
                CustomerPhone = wo.Customer.Phone,
                StoreName = GlobalPM.Instance.InvGroup.DisplayName,
                WorkOrderNum = wo.WorkOrderNum,
                StartDate = wo.StartDate.ToString("G")
            };
        }

        /// <summary>
        /// The technician's service request is the full work order document.
        /// </summary>
        private void PrintTSR(WorkOrder wo)
        {
            // Printed by the work order's Id alone.
            WorkOrderUtils.PrintWorkOrder(wo.Id);
        }

        private void PrintWOChit(WorkOrder wo)
        {
            // The chit printer takes a list, here holding the one tag.
            ReceiptPrinterTools.PrintWorkOrderChit(new List<WorkOrderPrintableTagViewModel> { PrintableTag(wo) }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
        #endregion
    }
}
