/*
 * Part of the estimate screen that runs the cart, the estimate transaction and the side panels.
 * Each cart line is a SimpleCartItemViewModel holding its TransactionDetail entities: one per
 * unit, or a single one for unit-of-measure lines. _transaction is an Estimate-type transaction
 * that SaveTransaction stores with status Held, together with its new and changed details.
 * ResetForNext removes whatever was never saved from the persistence manager cache and starts a
 * fresh transaction. While it runs, the _resetForNext flag stops SetCustomerInUI from repricing
 * the lines. Lookups, saves, recalls and printing run on BackgroundWorkers that disable the UI and
 * re-enable it in their completed handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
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
using POS2_5.EpsClasses;
using POS2_5.HeldTransactionScreens;
using POS2_5.Prompts;
using POS2_5.Reporting;
using POS2_5.UserControls;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;

namespace POS2_5.Sales
{
    public partial class EstimateScreen
    {
        /// <summary>
        /// Estimates are saved as held transactions of the estimate type, so the recall form finds
        /// them.
        /// </summary>
        private const string EstimateStatus = "Held";

        #region Load and layout
        /// <summary>
        /// ResetForNext runs first, so a transaction and an empty cart exist before anything else.
        /// A transaction id passed in at open is recalled in the background, and the recall's
        /// completed handler re-enables the UI.
        /// </summary>
        private void EstimateScreen_Load(object sender, EventArgs e)
        {
            ResetForNext();
            SetCashierInUI();
            refreshCountsTimer.Start();
            bgwLoadEmployees.RunWorkerAsync();
            if (_initialLoadTransactionId > 0)
            {
                progressStatus.Show();
                EnableUI(false);
                bgwRecallTransaction.RunWorkerAsync(_initialLoadTransactionId);
            }
            FocusBarcode();
        }

        /// <summary>
        /// The cart takes two thirds of the width, the customer and product pages the rest.
        /// </summary>
        internal void ResizeSplitters()
        {
            // Integer arithmetic: a 1200-pixel wide container puts the splitter at 800.
            splitContainerControl1.SplitterPosition = splitContainerControl1.Width * 2 / 3;
        }

        private void splitContainerControl1_SplitterPositionChanged(object sender, EventArgs e)
        {
            FocusBarcode();
        }

        private void tablePanel8_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the cashier labels and works out how long the cashier has been clocked in, using
        /// the clock-in time of their last timecard.
        /// </summary>
        private void SetCashierInUI()
        {
            var cashier = GlobalPM.Instance.CurrentCashier;
            lblCashierName.Text = cashier.UserName;
            btnCashier.Text = "Cashier (" + cashier.UserName + ")";
            lblSecurityGroup.Text = cashier.SecurityGroup?.GroupName;
            lblYouAre.Text = "You are Clocked-" + (cashier.IsClockedIn ? " In" : " Out");
            btnClockInOut.Text = "Clock " + (cashier.IsClockedIn ? " Out" : " In");
            _currentTimecard = EntityTools.GetEmployeeLastTimecard(GlobalPM.Instance.PersistenceManager, cashier.EmployeeId, GlobalPM.Instance.GetQueryStrategy(),
                LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            // Clocked in at 9:00 and loaded at 11:30 gives 2:30. Without a clock-in or a timecard
            // the span is zero.
            _clockedInTimeSpan = cashier.IsClockedIn && _currentTimecard != null && !_currentTimecard.IsNullEntity
                ? DateTime.Now - _currentTimecard.ClockInDateTime
                : TimeSpan.Zero;
            if (cashier.IsClockedIn)
            {
                timerClockedIn.Start();
            }
        }

        /// <summary>
        /// The company setting POSShowBarcodeSearch decides whether the barcode box or the product
        /// search gets the focus.
        /// </summary>
        private void FocusBarcode()
        {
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
            // Disabled while a background save or recall runs, so the cart cannot change
            // underneath it.
            foreach (var control in new Control[] { btnTender, txtBarcode, asyncProductSearch1, gcItems, navBarControl1, tblCashier, customerInfo1 })
            {
                control.Enabled = enabled;
            }
        }
        #endregion

        #region Cart
        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a lookup, and not while the barcode worker is busy.
            // SuppressKeyPress keeps the Enter key out of the text box.
            if (e.KeyCode != Keys.Enter || bgwBarcodeSearch.IsBusy)
            {
                return;
            }
            e.SuppressKeyPress = true;
            var barcode = txtBarcode.Text?.Trim();
            if (string.IsNullOrEmpty(barcode))
            {
                return;
            }
            // The lookup runs synchronously on the UI thread, by store and barcode.
            using (var service = new procStoreBarcodeSearchService())
            {
                var dto = new procStoreBarcodeSearchSearchDTO { InvGroupId = GlobalPM.Instance.InvGroupId, Barcode = barcode };
                var product = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
                txtBarcode.Text = string.Empty;
                // An unknown barcode and an inactive product both beep, with different messages.
                // The box is cleared first, so the next scan starts empty.
                if (product == null || product.IsNullEntity || product.ProductInactive)
                {
                    Console.Beep(_frequency, _duration);
                    XtraMessageBox.Show(product == null || product.IsNullEntity ? "Product not found." : "This product is not carried by this store.");
                }
                else
                {
                    AddItemToCart(product.ProductId, 1M);
                }
            }
            FocusBarcode();
        }

        private void AsyncProductSearch1_ProductSelected(long productId)
        {
            AddItemToCart(productId, 1M);
            FocusBarcode();
        }

        private void AsyncProductSearch1_ClearBarcode()
        {
            txtBarcode.Text = string.Empty;
            FocusBarcode();
        }

        /// <summary>
        /// Adds the product to the estimate: one transaction detail per unit, on the existing line
        /// of the same product when there is one. An estimate takes no stock, so on-hand is not
        /// checked.
        /// </summary>
        private void AddItemToCart(long productId, decimal quantity)
        {
            try
            {
                var gpm = GlobalPM.Instance;
                var product = EntityTools.GetViewCompanyProductSearch(gpm.PersistenceManager, gpm.GetQueryStrategy(), new List<long> { productId })?.FirstOrDefault();
                if (product == null || product.IsNullEntity)
                {
                    XtraMessageBox.Show("Product lookup failed.");
                    return;
                }
                // A scan is merged into an existing line only when that line is a plain one.
                // Return, unit-of-measure, serial-tracked, variable-price and gift card lines
                // always get a new line.
                var item = _vm.CartItems.FirstOrDefault(i => i.Id == productId && !i.IsReturnItem && !i.IsUOM && !i.EnforceSN && !i.IsVariablePrice && !i.IsGiftCard);
                var isNew = item == null;
                if (isNew)
                {
                    // A new line carries the store quantity. When CheckUOMAndVarPrice returns
                    // false, the method returns before any detail is made, and the totals are not
                    // recalculated.
                    item = new SimpleCartItemViewModel(gpm.CompanySettings, product, EntityTools.GetViewInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), productId, gpm.InvGroupId));
                    var invtc = _vm.GetInvGroupTaxCategory(item.CategoryCode);
                    if (!CartItemUtilities.CheckUOMAndVarPrice(item, invtc, _vm.SubTotal, 1m))
                    {
                        return;
                    }
                    // A null customer counts as not tax exempt, so taxable items get rates unless
                    // the chosen customer is exempt.
                    if (item.IsTaxable && _vm.SelectedCustomer?.IsTaxExempt != true)
                    {
                        item.SetTaxRates(_vm.SelectedCustomer, gpm.CurrentLocationTaxRate, invtc);
                    }
                }
                // A unit-of-measure line always gets a single detail. Other lines get one detail
                // per unit, so adding 3 makes three details of quantity 1 each. A fractional 2.5
                // makes three details, because the loop runs while i is below 2.5.
                if (item.IsUOM)
                {
                    CreateTransactionDetail(item);
                }
                else
                {
                    for (int i = 0; i < quantity; i++)
                    {
                        CreateTransactionDetail(item);
                    }
                    // A merged add increases the line: a line at 2 plus 1 becomes 3.
                    item.Quantity = isNew ? quantity : item.Quantity + quantity;
                }
                // LastQuantity is kept equal to Quantity after every add.
                item.LastQuantity = item.Quantity;
                if (isNew)
                {
                    _vm.CartItems.Add(item);
                }
                CreateTransactionAudit($"{gpm.CurrentCashier.UserName} Added {quantity} {item.SkuExtended} {item.FullProductDescription}");
                SetProductDetails(item);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            // Reached after success or after a logged exception. The early returns inside the try
            // skip it.
            RecalculateTotals();
            gvItems.RefreshData();
        }

        private void CreateTransactionDetail(SimpleCartItemViewModel item)
        {
            var gpm = GlobalPM.Instance;
            // The detail belongs to the current _transaction and copies the line's tax rates as
            // they are at this moment.
            var td = TransactionDetail.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, _transaction.Id,
                item.StateTaxRate, item.CountyTaxRate, item.CityTaxRate, item.SpecialTaxRate, item.FoodTaxRate, item.TobaccoTaxRate, item.SupplementalTaxRate,
                LoggingService.Instance, gpm.LoggingLevel);
            td.ProductId = item.Id;
            td.CatalogPrice = item.CatalogPrice;
            td.OrigPrice = item.CatalogPrice;
            // A unit-of-measure detail carries the measured amount. Any other detail stands for
            // exactly one unit.
            if (item.IsUOM)
            {
                td.UOMQty = item.UOMQty;
            }
            else
            {
                td.Quantity = 1;
            }
            // The tax is stored as a positive figure, so -0.50 becomes 0.50.
            td.Tax = Math.Abs(item.Tax);
            td.UnitPrice = item.PriceAfterDiscount;
            td.WorkstationId = gpm.Workstation.WorkstationId;
            // Marks the line as having details, then links the new detail to it.
            item.IsNew = false;
            item.AddTransactionDetail(new List<TransactionDetail> { td });
        }

        private void SetProductDetails(SimpleCartItemViewModel item)
        {
            // A null item blanks every label, shows a store quantity of 0 and clears the image.
            lblDescription.Text = "Description: " + item?.Description;
            lblDescription2.Text = "Description2: " + item?.Description2;
            lblDescription3.Text = "Description3: " + item?.Description3;
            lblDescription4.Text = "Description4: " + item?.Description4;
            lblColor.Text = "Color: " + item?.Color;
            lblSize1.Text = "Size1: " + item?.Size1;
            lblSize2.Text = "Size2: " + item?.Size2;
            lblDepartment.Text = "Department: " + item?.Department;
            lblCategory.Text = "Category: " + item?.Category;
            lblSubCategory.Text = "SubCategory: " + item?.Subcategory;
            lblStoreQty.Text = $"Store Quantity: {item?.StoreQuantity ?? 0}";
            webBrowser1.DocumentText = RT_CoreUi.AWS.AWSImageTools.BuildHTMLScalableImg(item?.PrimaryImage ?? string.Empty);
        }

        private SimpleCartItemViewModel FocusedCartItem()
        {
            // Maps the focused grid row to its index in CartItems. No focused row, or an index out
            // of range, gives null.
            var index = gvItems.GetFocusedDataSourceRowIndex();
            return index >= 0 && index < _vm.CartItems.Count ? _vm.CartItems[index] : null;
        }

        private void RecalculateTotals()
        {
            try
            {
                // The subtotal sums each line's extended price. The before-discount subtotal and
                // total discounts scale per-unit values by quantity: a price of 10 with a discount
                // of 1 on 2 units gives 20 before discounts and 2 of discounts.
                _vm.SubTotal = _vm.CartItems.Sum(i => i.PriceExt);
                _vm.SubtotalBeforeDiscounts = _vm.CartItems.Sum(i => i.Price * i.Quantity);
                _vm.TotalTax = _vm.CartItems.Sum(i => i.Tax);
                _vm.TotalDiscounts = _vm.CartItems.Sum(i => i.DiscountAmount * i.Quantity);
                lblSubtotal.Text = $"{_vm.SubTotal:C}";
                lblTaxes.Text = $"{_vm.TotalTax:C}";
                lblTotalDiscounts.Text = $"{_vm.TotalDiscounts:C}";
                lblQTY.Text = $"{_vm.TotalQty}";
                lblNonCash.Text = $"{_vm.NonCashTotal:C}";
                // The non-cash figure and its label are shown only when cash advantage is enabled.
                lblNonCash.Visible = lblNonCashLabel.Visible = GlobalPM.Instance.CashAdvantageEnabled;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Puts a discount on the line: a percentage (as a fraction) of its price, or an amount no
        /// larger than the price.
        /// </summary>
        private void ApplyDiscountResult(SimpleCartItemViewModel item, DiscountPromptResult result)
        {
            // Non-discountable lines, return lines and lines priced zero or below are left
            // untouched.
            if (item == null || item.IsNonDiscount || item.IsReturnItem || item.Price <= 0)
            {
                return;
            }
            // A percent comes in as a fraction and is truncated to cents: 19.99 at 0.15 gives
            // 2.9985, which becomes 2.99. An amount is capped at the price, so 25 off 19.99 gives
            // 19.99.
            var amount = result.IsPercent ? RT2_5.Models.Utilities.DecimalTools.Truncate(item.Price * result.SelectedDiscount, 2) : Math.Min(result.SelectedDiscount, item.Price);
            item.DiscountAmount = amount;
            // Stores the effective fraction, truncated to six places: 2.99 on 19.99 gives
            // 0.149574.
            item.DiscountPercent = RT2_5.Models.Utilities.DecimalTools.Truncate(amount / item.Price, 6);
            item.DiscountReason = "Discount";
            // Taxes are recomputed on the discounted price before the details are updated.
            item.SetTaxRates(_vm.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
            item.SetOrUpdateEntityFields();
        }

        private void hyperlinkDiscount_Click(object sender, EventArgs e)
        {
            var focused = FocusedCartItem();
            if (focused == null)
            {
                return;
            }
            using (var prompt = new DiscountPrompt(true))
            {
                if (prompt.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                var result = prompt.Result;
                // "Apply to all" covers every line, "Selected" covers the checked lines, and
                // otherwise only the focused line. A focused line is needed even for "Apply to
                // all".
                var items = result.ApplyToAll ? _vm.CartItems.ToList()
                    : result.Selected ? _vm.CartItems.Where(i => i.Selected).ToList()
                    : new List<SimpleCartItemViewModel> { focused };
                foreach (var item in items)
                {
                    ApplyDiscountResult(item, result);
                }
            }
            RecalculateTotals();
            gvItems.RefreshData();
            FocusBarcode();
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {
            hyperlinkDiscount_Click(sender, e);
        }

        /// <summary>
        /// A coupon code typed in takes the store's coupon of that code off the focused line.
        /// </summary>
        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            // Taxes and totals are redone only when ApplyCoupon reports that a coupon was applied.
            if (SalesOrderScreen.ApplyCoupon(item, _vm.CouponsAppliedList))
            {
                item.SetTaxRates(_vm.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
                item.SetOrUpdateEntityFields();
                RecalculateTotals();
                gvItems.RefreshData();
            }
            FocusBarcode();
        }

        private void hyperlinkNote_Click(object sender, EventArgs e)
        {
            // Shares the grid's note editor, then refreshes so the new note shows.
            repositoryItemMemoEdit1_DoubleClick(sender, e);
            gvItems.RefreshData();
        }

        private void repositoryItemNotes_DoubleClick(object sender, EventArgs e)
        {
            repositoryItemMemoEdit1_DoubleClick(sender, e);
        }

        private void gcItems_Click(object sender, EventArgs e)
        {
            // With no focused line, the details panel is blanked.
            SetProductDetails(FocusedCartItem());
        }

        private void gcItems_DoubleClick(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            if (item != null)
            {
                // A double-click shows the line's details and switches to the products page.
                SetProductDetails(item);
                ShowPage(tabPageProducts, null);
            }
        }

        /// <summary>
        /// Return lines keep their price, quantity and discounts.
        /// </summary>
        private void gvItems_ShowingEditor(object sender, CancelEventArgs e)
        {
            var item = FocusedCartItem();
            // There is no editor without a focused line. Return lines can edit only their notes
            // column.
            e.Cancel = item == null || (item.IsReturnItem && gvItems.FocusedColumn != colNotes);
        }

        private void gvItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var item = FocusedCartItem();
            if (item != null)
            {
                item.SetOrUpdateEntityFields();
            }
            RecalculateTotals();
        }

        private void repositoryItemPrice_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var item = FocusedCartItem();
            // Price edits are refused unless the employee holds POS_CAN_CHANGE_SALE_PRICE.
            e.Cancel = item == null || !GlobalPM.Instance.EmployeeHasPermission("POS_CAN_CHANGE_SALE_PRICE");
        }

        private void repositoryItemPrice_EditValueChanged(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            // Values that are not numbers, and negative prices, are ignored. An accepted price is
            // written to the details and audited.
            if (item != null && decimal.TryParse((sender as BaseEdit)?.EditValue?.ToString(), out var price) && price >= 0)
            {
                item.Price = price;
                item.SetOrUpdateEntityFields();
                CreateTransactionAudit($"Price of {item.SkuExtended} set to {price:C}");
            }
            // PostEditor commits the cell before the totals are recomputed.
            gvItems.PostEditor();
            RecalculateTotals();
            gvItems.RefreshData();
        }

        /// <summary>
        /// Unit-of-measure lines and lines with serial numbers keep their quantity in the grid.
        /// </summary>
        private void repositoryItemQuantity_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var item = FocusedCartItem();
            // Refused when there is no line, when the line is serial-tracked, or when the new
            // value parses to zero or less. Text that is not a number passes here and is then
            // ignored by the changed handler.
            e.Cancel = item == null || item.EnforceSN || (decimal.TryParse(e.NewValue?.ToString(), out var qty) && qty <= 0);
        }

        /// <summary>
        /// A larger quantity adds details for the new units; a smaller one removes the last ones.
        /// </summary>
        private void repositoryItemQuantity_EditValueChanged(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            if (item == null || !decimal.TryParse((sender as BaseEdit)?.EditValue?.ToString(), out var qty) || qty <= 0)
            {
                return;
            }
            // A unit-of-measure line takes the value as its measured amount and keeps its single
            // detail.
            if (item.IsUOM)
            {
                item.UOMQty = qty;
                item.SetOrUpdateEntityFields();
            }
            else if (qty > item.Quantity)
            {
                // A larger quantity goes through AddItemToCart with the difference, so 2 to 5 adds
                // 3. That call already recalculates and refreshes, so this method returns straight
                // away.
                AddItemToCart(item.Id, qty - item.Quantity);
                return;
            }
            else
            {
                // A smaller quantity keeps the first whole units and removes the rest: 5 to 2
                // removes the last three details. 2.5 keeps two details while Quantity reads 2.5.
                foreach (var detail in item.TransactionDetails.Skip((int)qty).ToList())
                {
                    item.TransactionDetails.Remove(detail);
                    RemoveDetail(detail);
                }
                item.Quantity = item.LastQuantity = qty;
                item.SetOrUpdateEntityFields();
            }
            gvItems.PostEditor();
            RecalculateTotals();
            gvItems.RefreshData();
        }

        private static void RemoveDetail(TransactionDetail detail)
        {
            // A detail never saved is simply removed from the cache. A saved one is marked deleted
            // instead.
            if (detail.RowState == DataRowState.Added)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(new List<Entity> { detail });
            }
            else
            {
                detail.Delete();
            }
        }

        /// <summary>
        /// The remove button of the cart line.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick_1(object sender, ButtonPressedEventArgs e)
        {
            var item = FocusedCartItem();
            // Nothing happens without a focused line, or when AllowRemoval refuses.
            if (item == null || !AllowRemoval(item))
            {
                return;
            }
            // Copied with ToList, so the line's own list is not walked while its details are
            // removed.
            foreach (var detail in item.TransactionDetails.ToList())
            {
                RemoveDetail(detail);
            }
            _vm.CartItems.Remove(item);
            CreateTransactionAudit($"{GlobalPM.Instance.CurrentCashier.UserName} Removed {item.SkuExtended} {item.FullProductDescription}");
            RecalculateTotals();
            gvItems.RefreshData();
            FocusBarcode();
        }

        private void repoLineItemCustomer_EditValueChanged(object sender, EventArgs e)
        {
            var item = FocusedCartItem();
            if (item != null)
            {
                // Any edit value that is not a long, including a cleared one, sets the line
                // customer to null.
                item.LineItemCustomerCode = (sender as BaseEdit)?.EditValue as long?;
                item.SetOrUpdateEntityFields();
            }
        }

        private void repoLineItemCustomer_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Commits the picked customer when the drop-down closes.
            gvItems.PostEditor();
            gvItems.RefreshData();
        }
        #endregion

        #region Transaction
        private void CreateTransaction()
        {
            var gpm = GlobalPM.Instance;
            // The new transaction starts as "Open" of the Estimate type. It gets a number only on
            // its first save, so the number label is cleared.
            _transaction = Transaction.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroup, gpm.Workstation, gpm.Employee, gpm.CurrentCashier,
                "Open", (long)POS_TransactionTypeEnums.Estimate, string.Empty);
            _transaction.CustomerCode = _vm.SelectedCustomer?.CustomerCode;
            lblTransactionNum.Text = string.Empty;
        }

        /// <summary>
        /// Numbers the estimate when new and saves it with its new and changed details.
        /// </summary>
        private bool SaveTransaction(string status)
        {
            var saved = false;
            try
            {
                if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                {
                    // The number is assigned once, on the first save. Later saves keep it.
                    _transaction.TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
                }
                foreach (var item in _vm.CartItems)
                {
                    item.SetOrUpdateEntityFields();
                }
                // Built before the status changes, so the log records the old status and the new
                // one.
                var log = $"{_transaction.TransactionNumber} Status updated from {_transaction.TransactionStatus} to {status}.";
                _transaction.TransactionStatus = status;
                _transaction.Subtotal = _vm.SubTotal;
                _transaction.Taxes = _vm.TotalTax;
                _transaction.Total = _vm.Total;
                _transaction.TotalDiscounts = _vm.TotalDiscounts;
                _transaction.CustomerCode = _vm.SelectedCustomer?.CustomerCode;

                var entities = new EntityList<Entity> { _transaction };
                entities.AddRange(_vm.CartItems.SelectMany(i => i.TransactionDetails).Where(d => d.RowState == DataRowState.Added || d.RowState == DataRowState.Modified).Cast<Entity>());
                // The transaction and its details are saved in a single call.
                var response = GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                saved = response?.SaveResult?.Ok ?? false;
                if (saved)
                {
                    _vm.TransactionCreated = true;
                }
                // Success and failure are both audited with a snapshot. A failure is marked with
                // the error prefix.
                CreateTransactionAudit(saved ? log : "***ERROR DURING SAVE***" + Environment.NewLine + log, true);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            return saved;
        }

        private async Task<bool> SaveTransactionAsync(string status)
        {
            // Runs the same save on a thread-pool thread.
            return await Task.Run(() => SaveTransaction(status));
        }

        private void CreateTransactionAudit(string log, bool recordSnapshot = false)
        {
            var gpm = GlobalPM.Instance;
            // No audit is written without a transaction, or when the company's audit option is 0.
            if (_transaction == null || gpm.CompanySettings.TransactionAuditOption == 0)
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
                WorkOrderNumber = string.Empty,
                WorkstationId = gpm.Workstation.WorkstationId,
            };
            if (recordSnapshot)
            {
                // The snapshot is serialized here, before the background write, so it reflects the
                // transaction as it is now.
                audit.RecoveryJSON = JsonConvert.SerializeObject(new RecoverableTransaction(_transaction, _transaction.TransactionDetails?.ToList(), null, null));
            }
            // Written fire-and-forget: the caller neither waits for the write nor sees whether it
            // failed.
            Task.Run(() => TransactionAuditUtil.CreateTransactionAudit(gpm.PersistenceManager, audit, LoggingService.Instance, gpm.ExCoreInfo));
        }

        /// <summary>
        /// Drops what was never saved and starts a new estimate.
        /// </summary>
        private void ResetForNext()
        {
            // Set while resetting, so SetCustomerInUI does not reprice lines that are about to go.
            _resetForNext = true;
            if (_transaction != null)
            {
                // Only unsaved details, and the transaction if it was never saved, leave the
                // cache. Saved rows stay in the store.
                var added = _vm.CartItems.SelectMany(i => i.TransactionDetails).Where(d => d.RowState == DataRowState.Added).Cast<Entity>().ToList();
                if (_transaction.RowState == DataRowState.Added)
                {
                    added.Add(_transaction);
                }
                // Removal keeps a later save from storing these rows.
                GlobalPM.Instance.PersistenceManager.RemoveEntities(added);
            }
            _vm.Reset();
            CreateTransaction();
            customerInfo1.ResetControl();
            SetCustomerInUI();
            RecalculateTotals();
            gvItems.RefreshData();
            _resetForNext = false;
            FocusBarcode();
        }

        /// <summary>
        /// Left for another screen, a transaction never saved and still empty leaves the cache, as
        /// ResetForNext drops it, so no other save stores it; back on the screen, a new one is made.
        /// </summary>
        private void EstimateScreen_ParentChanged(object sender, EventArgs e)
        {
            // Leaving the screen with an empty transaction that was never saved drops it from the
            // cache. Returning to the screen with a detached transaction makes a new one.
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
        /// An estimate never saved is discarded; a saved one is voided.
        /// </summary>
        private void AbandonTransaction()
        {
            // Only a transaction with an Id above zero is voided, and the abandon is audited only
            // when the void succeeds. The screen resets in every case.
            if (_transaction != null && _transaction.Id > 0 && TransactionUtils.VoidTransaction(_transaction.Id, GlobalPM.Instance.CompanyLabel))
            {
                CreateTransactionAudit(_transaction.TransactionNumber + " Abandoned By " + GlobalPM.Instance.CurrentCashier.UserName);
            }
            ResetForNext();
        }

        /// <summary>
        /// Saves the estimate as held. Leaving the screen holds it without asking.
        /// </summary>
        private void Hold(bool withoutPrompt)
        {
            // An empty cart is never held.
            if (_vm.CartItems.Count == 0)
            {
                return;
            }
            if (!withoutPrompt && XtraMessageBox.Show("Save this estimate?", "Hold", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The screen resets only after a successful save, so a failed save leaves the cart in
            // place.
            if (SaveTransaction(EstimateStatus))
            {
                ResetForNext();
            }
            else
            {
                XtraMessageBox.Show("The estimate was not saved.");
            }
        }

        private void bgwHoldTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The bool result reaches the completed handler.
            e.Result = SaveTransaction(EstimateStatus);
        }

        private void bgwHoldTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            // An error, or a false result, keeps the cart and shows a message.
            if (e.Error == null && e.Result is bool saved && saved)
            {
                XtraMessageBox.Show("Estimate " + _transaction.TransactionNumber + " saved.");
                ResetForNext();
            }
            else
            {
                XtraMessageBox.Show("The estimate was not saved.");
            }
        }

        /// <summary>
        /// SAVE ESTIMATE: the estimate is saved as held, to be recalled, printed or converted.
        /// </summary>
        private void btnTender_Click(object sender, EventArgs e)
        {
            // An empty cart, or a save already running, ignores the click.
            if (_vm.CartItems.Count == 0 || bgwHoldTransaction.IsBusy)
            {
                return;
            }
            progressStatus.Description = "Saving Estimate...";
            progressStatus.Show();
            EnableUI(false);
            bgwHoldTransaction.RunWorkerAsync();
        }

        private void bgwRecallTransaction_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the transaction id, passed in as a long.
            e.Result = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), (long)e.Argument, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// The recalled estimate becomes the current one, its details grouped into cart lines.
        /// </summary>
        private void bgwRecallTransaction_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            var transaction = e.Error == null ? e.Result as Transaction : null;
            if (transaction == null || transaction.IsNullEntity)
            {
                XtraMessageBox.Show("The estimate could not be loaded.");
                return;
            }
            // ResetForNext clears the cart and customer and makes a new transaction, which is then
            // removed because the recalled one replaces it.
            ResetForNext();
            if (_transaction.RowState == DataRowState.Added)
            {
                GlobalPM.Instance.PersistenceManager.RemoveEntities(new List<Entity> { _transaction });
            }
            _transaction = transaction;
            _vm.TransactionCreated = true;
            var gpm = GlobalPM.Instance;
            // Voided details are skipped. The remaining details are grouped by product and unit
            // price, one cart line per group: three details at 9.99 and one at 8.99 of the same
            // product make two lines.
            var details = transaction.TransactionDetails.Where(d => !d.IsVoided).ToList();
            var products = EntityTools.GetViewCompanyProductSearch(gpm.PersistenceManager, gpm.GetQueryStrategy(), details.Select(d => d.ProductId).Distinct().ToList());
            foreach (var group in details.GroupBy(d => new { d.ProductId, d.UnitPrice }))
            {
                var product = products.FirstOrDefault(p => p.Id == group.Key.ProductId);
                // Details whose product the search does not return are left out of the cart.
                if (product == null)
                {
                    continue;
                }
                var item = new SimpleCartItemViewModel(gpm.CompanySettings, product, EntityTools.GetViewInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), product.Id, gpm.InvGroupId));
                item.LoadDetails(group.ToList());
                _vm.CartItems.Add(item);
            }
            if (transaction.Customer != null && !transaction.Customer.IsNullEntity)
            {
                _vm.SelectedCustomer = transaction.Customer;
                SetCustomerInUI();
            }
            lblTransactionNum.Text = transaction.TransactionNumber;
            RecalculateTotals();
            gvItems.RefreshData();
        }

        /// <summary>
        /// The estimate is saved, then handed to the main window to open as a sale or sales order.
        /// </summary>
        private void ConvertEstimate(POS_ScreenChangeEnums target)
        {
            if (_vm.CartItems.Count == 0)
            {
                XtraMessageBox.Show("The estimate is empty.");
                return;
            }
            if (!SaveTransaction(EstimateStatus))
            {
                XtraMessageBox.Show("The estimate was not saved.");
                return;
            }
            // Kept before the reset, which replaces _transaction, so the saved estimate is the one
            // handed on.
            var transaction = _transaction;
            ResetForNext();
            SendMessage?.Invoke(target, transaction);
        }

        private void navConverToSales_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ConvertEstimate(POS_ScreenChangeEnums.EstimateConvertToSale);
        }

        private void navConvertToSalesOrder_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ConvertEstimate(POS_ScreenChangeEnums.EstimateConvertToSalesOrder);
        }

        private void btnPrintCurrent_Click(object sender, EventArgs e)
        {
            // Nothing is printed for an empty cart, or while a print is running.
            if (_vm.CartItems.Count == 0 || bgwPrintCurrent.IsBusy)
            {
                return;
            }
            EnableUI(false);
            progressStatus.Description = "Printing Estimate..";
            progressStatus.Show();
            bgwPrintCurrent.RunWorkerAsync();
        }

        /// <summary>
        /// The estimate is saved first, so it prints by its stored Id.
        /// </summary>
        private void bgwPrintCurrent_DoWork(object sender, DoWorkEventArgs e)
        {
            // Printing happens only when the save succeeds, since the receipt is read back by the
            // saved Id.
            if (SaveTransaction(EstimateStatus))
            {
                EntityServices.Utilities.ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel, "Customer Copy");
            }
        }

        private void bgwPrintCurrent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            EnableUI(true);
            if (e.Error != null)
            {
                // A print error is only logged. The UI is re-enabled either way.
                LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void btnEmailReceipt_Click(object sender, EventArgs e)
        {
            if (_vm.CartItems.Count == 0)
            {
                return;
            }
            // Emailing needs a customer. The estimate is saved first, and sent only when that save
            // succeeds.
            if (_vm.SelectedCustomer == null || _vm.SelectedCustomer.IsNullEntity)
            {
                XtraMessageBox.Show("A Customer is required to email the estimate.");
                return;
            }
            if (SaveTransaction(EstimateStatus))
            {
                ReceiptPrinterTools.EmailReceipt(_transaction.Id, EmailTypeEnum.Estimate, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            FocusBarcode();
        }

        /// <summary>
        /// Logging out leaves the estimate held or abandoned as the cashier chooses.
        /// </summary>
        private void Logout()
        {
            if (_vm.CartItems.Count > 0)
            {
                // Cancelling the prompt stops the logout entirely. Otherwise the estimate is held
                // without asking, or abandoned.
                using (var prompt = new LeaveModernSalesPrompt(_transaction.Id < 0))
                {
                    if (prompt.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    if (prompt.SelectedResult == LeaveModernSalesResultEnum.Hold)
                    {
                        Hold(true);
                    }
                    else
                    {
                        AbandonTransaction();
                    }
                }
            }
            else
            {
                // An empty cart is abandoned, which voids it if it was ever saved.
                AbandonTransaction();
            }
            SendMessage?.Invoke(POS_ScreenChangeEnums.Logout, null);
        }

        /// <summary>
        /// Another cashier signs in through the login screen.
        /// </summary>
        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            // Uses the same logout path, so the current estimate is handled the same way.
            btnLogout_Click(sender, e);
        }
        #endregion

        #region Customer
        private void CustomerInfo1_CustomerSelected(CustomerBaseViewModel customer)
        {
            using (var service = new CustomerService())
            {
                // The full customer entity is reloaded by code, not taken from the picked view
                // model.
                _vm.SelectedCustomer = service.GetById(GlobalPM.Instance.PersistenceManager, customer.CustomerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
            }
            SetCustomerInUI();
            FocusBarcode();
        }

        private void CustomerInfo1_CustomerCleared()
        {
            _vm.SelectedCustomer = null;
            SetCustomerInUI();
            FocusBarcode();
        }

        private void SetCustomerInUI()
        {
            var customer = _vm.SelectedCustomer;
            var hasCustomer = customer != null && !customer.IsNullEntity;
            if (_transaction != null)
            {
                // Keeps the transaction's customer in step, setting null when the customer is
                // cleared.
                _transaction.CustomerCode = hasCustomer ? customer.CustomerCode : (long?)null;
            }
            lblStoreCredit.Text = hasCustomer ? $"{customer.StoreCredit.GetValueOrDefault():C}" : string.Empty;
            // Spending figures and history are cleared now and filled in by the workers below.
            lblLastTwelve.Text = lblLifetime.Text = string.Empty;
            lblCustomerHistTitle.Text = hasCustomer ? customer.FullName : string.Empty;
            _vm.CustomerTransactions.Clear();
            bsCustomerSalesHistory.DataSource = _vm.CustomerTransactions;
            if (!_resetForNext)
            {
                // A different customer can change tax exemption, so every line's rates, details
                // and totals are redone.
                foreach (var item in _vm.CartItems)
                {
                    item.SetTaxRates(customer, GlobalPM.Instance.CurrentLocationTaxRate, _vm.GetInvGroupTaxCategory(item.CategoryCode));
                    item.SetOrUpdateEntityFields();
                }
                RecalculateTotals();
                gvItems.RefreshData();
            }
            if (hasCustomer)
            {
                // A worker already busy is not restarted for this customer.
                if (!bgwGetCustomerSpendingData.IsBusy)
                {
                    bgwGetCustomerSpendingData.RunWorkerAsync(customer.CustomerCode);
                }
                if (!bgwCustomerHistory.IsBusy)
                {
                    bgwCustomerHistory.RunWorkerAsync(customer.CustomerCode);
                }
            }
        }

        private void bgwGetCustomerSpendingData_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(viewCustomerSalesStat));
            query.AddClause(viewCustomerSalesStatDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, (long)e.Argument);
            // At most one statistics row is read for the customer.
            e.Result = GlobalPM.Instance.PersistenceManager.GetEntity<viewCustomerSalesStat>(query, GlobalPM.Instance.GetQueryStrategy());
        }

        private void bgwGetCustomerSpendingData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error or no statistics row, the two labels stay blank.
            if (e.Error == null && e.Result is viewCustomerSalesStat stats && !stats.IsNullEntity)
            {
                lblLastTwelve.Text = $"{stats.LastTwelveMonths:C}";
                lblLifetime.Text = $"{stats.Lifetime:C}";
            }
        }

        /// <summary>
        /// The customer's completed sales, newest first.
        /// </summary>
        private void bgwCustomerHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(Transaction));
            query.AddClause(TransactionDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, (long)e.Argument);
            query.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
            // Keeps the customer's 50 latest completed transactions by EndDate.
            var ids = gpm.PersistenceManager.GetEntities<Transaction>(query, gpm.GetQueryStrategy())
                .OrderByDescending(t => t.EndDate).Take(50).Select(t => t.Id).ToList();
            var history = new List<TransactionViewModel>();
            // With no transactions the detail query is skipped and the list stays empty.
            if (ids.Count > 0)
            {
                using (var service = new viewTransactionFullDetailService())
                {
                    var rows = service.GetByTransactionIdList(gpm.PersistenceManager, ids, true, LoggingService.Instance, gpm.GetQueryStrategy(), gpm.ExCoreInfo);
                    // Flat detail rows are regrouped into one view model per transaction, with
                    // header fields taken from its first row.
                    foreach (var group in rows.GroupBy(r => r.TransactionId))
                    {
                        var first = group.First();
                        history.Add(new TransactionViewModel(first, group.ToList(), first.CashierUserName, gpm.GetPrinterLayoutByTransactionType(first.TransactionTypeId), false, true));
                    }
                }
            }
            e.Result = history;
        }

        private void bgwCustomerHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || !(e.Result is List<TransactionViewModel> history))
            {
                return;
            }
            // The old history is replaced, not merged.
            _vm.CustomerTransactions.Clear();
            foreach (var transaction in history)
            {
                _vm.CustomerTransactions.Add(transaction);
            }
            gvSalesHistory.RefreshData();
        }

        private void gvTransactionDetails_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // The reorder entry is added only to row menus.
                e.Menu.Items.Add(_popupReorderItem);
            }
        }

        private void popupReorderTransaction_Click(object sender, EventArgs e)
        {
            var index = gvSalesHistory.GetFocusedDataSourceRowIndex();
            if (index < 0 || index >= _vm.CustomerTransactions.Count)
            {
                return;
            }
            // Details without a product are skipped. Each unit count is at least 1 and taken as
            // positive: quantities 0.5, -2 and 3 of one product add 1 + 2 + 3 = 6 units.
            foreach (var group in _vm.CustomerTransactions[index].TransactionDetails.Where(d => d.ProductId > 0).GroupBy(d => d.ProductId))
            {
                AddItemToCart(group.Key, group.Sum(d => Math.Max(1, Math.Abs(d.Quantity))));
            }
        }

        private void popupReorderItem_Click(object sender, EventArgs e)
        {
            // Adds one unit of the focused detail's product.
            if ((gcSalesHistory.FocusedView as GridView)?.GetFocusedRow() is TransactionDetailViewModel detail)
            {
                AddItemToCart(detail.ProductId, 1M);
            }
        }

        /// <summary>
        /// An AR payment line for the amount the cashier enters.
        /// </summary>
        private void AddArPayment()
        {
            var input = XtraInputBox.Show("Payment Amount:", "AR Payment", string.Empty);
            // Input that is not a number, or an amount of zero or less, adds nothing.
            if (!decimal.TryParse(input, out var amount) || amount <= 0)
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            // Gets the company's default AR payment product, then adds a line priced at the
            // entered amount.
            var arProduct = TechnicianFunctions.ConfirmDefaultArPaymentProduct(gpm.PersistenceManager, gpm.CompanyCode, gpm.Employee.EmployeeId, gpm.GetQueryStrategy(), LoggingService.Instance, gpm.ExCoreInfo);
            AddLineAtPrice(arProduct.Id, amount);
        }

        /// <summary>
        /// A line of the product at the price given (an AR payment, a gift card issued or reloaded), set up first
        /// by setUp, and the totals recalculated.
        /// </summary>
        private void AddLineAtPrice(long productId, decimal price, Action<SimpleCartItemViewModel> setUp = null)
        {
            AddItemToCart(productId, 1M);
            // The last line of the product: the line AddItemToCart just made, or the plain line it
            // merged into. If the add failed, no line is found and nothing is priced.
            var line = _vm.CartItems.LastOrDefault(i => i.Id == productId);
            if (line != null)
            {
                // The setup runs before the price is set and the details are updated.
                setUp?.Invoke(line);
                line.Price = price;
                line.SetOrUpdateEntityFields();
                RecalculateTotals();
                gvItems.RefreshData();
            }
        }

        private void ProcessPrePaidOptions()
        {
            // Each gift card in the result becomes a line with its own description and card
            // response.
            PrePaidSalesPrompt.ProcessOptions(_transaction?.TransactionNumber, (giftCardId, description, amount, card) =>
            {
                AddLineAtPrice(giftCardId, amount, line =>
                {
                    line.Description = description;
                    line.EpsCardResponse = card;
                });
            });
            FocusBarcode();
        }
        #endregion

        #region Buttons and navigation
        private void btnCashier_Click(object sender, EventArgs e)
        {
            tblCashier.Visible = !tblCashier.Visible;
        }

        private void btnClockInOut_Click(object sender, EventArgs e)
        {
            var gpm = GlobalPM.Instance;
            var cashier = gpm.CurrentCashier;
            // Clocking out stamps the current timecard. Clocking in creates a new timecard and
            // restarts the timer from zero. The cashier and the timecard are saved together.
            if (cashier.IsClockedIn)
            {
                if (_currentTimecard != null && !_currentTimecard.IsNullEntity)
                {
                    _currentTimecard.ClockOutDateTime = DateTime.Now;
                }
                cashier.IsClockedIn = false;
                timerClockedIn.Stop();
            }
            else
            {
                _currentTimecard = Timecard.Create(gpm.PersistenceManager, cashier, gpm.InvGroupId, DateTime.Now, LoggingService.Instance, gpm.ExCoreInfo);
                cashier.IsClockedIn = true;
                _clockedInTimeSpan = TimeSpan.Zero;
                timerClockedIn.Start();
            }
            gpm.SaveEntitesSafely(new EntityList<Entity> { cashier, _currentTimecard }, LoggingService.Instance, gpm.LoggingLevel);
            lblYouAre.Text = "You are Clocked-" + (cashier.IsClockedIn ? " In" : " Out");
            btnClockInOut.Text = "Clock " + (cashier.IsClockedIn ? " Out" : " In");
            FocusBarcode();
        }

        private void btnOpenMenu_Click(object sender, EventArgs e)
        {
            navBarControl1.Visible = !navBarControl1.Visible;
            // The arrow image shows which way the menu toggles next.
            btnOpenMenu.ImageOptions.Image = navBarControl1.Visible ? Properties.Resources.navigate_left2 : Properties.Resources.navigate_right2;
        }

        private void btnOpenDrawer_Click(object sender, EventArgs e)
        {
            CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.Workstation.CashDrawerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
            FocusBarcode();
        }

        private void ShowPage(DevExpress.XtraTab.XtraTabPage page, Control content)
        {
            // A page's control is added once, on first show. Later calls only select the page.
            if (content != null && content.Parent != page)
            {
                content.Dock = DockStyle.Fill;
                page.Controls.Add(content);
            }
            tabControlDock.SelectedTabPage = page;
        }

        private void tabControlDock_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page == tabPageSalesGrid)
            {
                FocusBarcode();
            }
        }

        private void navBarItemSalesScreen_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPage(tabPageSalesGrid, null);
            FocusBarcode();
        }

        private void navViewCompanyCatalog_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Created on first use and reused afterwards, so the page keeps its state.
            _ucProductCatalog = _ucProductCatalog ?? new ViewProductCatalog();
            ShowPage(tabPageProducts, _ucProductCatalog);
        }

        private void navBarItemOtherReports_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucReports = _ucReports ?? new ReportingBaseUserControlV2();
            ShowPage(tabPageReports, _ucReports);
        }

        private void navBarItemDashboard_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucDashboard = _ucDashboard ?? new DashboardClasses.DashboardHome();
            ShowPage(tabPageDashboard, _ucDashboard);
        }

        private void navBarItemStoreInventory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _ucStoreInventory = _ucStoreInventory ?? new AllProductsInStore();
            ShowPage(tabPageStoreInventory, _ucStoreInventory);
        }

        private void navBarItemSalesHistory_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            _transactionList = _transactionList ?? new TransactionList();
            ShowPage(tabPageSalesHistory, _transactionList);
        }

        /// <summary>
        /// A held estimate is recalled into this screen once the current one is empty.
        /// </summary>
        private void navBarItemHeldTransactions_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Recall replaces the cart, so it is refused while the cart has lines.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Save or clear the current estimate first.");
                return;
            }
            using (var form = new HeldTransactions())
            {
                // The recall starts only after OK with a transaction chosen and no recall already
                // running.
                if (form.ShowDialog() == DialogResult.OK && form.ResultingTransaction != null && !bgwRecallTransaction.IsBusy)
                {
                    progressStatus.Show();
                    EnableUI(false);
                    bgwRecallTransaction.RunWorkerAsync(form.ResultingTransaction.Id);
                }
            }
        }

        private void navBarItemUsers_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPage(tabPageEmployees, null);
            // The employee list is reloaded on each visit unless a load is already running.
            if (!bgwLoadEmployees.IsBusy)
            {
                progressPanel1.Show();
                bgwLoadEmployees.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Puts the grid back to the layout it was last saved with.
        /// </summary>
        private void resetLayoutItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Whether the employee can see product cost is passed to the layout load.
            LayoutsManager.LoadSalesScreenLayout(GlobalPM.Instance.PersistenceManager, gvItems, GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"),
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
        #endregion

        #region Drawer, employees and counts
        private void bgwXout_DoWork(object sender, DoWorkEventArgs e)
        {
            // The X-out is built on the worker and printed in the completed handler when no error
            // occurred.
            _xoutData = new ZoutProcessing().BuildXout();
        }

        private void bgwXout_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            if (e.Error == null)
            {
                ReceiptPrinterTools.PrintZout(_xoutData, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwZOut_DoWork(object sender, DoWorkEventArgs e)
        {
            _zoutItem = new ZoutProcessing().RunZout();
        }

        private void bgwZOut_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressStatus.Hide();
            if (e.Error != null)
            {
                // A failed Z-out is reported and nothing is printed.
                XtraMessageBox.Show("The Z-Out failed: " + e.Error.Message);
                return;
            }
            ReceiptPrinterTools.PrintZout(_zoutItem, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        private void bgwLoadEmployees_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(Employee));
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            // Active employees of the company, ordered by last name.
            e.Result = GlobalPM.Instance.PersistenceManager.GetEntities<Employee>(query, GlobalPM.Instance.GetQueryStrategy())
                .OrderBy(emp => emp.LastName).Select(emp => new RT_CoreUi.ViewModels.EmployeeViewModel(emp)).ToList();
        }

        private void bgwLoadEmployees_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Hide();
            if (e.Error == null && e.Result is List<RT_CoreUi.ViewModels.EmployeeViewModel> employees)
            {
                _employees = employees;
                bsEmployees.DataSource = _employees;
                gvEmployees.RefreshData();
            }
        }

        private void bgwGetCashierSalesData_DoWork(object sender, DoWorkEventArgs e)
        {
            var query = new RdbQuery(typeof(viewCashierSalesStat));
            query.AddClause(viewCashierSalesStatDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CurrentCashier.EmployeeId);
            query.AddClause(viewCashierSalesStatDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
            // Stored in _stats, which the completed handler reads.
            _stats = GlobalPM.Instance.PersistenceManager.GetEntity<viewCashierSalesStat>(query, GlobalPM.Instance.GetQueryStrategy());
        }

        private void bgwGetCashierSalesData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error or no statistics row, the previous figures stay.
            if (e.Error == null && _stats != null && !_stats.IsNullEntity)
            {
                lblTodayDollars.Text = $"{_stats.TodaySales:C}";
                lblDaySalesCount.Text = $"{_stats.TodayCount} Sales";
                lblMonthDollars.Text = $"{_stats.MonthSales:C}";
                lblMonthSalesCount.Text = $"{_stats.MonthCount} Sales";
            }
        }

        private void refreshCountsTimer_Tick(object sender, EventArgs e)
        {
            // A tick is skipped while the previous fetch is still running.
            if (!bgwGetCashierSalesData.IsBusy)
            {
                bgwGetCashierSalesData.RunWorkerAsync();
            }
        }
        #endregion
    }
}
