/*
 * Runs the sales screen's start-up, its buttons and its cart grid. A background load fetches tax
 * rules and promotions. Its completion handler then uses the start wrapper to pick sale, estimate
 * or sales order and to fill the cart from a recalled transaction or reorder lines. Handlers that
 * change lines usually follow one order: change _vm.CartItems, call _vm.RecalculateTotals, update
 * the customer display, refresh the pivot with pivotCartItems_RefreshData, and return focus to the
 * barcode box. Printing, tendering, emailing and work orders call SaveCart first and stop when it
 * returns false. _notInTenders and _leavingSales carry state between a button and the work it
 * starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.HeldTransactionScreens;
using POS2_5.Products;
using POS2_5.Prompts;
using POS2_5.SpeedMenu;
using POS2_5.TenderScreens;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        #region Load
        private void PivotSalesScreen_Load(object sender, EventArgs e)
        {
            // Buttons stay disabled and the progress panel stays up until bgwInitialize's
            // completion handler, which is the only place here that enables them after load.
            progressInitialize.Show();
            EnableButtons(false);
            // Captures the grid's layout before any user change into _defaultLayout, which
            // btnResetToDefault_Click replays, so this must run before any field is moved.
            pivotCartItems.SaveLayoutToStream(_defaultLayout);
            btnSetLayout.Visible = false;
            btnResetToDefault.Visible = false;
            // Only employees with the configure permission see the layout controls; the Set Layout
            // and Reset buttons start hidden either way.
            stackConfigure.Visible = GlobalPM.Instance.EmployeeHasPermission("CAN_CONFIGURE_SALES_SCREEN");
            lblStore.Text = GlobalPM.Instance.InvGroup.InvGroupName;
            lblWholesale.Hide();
            lblPriceWarning.Hide();
            // The lookups load off the UI thread; the cart and buttons are set up in the
            // completion handler.
            bgwInitialize.RunWorkerAsync();
        }

        /// <summary>
        /// Holds the pivot layout saved at load. Writing leaves the stream positioned at its end,
        /// so any reader must rewind it first.
        /// </summary>
        private readonly MemoryStream _defaultLayout = new MemoryStream();

        /// <summary>
        /// The main window reuses this screen: each start begins from its own type and an empty cart.
        /// </summary>
        internal void Restart(SalesScreenStartWrapper startWrapper)
        {
            // A null wrapper becomes a default one, so the StartType switch and the ReorderDetails
            // read in the completion handler always have an object.
            _startWrapper = startWrapper ?? new SalesScreenStartWrapper();
            ResetForNext();
            // Calls the completion handler directly, with no error, instead of running
            // bgwInitialize again. The tax rules and promotions from the first load are kept and
            // not fetched again; only the new start type, transaction and reorder lines are
            // applied.
            bgwInitialize_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, null, false));
        }

        private void bgwInitialize_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it touches no controls; everything that shows results
            // happens in the completion handler on the UI thread.
            _vm.GetInvGroupCategoryTaxRules();
            GetActivePromotionsForStore_View();
        }

        /// <summary>
        /// Once the lookups are loaded, a recalled transaction or estimate comes into the cart and
        /// the buttons open.
        /// </summary>
        private void bgwInitialize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load is only logged; the handler goes on and opens the screen anyway.
            if (e.Error != null)
            {
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
            }
            _vm.GetEmployees();
            // Sets the type for starts that fix it up front. Any start type not listed,
            // EstimateConvertToSale among them, leaves the type as it is at this point. The
            // conversion to a sale is applied after the transaction is recovered.
            switch (_startWrapper.StartType)
            {
                case SalesScreenStartEnum.EstimateCreate:
                case SalesScreenStartEnum.EstimateRecall:
                    _vm.TransactionType = EstimateConst;
                    break;
                case SalesScreenStartEnum.SalesOrderCreate:
                case SalesScreenStartEnum.EstimateConvertToSalesOrder:
                    _vm.TransactionType = SalesOrderConst;
                    // Sales orders also set the numeric type id; the estimate case sets only the
                    // text type.
                    _vm.TransactionTypeId = (long)TransactionTypeEnum.SalesOrder;
                    break;
            }
            var transaction = _startWrapper.Transaction;
            // The wrapper's transaction is used only when it is neither null nor a null entity;
            // otherwise nothing is recovered and the cart keeps what ResetForNext left.
            if (transaction != null && !transaction.IsNullEntity)
            {
                _vm.RecoverHeldTransaction(transaction);
                if (_vm.SelectedCustomer != null && !_vm.SelectedCustomer.IsNullEntity)
                {
                    variableCustomerInfo1.SetCustomer(new RT_CoreUi.ViewModels.CustomerViewModel(_vm.SelectedCustomer, false));
                }
                // The conversions run after the recovery, so the new type replaces whatever the
                // recovery set. The chained assignment writes one id to both the view model and
                // the transaction entity: converting an estimate to a sale leaves both holding
                // TransactionTypeEnum.Sale.
                if (_startWrapper.StartType == SalesScreenStartEnum.EstimateConvertToSale)
                {
                    _vm.TransactionType = SalesConst;
                    _vm.Transaction.TransactionTypeId = _vm.TransactionTypeId = (long)TransactionTypeEnum.Sale;
                }
                else if (_startWrapper.StartType == SalesScreenStartEnum.EstimateConvertToSalesOrder)
                {
                    _vm.TransactionType = SalesOrderConst;
                    _vm.Transaction.TransactionTypeId = _vm.TransactionTypeId = (long)TransactionTypeEnum.SalesOrder;
                }
                // Totals are recomputed once lines, customer and type are final.
                _vm.RecalculateTotals();
            }
            // Sales orders use so_CustomerInfoWidget, which supplies bill-to and ship-to
            // addresses, and every other type uses variableCustomerInfo1; exactly one of the two
            // is visible.
            var isSalesOrder = _vm.TransactionType == SalesOrderConst;
            so_CustomerInfoWidget.Visible = isSalesOrder;
            variableCustomerInfo1.Visible = !isSalesOrder;
            if (isSalesOrder && _vm.Transaction != null)
            {
                so_CustomerInfoWidget.SetCustomerInfo_bgw(_vm.Transaction);
            }
            // Reorder lines from the wrapper go in after any recovered transaction, so they add to
            // its cart; a null list adds nothing.
            Reorder(_startWrapper.ReorderDetails);
            progressInitialize.Hide();
            // Re-enables the buttons disabled in the load handler, now that the cart is ready.
            EnableButtons(true);
            UpdatePoleDisplayNow();
            SetLabelColor();
            pivotCartItems_RefreshData();
            FocusBarcode();
        }
        #endregion

        #region Customers
        private void CustomerInfoWidget_CustomerSelected(CustomerBaseViewModel customer)
        {
            // A null customer passes a null code, which has the same effect as clearing the
            // customer.
            _vm.SelectCustomer(customer?.CustomerCode);
            CustomerChanged();
        }

        private void So_CustomerInfoWidget_CustomerSelected(CustomerBaseViewModel customer)
        {
            CustomerInfoWidget_CustomerSelected(customer);
        }

        private void CustomerInfo_CustomerCleared()
        {
            _vm.SelectCustomer(null);
            CustomerChanged();
        }

        /// <summary>
        /// The customer's price book, wholesale and exemption settings reprice and retax every line.
        /// </summary>
        private void CustomerChanged()
        {
            // The code is written to the transaction entity only when one exists; otherwise only
            // the view model's SelectedCustomer holds it.
            if (_vm.Transaction != null && !_vm.Transaction.IsNullEntity)
            {
                _vm.Transaction.CustomerCode = _vm.SelectedCustomer?.CustomerCode;
            }
            _vm.RecalculateTotals(true);
            // The customer display hears of the change only when the second screen is enabled. A
            // null customer sends the clear action instead of the set action.
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(_vm.SelectedCustomer == null ? PoleDisplayActionEnums.CustomerFacingDisplay_ClearCustomer : PoleDisplayActionEnums.CustomerFacingDisplay_SetCustomer, _vm.SelectedCustomer);
            }
            UpdatePoleDisplayNow();
            pivotCartItems_RefreshData();
            FocusBarcode();
        }

        private void So_CustomerInfoWidget_BillShipToSet()
        {
            // The sales order widget's chosen addresses are copied onto the view model whenever it
            // reports them set.
            _vm.SelectedBillToAddress = so_CustomerInfoWidget.SelectedBillToAddress;
            _vm.SelectedShipToAddress = so_CustomerInfoWidget.SelectedShipToAddress;
        }

        /// <summary>
        /// Re-Order and Re-Order Item in the customer's history put the receipt's lines, or the
        /// item, into this sale; other messages go on to the main window.
        /// </summary>
        private void CustomerInfo_SendMessage(POS_ScreenChangeEnums screen, object payload = null)
        {
            if (screen == POS_ScreenChangeEnums.ReorderReceipt)
            {
                Reorder(variableCustomerInfo1.ReorderTransaction?.TransactionDetails);
            }
            else if (screen == POS_ScreenChangeEnums.ReorderItem)
            {
                // Adds one unit of the reorder item; with no reorder item the product id passed is
                // 0.
                AddProductToCart(variableCustomerInfo1.ReorderItem?.ProductId ?? 0, 1);
            }
            else
            {
                SendMessage?.Invoke(screen, payload);
            }
        }

        /// <summary>
        /// The sold products of a past receipt go into the cart again, a unit a line sold.
        /// </summary>
        private void Reorder(List<TransactionDetailViewModel> details)
        {
            // Skips returned lines and lines with no product, and merges lines of the same product
            // into one add. Each line counts its absolute quantity, but at least one: lines of
            // product 7 with quantities 2 and -3 add 2 + 3 = 5, and a line with quantity 0 still
            // adds 1.
            foreach (var group in (details ?? new List<TransactionDetailViewModel>()).Where(d => d.ProductId > 0 && !d.IsReturned).GroupBy(d => d.ProductId))
            {
                AddProductToCart(group.Key, group.Sum(d => Math.Max(1, Math.Abs(d.Quantity))));
            }
        }

        private void So_CustomerInfoWidget_SendMessage(POS_ScreenChangeEnums screen, object payload = null)
        {
            SendMessage?.Invoke(screen, payload);
        }

        private void So_CustomerInfoWidget_SendSmsPrompt()
        {
            SendSmsToCustomer();
        }

        /// <summary>
        /// A past transaction opens through the main screen, which replaces this sale; the cart
        /// must be empty first.
        /// </summary>
        private void CustomerInfo1_RecallCustomerTransaction(long transactionId)
        {
            // The main window is asked to switch only while the cart is empty, so a cart in
            // progress is never replaced this way.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current transaction before opening another one.");
                return;
            }
            SendMessage?.Invoke(POS_ScreenChangeEnums.LoadTransactionFromCustomerRecord, transactionId);
        }
        #endregion

        #region Barcode
        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter submits; any other key types into the box as usual.
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Marking the key handled and suppressing it stops the Enter from doing further work
            // in the editor or on the form.
            e.Handled = true;
            e.SuppressKeyPress = true;
            var barcode = txtBarcode.Text?.Trim();
            // The box is emptied before the lookup, so the next scan starts clean even if adding
            // the item opens a dialog or fails.
            txtBarcode.Text = string.Empty;
            if (!string.IsNullOrWhiteSpace(barcode))
            {
                AddItemByBarcode(barcode);
            }
            FocusBarcode();
        }

        private void txtBarcode_EditValueChanged(object sender, EventArgs e)
        {
            // Each edit restarts the timer, so it fires only after typing pauses; empty text
            // leaves it stopped.
            timerClearSearch.Stop();
            if (!string.IsNullOrEmpty(txtBarcode.Text))
            {
                timerClearSearch.Start();
            }
        }

        private void txtBarcode_Enter(object sender, EventArgs e)
        {
            txtBarcode.SelectAll();
        }

        /// <summary>
        /// A half-typed barcode left alone is cleared so the next scan starts clean.
        /// </summary>
        private void timerClearSearch_Tick(object sender, EventArgs e)
        {
            timerClearSearch.Stop();
            // Text is kept while the box has focus, so only an entry left behind after focus moved
            // away is wiped.
            if (!txtBarcode.Focused)
            {
                txtBarcode.Text = string.Empty;
            }
        }

        private void btnQuickScan_Click(object sender, EventArgs e)
        {
            FocusBarcode();
        }

        private void btnOpenProductList_Click(object sender, EventArgs e)
        {
            using (var form = new SelectProducts(_vm.TransactionType, _vm.SelectedCustomer))
            {
                // While the picker is open, its visibility requests are forwarded to this
                // control's ToggleVisibility listeners.
                form.ToggleVisibility += visible => ToggleVisibility?.Invoke(visible);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    foreach (var item in form.ResultingItems ?? new List<SelectCartItemViewModel>())
                    {
                        // A price is passed only when the picker marked the item as
                        // variable-priced; otherwise null goes through.
                        AddProductToCart(item.ProductId, item.SelectedQuantity, item.VariablePriceSet ? item.Price : (decimal?)null);
                    }
                }
            }
            FocusBarcode();
        }

        private void btnSearchCatalog_Click(object sender, EventArgs e)
        {
            using (var form = new SelectProducts(_vm.TransactionType, _vm.SelectedCustomer, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Only the first result is added, with at least one unit, so a quantity of 0
                    // becomes 1.
                    var item = form.ResultingItems?.FirstOrDefault();
                    if (item != null)
                    {
                        AddProductToCart(item.ProductId, Math.Max(1, item.Quantity));
                    }
                }
            }
            FocusBarcode();
        }

        private void btnSpeedMenu_Click(object sender, EventArgs e)
        {
            var ws = GlobalPM.Instance.Workstation;
            var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
            // Uses the workstation's own speed menu when it has one, else the company default.
            query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuIdEntityColumn, EntityQueryOp.EQ, ws.SpeedMenuId ?? GlobalPM.Instance.CompanyInfo.DefaultSpeedMenuId);
            var items = GlobalPM.Instance.GetEntities<viewSpeedMenuPageItemsFullDetail>(query).ToList();
            // Cart quantities per product go to the form with the menu items: two lines of product
            // 5 with quantities 1 and 3 give {5: 4}.
            var cart = _vm.CartItems.GroupBy(i => i.ProductId).ToDictionary(g => g.Key, g => g.Sum(i => i.Quantity));
            using (var form = new SpeedMenuForm(_vm.OutOfStateTaxExemption, items, cart, _vm.TransactionTypeId, _vm.SelectedCustomer))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    foreach (var item in form.ItemsToAdd ?? new List<CartItemViewModel>())
                    {
                        // These items go straight into _vm.CartItems rather than through
                        // AddProductToCart. Each therefore gets its sequence number, which the
                        // grid sorts on, and its tax here before joining the cart.
                        item.AddSequenceNum = GetSequenceNum();
                        item.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(item.CategoryCode));
                        _vm.CartItems.Add(item);
                    }
                    // Totals, display and grid are updated once, after every item is added.
                    _vm.RecalculateTotals();
                    UpdatePoleDisplayNow();
                    pivotCartItems_RefreshData();
                }
            }
            FocusBarcode();
        }
        #endregion

        #region Buttons
        private void btnTender_Click(object sender, EventArgs e)
        {
            // _notInTenders blocks a second tender while one is open, and an empty cart never
            // tenders.
            if (_vm.CartItems.Count == 0 || !_notInTenders)
            {
                return;
            }
            _notInTenders = false;
            EnableButtons(false);
            progressTenders.Show();
            // The cart is saved before the tender form opens, keeping its current status or Held
            // for a new transaction. A failed save ends the tender process without opening the
            // form.
            if (!SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                ExitTenderProcess("Transaction Was not saved!");
                return;
            }
            DialogResult result;
            using (var tender = new TenderForm(_vm.Transaction, _vm.ReturnTransactions.ToList()))
            {
                // The handler is attached only while the dialog runs and is detached before the
                // form is disposed.
                tender.TenderEvent += Tender_TenderEvent;
                result = tender.ShowDialog();
                tender.TenderEvent -= Tender_TenderEvent;
            }
            progressTenders.Hide();
            EnableButtons(true);
            _notInTenders = true;
            // OK resets the screen for the next sale. Any other result keeps the cart, recomputes
            // its totals and refreshes the grid.
            if (result == DialogResult.OK)
            {
                ResetForNext();
            }
            else
            {
                _vm.RecalculateTotals();
                pivotCartItems_RefreshData();
                FocusBarcode();
            }
        }

        private void btnHoldReceipt_Click(object sender, EventArgs e)
        {
            // IsBusy stops a second hold from starting while one is still saving.
            if (_vm.CartItems.Count == 0 || bgwHoldReceipt.IsBusy)
            {
                return;
            }
            // One return or AR payment line anywhere in the cart blocks the whole hold.
            if (_vm.CartItems.Any(i => i.IsReturnItem || i.IsArPayment))
            {
                XtraMessageBox.Show("Returns and AR payments cannot be held.");
                return;
            }
            progressHoldRecover.Show();
            EnableButtons(false);
            // Totals are recomputed on the UI thread before the worker starts, and the worker only
            // saves.
            _vm.RecalculateTotals();
            bgwHoldReceipt.RunWorkerAsync();
        }

        private void bgwHoldReceipt_DoWork(object sender, DoWorkEventArgs e)
        {
            // SaveCart's bool becomes the worker's result; the completion handler treats anything
            // but true as failure.
            e.Result = SaveCart("Held");
        }

        /// <summary>
        /// A held sale clears the screen, or closes it when the hold was chosen on leaving.
        /// </summary>
        private void bgwHoldReceipt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressHoldRecover.Hide();
            EnableButtons(true);
            // Error is checked first because reading Result after the worker threw raises that
            // error again. The pattern match then needs a real true bool, so a null or false
            // result fails the hold.
            if (e.Error != null || !(e.Result is bool saved) || !saved)
            {
                // _leavingSales is cleared on failure, so the screen stays open and a later
                // successful hold does not close it.
                _leavingSales = false;
                XtraMessageBox.Show("Transaction Was not saved!");
                return;
            }
            ResetForNext();
            // When a leave was under way, the hold was the last step: the customer widget saves
            // its layout and the screen exits, after the reset above.
            if (_leavingSales)
            {
                variableCustomerInfo1.SaveEmployeeLayout();
                ExitSalesScreen();
            }
        }

        private void btnHeldReceipts_Click(object sender, EventArgs e)
        {
            // A held receipt can be opened only into an empty cart, since recovery loads its lines
            // into the current view model.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current transaction first.");
                return;
            }
            using (var form = new HeldTransactions())
            {
                if (form.ShowDialog() == DialogResult.OK && form.ResultingTransaction != null)
                {
                    _vm.RecoverHeldTransaction(form.ResultingTransaction);
                    _vm.RecalculateTotals();
                    UpdatePoleDisplayNow();
                    pivotCartItems_RefreshData();
                }
            }
            FocusBarcode();
        }

        private void btnViewSalesOrders_Click(object sender, EventArgs e)
        {
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Hold or finish the current transaction first.");
                return;
            }
            SendMessage?.Invoke(POS_ScreenChangeEnums.SalesOrderOptions, null);
        }

        private void btnViewWorkOrders_Click(object sender, EventArgs e)
        {
            // With a saved transaction, only that transaction's work orders are shown. Otherwise
            // the main window opens the general work order screen.
            if (_vm.TransactionCreated)
            {
                ShowWorkOrders(_vm.Transaction.Id);
            }
            else
            {
                SendMessage?.Invoke(POS_ScreenChangeEnums.WorkOrders, null);
            }
        }

        private void btnTransactionNotes_Click(object sender, EventArgs e)
        {
            ViewComments();
        }

        private void btnDiscounts_Click(object sender, EventArgs e)
        {
            ShowDiscountPrompt(false);
        }

        private void btnDiscountAdv_Click(object sender, EventArgs e)
        {
            ShowDiscountPrompt(true);
        }

        /// <summary>
        /// The discount prompt; the advanced one also offers the row, selected and whole-receipt
        /// choices and amounts.
        /// </summary>
        private void ShowDiscountPrompt(bool advanced)
        {
            // An empty cart opens no prompt.
            if (_vm.CartItems.Count == 0)
            {
                return;
            }
            using (var prompt = new DiscountPrompt(advanced))
            {
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // The prompt's result is applied to the lines before totals, display and grid
                    // are refreshed; a cancelled prompt changes nothing.
                    ApplyDiscountResult(prompt.Result, string.Empty);
                    _vm.RecalculateTotals();
                    UpdatePoleDisplayNow();
                    pivotCartItems_RefreshData();
                }
            }
            FocusBarcode();
        }

        /// <summary>
        /// Returns are picked on the return screen, which this program does not have yet.
        /// </summary>
        private void btnReturns_Click(object sender, EventArgs e)
        {
            using (var prompt = new ReturnsAndExchangeOptions())
            {
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // PickReturnItems also adds a receipt's sale to _vm.ReturnTransactions, which
                    // btnTender_Click later hands to the tender form.
                    foreach (var returnItem in PickReturnItems(prompt.Result, _vm.SelectedCustomer, _vm.ReturnTransactions))
                    {
                        AddReturnItemToCart(returnItem);
                    }
                }
            }
            FocusBarcode();
        }

        /// <summary>
        /// The items a return takes back, picked with the program's own pickers: with a receipt,
        /// the sale chosen from the sales history and how many of each of its lines come back;
        /// without one, the products picked from the store's product list. They go back to stock
        /// (Resellable); a receipt's sale joins returnTransactions.
        /// </summary>
        internal static List<ReturnItemViewModel> PickReturnItems(ReturnAndExchangeOptionEnums option, Customer customer, ICollection<Transaction> returnTransactions)
        {
            // Static: it uses only its parameters and GlobalPM.Instance, none of this screen's
            // fields.
            var gpm = GlobalPM.Instance;
            // The Resellable return type is looked up once by name, and its Id goes on every item
            // this method returns.
            var resellable = EntityTools.One<ReturnType>(gpm.PersistenceManager, gpm.GetQueryStrategy(), "Name", RT2_5.Models.Utilities.RecordIdentifier.ReturnTypeRI.Resellable).Id;
            var items = new List<ReturnItemViewModel>();
            if (option == ReturnAndExchangeOptionEnums.Return_w_Reciept)
            {
                using (var history = new Reporting.Forms.TransactionListForm(true, "Return Selected"))
                {
                    // A cancelled history dialog leaves sale null, and the ?? below turns that
                    // into no groups, so nothing is returned.
                    var sale = history.ShowDialog() == DialogResult.OK ? history.ReorderTransaction : null;
                    // Only lines that are not voided, not already returned and sold in a positive
                    // quantity can come back. They are grouped by product so each product is asked
                    // about once.
                    foreach (var group in sale?.TransactionDetails.Where(d => !d.IsVoided && !d.IsReturned && d.Quantity > 0).GroupBy(d => d.ProductId) ?? Enumerable.Empty<IGrouping<long, TransactionDetail>>())
                    {
                        var product = group.First().Product;
                        using (var quantity = new VariablePriceAndUnitPrompt(false, true, "Quantity To Return", null, null, product.SkuExtended, product.Description, "Return"))
                        {
                            // The prompt starts at the number of lines in the group, the most that
                            // can be returned.
                            quantity.SetUOMQty(group.Count());
                            if (quantity.ShowDialog() == DialogResult.OK)
                            {
                                // Each returned line becomes one item of quantity 1, linked to its
                                // original detail and transaction. A group of three lines with 2
                                // entered returns its first two lines. The cast truncates, so 2.9
                                // also returns two, and a number above the count returns every
                                // line.
                                items.AddRange(group.Take((int)quantity.UnitCount).Select(d => new ReturnItemViewModel(d)
                                {
                                    Quantity = 1, Price = d.UnitPrice + d.DiscountAmount, OrigTransactionDetailId = d.Id, OrigTransactionId = d.TransactionId, ReturnTypeId = resellable
                                }));
                            }
                        }
                    }
                    // The sale is recorded once, and only when at least one of its lines was
                    // picked.
                    if (items.Count > 0 && !returnTransactions.Contains(sale))
                    {
                        returnTransactions.Add(sale);
                    }
                }
            }
            else if (option == ReturnAndExchangeOptionEnums.Return_n_Exchange_no_reciept)
            {
                using (var list = new SelectProducts("Return", customer))
                {
                    if (list.ShowDialog() == DialogResult.OK)
                    {
                        // Without a receipt, each picked product keeps the quantity chosen in the
                        // picker and has no original line. Any other option returns an empty list.
                        items.AddRange((list.ResultingItems ?? new List<SelectCartItemViewModel>()).Select(p => new ReturnItemViewModel(p) { Quantity = p.SelectedQuantity, ReturnTypeId = resellable }));
                    }
                }
            }
            return items;
        }

        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            ProcessPrePaidOptions();
        }

        private void btnSalesHistory_Click(object sender, EventArgs e)
        {
            ReviewSalesHistory();
            FocusBarcode();
        }

        private void btnManagers_Click(object sender, EventArgs e)
        {
            LaunchManagerOptions();
            FocusBarcode();
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            _loggingOut = true;
            LeaveSales();
            // A hold finishes on its worker and leaves from there; any other way of staying on
            // the screen cancels the logout.
            if (!_leavingSales)
            {
                _loggingOut = false;
            }
        }

        private void btnOpenCashDrawer_Click(object sender, EventArgs e)
        {
            // The drawer opened is the one named by the current workstation's cash drawer code.
            CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation.CashDrawerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
            FocusBarcode();
        }

        private void btnPrintReceipt_Click(object sender, EventArgs e)
        {
            // An empty cart prints nothing. Otherwise the cart is saved, keeping its status or
            // Held, and the receipt is printed from the stored transaction by its Id; a failed
            // save prints nothing.
            if (_vm.CartItems.Count == 0 || !SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                return;
            }
            ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _vm.Transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
            FocusBarcode();
        }

        private void btnEmailReceipt_Click(object sender, EventArgs e)
        {
            var customer = _vm.SelectedCustomer;
            // The email check comes before the save, so a customer without an address leaves the
            // transaction unsaved.
            if (customer == null || customer.IsNullEntity || string.IsNullOrWhiteSpace(customer.Email))
            {
                XtraMessageBox.Show("The customer has no email address.", "Missing Email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_vm.CartItems.Count == 0 || !SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                return;
            }
            using (var ws = new viewTransactionFullDetailService())
            {
                // The stored full-detail rows of this one transaction are read back and built into
                // a summary view model without detail lines, which SendEmail receives.
                var results = ws.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, new List<long>() { _vm.Transaction.Id }, true, LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                var printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_vm.Transaction.TransactionTypeId);
                SendEmail(new TransactionViewModel(results.FirstOrDefault(), results.ToList(), GlobalPM.Instance.CurrentCashier.UserName, printerLayout, isSummary: true, showDetail: false));
            }
        }

        /// <summary>
        /// Lets the pivot's fields be moved; Set Layout keeps the new layout, Reset goes back to the
        /// one the screen opened with.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The Set Layout button's visibility serves as the editing flag, so each Configure
            // click turns editing on or off.
            SetLayoutEditing(!btnSetLayout.Visible);
        }

        private void SetLayoutEditing(bool editing)
        {
            btnSetLayout.Visible = editing;
            btnResetToDefault.Visible = editing;
            // Fields can be dragged only while editing. FieldsCustomization opens the field list
            // and DestroyCustomization closes it.
            pivotCartItems.OptionsCustomization.AllowDrag = editing;
            if (editing)
            {
                pivotCartItems.FieldsCustomization();
            }
            else
            {
                pivotCartItems.DestroyCustomization();
            }
        }

        private void btnSetLayout_Click(object sender, EventArgs e)
        {
            // Set Layout only ends editing, so the arranged layout stays in the grid as it is.
            SetLayoutEditing(false);
            FocusBarcode();
        }

        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            // Rewinds the stream written at load; without this, the restore would read from its
            // end.
            _defaultLayout.Position = 0;
            pivotCartItems.RestoreLayoutFromStream(_defaultLayout);
            SetLayoutEditing(false);
            FocusBarcode();
        }

        private void picPlus_Click(object sender, EventArgs e)
        {
            var item = GetSelectedItems().FirstOrDefault();
            // Returns, bundle lines and AR payments cannot be increased.
            if (item == null || item.IsReturnItem || item.BundleId != null || item.IsArPayment)
            {
                return;
            }
            // A unit-of-measure line carries its amount in Quantity, so that value goes up by one.
            // Any other product gets a new line of one unit, keeping a variable price when the
            // line had one, so a row of two lines becomes three.
            if (item.IsUOM)
            {
                item.Quantity += 1;
                _vm.RecalculateTotals();
                pivotCartItems_RefreshData();
            }
            else
            {
                AddProductToCart(item.ProductId, 1, item.VariablePriceSet ? item.Price : (decimal?)null);
            }
        }

        private void picMinus_Click(object sender, EventArgs e)
        {
            var items = GetSelectedItems();
            // Minus works on the last line of the selection, so lines come off the end. Picked-up
            // and bundle lines cannot be reduced.
            var item = items.LastOrDefault();
            if (item == null || item.PickedUp || item.BundleId != null)
            {
                return;
            }
            // A unit-of-measure line above 1 goes down by one. At 1 or below, or for any other
            // product, the whole line is removed if AllowRemoval agrees: quantity 3 goes to 2,
            // while quantity 1 removes the line.
            if (item.IsUOM && item.Quantity > 1)
            {
                item.Quantity -= 1;
                _vm.RecalculateTotals();
                pivotCartItems_RefreshData();
            }
            else if (AllowRemoval(item, 1))
            {
                RemoveLines(new List<CartItemViewModel> { item });
                // The removed line is also taken off the customer display.
                RemoveItemFromPoleDisplay(item);
            }
        }

        private void picRemove_Click(object sender, EventArgs e)
        {
            RemoveRow();
        }

        private void panelControl3_Click(object sender, EventArgs e)
        {
            FocusBarcode();
        }

        private void stackPanel2_Click(object sender, EventArgs e)
        {
            FocusBarcode();
        }

        private void stackPanel8_Click(object sender, EventArgs e)
        {
            FocusBarcode();
        }

        private void progressPanel1_Click(object sender, EventArgs e)
        {
        }

        private void searchLookSalesPerson_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // object.Equals compares boxed values, so the editor's new value must have the same
            // type as EmployeeId to match. No match leaves the lines as they are.
            var employee = _vm.Employees.FirstOrDefault(i => Equals(i.EmployeeId, e.NewValue));
            if (employee != null)
            {
                // The employee is assigned while the value is still changing, to the lines
                // GetSelectedBasedOnPrefrence returns.
                AssignSalesPerson(GetSelectedBasedOnPrefrence(), employee);
            }
        }
        #endregion

        #region Workers and timers
        private void bgwZoutProcessing_DoWork(object sender, DoWorkEventArgs e)
        {
            // The Z-out runs off the UI thread, and its ZoutViewModel becomes the worker's result.
            e.Result = new Reporting.ZoutProcessing().RunZout();
        }

        private void bgwZoutProcessing_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressZoutProcessing.Hide();
            EnableButtons(true);
            // Error is checked before Result is read, since reading Result after a failure raises
            // the error again.
            if (e.Error != null)
            {
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show("The Z-Out failed: " + e.Error.Message);
                return;
            }
            // The Z-out is printed only after it succeeds, and the cast expects the ZoutViewModel
            // set in DoWork.
            ReceiptPrinterTools.PrintZout((ZoutViewModel)e.Result, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            FocusBarcode();
        }

        private void bgwImportQty_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument must be a file path; every line of the file is read at once.
            var lines = File.ReadAllLines((string)e.Argument);
            var results = new List<Tuple<string, decimal>>();
            for (int i = 0; i < lines.Length; i++)
            {
                // Each line is split on commas. The first field, trimmed, is the barcode, and the
                // second is a quantity parsed in the current culture. Lines with fewer than two
                // fields or a bad quantity are skipped, and extra fields are ignored: "A1, 2.5"
                // gives ("A1", 2.5).
                var parts = lines[i].Split(',');
                if (parts.Length >= 2 && decimal.TryParse(parts[1], out var qty))
                {
                    results.Add(Tuple.Create(parts[0].Trim(), qty));
                }
                // Progress is the share of lines read: the 3rd of 4 lines reports 3 × 100 / 4 =
                // 75. An empty file never enters the loop, so there is no division by zero.
                bgwImportQty.ReportProgress((i + 1) * 100 / lines.Length);
            }
            e.Result = results;
        }

        private void bgwImportQty_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage appears as the progress panel's description.
            progressInventory.Description = $"{e.ProgressPercentage}%";
        }

        /// <summary>
        /// Each imported line is a barcode and a quantity; the products found are added to the cart.
        /// </summary>
        private void bgwImportQty_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressInventory.Hide();
            if (e.Error != null)
            {
                XtraMessageBox.Show("Import failed: " + e.Error.Message);
                return;
            }
            // Each barcode is searched in the current store one at a time, and barcodes with no
            // product are skipped without notice.
            foreach (var line in (List<Tuple<string, decimal>>)e.Result)
            {
                using (var service = new procStoreBarcodeSearchService())
                {
                    var product = service.SearchBy(GlobalPM.Instance.PersistenceManager, new EntityServices.DTO.procStoreBarcodeSearchSearchDTO() { InvGroupId = GlobalPM.Instance.InvGroupId, Barcode = line.Item1 },
                        LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
                    if (product != null && !product.IsNullEntity)
                    {
                        // The first match gets the imported quantity; a barcode repeated in the
                        // file is added again.
                        AddProductToCart(product.ProductId, line.Item2);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the activities gathered since the last tick to the customer display.
        /// </summary>
        private void timerUpdateActivity_Tick(object sender, EventArgs e)
        {
            // The timer stops itself on every tick, so each start gives a single send.
            timerUpdateActivity.Stop();
            if (_enableSecondScreenDisplay && _activities.Count > 0)
            {
                // ToList sends a copy, so clearing _activities afterwards does not empty what was
                // sent. With the second screen off, nothing is sent or cleared and the activities
                // stay queued.
                SendMessage?.Invoke(POS_ScreenChangeEnums.CustomerFacingDisplay_AddActivities, _activities.ToList());
                _activities.Clear();
            }
        }

        private void timerPriceWarning_Tick(object sender, EventArgs e)
        {
            // One tick hides the price warning and stops the timer.
            timerPriceWarning.Stop();
            lblPriceWarning.Hide();
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only the cart grid gets these tooltips.
            if (e.SelectedControl != pivotCartItems)
            {
                return;
            }
            // Only value cells get a tip, and it shows the text of the cell's value.
            var hit = pivotCartItems.CalcHitInfo(e.ControlMousePosition);
            if (hit.HitTest == PivotGridHitTest.Value && hit.ValueInfo != null)
            {
                e.Info = new ToolTipControlInfo(hit.ValueInfo, hit.ValueInfo.Value?.ToString());
            }
        }
        #endregion

        #region Pivot grid
        /// <summary>
        /// A row stands for several cart lines: a flag shows when every line has it, a date shows
        /// the latest, text shows each distinct value, and anything else the first line's value.
        /// </summary>
        private void pivotCartItems_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            // The drill-down source lists the cart rows behind this cell. Nulls and DBNull are
            // dropped before the kind of summary is chosen from the first value left.
            var ds = e.CreateDrillDownDataSource();
            var values = Enumerable.Range(0, ds.RowCount).Select(i => ds[i][e.DataField]).Where(v => v != null && v != DBNull.Value).ToList();
            // With no values, the cell keeps its default summary.
            if (values.Count == 0)
            {
                return;
            }
            // Flags true and false give false, dates take the latest, and texts "A", "", "A", "B"
            // give "A, B". Numbers show the first line's value, not a sum.
            if (values[0] is bool)
            {
                e.CustomValue = values.All(v => (bool)v);
            }
            else if (values[0] is DateTime)
            {
                e.CustomValue = values.Max(v => (DateTime)v);
            }
            else if (values[0] is string)
            {
                e.CustomValue = string.Join(", ", values.Select(v => v.ToString()).Where(v => v.Length > 0).Distinct());
            }
            else
            {
                e.CustomValue = values[0];
            }
        }

        /// <summary>
        /// Rows keep the order their items were first added in.
        /// </summary>
        private void pivotCartItems_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // Indexes outside _vm.CartItems leave the default sort. This relies on the pivot's
            // list-source indexes being positions in _vm.CartItems.
            if (e.ListSourceRowIndex1 < 0 || e.ListSourceRowIndex2 < 0 || e.ListSourceRowIndex1 >= _vm.CartItems.Count || e.ListSourceRowIndex2 >= _vm.CartItems.Count)
            {
                return;
            }
            // Comparing AddSequenceNum keeps rows in the order their lines were added: numbers 3
            // and 7 give -1, so the first sorts first.
            e.Result = _vm.CartItems[e.ListSourceRowIndex1].AddSequenceNum.CompareTo(_vm.CartItems[e.ListSourceRowIndex2].AddSequenceNum);
            e.Handled = true;
        }

        private void pivotCartItems_FieldAreaChanged(object sender, PivotFieldEventArgs e)
        {
            // Columns are refitted whenever a field moves area or is shown or hidden.
            pivotCartItems.BestFit();
        }

        private void pivotCartItems_FieldVisibleChanged(object sender, PivotFieldEventArgs e)
        {
            pivotCartItems.BestFit();
        }

        private void pivotCartItems_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
        }

        private void pivotCartItems_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // Only the price column can be changed this way, and only by employees with the
            // price-change permission.
            if (e.DataField == fieldPrice && GlobalPM.Instance.EmployeeHasPermission("POS_CAN_CHANGE_SALE_PRICE"))
            {
                var items = GetSelectedItems();
                // The box starts with the first line's price as 0.00. A cancelled or unparsable
                // entry changes nothing.
                var input = XtraInputBox.Show("New Price:", "Change Price", items.FirstOrDefault()?.Price.ToString("0.00"));
                if (decimal.TryParse(input, out var price))
                {
                    // The new price goes to every line of the row, and each line is retaxed and
                    // its commissions recalculated at that price.
                    foreach (var item in items)
                    {
                        item.Price = price;
                        item.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(item.CategoryCode));
                        item.RecalculateCommissions();
                    }
                    // The warning label stays up until timerPriceWarning ticks.
                    lblPriceWarning.Show();
                    timerPriceWarning.Start();
                    _vm.RecalculateTotals();
                    UpdatePoleDisplayNow();
                    pivotCartItems_RefreshData();
                }
            }
        }

        private void pivotCartItems_CellClick(object sender, PivotCellEventArgs e)
        {
            // Clicks on the add/remove column keep focus so its buttons can act; any other click
            // sends focus back to the barcode box.
            if (e.DataField == fieldSubAddRemove)
            {
                return;
            }
            txtBarcode.Focus();
        }

        private void pivotCartItems_FocusedCellChanged(object sender, EventArgs e)
        {
            var item = GetSelectedItems().FirstOrDefault();
            // Enables the buttons by their handlers' rules: plus is off for returns and bundles,
            // and minus and remove are off for picked-up lines.
            picPlus.Enabled = item != null && !item.IsReturnItem && item.BundleId == null;
            picMinus.Enabled = picRemove.Enabled = item != null && !item.PickedUp;
        }

        private void pivotCartItems_PopupMenuShowing(object sender, DevExpress.XtraPivotGrid.PopupMenuShowingEventArgs e)
        {
            // The grid's own menu is suppressed, and contextMenuStrip1 is shown at the mouse
            // position instead.
            e.Allow = false;
            contextMenuStrip1.Show(pivotCartItems, pivotCartItems.PointToClient(Control.MousePosition));
        }

        private void pivotCartItems_CustomDrawFieldHeaderArea(object sender, PivotCustomDrawHeaderAreaEventArgs e)
        {
        }

        /// <summary>
        /// Returned lines show red, special orders blue.
        /// </summary>
        private void pivotCartItems_CustomAppearance(object sender, PivotCustomAppearanceEventArgs e)
        {
            // The colour comes from the first cart line behind the cell, and a return wins over a
            // special order.
            var ds = e.CreateDrillDownDataSource();
            if (ds.RowCount == 0)
            {
                return;
            }
            var index = ds[0].ListSourceRowIndex;
            // An index outside _vm.CartItems leaves the default appearance.
            if (index < 0 || index >= _vm.CartItems.Count)
            {
                return;
            }
            var item = _vm.CartItems[index];
            if (item.IsReturnItem)
            {
                e.Appearance.ForeColor = Color.Red;
            }
            else if (item.IsSpecialOrder)
            {
                e.Appearance.ForeColor = Color.Blue;
            }
        }

        private void pivotCartItems_CustomDrawFieldHeader(object sender, PivotCustomDrawFieldHeaderEventArgs e)
        {
        }

        private void pivotCartItems_CustomDrawFieldValue(object sender, PivotCustomDrawFieldValueEventArgs e)
        {
        }

        private void pivotCartItems_EditValueChanged(object sender, DevExpress.XtraPivotGrid.EditValueChangedEventArgs e)
        {
            // Only quantity edits that parse as a number change the cart.
            if (e.DataField == fieldQuantity && decimal.TryParse(e.Editor.EditValue?.ToString(), out var quantity))
            {
                SetRowQuantity(quantity);
            }
        }

        /// <summary>
        /// Quantity edits are for whole rows; a unit-of-measure line takes the quantity itself.
        /// </summary>
        private void SetRowQuantity(decimal quantity)
        {
            // For an ordinary product the row's quantity is its number of lines; a unit-of-measure
            // line holds it in Quantity. Bundles and returns are left alone.
            var items = GetSelectedItems();
            var item = items.FirstOrDefault();
            if (item == null || item.BundleId != null || item.IsReturnItem)
            {
                return;
            }
            if (item.IsUOM)
            {
                item.Quantity = quantity;
                _vm.RecalculateTotals();
                pivotCartItems_RefreshData();
            }
            else if (quantity > items.Count)
            {
                // A quantity above the line count adds the difference as new lines, keeping a
                // variable price: 3 lines set to 5 adds 2.
                AddProductToCart(item.ProductId, quantity - items.Count, item.VariablePriceSet ? item.Price : (decimal?)null);
            }
            else if (quantity < items.Count)
            {
                // A quantity below the count keeps the first lines and removes the later ones that
                // are not picked up: 4 lines set to 1 removes up to 3. The cast truncates, so 1.5
                // keeps one line. AllowRemoval is asked once for the whole count.
                var toRemove = items.Skip((int)quantity).Where(i => !i.PickedUp).ToList();
                if (toRemove.Count > 0 && AllowRemoval(item, toRemove.Count))
                {
                    RemoveLines(toRemove);
                }
            }
        }

        /// <summary>
        /// Only the quantity, price, selection and order flags are edited in place.
        /// </summary>
        private void pivotCartItems_ShowingEditor(object sender, CancelPivotCellEditEventArgs e)
        {
            // Editing is refused with no line under the cell, and the quantity of a bundle or
            // return line cannot be edited.
            var item = GetSelectedItems().FirstOrDefault();
            if (item == null || (e.DataField == fieldQuantity && (item.BundleId != null || item.IsReturnItem)))
            {
                e.Cancel = true;
            }
        }

        private void pivotCartItems_Click(object sender, EventArgs e)
        {
        }

        private void pivotCartItems_Leave(object sender, EventArgs e)
        {
            // Closes any open cell editor when focus leaves the grid.
            pivotCartItems.CloseEditor();
        }

        private void pivotCartItems_MouseHover(object sender, EventArgs e)
        {
        }

        private void pivotCartItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(pivotCartItems, e.Location);
            }
        }

        private void pivotCartItems_Resize(object sender, EventArgs e)
        {
            // Columns are refitted to the new size.
            pivotCartItems.BestFit();
        }
        #endregion

        #region Repository items
        private void repoQuantity_Spin(object sender, SpinEventArgs e)
        {
            // Handled stops the editor's own step, and the new row quantity is worked out from the
            // cart instead. A row of 3 lines spun down gives 2, and a unit-of-measure line at 2.5
            // spun up gives 3.5. Results of 0 or less are ignored, so a row never spins to
            // nothing.
            e.Handled = true;
            var current = GetSelectedItems();
            var quantity = (current.FirstOrDefault()?.IsUOM == true ? current[0].Quantity : current.Count) + (e.IsSpinUp ? 1 : -1);
            if (quantity > 0)
            {
                SetRowQuantity(quantity);
            }
        }

        private void repoQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // Posting at once sends each change to the grid's EditValueChanged, which applies the
            // quantity.
            pivotCartItems.PostEditor();
        }

        private void repoQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter ends the edit and returns to the barcode box, ready for the next scan.
                pivotCartItems.CloseEditor();
                FocusBarcode();
            }
        }

        private void repoQuantity_Leave(object sender, EventArgs e)
        {
            pivotCartItems.CloseEditor();
        }

        private void repoQuantity_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void repoQuantity_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void repoSubAddRemove_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Plus and Minus reuse the picture-button handlers; any other button kind removes the
            // row.
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    picPlus_Click(sender, e);
                    break;
                case ButtonPredefines.Minus:
                    picMinus_Click(sender, e);
                    break;
                default:
                    picRemove_Click(sender, e);
                    break;
            }
        }

        private void repositoryItemSelected_CheckedChanged(object sender, EventArgs e)
        {
            // The box's new state goes to every line of the row.
            SetFlag(GetSelectedItems(), i => i.Selected = ((CheckEdit)sender).Checked);
        }

        private void repositoryItemSelected_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A row with no lines behind it refuses the change.
            e.Cancel = GetSelectedItems().Count == 0;
        }

        private void repositoryItemIsSpecialOrder_CheckedChanged(object sender, EventArgs e)
        {
            SetFlag(GetSelectedItems(), i => i.IsSpecialOrder = ((CheckEdit)sender).Checked);
        }

        /// <summary>
        /// Only sales order lines not yet picked up can be special ordered.
        /// </summary>
        private void repositoryItemIsSpecialOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Return lines are refused as well, and one such line in the row refuses the change
            // for the whole row.
            e.Cancel = _vm.TransactionType != SalesOrderConst || GetSelectedItems().Any(i => i.PickedUp || i.IsReturnItem);
        }

        private void repositoryItemPickedUp_CheckedChanged(object sender, EventArgs e)
        {
            // Pickup goes through SetPickedUp, so each line's pickup time is set or cleared with
            // the flag.
            SetFlag(GetSelectedItems(), i => SetPickedUp(i, ((CheckEdit)sender).Checked));
        }

        private void repositoryItemPickedUp_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Pickup can be marked only on sales orders.
            e.Cancel = _vm.TransactionType != SalesOrderConst;
        }

        private void repositoryItemRecieved_CheckedChanged(object sender, EventArgs e)
        {
            SetFlag(GetSelectedItems(), i => i.Received = ((CheckEdit)sender).Checked);
        }

        private void repositoryItemRecieved_EditValueChanged(object sender, EventArgs e)
        {
            // Posting at once commits the received flag while the box is still focused.
            pivotCartItems.PostEditor();
        }

        /// <summary>
        /// Only special-ordered lines are received.
        /// </summary>
        private void repositoryItemRecieved_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A single line in the row that is not special ordered refuses the change for the
            // whole row.
            e.Cancel = GetSelectedItems().Any(i => !i.IsSpecialOrder);
        }
        #endregion

        #region Context menu
        private List<CartItemViewModel> OneItem()
        {
            // The first line behind the focused row, as a list of zero or one item.
            return GetSelectedItems().Take(1).ToList();
        }

        private List<CartItemViewModel> CheckedItems()
        {
            // The lines whose Selected box is checked, anywhere in the cart.
            return _vm.CartItems.Where(i => i.Selected).ToList();
        }

        private void SetFlag(List<CartItemViewModel> items, Action<CartItemViewModel> set)
        {
            // Applies the change to each line, then refreshes the grid once for the whole set.
            foreach (var item in items)
            {
                set(item);
            }
            pivotCartItems_RefreshData();
        }

        private void SetPickedUp(CartItemViewModel item, bool pickedUp)
        {
            item.PickedUp = pickedUp;
            // Picking up stamps the local time, and undoing it clears the time.
            item.PickedUpOn = pickedUp ? DateTime.Now : (DateTime?)null;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            var isSalesOrder = _vm.TransactionType == SalesOrderConst;
            // An empty cart gets no menu. Sales-order-only items are hidden on other types, and
            // the product items are enabled by permission.
            e.Cancel = _vm.CartItems.Count == 0;
            pickupToolStripMenuItem.Visible = isSalesOrder;
            specialOrdersToolStripMenuItem.Visible = isSalesOrder;
            workOrdersToolStripMenuItem.Visible = isSalesOrder;
            updateThisProductToolStripMenuItem.Enabled = GlobalPM.Instance.EmployeeHasPermission("POS_UPDATE_PRODUCT");
            createAndAddProductToolStripMenuItem.Enabled = GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT");
        }

        private void selectionToolStripMenuItem_Click(object sender, EventArgs e) { }

        private void selectOneToolStripMenuItem1_Click(object sender, EventArgs e) => SetFlag(OneItem(), i => i.Selected = true);

        private void selectRowToolStripMenuItem_Click_1(object sender, EventArgs e) => SetFlag(GetSelectedItems(), i => i.Selected = true);

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(_vm.CartItems.ToList(), i => i.Selected = true);

        /// <summary>
        /// Deselect One clears only the first checked line of the row.
        /// </summary>
        private void deselectOneToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => i.Selected).Take(1).ToList(), i => i.Selected = false);

        private void deselectRowToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems(), i => i.Selected = false);

        private void deselectAllToolStripMenuItem1_Click(object sender, EventArgs e) => SetFlag(_vm.CartItems.ToList(), i => i.Selected = false);

        /// <summary>
        /// The One variants act on the first line of the row that can take the change. In a row of
        /// three where the first line is picked up, Set One picks up the second.
        /// </summary>
        private void setOneToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => !i.PickedUp).Take(1).ToList(), i => SetPickedUp(i, true));

        private void setRowToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems(), i => SetPickedUp(i, true));

        private void pickupSelectedToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(CheckedItems(), i => SetPickedUp(i, true));

        private void unsetOneToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => i.PickedUp).Take(1).ToList(), i => SetPickedUp(i, false));

        private void unsetRowToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems(), i => SetPickedUp(i, false));

        /// <summary>
        /// Special order is never set on picked-up lines, and the whole-cart variant also skips
        /// returns.
        /// </summary>
        private void setOneSPORDToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => !i.IsSpecialOrder && !i.PickedUp).Take(1).ToList(), i => i.IsSpecialOrder = true);

        private void setSPORDToRowToolStripMenuItem1_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => !i.PickedUp).ToList(), i => i.IsSpecialOrder = true);

        private void setAllSpecialOrderToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(_vm.CartItems.Where(i => !i.PickedUp && !i.IsReturnItem).ToList(), i => i.IsSpecialOrder = true);

        private void setSelectedSpecialOrderToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(CheckedItems().Where(i => !i.PickedUp).ToList(), i => i.IsSpecialOrder = true);

        /// <summary>
        /// Removing special order leaves received lines as they are.
        /// </summary>
        private void removeOneSpecialOrderToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => i.IsSpecialOrder && !i.Received).Take(1).ToList(), i => i.IsSpecialOrder = false);

        private void removeSpecialOrderOnRowToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems().Where(i => !i.Received).ToList(), i => i.IsSpecialOrder = false);

        private void unsetSpecialOrderOnAllToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(_vm.CartItems.Where(i => !i.Received).ToList(), i => i.IsSpecialOrder = false);

        /// <summary>
        /// The lines go onto a new open work order for the customer; the sales order is saved first
        /// so the work order can point at its lines.
        /// </summary>
        private void sendSelectedToNewWorkorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lines already on a work order are left out, so this path never sends a line twice.
            var items = GetSelectedBasedOnPrefrence().Where(i => !i.OnWorkOrder).ToList();
            // The customer check comes before the save, so a missing customer leaves the cart
            // unsaved.
            if (_vm.SelectedCustomer == null || _vm.SelectedCustomer.IsNullEntity)
            {
                XtraMessageBox.Show("You must set a customer before assigning items to a Work Order");
                return;
            }
            // Nothing happens when no lines qualify or the save fails; the saved transaction's Id
            // goes on the work order below.
            if (items.Count == 0 || !SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            var wo = WorkOrder.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, LoggingService.Instance, gpm.ExCoreInfo);
            wo.WorkOrderStatus = "OPEN";
            wo.CreatedBy = gpm.Employee.EmployeeId;
            wo.CustomerCode = _vm.SelectedCustomer.CustomerCode;
            wo.WorkOrderNum = WorkOrderUtils.GetWorkOrderNum(gpm.PersistenceManager, gpm.InvGroupId, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.ExCoreInfo);
            wo.TransactionId = _vm.Transaction.Id;
            wo.StartDate = DateTime.Now;
            // A customer whose exemption is unset counts as not exempt.
            wo.IsTaxExempt = _vm.SelectedCustomer.IsTaxExempt ?? false;
            wo.Notes = string.Empty;
            wo.Origin = (byte)WorkOrderOriginEnum.SalesOrderScreen;
            SendLinesToWorkOrder(wo, items);
        }

        private void sendSelectedToExistingWorkOrderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var items = GetSelectedBasedOnPrefrence().Where(i => !i.OnWorkOrder).ToList();
            if (items.Count == 0 || !SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                return;
            }
            // The work order is chosen from those already on this transaction; a cancelled choice
            // sends nothing.
            using (var form = new ViewWorkOrdersOnTransaction(_vm.Transaction.Id))
            {
                if (form.ShowDialog() == DialogResult.OK && form.ResultingWorkOrder != null)
                {
                    SendLinesToWorkOrder(form.ResultingWorkOrder, items);
                }
            }
        }

        private void SendLinesToWorkOrder(WorkOrder wo, List<CartItemViewModel> items)
        {
            // The work order and its new details go in one save, so a new order with two lines
            // saves three entities.
            var entities = new EntityList<Entity> { wo };
            foreach (var item in items)
            {
                entities.Add(WorkOrderUtils.CreateWorkOrderDetail(GlobalPM.Instance, wo.Id, item));
                // Cart lines get the order's number and flag, so they are skipped by later sends.
                item.OnWorkOrder = true;
                item.WorkOrderNumber = wo.WorkOrderNum;
            }
            GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            pivotCartItems_RefreshData();
        }

        private void removeFromWorkOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var items = GetSelectedBasedOnPrefrence().Where(i => i.OnWorkOrder).ToList();
            if (items.Count == 0)
            {
                return;
            }
            // The work order details are found through the cart lines' TransactionDetailId.
            var details = WorkOrderUtils.GetWorkOrderDetailsByTransactionDetailIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(),
                items.Select(i => i.TransactionDetailId).ToList(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            var entities = new EntityList<Entity>();
            // Each transaction line is unlinked and its work order detail deleted, and both go
            // into one save; the loop walks a list copy of the details.
            foreach (var detail in details.ToList())
            {
                detail.TransactionDetail.WorkOrderId = null;
                detail.TransactionDetail.OnWorkOrder = false;
                entities.Add(detail.TransactionDetail);
                detail.Delete();
                entities.Add(detail);
            }
            GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // The cart lines are updated to match and the grid refreshed.
            SetFlag(items, i => { i.OnWorkOrder = false; i.WorkOrderNumber = string.Empty; });
        }

        private void viewWorkOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnViewWorkOrders_Click(sender, e);
        }

        private void assignCustomerToOneToolStripMenuItem_Click(object sender, EventArgs e) => AssignLineCustomer(OneItem());

        private void assignCustomerToRowToolStripMenuItem_Click(object sender, EventArgs e) => AssignLineCustomer(GetSelectedItems());

        private void assignCustomerToSelectedToolStripMenuItem_Click(object sender, EventArgs e) => AssignLineCustomer(CheckedItems());

        private void clearOneToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(OneItem(), ClearLineCustomer);

        private void clearRowToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(GetSelectedItems(), ClearLineCustomer);

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e) => SetFlag(_vm.CartItems.ToList(), ClearLineCustomer);

        private void AssignLineCustomer(List<CartItemViewModel> items)
        {
            if (items.Count == 0)
            {
                return;
            }
            // One prompt serves all the given lines; a cancel or a null entity changes nothing.
            using (var prompt = new SelectCustomerPrompt())
            {
                if (prompt.ShowDialog() == DialogResult.OK && prompt.Customer != null && !prompt.Customer.IsNullEntity)
                {
                    var customer = prompt.Customer;
                    SetFlag(items, i =>
                    {
                        i.LineItemCustomerCode = customer.CustomerCode;
                        i.LineItemCustomerName = customer.FullName;
                        i.LineItemCustomerPhone = customer.Phone;
                    });
                }
            }
        }

        private void ClearLineCustomer(CartItemViewModel item)
        {
            // Clearing sets the code to null and the name and phone to empty text.
            item.LineItemCustomerCode = null;
            item.LineItemCustomerName = string.Empty;
            item.LineItemCustomerPhone = string.Empty;
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e) => PrintPickTicket();

        private void printSelectedToolStripMenuItem1_Click(object sender, EventArgs e) => PrintLines(CheckedItems());

        private void printPickedUpToolStripMenuItem_Click(object sender, EventArgs e) => PrintLines(_vm.CartItems.Where(i => i.PickedUp).ToList());

        private void printSpecialOrderToolStripMenuItem_Click(object sender, EventArgs e) => PrintLines(_vm.CartItems.Where(i => i.IsSpecialOrder).ToList());

        /// <summary>
        /// Prints a pick ticket holding only the lines given.
        /// </summary>
        private void PrintLines(List<CartItemViewModel> items)
        {
            // Lines are matched to stored rows by TransactionDetailId, so the cart is saved first;
            // an empty list or a failed save prints nothing.
            if (items.Count == 0 || !SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                return;
            }
            using (var ws = new viewTransactionFullDetailService())
            {
                var ids = items.Select(i => i.TransactionDetailId).ToList();
                // All detail rows of the transaction are read, and only those for the given lines
                // are kept.
                var results = ws.GetByTransactionIdList(GlobalPM.Instance.PersistenceManager, new List<long>() { _vm.Transaction.Id }, true, LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo).Where(r => ids.Contains(r.TransactionDetailId)).ToList();
                var printerLayout = GlobalPM.Instance.GetPrinterLayoutByTransactionType(_vm.Transaction.TransactionTypeId);
                // A detailed, non-summary view model is built for the pick ticket.
                var transaction = new TransactionViewModel(results.FirstOrDefault(), results, GlobalPM.Instance.CurrentCashier.UserName, printerLayout, isSummary: false, showDetail: true);
                ReceiptPrinterTools.PrintPickTicket(new List<TransactionViewModel> { transaction }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void assignSalesPersonToolStripMenuItem_Click(object sender, EventArgs e) => PromptSalesPerson(OneItem());

        private void assignSPToRowToolStripMenuItem_Click(object sender, EventArgs e) => PromptSalesPerson(GetSelectedItems());

        private void assignSPToAllToolStripMenuItem_Click(object sender, EventArgs e) => PromptSalesPerson(_vm.CartItems.ToList());

        private void clearSPOneToolStripMenuItem1_Click(object sender, EventArgs e) => ClearSalesPerson(OneItem());

        private void clearSPRowToolStripMenuItem1_Click(object sender, EventArgs e) => ClearSalesPerson(GetSelectedItems());

        private void clearSPAllToolStripMenuItem1_Click(object sender, EventArgs e) => ClearSalesPerson(_vm.CartItems.ToList());

        private void PromptSalesPerson(List<CartItemViewModel> items)
        {
            using (var prompt = new EmployeeSearchPrompt())
            {
                if (prompt.ShowDialog() == DialogResult.OK && prompt.SearchResult != null)
                {
                    AssignSalesPerson(items, prompt.SearchResult);
                }
            }
        }

        /// <summary>
        /// The employee becomes the only commissioned sales person on the lines that pay
        /// commission; spiffs follow the employee.
        /// </summary>
        private void AssignSalesPerson(List<CartItemViewModel> items, EmployeeBaseViewModel employee)
        {
            // The search result is matched to the global employee list by id; an unknown employee
            // changes nothing.
            var emp = GlobalPM.Instance.Employees.FirstOrDefault(i => i.EmployeeId == employee.EmployeeId);
            if (emp != null)
            {
                AssignSalesPerson(items, emp);
            }
        }

        private void AssignSalesPerson(List<CartItemViewModel> items, Employee emp)
        {
            // The employee's rate is used when above 0, else the company default, so a rate of 0
            // falls back to DefaultCommissionRate.
            var rate = emp.CommissionRate > 0 ? emp.CommissionRate : GlobalPM.Instance.CompanyInfo.DefaultCommissionRate;
            var removed = new List<CommissionViewModel>();
            // Only lines that pay commission or carry a spiff are touched, and a non-commission
            // line with a spiff gets only the spiff.
            SetFlag(items.Where(i => !i.NonCommission || i.SpiffAmount > 0).ToList(), item =>
            {
                // The commission is replaced only when commissions are enabled, the line pays them
                // and the employee takes them. The old ones go into removed so their stored
                // records can be deleted after the loop.
                if (GlobalPM.Instance.EnableCommissions && !item.NonCommission && emp.CommissionEnabled)
                {
                    removed.AddRange(item.Commissions);
                    item.Commissions.Clear();
                    item.Commissions.Add(new CommissionViewModel(emp, rate, item.ProductId, item.PriceAfterDiscount, 1.0m, item.Quantity));
                    item.CommEmployee = emp.UserName;
                }
                if (item.SpiffAmount > 0)
                {
                    item.Spiffs.Clear();
                    // Any earlier spiff is replaced by one for this employee at the line's spiff
                    // amount.
                    item.Spiffs.Add(new SpiffViewModel() { EmployeeId = emp.EmployeeId, SpiffAmount = item.SpiffAmount });
                }
            });
            // Deletes the commission records of the replaced commissions, after all lines are
            // updated.
            DeleteCommissionRecords(removed);
        }

        private void ClearSalesPerson(List<CartItemViewModel> items)
        {
            // The commissions are gathered before the lists are cleared, since clearing would lose
            // them.
            var removed = items.SelectMany(i => i.Commissions).ToList();
            SetFlag(items, i =>
            {
                i.Commissions.Clear();
                i.CommEmployee = string.Empty;
            });
            DeleteCommissionRecords(removed);
        }

        private void updateThisProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = GetSelectedItems().FirstOrDefault();
            if (item == null)
            {
                return;
            }
            // The product is loaded by id for the editor; the cart line itself is not changed
            // here.
            var product = EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), item.ProductId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            using (var form = new AddProduct(product))
            {
                form.ShowDialog();
            }
        }

        private void createAndAddProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddNewProduct();
        }

        private void viewProductImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = GetSelectedItems().FirstOrDefault();
            var product = item == null ? null : EntityTools.GetProductById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), item.ProductId, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // A missing line, a missing product or an empty image URL shows a message instead.
            if (product == null || string.IsNullOrWhiteSpace(product.PrimaryImageUrl))
            {
                XtraMessageBox.Show("This product has no image.");
                return;
            }
            // The image is fetched from the product's URL and shown zoomed to fit a 600 by 600
            // dialog titled with the line's description.
            using (var form = new XtraForm { Text = item.Description, Size = new Size(600, 600), StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = RT_CoreUi.AWS.AWSImageTools.GetImageFromUrl(product.PrimaryImageUrl) });
                form.ShowDialog();
            }
        }
        #endregion
    }
}
