/*
 * Turns a return item into negative cart lines on the sales screen and keeps the totals, the pivot
 * grid and the customer-facing displays in step. It also removes the focused cart line after a
 * prompt and a permission check. AddReturnItemToCart takes one of three paths: flash item, UOM
 * quantity view or store quantity detail. The last two create a missing store quantity row and
 * retry the lookup. It then builds lines with negated quantity and tax, either one line for the
 * whole quantity or one line per unit. Tax is recomputed from the current sale when there is no
 * original transaction detail, and otherwise copied from the original sale. RemoveRow maps the
 * focused pivot cell back to an entry in the view model's cart list, and the two display helpers
 * push a cart snapshot and an activity message only when the second screen is enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using RT2_5.Models;
using EntityServices.Enums;
using EntityServices.Services;
using System.Linq;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using POS2_5.ViewModels;
using Task = System.Threading.Tasks.Task;

namespace POS2_5.UserControls
{
    public partial class PivotSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Adds the return item to _vm.CartItems as negative lines, then applies fees, recalculates
        /// totals and refreshes the displays. If a lookup still finds no inventory row after its
        /// retries, nothing is added but the refresh still runs. A non-returnable item shows a
        /// message and returns before anything is added or refreshed.
        /// </summary>
        private void AddReturnItemToCart(ReturnItemViewModel returnItem)
        {
            GlobalPM gpm = GlobalPM.Instance;
            var newList = new List<CartItemViewModel>();

            // Category tax info for the item, passed to SetTax whenever tax has to be recomputed
            // rather than copied from the original sale.
            var ivm = _vm.GetInvGroupTaxCategory(returnItem.CategoryCode);
            // Retry budget shared by both inventory lookups. Each failed lookup creates a store
            // quantity row and loops again, so there are at most three creations and four lookups.
            // Once limit is 0, a missing row falls through to break and no line is added.
            int limit = 3;
            // Tax rate recorded on the return item. It is wrapped into taxRate only when found and
            // not a null entity, so lines copied from an original sale can end up with a null
            // TaxRate.
            TaxRate tr = EntityTools.GetTaxRateById(GlobalPM.Instance.PersistenceManager,
                GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo,
                LoggingService.Instance,
                returnItem.TaxRateId);
            TaxRateViewModel taxRate = null;
            if (tr != null && !tr.IsNullEntity)
            {
                taxRate = new TaxRateViewModel(tr);
            }

            // Cleared before any line is built, so the restocking fee step at the end starts with
            // the bypass flag off.
            _bypassRestockingFee = false;

            // The loop exists only for the retry. Every path ends in break or return, and continue
            // is reached only after a missing store quantity row has been created, so the lookup
            // runs again.
            while (true)
            {
                // Flash items skip the inventory lookup and are always added one line per unit,
                // even when the return item is UOM.
                if (returnItem.IsFlashItem)
                {
                    var fi = new FlashItemViewModel(returnItem);
                    if (fi != null)
                    {
                        // One cart line per unit: a quantity of 3 gives three lines, each with its
                        // own sequence number and later set to quantity -1.
                        for (int i = 0; i < returnItem.Quantity; i++)
                        {
                            var seqNum = GetSequenceNum();

                            CartItemViewModel civm = new CartItemViewModel(seqNum, fi, LoggingService.Instance, true);
                            civm.Price = returnItem.Price;
                            // Recalc starts enabled only when the original detail id is null; an
                            // id of 0 still takes the recompute branch below. On this path it is
                            // switched off once tax is set.
                            civm.AllowTaxRecalc = returnItem.OrigTransactionDetailId == null;
                            LoggingService.Instance.LogInfo(string.Format("{0} of {1} added for return", civm.Quantity, civm.SkuExtended), GlobalPM.Instance.LoggingLevel);
                            // With no original sale detail (null or 0), tax is computed from the
                            // current sale's exemption, wholesale flag, rate, customer and
                            // category, then negated. Otherwise the original tax is copied negated
                            // (0.80 becomes -0.80) along with each component rate, so the refund
                            // mirrors what was recorded.
                            if (returnItem.OrigTransactionDetailId == null || returnItem.OrigTransactionDetailId == 0)
                            {
                                civm.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, ivm);
                                civm.Tax = decimal.Zero - civm.Tax;
                            }
                            else
                            {
                                civm.Tax = decimal.Zero - returnItem.Tax;
                                civm.StateTaxRate = returnItem.StateTaxRate;
                                civm.CityTaxRate = returnItem.CityTaxRate;
                                civm.CountyTaxRate = returnItem.CountyTaxRate;
                                civm.SpecialTaxRate = returnItem.SpecialTaxRate;
                                civm.FoodTaxRate = returnItem.FoodTaxRate;
                                civm.TobaccoTaxRate = returnItem.TobaccoTaxRate;
                                civm.WholesaleTaxRate = returnItem.WholesaleTaxRate;
                                civm.AltTaxRate = returnItem.AltTaxRate;
                                civm.AppliedTaxRate = returnItem.RecordedTaxRate;
                            }
                            // Set false after the tax values are assigned, whichever branch ran.
                            civm.AllowTaxRecalc = false;
                            LoggingService.Instance.LogInfo(string.Format("Price: {0:C}  Tax:{1:C}", civm.Price, civm.Tax), GlobalPM.Instance.LoggingLevel);
                            civm.DiscountAmount = returnItem.DiscountAmount;
                            civm.DiscountPercent = returnItem.DiscountPercent;
                            civm.DiscountReason = string.Empty;
                            // A negative quantity of one marks this line as the return of a single
                            // unit.
                            civm.Quantity = -1;
                            civm.IsReturnItem = true;
                            civm.ReturnReason = returnItem.ReturnReason;
                            civm.ReturnTypeId = returnItem.ReturnTypeId;
                            civm.OrigTransactionDetailId = returnItem.OrigTransactionDetailId;
                            civm.OrigTransactionId = returnItem.OrigTransactionId;
                            // Set again here so both tax branches end with the rate recorded on
                            // the return item.
                            civm.AppliedTaxRate = returnItem.RecordedTaxRate;
                            _vm.CartItems.Add(civm);

                            newList.Add(civm);
                        }
                    }
                    break;
                }
                else if (returnItem.IsUOM && (returnItem.UomBaseProductId ?? 0) > 0)
                {
                    viewUomQtyProductDetail vud = null;
                    using (var service = new viewUomQtyProductDetailService())
                    {
                        var idList = new List<long> { returnItem.ProductId };
                        var uomInfo = service.GetByProductIdListStore(gpm.PersistenceManager, idList,
                            gpm.InvGroupId, LoggingService.Instance, gpm.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                        vud = uomInfo?.FirstOrDefault();
                    }
                    // Missing view row: a store quantity row is created through the view variant
                    // and the lookup is retried while the budget lasts.
                    if ((vud == null || vud.IsNullEntity) && limit > 0)
                    {
                        var isq = InvStoreQtyUtil.CreateStoreQuantity_View(GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, returnItem.ProductId, returnItem.SkuExtended,
                            0, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                        limit--;
                        continue;
                    }
                    // Still missing after the retries: no line is added, and the break below leads
                    // straight to the refresh.
                    if (vud != null && !vud.IsNullEntity)
                    {
                        // A non-returnable item aborts the whole call with a message, so totals
                        // and displays are not refreshed.
                        if (vud.NonReturnable)
                        {
                            XtraMessageBox.Show("Item is marked as not returnable!");
                            return;
                        }
                        // Builds a single line carrying the whole quantity negated; for example, 4
                        // returned gives one line of -4.
                        if (returnItem.IsUOM)
                        {
                            var seqNum = GetSequenceNum();
                            // The constructor receives the quantity already negated, and the
                            // line's cost comes from the view row's average cost.
                            var civm = new CartItemViewModel(-returnItem.Quantity, seqNum, vud,
                                vud.AverageCost, LoggingService.Instance, true, false) { AllowTaxRecalc = returnItem.OrigTransactionDetailId == null };
                            civm.Price = returnItem.Price;
                            civm.Tax = returnItem.Tax;
                            LoggingService.Instance.LogInfo(string.Format("{0} of {1} added for return", civm.Quantity, civm.SkuExtended), GlobalPM.Instance.LoggingLevel);
                            if (returnItem.OrigTransactionDetailId == null || returnItem.OrigTransactionDetailId == 0)
                            {
                                civm.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, ivm);
                                civm.Tax = decimal.Zero - civm.Tax;
                            }
                            else
                            {
                                // Only the UOM and store quantity paths assign the looked-up
                                // TaxRate; the flash path leaves it as constructed.
                                civm.TaxRate = taxRate;
                                civm.Tax = decimal.Zero - returnItem.Tax;
                                civm.StateTaxRate = returnItem.StateTaxRate;
                                civm.CityTaxRate = returnItem.CityTaxRate;
                                civm.CountyTaxRate = returnItem.CountyTaxRate;
                                civm.SpecialTaxRate = returnItem.SpecialTaxRate;
                                civm.FoodTaxRate = returnItem.FoodTaxRate;
                                civm.TobaccoTaxRate = returnItem.TobaccoTaxRate;
                                civm.WholesaleTaxRate = returnItem.WholesaleTaxRate;
                                civm.AltTaxRate = returnItem.AltTaxRate;
                                civm.AppliedTaxRate = returnItem.RecordedTaxRate;
                            }
                            civm.ReturnReason = returnItem.ReturnReason;
                            civm.ReturnTypeId = returnItem.ReturnTypeId;
                            civm.OrigTransactionDetailId = returnItem.OrigTransactionDetailId;
                            civm.OrigTransactionId = returnItem.OrigTransactionId;
                            LoggingService.Instance.LogInfo(string.Format("Price: {0:C}  Tax:{1:C}", civm.Price, civm.Tax), GlobalPM.Instance.LoggingLevel);
                            civm.DiscountAmount = returnItem.DiscountAmount;
                            civm.DiscountPercent = returnItem.DiscountPercent;
                            civm.DiscountReason = string.Empty;
                            civm.Quantity = decimal.Zero - returnItem.Quantity;
                            // The loyalty multiplier is carried over only on this UOM view path.
                            civm.DeptLoyaltyMultiplier = returnItem.DeptLoyaltyMultiplier;
                            civm.IsReturnItem = true;
                            civm.ApplyRestockingFee = returnItem.ApplyRestockingFee;
                            _vm.CartItems.Add(civm);

                            newList.Add(civm);
                        }
                        else
                        {
                            // Per-unit path: one line of quantity -1 per returned unit, with the
                            // same two-way tax handling as above.
                            for (int i = 0; i < returnItem.Quantity; i++)
                            {
                                var seqNum = GetSequenceNum();
                                var civm = new CartItemViewModel(1, seqNum, vud, vud.AverageCost, LoggingService.Instance, true, false)
                                {AllowTaxRecalc = returnItem.OrigTransactionDetailId == null };
                                civm.Price = returnItem.Price;
                                civm.Tax = returnItem.Tax;
                                LoggingService.Instance.LogInfo(string.Format("{0} of {1} added for return", civm.Quantity, civm.SkuExtended), GlobalPM.Instance.LoggingLevel);
                                if (returnItem.OrigTransactionDetailId == null || returnItem.OrigTransactionDetailId == 0)
                                {
                                    civm.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, ivm);
                                    civm.Tax = decimal.Zero - civm.Tax;
                                }
                                else
                                {
                                    civm.TaxRate = taxRate;
                                    civm.Tax = decimal.Zero - returnItem.Tax;
                                    civm.StateTaxRate = returnItem.StateTaxRate;
                                    civm.CityTaxRate = returnItem.CityTaxRate;
                                    civm.CountyTaxRate = returnItem.CountyTaxRate;
                                    civm.SpecialTaxRate = returnItem.SpecialTaxRate;
                                    civm.FoodTaxRate = returnItem.FoodTaxRate;
                                    civm.TobaccoTaxRate = returnItem.TobaccoTaxRate;
                                    civm.WholesaleTaxRate = returnItem.WholesaleTaxRate;
                                    civm.AltTaxRate = returnItem.AltTaxRate;
                                    civm.AppliedTaxRate = returnItem.RecordedTaxRate;
                                }
                                civm.ReturnReason = returnItem.ReturnReason;
                                civm.ReturnTypeId = returnItem.ReturnTypeId;
                                civm.OrigTransactionDetailId = returnItem.OrigTransactionDetailId;
                                civm.OrigTransactionId = returnItem.OrigTransactionId;
                                LoggingService.Instance.LogInfo(string.Format("Price: {0:C}  Tax:{1:C}", civm.Price, civm.Tax), GlobalPM.Instance.LoggingLevel);
                                civm.DiscountAmount = returnItem.DiscountAmount;
                                civm.DiscountPercent = returnItem.DiscountPercent;
                                civm.DiscountReason = string.Empty;
                                civm.Quantity = -1;
                                civm.IsReturnItem = true;
                                civm.ApplyRestockingFee = returnItem.ApplyRestockingFee;
                                _vm.CartItems.Add(civm);

                                newList.Add(civm);
                            }
                        }
                    }
                    // Leaves the retry loop once the UOM view path has been handled.
                    break;
                }
                // Default path for regular products: full store quantity detail for this inventory
                // group.
                var storeQty = EntityTools.GetInvStoreQtyFullDetail(gpm.PersistenceManager, gpm.GetQueryStrategy(), gpm.InvGroupId,
                        returnItem.ProductId);
                // Same retry as the UOM path, except the missing row is created with
                // CreateStoreQuantity.
                if ((storeQty == null || storeQty.IsNullEntity) && limit > 0)
                {
                    InvStoreQtyUtil.CreateStoreQuantity(GlobalPM.Instance.PersistenceManager,
                        GlobalPM.Instance.CompanyCode, GlobalPM.Instance.InvGroupId, returnItem.ProductId, returnItem.SkuExtended,
                        0, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    limit--;
                    continue;
                }
                if (storeQty != null && !storeQty.IsNullEntity)
                {
                    if (storeQty.NonReturnable)
                    {
                        XtraMessageBox.Show("Item is marked as not returnable!");
                        return;
                    }

                    // UOM products found here get one line for the whole negated quantity; all
                    // others get one line per unit.
                    if (returnItem.IsUOM)
                    {
                        var seqNum = GetSequenceNum();
                        var cartProduct = new CartItemViewModel(decimal.Zero - returnItem.Quantity, seqNum,
                                storeQty, storeQty.AverageCost, LoggingService.Instance, true, false) { AllowTaxRecalc = returnItem.OrigTransactionDetailId == null };
                        cartProduct.Price = returnItem.Price;
                        LoggingService.Instance.LogInfo(string.Format("{0} of {1} added for return", cartProduct.Quantity, cartProduct.SkuExtended), GlobalPM.Instance.LoggingLevel);
                        if (returnItem.OrigTransactionDetailId == null || returnItem.OrigTransactionDetailId == 0)
                        {
                            cartProduct.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, ivm);
                            cartProduct.Tax = decimal.Zero - cartProduct.Tax;
                        }
                        else
                        {
                            cartProduct.TaxRate = taxRate;
                            cartProduct.Tax = decimal.Zero - returnItem.Tax;
                            cartProduct.StateTaxRate = returnItem.StateTaxRate;
                            cartProduct.CityTaxRate = returnItem.CityTaxRate;
                            cartProduct.CountyTaxRate = returnItem.CountyTaxRate;
                            cartProduct.SpecialTaxRate = returnItem.SpecialTaxRate;
                            cartProduct.FoodTaxRate = returnItem.FoodTaxRate;
                            cartProduct.TobaccoTaxRate = returnItem.TobaccoTaxRate;
                            cartProduct.WholesaleTaxRate = returnItem.WholesaleTaxRate;
                            cartProduct.AltTaxRate = returnItem.AltTaxRate;
                            cartProduct.AppliedTaxRate = returnItem.RecordedTaxRate;
                        }
                        cartProduct.Price = returnItem.Price;
                        cartProduct.ReturnReason = returnItem.ReturnReason;
                        cartProduct.ReturnTypeId = returnItem.ReturnTypeId;
                        // The manager requirement and override id are copied only on the store
                        // quantity path, in both its single-line and per-unit forms.
                        cartProduct.ReturnRequiresManager = returnItem.ReturnRequiresManager;
                        cartProduct.ManagerOverrideId = returnItem.ManagerOverrideId;
                        cartProduct.OrigTransactionDetailId = returnItem.OrigTransactionDetailId;
                        cartProduct.OrigTransactionId = returnItem.OrigTransactionId;
                        LoggingService.Instance.LogInfo(string.Format("Price: {0:C}  Tax:{1:C}", cartProduct.Price, cartProduct.Tax), GlobalPM.Instance.LoggingLevel);
                        cartProduct.DiscountAmount = returnItem.DiscountAmount;
                        cartProduct.DiscountPercent = returnItem.DiscountPercent;
                        cartProduct.DiscountReason = string.Empty;
                        cartProduct.Quantity = decimal.Zero - returnItem.Quantity;
                        cartProduct.IsReturnItem = true;
                        cartProduct.ApplyRestockingFee = returnItem.ApplyRestockingFee;
                        _vm.CartItems.Add(cartProduct);
                        newList.Add(cartProduct);
                    }
                    else
                    {
                        for (int i = 0; i < returnItem.Quantity; i++)
                        {
                            var seqNum = GetSequenceNum();
                            var cartProduct = new CartItemViewModel(1, seqNum,
                                storeQty, storeQty.AverageCost, LoggingService.Instance, true, false) { AllowTaxRecalc = returnItem.OrigTransactionDetailId == null };
                            cartProduct.Price = returnItem.Price;
                            LoggingService.Instance.LogInfo(string.Format("{0} of {1} added for return", cartProduct.Quantity, cartProduct.SkuExtended), GlobalPM.Instance.LoggingLevel);
                            if (returnItem.OrigTransactionDetailId == null || returnItem.OrigTransactionDetailId == 0)
                            {
                                cartProduct.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, ivm);
                                cartProduct.Tax = decimal.Zero - cartProduct.Tax;
                            }
                            else
                            {
                                cartProduct.TaxRate = taxRate;
                                cartProduct.Tax = decimal.Zero - returnItem.Tax;
                                cartProduct.StateTaxRate = returnItem.StateTaxRate;
                                cartProduct.CityTaxRate = returnItem.CityTaxRate;
                                cartProduct.CountyTaxRate = returnItem.CountyTaxRate;
                                cartProduct.SpecialTaxRate = returnItem.SpecialTaxRate;
                                cartProduct.FoodTaxRate = returnItem.FoodTaxRate;
                                cartProduct.TobaccoTaxRate = returnItem.TobaccoTaxRate;
                                cartProduct.WholesaleTaxRate = returnItem.WholesaleTaxRate;
                                cartProduct.AltTaxRate = returnItem.AltTaxRate;
                                cartProduct.AppliedTaxRate = returnItem.RecordedTaxRate;
                            }
                            cartProduct.ReturnReason = returnItem.ReturnReason;
                            cartProduct.ReturnTypeId = returnItem.ReturnTypeId;
                            cartProduct.ReturnRequiresManager = returnItem.ReturnRequiresManager;
                            cartProduct.ManagerOverrideId = returnItem.ManagerOverrideId;
                            cartProduct.OrigTransactionDetailId = returnItem.OrigTransactionDetailId;
                            cartProduct.OrigTransactionId = returnItem.OrigTransactionId;
                            LoggingService.Instance.LogInfo(string.Format("Price: {0:C}  Tax:{1:C}", cartProduct.Price, cartProduct.Tax), GlobalPM.Instance.LoggingLevel);
                            cartProduct.DiscountAmount = returnItem.DiscountAmount;
                            cartProduct.DiscountPercent = returnItem.DiscountPercent;
                            cartProduct.DiscountReason = string.Empty;
                            cartProduct.Quantity = -1;
                            cartProduct.IsReturnItem = true;
                            cartProduct.ApplyRestockingFee = returnItem.ApplyRestockingFee;
                            // A serial number entity is attached only when the product enforces
                            // serial numbers and the return item has both non-blank serial text
                            // and a positive id. Otherwise no serial number is set on the line
                            // here.
                            if (cartProduct.EnforceSN && !string.IsNullOrWhiteSpace(returnItem.SerialNumber) && returnItem.SerialNumberId > 0)
                            {
                                using (var service = new SerialNumberService())
                                {
                                    cartProduct.SerialNumber = service.GetById(GlobalPM.Instance.PersistenceManager,
                                        returnItem.SerialNumberId.Value, LoggingService.Instance,
                                        GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                                }
                            }
                            _vm.CartItems.Add(cartProduct);

                            newList.Add(cartProduct);
                        }
                    }
                }
                // Reached after the store quantity path, or once the retry budget is spent with no
                // row found.
                break;
            }
            // Restocking fees are applied before totals are recalculated, so the new totals are
            // computed after any fee changes.
            ApplyAnyRestockingFees();
            _vm.RecalculateTotals();
            UpdatePoleDisplayNow();
            // The second screen receives a copy of the cart made with ToList, not the live
            // collection.
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ReturnItem, _vm.CartItems?.ToList());
            }

            SetLabelColor();
            pivotCartItems_RefreshData();

            // newList held each line added by this call; it is emptied once the displays are
            // refreshed.
            newList.Clear();
        }

        static void CheckRestockingFee(ReturnItemViewModel returnItem, CartItemViewModel civm)
        {
        }

        /// <summary>
        /// Pushes a cart copy to the second screen and queues an activity message, then starts the
        /// activity timer. Does nothing when the second screen is disabled. A null message is
        /// queued as an empty string.
        /// </summary>
        void UpdateDisplay(string message)
        {
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ReturnItem, _vm.CartItems?.ToList());
                _activities.Add(message ?? "");
                timerUpdateActivity.Start();
            }
        }

        /// <summary>
        /// Removes the cart line behind the focused pivot cell after three checks in order: not
        /// already picked up, confirmed by the prompt, and allowed by AllowRemoval. Any exception
        /// is logged and not rethrown.
        /// </summary>
        void RemoveRow()
        {
            try
            {
                // The drill-down returns the source rows behind the focused cell; if no cell data
                // is available, the coordinates fall back to 0.
                var dataSource = pivotCartItems.CreateDrillDownDataSource(pivotCartItems?.Cells?.FocusedCell.X ?? 0,
                    pivotCartItems?.Cells?.FocusedCell.Y ?? 0);
                // An empty cell has nothing to remove.
                if (dataSource.RowCount == 0) return;
                // ListSourceRowIndex is used as a direct index into _vm.CartItems, so the pivot's
                // source rows must stay in the same order as the cart list. Only the first row in
                // the cell is taken.
                var selectedItem = _vm.CartItems[dataSource[0].ListSourceRowIndex];

                if (selectedItem.PickedUp)
                {
                    XtraMessageBox.Show("This item has already been picked up and cannot be removed.");
                    return;
                }

                if (!RemoveItemPrompt(selectedItem))
                {
                    return;
                }

                // The amount checked is the line's own quantity for UOM items, otherwise the
                // number of rows in the cell, since per-unit lines appear as one row each; for
                // example, three rows count as 3.
                if (!AllowRemoval(selectedItem, selectedItem.IsUOM ? selectedItem.Quantity : dataSource.RowCount))
                {
                    return;
                }

                RemoveSelected(selectedItem);
            }
            catch (Exception exc)
            {
                LoggingService.Instance.LogException(exc, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Works like UpdateDisplay, but the activity text is built from the removed line; a line
        /// with quantity 2 gives "Removed 2x" followed by its description.
        /// </summary>
        void RemoveItemFromPoleDisplay(CartItemViewModel selectedItem)
        {
            if (_enableSecondScreenDisplay)
            {
                UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ReturnItem, _vm.CartItems?.ToList());
                _activities.Add($"Removed {selectedItem.Quantity}x {selectedItem.Description}");
                timerUpdateActivity.Start();
            }
        }
    }
}
