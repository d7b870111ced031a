/*
 * Handles three cart actions of the pivot sales screen: adding a bundle's products to the cart,
 * reopening a past transaction from a history list so it can be cloned, and completing a fully
 * paid sales order. AddBundleToCart reads stock for all bundle products in one paged query and
 * falls back to per-product loading when a product is missing. It builds the new cart lines in a
 * separate list and appends them to _vm.CartItems only if no item was refused, then recalculates
 * totals and refreshes the displays. CompleteFullyPaidSalesOrder saves the transaction and deducts
 * store inventory only after a successful save. All three work through the shared view model _vm
 * and the GlobalPM.Instance scope.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.EntityModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common;
using POS2_5.Prompts;
using POS2_5.Reporting.Forms;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting.Native;
using POS2_5.Services;
using POS2_5.Utilities;

namespace POS2_5.UserControls;

public partial class PivotSalesScreen : XtraUserControl
{
    /// <summary>
    /// Each bundle item with Quantity n becomes n cart lines of quantity 1, all sharing one
    /// BundleGUID per call; for example, a bundle item of quantity 3 adds three separate lines
    /// priced at its ItemPrice.
    /// </summary>
    private void AddBundleToCart(BundleViewModel resultingBundle)
    {
        try
        {
            var currentScope = GlobalPM.Instance;

            var emp = currentScope.CurrentCashier;
            // Product ids are de-duplicated so a product listed twice in the bundle is queried
            // once; the query is filtered to the current inventory group.
            var vproductIds = resultingBundle.BundleItems?.Select(i => i.ProductId).Distinct().ToList();
            var query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
            query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, currentScope.InvGroupId);
            query.AddClause(viewInvStoreQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.In, vproductIds);
            var details = EntityTools.GetViewInvStoreQtyProductDetailPaged(currentScope.PersistenceManager, query,
                currentScope.GetQueryStrategy(),
                pageSize: 1000, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            var ncart = new List<CartItemViewModel>(); //Create a new cart with all bundled items. If one fails then we should stop then and prompt that we can add the cart.
            var workOk = true;
            var outOfStockMessage = string.Empty;
            var BundleGUID = Guid.NewGuid().ToString();
            // If BundleItems is null, the foreach below throws, the catch logs it, and the cart is
            // left unchanged because ncart is never appended.
            var bundleItems = resultingBundle.BundleItems?.ToList();

            foreach (var bi in bundleItems)
            {
                // Stock rows are matched to bundle items by comparing the row Id with the item's
                // ProductId.
                var detail = details.FirstOrDefault(i => i.Id.Equals(bi.ProductId));
                if (detail == null || detail.IsNullEntity)
                {
                    //attempt to load data for the store
                    var qsProduct =
                        EntityTools.GetInvStoreQtyByInvGroupIdsAndProductId(currentScope.PersistenceManager,
                            currentScope.GetQueryStrategy(), new List<long> { currentScope.InvGroupId }, bi.ProductId,
                            EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel)?.FirstOrDefault();
                    // When the store has no quantity record for the product, one is created so
                    // that the full-detail lookup after it has a row to read.
                    if (qsProduct == null || qsProduct.IsNullEntity)
                    {
                        qsProduct = InvStoreQtyUtil.CreateStoreQuantity(currentScope.PersistenceManager,
                            currentScope.CompanyCode, currentScope.InvGroupId, bi.ProductId, bi.SkuExtended, 0, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                    }
                    detail = EntityTools.GetInvStoreQtyFullDetail(
                        currentScope.PersistenceManager, currentScope.GetQueryStrategy(), currentScope.InvGroupId,
                        bi.ProductId);
                    if (detail == null || detail.IsNullEntity)
                    {
                        XtraMessageBox.Show("Could not add " + bi.SkuExtended + " - " + bi.Description + ", " +
                                            Environment.NewLine + "No stock available");
                        // Returning here discards every line built so far, skips the out-of-stock
                        // message and also skips the BestFit call at the end of the method.
                        return;
                    }
                }


                // After the fallback above, detail is reloaded whenever the paged view missed it;
                // a null detail here is reported as a failed lookup.
                if (detail != null && !detail.IsNullEntity)
                {
                    // Non-inventory products never count as short, whatever their store quantity.
                    if (detail.StoreQuantity < bi.Quantity && !detail.IsNonInventory)
                    {
                        // A negative on-hand is treated as zero; on-hand -2 with 3 requested
                        // reports 3 short, while on-hand 1 reports 2 short.
                        var outOfStock = bi.Quantity - (detail.StoreQuantity < 0 ? 0 : detail.StoreQuantity);
                        outOfStockMessage += $"{Environment.NewLine}{bi.SkuExtended} - {bi.Description}:  {outOfStock}";

                        // For sale transactions, InvManagementOption 0 refuses the bundle and 1
                        // asks the cashier; any other option or transaction type only records the
                        // shortfall and still adds the items. Once workOk is false it stays false,
                        // so later items are only checked and reported.
                        if (_vm.TransactionTypeId.Equals((long)TransactionTypeEnums.Transaction) && GlobalPM.Instance.CompanyInfo.InvManagementOption == 0)
                        {
                            workOk = false;
                        }
                        else if (_vm.TransactionTypeId.Equals((long)TransactionTypeEnums.Transaction) && GlobalPM.Instance.CompanyInfo.InvManagementOption == 1)
                        {
                            // The prompt shows the product, its on-hand quantity and the requested
                            // quantity; answering No refuses the whole bundle.
                            using (StockLevelWarningPrompt test = new StockLevelWarningPrompt(bi.SkuExtended + " " + bi.Description, detail.StoreQuantity, bi.Quantity))
                            {
                                if (test.ShowDialog() == DialogResult.No)
                                {
                                    workOk = false;
                                }
                            }
                        }
                    }

                    if (workOk)
                    {
                        var serviceTaxCategory = _vm.GetInvGroupTaxCategory(detail?.CategoryCode);

                        // The loop runs once per unit, so a fractional quantity rounds up, for
                        // example 2.5 gives three lines.
                        for (var i = 0; i < bi.Quantity; i++)
                        {
                            var seqNum = GetSequenceNum();
                            // The bundle's ItemPrice replaces the product's own price, and the
                            // description is prefixed so the line reads as part of a bundle.
                            var ci = new CartItemViewModel(1, seqNum, detail, detail.AverageCost, EntityServices.Services.LoggingService.Instance)
                            {
                                BundleId = bi.BundleId, BundleGUID = BundleGUID,
                                Description = "Bundle - " + detail.Description, Price = bi.ItemPrice
                            };
                            var catg = _vm.GetTaxCatg(ci?.CategoryCode);
                            // Tax is set after the price override so it is computed on the bundle
                            // price.
                            ci.SetTax(_vm.OutOfStateTaxExemption, _vm.IsWholesale, _vm.TaxRate, _vm.SelectedCustomer, catg);
                            ncart.Add(
                                ci); // add new item and then we'll add all at once at the end so 'workOk' can revert the entire cart.
                            //add commission record
                            if (GlobalPM.Instance.EnableCommissions && GlobalPM.Instance.Workstation.CashierIsDefaultCommission)
                            {
                                // The current cashier's commission applies only when commissions
                                // are enabled for the workstation and the line is not marked
                                // non-commission, an AR payment or labor.
                                if (emp.CommissionEnabled && ci.NonCommission == false && ci.IsArPayment == false && ci.IsLabor == false) //make sure employee has commission %
                                {
                                    var existing = ci.Commissions.FirstOrDefault(o => o.EmployeeId.Equals(emp.EmployeeId));
                                    if (existing == null) //only add if commission does not exist already.  No dual commissions allowed on an item.
                                    {
                                        ci.Commissions.Add(new CommissionViewModel(emp, emp.CommissionRate, ci.ProductId,
                                            ci.PriceAfterDiscount, 1.0m,
                                            ci.Quantity)); //always defaults to one because there is no way of knowing how many items someone worked on vs. the entire transaction.
                                        ci.CommEmployee = emp.UserName;
                                        LoggingService.Instance.LogInfo("Commission Added For:" + emp.UserName, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                                    }
                                }
                            }

                            //if item has SpiffAmount, populate the property in cart which will be used when creating Transaction Detail.
                            if (ci.SpiffAmount > 0)
                            {
                                // A spiff is credited to the current cashier once per line when
                                // the product carries a positive spiff amount.
                                var existing = ci.Spiffs.FirstOrDefault(q => q.EmployeeId.Equals(emp.EmployeeId));
                                if (existing == null) //only add if spiff does not exist already.  No dual spiffs allowed on an item.
                                {
                                    var spiff = new SpiffViewModel();
                                    spiff.EmployeeId = emp.EmployeeId;
                                    spiff.SpiffAmount = ci.SpiffAmount;
                                    ci.Spiffs.Add(spiff);

                                    LoggingService.Instance.LogInfo("Spiff Added For:" + emp.UserName, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                                }
                            }
                        }
                    }
                }
                else
                {
                    outOfStockMessage += $"Product lookup failed for: {bi.SkuExtended} - {bi.Description} - {bi.Quantity}";
                    workOk = false;
                }
            }

            // The shortfall list is shown whether or not the bundle was accepted, so under
            // permissive options the cashier still sees which items went short.
            if (!string.IsNullOrWhiteSpace(outOfStockMessage))
            {
                XtraMessageBox.Show("The Following items do not have enough On Hand to fulfill bundle." + outOfStockMessage);
            }

            if (!workOk) return;

            
            // Lines are added only here, after every item has been checked, so a refusal leaves
            // the cart exactly as it was.
            foreach (var item in ncart?.ToList())
            {
                _vm.CartItems.Add(item);
            }

            if (_enableSecondScreenDisplay)
            {
                if (UpdatePoleDisplay != null)
                {
                    var messageList = _vm.CartItems?.ToList();
                    // The second screen receives the whole cart, not only the bundle lines just
                    // added.
                    UpdatePoleDisplay(PoleDisplayActionEnums.AddItems, messageList);
                }
            }

            _vm.RecalculateTotals(false);
            UpdatePoleDisplayNow();
            SetLabelColor();
            pivotCartItems_RefreshData();
        }
        catch (Exception error)
        {
            // Errors are only logged and no message is shown; BestFit below still runs.
            LoggingService.Instance.LogException(error, GlobalPM.Instance.ExCoreInfo);
        }

        pivotCartItems.BestFit();
    }

    /// <summary>
    /// Opens the transaction list as a modal dialog; only when it closes with OK and a transaction
    /// was chosen for reorder is that transaction cloned into the current sale.
    /// </summary>
    private void ReviewSalesHistory()
    {
        using (var form = new TransactionListForm(true))
        {
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.ReorderTransaction != null)
                {
                    CloneTransaction(form.ReorderTransaction);
                }
            }
        }
    }


    /// <summary>
    /// Marks the current sales order Complete, saves it with its customer, and once the save
    /// succeeds deducts the inventory for its Id.
    /// </summary>
    private void CompleteFullyPaidSalesOrder()
    {
        // The stopwatch times the whole completion and is paused around each message box, so the
        // time the user spends reading is not counted in the logged total.
        var stopWatchTotalProcess = Stopwatch.StartNew();

        try
        {
            stopWatchTotalProcess.Stop();
            stopWatchTotalProcess.Start();
            var entities = new EntityList<Entity>();
            // The cart lines are converted to transaction detail rows for serial-number
            // processing, with prompting and skipping both turned off and the status "Sold".
            var products = _vm.CartItems.Select(s => s.ToTransactionDetailViewModel()).ToList();
            var serialNumberOptions = new RT_CoreUi.Forms.SerialNumberEntryOptions(_icon) { PromptToEnter = false, AllowSkipEntry = false };
            SerialNumberUtility.ProcessEnableSN(products, serialNumberOptions, "Sold");

            //Set Things for Transaction
            _vm.Transaction.TransactionStatus = "Complete";
            _vm.Transaction.EndDate = DateTime.Now;
            // The invoice data held on the view model is copied onto the transaction so it is
            // saved with it.
            _vm.Transaction.ArInvoiceBlob = _vm.QbArInvoiceBlob;

            entities.Add(_vm.Transaction);
            var customer = _vm.Transaction?.Customer;
            if (customer != null && !customer.IsNullEntity)
            {
                // An unchanged customer is flagged modified; customers that are already added or
                // modified are left as they are.
                if (customer.RowState == DataRowState.Unchanged)
                {
                    customer.SetModified();
                }
            }

            // Inventory is deducted only after this save succeeds.
            var saveResultWrapper = GlobalPM.Instance.SaveEntitesSafely(entities, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

            // A missing save result counts as a failure just like a result that is not Ok.
            if (saveResultWrapper.SaveResult != null && saveResultWrapper.SaveResult.Ok)
            {
                //Deduct Inventory Before Making it Available for Another Asynchronous Call
                InvStoreQtyUtil.DeductQuantitiesFromStore_RPC(GlobalPM.Instance.PersistenceManager, _vm.Transaction.Id,
                    EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                stopWatchTotalProcess.Stop();
                XtraMessageBox.Show("Sales Order Marked as Completed");
                stopWatchTotalProcess.Start();
                // Only a successful save resets the screen; on failure the cart stays, but the
                // in-memory status and end date set above remain on the transaction.
                ResetForNext();
            }
            else
            {
                stopWatchTotalProcess.Stop();
                XtraMessageBox.Show("Error Completing Sales Order");
                stopWatchTotalProcess.Start();
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged without a message to the user, and the timing trace below is
            // still written.
            LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
        }

        // The stopwatch is passed by reference to the timing helper, which formats the elapsed
        // total for the trace log.
        LoggingService.Instance.LogTrace("CompleteFullyPaidSalesOrder", LogLineUtil.Timing("Full Process", ref stopWatchTotalProcess, false), GlobalPM.Instance.LoggingLevel);
    }
}
