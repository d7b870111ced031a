/*
 * Maintains the cart of the sales screen, in which every cart line stands for exactly one unit.
 * Barcode scans, style picks, cloned transactions, AR payments and gift cards all enter through
 * AddProductToCart. That method checks stock, then runs CheckNewLine for age proof and variable
 * price, then applies tax and commissions. Removals, discounts and option actions change _vm and
 * then share one refresh sequence: RecalculateTotals, UpdatePoleDisplayNow, SetLabelColor and
 * pivotCartItems_RefreshData. Actions that need a transaction id first save the cart as "Held"
 * through SaveCart. The pivot grid groups the unit lines into rows, and GetSelectedItems maps a
 * focused pivot cell back to its lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common.Utils;
using POS2_5.Enums;
using POS2_5.EpsClasses;
using POS2_5.Products;
using POS2_5.Prompts;
using POS2_5.TenderScreens;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using POS2_5.WorkOrders;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Decides whether ExitSalesScreen sends Logout or MainMenu.
        /// </summary>
        private bool _loggingOut;

        #region Cart
        /// <summary>
        /// Looks the barcode up in the store and adds one unit of the product it finds.
        /// </summary>
        private void AddItemByBarcode(string barcode)
        {
            try
            {
                using (var service = new procStoreBarcodeSearchService())
                {
                    var dto = new procStoreBarcodeSearchSearchDTO()
                    {
                        InvGroupId = GlobalPM.Instance.InvGroupId,
                        Barcode = barcode
                    };
                    // Only the first search result is used; a null result list is treated the same
                    // as no match.
                    var product = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
                    if (product == null || product.IsNullEntity)
                    {
                        XtraMessageBox.Show("No product found for: " + barcode);
                        return;
                    }
                    if (product.ProductInactive)
                    {
                        XtraMessageBox.Show("This product is not carried by this store.");
                        return;
                    }
                    AddProductToCart(product.ProductId, 1);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the lookup is logged without a message box, so a failed scan
                // simply adds nothing.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Adds one cart line per unit of the product, priced and taxed like the bundle lines, with
        /// the cashier's default commission.
        /// </summary>
        private List<CartItemViewModel> AddProductToCart(long productId, decimal quantity, decimal? variablePrice = null)
        {
            var gpm = GlobalPM.Instance;
            var detail = EntityTools.GetInvStoreQtyFullDetail(gpm.PersistenceManager, gpm.GetQueryStrategy(), gpm.InvGroupId, productId);
            if (detail == null || detail.IsNullEntity)
            {
                // A product without a store quantity row gets one created with zero quantities,
                // and is then read again; if it still fails to load, the add stops below.
                InvStoreQtyUtil.CreateStoreQuantity(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, productId, string.Empty, 0, 0, LoggingService.Instance, gpm.ExCoreInfo);
                detail = EntityTools.GetInvStoreQtyFullDetail(gpm.PersistenceManager, gpm.GetQueryStrategy(), gpm.InvGroupId, productId);
            }
            if (detail == null || detail.IsNullEntity)
            {
                XtraMessageBox.Show("Product lookup failed.");
                return new List<CartItemViewModel>();
            }
            // The stock check applies only to inventory items on a sales transaction. Option 0
            // blocks the add, option 1 asks the cashier, and any other value adds without
            // checking.
            if (detail.StoreQuantity < quantity && !detail.IsNonInventory && _vm.TransactionType == SalesConst)
            {
                if (gpm.CompanyInfo.InvManagementOption == 0)
                {
                    XtraMessageBox.Show($"Not enough on hand for {detail.SkuExtended} - {detail.Description}.");
                    return new List<CartItemViewModel>();
                }
                if (gpm.CompanyInfo.InvManagementOption == 1)
                {
                    using (var prompt = new StockLevelWarningPrompt(detail.SkuExtended + " " + detail.Description, detail.StoreQuantity, quantity))
                    {
                        if (prompt.ShowDialog() == DialogResult.No)
                        {
                            return new List<CartItemViewModel>();
                        }
                    }
                }
            }

            var emp = gpm.CurrentCashier;
            var added = new List<CartItemViewModel>();
            // The loop counts a decimal quantity in whole steps, so 3 adds three lines, 2.5 also
            // adds three (i = 0, 1 and 2), and 0 adds none; each line carries a quantity of 1.
            for (var i = 0; i < quantity; i++)
            {
                var ci = new CartItemViewModel(1, GetSequenceNum(), detail, detail.AverageCost, LoggingService.Instance);
                // The first unit gets no earlier line and is checked in full; later units pass the
                // first one so they reuse its age proof and price. If the age prompt is declined,
                // the loop stops, and any units already added stay in the cart.
                if (!CheckNewLine(ci, added.FirstOrDefault(), variablePrice))
                {
                    break;
                }
                ci.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(ci.CategoryCode));
                // A default commission goes to the current cashier only when commissions are on at
                // every level and the line is not a non-commission item, an AR payment or labor.
                if (gpm.EnableCommissions && gpm.Workstation.CashierIsDefaultCommission && emp.CommissionEnabled && !ci.NonCommission && !ci.IsArPayment && !ci.IsLabor)
                {
                    ci.Commissions.Add(new CommissionViewModel(emp, emp.CommissionRate, ci.ProductId, ci.PriceAfterDiscount, 1.0m, ci.Quantity));
                    ci.CommEmployee = emp.UserName;
                }
                if (ci.SpiffAmount > 0)
                {
                    ci.Spiffs.Add(new SpiffViewModel() { EmployeeId = emp.EmployeeId, SpiffAmount = ci.SpiffAmount });
                }
                _vm.CartItems.Add(ci);
                added.Add(ci);
            }

            _vm.ShowProcessPromos = true;
            _vm.RecalculateTotals();
            // The customer display rebuild and the activity note happen only when at least one
            // line was added; the totals on the display are refreshed either way.
            if (_enableSecondScreenDisplay && added.Count > 0)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.CustomerFacingDisplayRebuild, _vm.CartItems.ToList());
                _activities.Add($"Added {added.Count}x {added[0].Description}");
                timerUpdateActivity.Start();
            }
            UpdatePoleDisplayNow();
            SetLabelColor();
            pivotCartItems_RefreshData();
            // Callers such as AddArPayment use the returned lines to reprice what was just added;
            // an empty list means the add was blocked or failed.
            return added;
        }

        /// <summary>
        /// What a new line is checked for, as the speed menu checks it: proof of age for a restricted product
        /// (an earlier line of the same or a higher minimum age that captured a licence or a date of birth stands
        /// for it; declined, the line is not added) and the price of a variable-priced one. The later units of one
        /// add take what the first was given; a price already chosen (in the product list, or on the line a unit
        /// is added to) is not asked again.
        /// </summary>
        private bool CheckNewLine(CartItemViewModel ci, CartItemViewModel first, decimal? variablePrice)
        {
            if (ci.IsAgeRestricted)
            {
                // A line passed in from the same add always counts as proof; otherwise an earlier
                // cart line needs a minimum age at least as high plus a captured licence number or
                // date of birth.
                var proof = first ?? _vm.CartItems.FirstOrDefault(i => i.IsAgeRestricted && i.MinAgeRestriction >= ci.MinAgeRestriction
                    && (!string.IsNullOrWhiteSpace(i.CapturedDLNumber) || !string.IsNullOrWhiteSpace(i.CapturedDOB)));
                if (proof == null)
                {
                    var company = GlobalPM.Instance.CompanyInfo;
                    using (var prompt = new AgeRestrictionPrompt(ci.Description, ci.MinAgeRestriction, company.DLReqOnAgeRestricted, company.DOBReqOnAgeRestricted))
                    {
                        if (prompt.ShowDialog() != DialogResult.OK)
                        {
                            return false;
                        }
                        ci.CapturedDLNumber = prompt.DLNumber;
                        // The date of birth is stored as MM/dd/yyyy text; a null DOB from the
                        // prompt leaves it null.
                        ci.CapturedDOB = prompt.DOB?.ToString("MM/dd/yyyy");
                    }
                }
                else
                {
                    ci.CapturedDLNumber = proof.CapturedDLNumber;
                    ci.CapturedDOB = proof.CapturedDOB;
                }
                ci.AgeValidated = true;
            }
            // For example, adding three units of a variable-priced item prompts once: if the
            // cashier enters 4.50, units two and three take 4.50 from the first line.
            variablePrice = first?.Price ?? variablePrice;
            if (ci.IsVariablePrice && variablePrice != null)
            {
                ci.Price = ci.CatalogPrice = variablePrice.Value;
                ci.VariablePriceSet = true;
            }
            else if (ci.IsVariablePrice)
            {
                using (var prompt = new VariablePriceAndUnitPrompt(true, false, ci.WeightUnit, ci.VariableMinPrice, ci.VariableMaxPrice, ci.SkuExtended, ci.Description, "Price"))
                {
                    // Cancelling the price prompt still adds the line at its catalog price and
                    // returns true; only a declined age check stops the add.
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        ci.Price = ci.CatalogPrice = prompt.VariablePrice;
                        ci.VariablePriceSet = true;
                    }
                }
            }
            return true;
        }

        private int GetSequenceNum()
        {
            // Post-increment: the method returns the current number and then bumps it, so with
            // AddSequenceNum at 5 the line gets 5 and the next one gets 6.
            return _vm.AddSequenceNum++;
        }

        /// <summary>
        /// The cart lines behind the focused pivot cell: one line per unit of that row.
        /// </summary>
        private List<CartItemViewModel> GetSelectedItems()
        {
            var items = new List<CartItemViewModel>();
            // The cart is gone once the screen has been left (the pivot still refocuses as it is taken off the window).
            if ((_vm.CartItems?.Count ?? 0) == 0)
            {
                return items;
            }
            // When Cells is null the drill-down falls back to cell (0, 0).
            var ds = pivotCartItems.CreateDrillDownDataSource(pivotCartItems?.Cells?.FocusedCell.X ?? 0, pivotCartItems?.Cells?.FocusedCell.Y ?? 0);
            for (int i = 0; i < ds.RowCount; i++)
            {
                // ListSourceRowIndex is the line's index in CartItems, so the pivot must stay
                // bound to that same list; indexes out of range are skipped.
                var index = ds[i].ListSourceRowIndex;
                if (index >= 0 && index < _vm.CartItems.Count)
                {
                    items.Add(_vm.CartItems[index]);
                }
            }
            return items;
        }

        /// <summary>
        /// The lines checked in the Selected column, or the focused row when none is checked.
        /// </summary>
        private List<CartItemViewModel> GetSelectedBasedOnPrefrence()
        {
            var selected = _vm.CartItems.Where(i => i.Selected).ToList();
            return selected.Count > 0 ? selected : GetSelectedItems();
        }

        private bool RemoveItemPrompt(CartItemViewModel item)
        {
            // The answer counts as a confirmation for anything other than an explicit No.
            return XtraMessageBox.Show("Remove Product from cart: " + item.FullProductDescription + "?", "Confirm deletion",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No;
        }

        /// <summary>
        /// Lines already saved on a sales order hold stock for it; removing them needs the manager
        /// permission. A restocking fee stays unless it was bypassed.
        /// </summary>
        private bool AllowRemoval(CartItemViewModel item, decimal quantity)
        {
            // The fee line is recognised only by this exact SKU text.
            if (item.SkuExtended == "RESTOCKING-FEE" && !_bypassRestockingFee)
            {
                XtraMessageBox.Show("The restocking fee cannot be removed.");
                return false;
            }
            // A line with a TransactionDetailId has already been saved; on a sales order its
            // removal needs the manager permission and is logged with the quantity and transaction
            // number.
            if (item.TransactionDetailId > 0 && _vm.TransactionTypeId.Equals((long)TransactionTypeEnum.SalesOrder))
            {
                if (!GlobalPM.Instance.EmployeeHasPermissionWithOverride("CAN_ACCESS_MANAGER_OPTIONS"))
                {
                    return false;
                }
                LoggingService.Instance.LogInfo($"Removed {quantity} of {item.SkuExtended} from {_vm.TransactionNumber}", GlobalPM.Instance.LoggingLevel);
            }
            return true;
        }

        /// <summary>
        /// Removes every line of the focused row (the lines the selected item stands for).
        /// </summary>
        private void RemoveSelected(CartItemViewModel selectedItem)
        {
            var items = GetSelectedItems();
            // If the item passed in is not one of the focused row's lines, only that item is
            // removed, so a stale focus can never remove unrelated lines.
            if (!items.Contains(selectedItem))
            {
                items = new List<CartItemViewModel> { selectedItem };
            }
            RemoveLines(items);
            RemoveItemFromPoleDisplay(selectedItem);
        }

        /// <summary>
        /// Removes the lines from the cart; lines already saved have their details deleted.
        /// </summary>
        private void RemoveLines(List<CartItemViewModel> items)
        {
            var toDelete = new EntityList<Entity>();
            foreach (var item in items)
            {
                if (item.TransactionDetailId > 0)
                {
                    // Saved lines have their detail entity deleted; unsaved lines are only taken
                    // out of the cart.
                    var detail = _vm.Transaction?.TransactionDetails?.FirstOrDefault(d => d.Id == item.TransactionDetailId);
                    if (detail != null && !detail.IsNullEntity)
                    {
                        detail.Delete();
                        toDelete.Add(detail);
                    }
                }
                _vm.CartItems.Remove(item);
            }
            if (toDelete.Count > 0)
            {
                // All deletions are saved in one call after the loop; nothing is saved when every
                // removed line was unsaved.
                GlobalPM.Instance.SaveEntitesSafely(toDelete, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }
            // This runs before the totals are recalculated, so a fee that is dropped here is
            // already gone from the new totals.
            ApplyAnyRestockingFees();
            _vm.RecalculateTotals();
            UpdatePoleDisplayNow();
            SetLabelColor();
            pivotCartItems_RefreshData();
        }

        /// <summary>
        /// A restocking fee line only stands beside return lines: it goes when the last return line
        /// goes, or when the fee was bypassed.
        /// </summary>
        private void ApplyAnyRestockingFees()
        {
            // Only the first fee line is checked. For example, with one return line and the fee in
            // the cart, removing the return line leaves no other return line, so the fee is
            // removed too.
            var fee = _vm.CartItems.FirstOrDefault(i => i.SkuExtended == "RESTOCKING-FEE");
            if (fee != null && (_bypassRestockingFee || !_vm.CartItems.Any(i => i.IsReturnItem && i != fee)))
            {
                _vm.CartItems.Remove(fee);
            }
        }

        /// <summary>
        /// Discount by percentage on one line, also written to its work order line when it has one.
        /// </summary>
        private void ApplyDiscountResult_CartItem(CartItemViewModel item, decimal perc, string reason, ref EntityList<WorkOrderDetail> workOrders, ref EntityList<Entity> entitiesToSave)
        {
            // Lines with a zero or negative price and return lines are skipped and keep their
            // current discount.
            if (item.Price <= 0 || item.IsReturnItem)
            {
                return;
            }
            item.DiscountPercent = perc;
            // The percentage is a fraction: 0.10 on a price of 19.99 gives 1.999, which truncates
            // to a discount of 1.99.
            item.DiscountAmount = RT2_5.Models.Utilities.DecimalTools.Truncate(item.Price * perc, 2);
            item.DiscountReason = reason ?? string.Empty;
            item.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(item.CategoryCode));
            item.RecalculateCommissions();
            if (item.OnWorkOrder)
            {
                // The matching work order line is found by TransactionDetailId and only added to
                // entitiesToSave; saving it is left to the caller.
                var woDet = workOrders?.FirstOrDefault(w => w.TransactionDetailId == item.TransactionDetailId);
                if (woDet != null && !woDet.IsNullEntity)
                {
                    woDet.DiscountReason = reason;
                    woDet.DiscPerc = perc;
                    woDet.DiscountAmount = item.DiscountAmount;
                    woDet.Tax = item.Tax;
                    woDet.TaxRateId = item.TaxRate?.Id ?? 0;
                    entitiesToSave.Add(woDet);
                }
            }
        }

        /// <summary>
        /// Spreads a fixed discount amount over the lines by price; bundle lines can't be
        /// discounted and are counted in the returned total.
        /// </summary>
        private int ApplyTo(Common.DiscountPromptResult promptResult, string reason, int cantApply, List<CartItemViewModel> items)
        {
            // Lines with a zero price are left out so the division below never divides by zero;
            // bundle lines are counted as lines the discount could not reach.
            var lines = items.Where(i => i.BundleId == null && i.Price != 0).ToList();
            cantApply += items.Count(i => i.BundleId != null);
            var total = lines.Sum(i => i.Price);
            // Prices that sum to zero, such as mixed sale and return lines, make the split
            // impossible, so nothing is changed.
            if (total == 0)
            {
                return cantApply;
            }
            foreach (var item in lines)
            {
                // Each line gets its share of the discount by price. A discount of 10 over prices
                // 30 and 70 gives 3.00 and 7.00; over three lines of 10 each it gives 3.33 each,
                // so truncation leaves 0.01 unapplied.
                var amt = RT2_5.Models.Utilities.DecimalTools.Truncate(promptResult.SelectedDiscount * item.Price / total, 2);
                // A share is never larger than the line's own price.
                if (Math.Abs(amt) > Math.Abs(item.Price))
                {
                    amt = item.Price;
                }
                item.DiscountReason = reason ?? string.Empty;
                // The percentage is derived back from the amount, to six decimal places, so the
                // percent and amount fields of the line agree.
                item.DiscountPercent = RT2_5.Models.Utilities.DecimalTools.Truncate(amt / item.Price, 6);
                item.DiscountAmount = amt;
                item.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(item.CategoryCode));
                item.RecalculateCommissions();
            }
            return cantApply;
        }

        private InvStoreQty GetInvStoreQty(long productId, long invGroupId)
        {
            var gpm = GlobalPM.Instance;
            var qty = EntityTools.GetInvStoreQtyByInvGroupIdsAndProductId(gpm.PersistenceManager, gpm.GetQueryStrategy(), new List<long> { invGroupId }, productId, LoggingService.Instance, gpm.LoggingLevel)?.FirstOrDefault();
            if (qty == null || qty.IsNullEntity)
            {
                // A store with no quantity row for the product gets one created with zero
                // quantities, so callers always receive a row to work with.
                qty = InvStoreQtyUtil.CreateStoreQuantity(gpm.PersistenceManager, gpm.CompanyCode, invGroupId, productId, string.Empty, 0, 0, LoggingService.Instance, gpm.ExCoreInfo);
            }
            return qty;
        }

        private void pivotCartItems_RefreshData()
        {
            bsCartItems.ResetBindings(false);
            pivotCartItems.RefreshData();
            rtxtSubtotal.EditValue = _vm.SubTotal;
            rtxtTax.EditValue = _vm.TotalTax;
            rtxtDiscounts.EditValue = _vm.TotalDiscounts;
            rtxtGrandTotal.EditValue = _vm.Total;
            rtxtNonCashTotal.EditValue = _vm.TotalNonCash;
            rtxtDeposits.EditValue = _vm.TotalDeposits;
            // Amount due is the grand total less the deposits already taken; the tender button
            // shows the same figure.
            rtxtAmountDue.EditValue = _vm.Total - _vm.TotalDeposits;
            // QC counts the units of lines that are not returns; QO counts the units of
            // special-order lines.
            rtxtQC.EditValue = _vm.CartItems.Where(i => !i.IsReturnItem).Sum(i => i.Quantity);
            rtxtQO.EditValue = _vm.CartItems.Where(i => i.IsSpecialOrder).Sum(i => i.Quantity);
            lblReceipt.Text = _vm.TransactionNumber;
            lblTransactionType.Text = _vm.TransactionType;
            btnTender.Text = $"Tender {_vm.Total - _vm.TotalDeposits:C}";
            _vm.SetHoldHeldVisible();
        }

        /// <summary>
        /// Totals turn red while the sale is a refund (negative total).
        /// </summary>
        private void SetLabelColor()
        {
            var color = _vm.Total < 0 ? Color.Red : Color.Black;
            rtxtGrandTotal.DisplayForeColor = color;
            rtxtAmountDue.DisplayForeColor = color;
        }

        private void FocusBarcode()
        {
            txtBarcode.Focus();
            txtBarcode.SelectAll();
        }

        private void EnableButtons(bool enabled)
        {
            // Every control that could start another action is switched together, including the
            // barcode box.
            foreach (var button in new Control[] { btnTender, btnHoldReceipt, btnHeldReceipts, btnOptions, btnManagers, btnLeaveSales, btnLogout,
                btnDiscounts, btnDiscountAdv, btnReturns, btnSpeedMenu, btnOpenProductList, btnSearchCatalog, btnQuickScan, btnGiftCard,
                btnSalesHistory, btnPrintReceipt, btnEmailReceipt, btnOpenCashDrawer, btnViewSalesOrders, btnViewWorkOrders, btnTransactionNotes, txtBarcode })
            {
                button.Enabled = enabled;
            }
        }

        /// <summary>
        /// Clears the screen for the next sale.
        /// </summary>
        private void ResetForNext()
        {
            // The reset comes first; only then is a new number reserved, so the cleared model
            // carries the next sale's number.
            _vm.Reset();
            // The next sale gets its own number, reserved as the screen reserves its first one.
            _vm.TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
            _vm.IsWholesale = false;
            _vm.SelectedBillToAddress = null;
            _vm.SelectedShipToAddress = null;
            _bypassRestockingFee = false;
            lblWholesale.Hide();
            variableCustomerInfo1.ResetControl();
            so_CustomerInfoWidget.ResetControl();
            if (_enableSecondScreenDisplay)
            {
                // The customer display is reset with the new number, so it matches the screen.
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.CustomerFacingDisplay_Reset, _vm.TransactionNumber);
            }
            UpdatePoleDisplayNow();
            SetLabelColor();
            pivotCartItems_RefreshData();
            FocusBarcode();
        }

        private void ExitSalesScreen()
        {
            SendMessage?.Invoke(_loggingOut ? POS_ScreenChangeEnums.Logout : POS_ScreenChangeEnums.MainMenu, null);
            // The screen disposes itself after telling the main window where to go, so nothing
            // should use this control after this call.
            Dispose();
        }

        private void UpdatePoleDisplayNow()
        {
            if (_enableSecondScreenDisplay)
            {
                // The customer display receives the same totals the screen shows, including the
                // subtotal before discounts.
                var pdParams = new RT2_5.Models.Unmapped.PoleDisplayParams()
                {
                    Taxes = _vm.TotalTax,
                    Total = _vm.Total,
                    Discounts = _vm.TotalDiscounts,
                    NonCashTotal = _vm.TotalNonCash,
                    Paid = _vm.TotalDeposits,
                    Subtotal = _vm.SubTotal,
                    SubtotalBeforeDiscounts = _vm.SubtotalBeforeDiscounts
                };
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.CustomerFacingDisplaySetTotals, pdParams);
            }
        }

        /// <summary>
        /// Saves the cart as a transaction with the status given, numbering it first when new.
        /// </summary>
        private bool SaveCart(string status)
        {
            if (string.IsNullOrWhiteSpace(_vm.TransactionNumber))
            {
                // A sale without a number reserves one before saving, so every saved transaction
                // has a number.
                _vm.TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
            }
            _vm.RecalculateTotals();
            // Totals are recalculated first so the saved entities match the screen; the call takes
            // _vm by ref, so the model may be replaced.
            var result = TransactionUtils.CreateTransactionEntities(ref _vm, status);
            if (!result.ContinueOn)
            {
                // A refused save is logged with the warning when one is given; callers check the
                // returned value before using _vm.Transaction.
                LoggingService.Instance.LogInfo(result.WarningMessage ?? "Transaction was not saved", GlobalPM.Instance.LoggingLevel);
            }
            return result.ContinueOn;
        }
        #endregion

        #region Options
        private void AddItemNotes()
        {
            var items = GetSelectedBasedOnPrefrence();
            if (items.Count == 0)
            {
                return;
            }
            // The box starts with the notes of the first selected line, and whatever is entered is
            // written to every selected line.
            var notes = XtraInputBox.Show("Notes for " + items[0].Description, "Item Notes", items[0].Notes ?? string.Empty);
            // Null means the box was cancelled; an empty string is accepted and clears the notes.
            if (notes == null)
            {
                return;
            }
            foreach (var item in items)
            {
                item.Notes = notes;
            }
            pivotCartItems_RefreshData();
        }

        private void AddNewProduct()
        {
            if (!GlobalPM.Instance.EmployeeHasPermission("CREATE_NEW_PRODUCT"))
            {
                XtraMessageBox.Show("You do not have permission to create products.");
                return;
            }
            using (var form = new AddProduct(true))
            {
                if (form.ShowDialog() == DialogResult.OK && form.ResultingProduct != null)
                {
                    AddProductToCart(form.ResultingProduct.Id, 1);
                }
            }
        }

        /// <summary>
        /// Adds a line of the company's AR payment product for the selected customer, priced at the
        /// amount the cashier enters.
        /// </summary>
        private void AddArPayment()
        {
            var customer = _vm.SelectedCustomer;
            if (customer == null || customer.IsNullEntity)
            {
                XtraMessageBox.Show("Select a customer first.");
                return;
            }
            var input = XtraInputBox.Show("Payment Amount:", "AR Payment", string.Empty);
            // The amount must parse and be above zero; anything else cancels quietly.
            if (!decimal.TryParse(input, out var amount) || amount <= 0)
            {
                return;
            }
            var gpm = GlobalPM.Instance;
            var arProduct = TechnicianFunctions.ConfirmDefaultArPaymentProduct(gpm.PersistenceManager, gpm.CompanyCode, gpm.Employee.EmployeeId, gpm.GetQueryStrategy(), LoggingService.Instance, gpm.ExCoreInfo);
            // The AR product goes through the normal add, and the line's price and tax are then
            // overwritten with the amount entered; a blocked add leaves nothing to reprice.
            var line = AddProductToCart(arProduct.Id, 1).FirstOrDefault();
            if (line != null)
            {
                line.Price = amount;
                line.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(line.CategoryCode));
                _vm.RecalculateTotals();
                UpdatePoleDisplayNow();
                pivotCartItems_RefreshData();
            }
        }

        /// <summary>
        /// Copies the lines of a past transaction into the cart as new lines.
        /// </summary>
        private void CloneTransaction(Transaction transaction)
        {
            // Voided details are skipped and the rest are merged by product. For example, two
            // details of one product with quantities 1 and 2 become one add of 3, which produces
            // three new lines at today's price.
            foreach (var group in transaction.TransactionDetails.Where(d => !d.IsVoided).GroupBy(d => d.ProductId))
            {
                AddProductToCart(group.Key, group.Sum(d => d.Quantity));
            }
        }

        private void DeleteCommissionRecords(List<CommissionViewModel> itemsToDelete)
        {
            // Commissions that were never saved have no row to delete, so only the ids of saved
            // ones are fetched, in one IN query.
            var ids = itemsToDelete.Where(i => !i.IsNew).Select(i => i.Id).ToList();
            if (ids.Count == 0)
            {
                return;
            }
            var query = new RdbQuery(typeof(TransactionCommission));
            query.AddClause(TransactionCommissionDataRow.IdEntityColumn, EntityQueryOp.In, ids);
            var entities = new EntityList<Entity>();
            foreach (var commission in GlobalPM.Instance.PersistenceManager.GetEntities<TransactionCommission>(query).ToList())
            {
                commission.Delete();
                entities.Add(commission);
            }
            GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        }

        private void ImportQuantities()
        {
            using (var dialog = new OpenFileDialog { Filter = "CSV files (*.csv)|*.csv" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The file is read by the background worker; the progress bar is shown before
                    // it starts.
                    progressInventory.Show();
                    bgwImportQty.RunWorkerAsync(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// The loyalty service is an outside program; this workstation has none set up.
        /// </summary>
        private void LaunchAstroLoyalty()
        {
            XtraMessageBox.Show("Astro Loyalty is not set up for this workstation.");
        }

        private void OutOfStateTaxExempt()
        {
            // Toggling the flag re-taxes every line, so switching it twice restores the original
            // taxes.
            _vm.OutOfStateTaxExemption = !_vm.OutOfStateTaxExemption;
            foreach (var item in _vm.CartItems)
            {
                item.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(item.CategoryCode));
            }
            _vm.RecalculateTotals();
            UpdatePoleDisplayNow();
            pivotCartItems_RefreshData();
        }

        private void PrintPickTicket()
        {
            // The pick ticket is printed from the saved transaction id, so the cart is saved as
            // Held first; if the save fails, nothing prints.
            if (SaveCart("Held"))
            {
                ReceiptPrinterTools.PrintPickTicket(_vm.Transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Creates the purchase orders for the special-order lines of the saved sales order.
        /// </summary>
        private void PrintSoPo()
        {
            // The existing status is kept when the sales order is already saved; a new cart is
            // saved as Held.
            if (!SaveCart(_vm.Transaction?.TransactionStatus ?? "Held"))
            {
                return;
            }
            // The special-order lines are read from the saved details, not from the cart lines.
            var specialOrders = _vm.Transaction.TransactionDetails.Where(d => d.IsSpecialOrder).ToList();
            if (specialOrders.Count == 0)
            {
                XtraMessageBox.Show("There are no special order items.");
                return;
            }
            CreatePurchaseOrdersForSpecialOrders(_vm.Transaction.TransactionNumber, _vm.Transaction.Id, specialOrders);
        }

        /// <summary>
        /// Gift card options on the prepaid processor: an approved issue or reload is a line of the gift card product at
        /// the amount approved, or a card's balance is checked.
        /// </summary>
        private void ProcessPrePaidOptions()
        {
            // The callback runs for each approved issue or reload: the gift card product is added
            // through the normal path, then its description and price are set to the approved
            // values.
            PrePaidSalesPrompt.ProcessOptions(_vm.TransactionNumber, (giftCardId, description, amount, card) =>
            {
                var line = AddProductToCart(giftCardId, 1).FirstOrDefault();
                if (line != null)
                {
                    line.Description = description;
                    line.Price = amount;
                    line.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, _vm.GetTaxCatg(line.CategoryCode));
                    _vm.RecalculateTotals();
                    UpdatePoleDisplayNow();
                    pivotCartItems_RefreshData();
                }
            });
            FocusBarcode();
        }

        private void ProcessTillAdjustment()
        {
            using (var prompt = new Modern_TillAdjustTypePrompt())
            {
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    prompt.RecordAdjustment();
                }
            }
        }

        private void ProcessXout()
        {
            var zout = new Reporting.ZoutProcessing().BuildXout();
            ReceiptPrinterTools.PrintZout(zout, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }

        /// <summary>
        /// The store X-out: the drawer totals of every workstation of the store.
        /// </summary>
        private void ProcessXoutStore()
        {
            var zout = new Reporting.ZoutProcessing().BuildXoutStore();
            // The extra argument is passed only for the store-wide printout.
            ReceiptPrinterTools.PrintZout(zout, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo, true);
        }

        private void ProcessZout()
        {
            // A Z-out is refused while the cart still has lines.
            if (_vm.CartItems.Count > 0)
            {
                XtraMessageBox.Show("Finish the current transaction before running a Z-Out.");
                return;
            }
            if (XtraMessageBox.Show("Run the Z-Out?", "Z-Out", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            progressZoutProcessing.Show();
            // Buttons are disabled before the worker starts, so no other action can begin while
            // the Z-out runs in the background.
            EnableButtons(false);
            bgwZoutProcessing.RunWorkerAsync();
        }

        private void ShowCurrentDrawerTotal()
        {
            // With lines in the cart this does nothing and shows no message.
            if (_vm.CartItems.Count == 0)
            {
                var report = new Reporting.CurrentDrawerPrintout() { DataSource = new List<ZoutViewModel>() { new Reporting.ZoutProcessing().BuildZout() } };
                PrinterTools.ShowPreviewDialog(report, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void ReprintReceipt(string status)
        {
            if (_vm.TransactionCreated && _vm.Transaction != null)
            {
                // A completed sale is printed as a reprint, and any other status as a customer
                // copy; an unsaved cart opens the transaction list instead.
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _vm.Transaction.Id, GlobalPM.Instance.CompanyLabel, status == "Complete" ? "Reprint" : "Customer Copy");
            }
            else
            {
                SendMessage?.Invoke(POS_ScreenChangeEnums.TransactionList, null);
            }
        }

        private void SendSmsToCustomer()
        {
            SendSms(c => SmsUtility_POS.SendMessage_Test(c.Phone, c.CustomerCode));
        }

        private void SendSmsToCustomer_NeedContact()
        {
            // These senders use _vm.Transaction.Id, which is why SendSms saves the cart before
            // calling them.
            SendSms(c => SmsUtility_POS.SendMessage_SalesOrderNeedContact(c.Phone, _vm.TransactionNumber, c, _vm.Transaction.Id));
        }

        private void SendSmsToCustomer_ReadyForPickup()
        {
            SendSms(c => SmsUtility_POS.SendMessage_SalesOrderReadyForPickup(c.Phone, _vm.TransactionNumber, c, _vm.Transaction.Id));
        }

        private void SendSms(Action<Customer> send)
        {
            var customer = _vm.SelectedCustomer;
            // The checks run in order: SMS configuration, then the customer's phone, then a saved
            // transaction, and the first one that fails stops the send.
            if (!SmsUtility_POS.CheckIsConfigured())
            {
                XtraMessageBox.Show("SMS is not configured.");
            }
            else if (customer == null || customer.IsNullEntity || string.IsNullOrWhiteSpace(customer.Phone))
            {
                XtraMessageBox.Show("The customer has no phone number.");
            }
            else if (_vm.TransactionCreated || SaveCart("Held"))
            {
                send(customer);
            }
        }

        private void ShowSOSummary()
        {
            var items = _vm.CartItems;
            // All counts are sums of line quantities, which equal unit counts because each line
            // holds one unit.
            XtraMessageBox.Show(
                $"Sales Order: {_vm.TransactionNumber}\r\nItems: {items.Sum(i => i.Quantity)}\r\nPicked Up: {items.Where(i => i.PickedUp).Sum(i => i.Quantity)}\r\n" +
                $"Special Order: {items.Where(i => i.IsSpecialOrder).Sum(i => i.Quantity)}\r\nReceived: {items.Where(i => i.Received).Sum(i => i.Quantity)}\r\n" +
                $"Total: {_vm.Total:C}\r\nDeposits: {_vm.TotalDeposits:C}\r\nAmount Due: {_vm.Total - _vm.TotalDeposits:C}", "Sales Order Summary");
        }

        private void ShowTransactionAudits()
        {
            if (!_vm.TransactionCreated)
            {
                XtraMessageBox.Show("Transaction Must be saved first");
                return;
            }
            // Audits belong to a saved transaction, hence the check above.
            var audits = EntityTools.GetTransactionAudits(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(),
                _vm.Transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            if (audits.Count == 0)
            {
                XtraMessageBox.Show("No Audits are available");
                return;
            }
            using (var prompt = new RT_CoreUi.Forms.ManageTransactionAudits(audits.Select(a => new TransactionAuditViewModel(a)).ToList(), GlobalPM.Instance.PersistenceManager))
            {
                prompt.ShowDialog();
            }
        }

        private void ShowWorkOrders(long transactionId)
        {
            using (var form = new ViewWorkOrdersOnTransaction(transactionId))
            {
                form.ShowDialog();
            }
        }

        private void ViewBundles()
        {
            using (var form = new Bundles.SearchBundles())
            {
                if (form.ShowDialog() == DialogResult.OK && form.ResultingBundle != null)
                {
                    AddBundleToCart(form.ResultingBundle);
                }
            }
        }

        /// <summary>
        /// Comments attach to a saved transaction, so the cart is saved as held first.
        /// </summary>
        private void ViewComments()
        {
            // A cart that is not yet saved is saved as Held; if that save fails, the comments
            // never open.
            if (!_vm.TransactionCreated && !SaveCart("Held"))
            {
                return;
            }
            var changedEntities = new EntityList<Entity>();
            using (var prompt = new CommentsForm())
            {
                prompt.LoadByTransaction(_vm.Transaction.Id);
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    changedEntities = prompt.GetAddedOrUpdatedEntities();
                }
            }
            // Only entities that the comments form reports as added or updated are saved, and only
            // after it closes with OK.
            if (changedEntities?.Count > 0)
            {
                GlobalPM.Instance.SaveEntitesSafely(changedEntities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            }
        }

        private void ViewCommissionsForSelected()
        {
            // Only the first line of the focused row is shown, since the other units of that row
            // are expected to carry the same commissions.
            var item = GetSelectedItems().FirstOrDefault();
            if (item == null)
            {
                return;
            }
            var lines = item.Commissions.Select(c => $"{c.EmployeeUserName}: {c.CommissionRate:P} = {c.CommissionAmount:C}")
                .Concat(item.Spiffs.Select(s => $"Spiff {s.EmployeeId}: {s.SpiffAmount:C}"));
            XtraMessageBox.Show(string.Join(Environment.NewLine, lines), "Commissions for " + item.Description);
        }

        /// <summary>
        /// Opens the work order of the sales order so its deposits can be taken or refunded.
        /// </summary>
        private void ViewDeposits()
        {
            if (!_vm.TransactionCreated)
            {
                XtraMessageBox.Show("Transaction Must be saved first");
                return;
            }
            // Only the first work order returned for the transaction is opened.
            var workOrder = WorkOrderUtils.GetWorkOrdersByTransactionId(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(),
                _vm.Transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo)?.FirstOrDefault();
            if (workOrder == null || workOrder.IsNullEntity)
            {
                XtraMessageBox.Show("There is no work order on this transaction.");
                return;
            }
            using (var form = new ManageDeposits(workOrder))
            {
                form.ShowDialog();
            }
            // Totals are recalculated after the form closes, so deposits taken or refunded there
            // show at once.
            _vm.RecalculateTotals();
            pivotCartItems_RefreshData();
        }

        private void ViewStyleMatrix(string style)
        {
            using (var form = new SearchStyles(string.Empty, 0, style ?? string.Empty))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Each picked style item is added with its chosen quantity through the normal
                    // add, so every item gets its own stock and age checks.
                    foreach (var item in form.SelectedStyleItems ?? new List<StyleQuantitySelectionViewModel>())
                    {
                        AddProductToCart(item.ProductId, item.SelectedQty);
                    }
                }
            }
        }

        /// <summary>
        /// Voids the sales order after confirmation; returns false when it stays open.
        /// </summary>
        private bool VoidSalesOrder()
        {
            // Any deposit still held blocks the void, even on an unsaved cart.
            if (_vm.TotalDeposits > 0)
            {
                XtraMessageBox.Show("Refund the deposits before voiding this sales order.");
                return false;
            }
            if (!_vm.TransactionCreated)
            {
                // An unsaved cart has nothing to void, so it counts as voided.
                return true;
            }
            if (!TransactionUtils.VoidTransaction(_vm.Transaction.Id, GlobalPM.Instance.CompanyLabel))
            {
                XtraMessageBox.Show("Error voiding transaction", "ERROR VOIDING", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void CheckCustomerPriceBook()
        {
            // Recalculating with true re-prices the lines, then the display and grid are
            // refreshed.
            _vm.RecalculateTotals(true);
            UpdatePoleDisplayNow();
            pivotCartItems_RefreshData();
        }
        #endregion
    }
}
