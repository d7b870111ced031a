/*
 * Saves the open sales order and keeps the screen's cashier, address and coupon data in step with
 * it. SaveTransaction copies header fields, totals, notes, addresses and work order figures from
 * the view model onto the transaction entities, gathers the changed entities, updates allocated
 * quantities, then calls SaveChanges on the shared GlobalPM persistence manager and writes a
 * transaction audit either way. SaveTransactionAsync runs that same save on a thread-pool thread.
 * The remaining methods fill labels for the bill-to address, the cashier and the time card, and
 * SetCouponData writes a coupon's discount onto a cart item while tracking applied coupons in a
 * caller-owned dictionary.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using EntityServices;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using RT_CoreUi.Controls;
using RT_CoreUi.Utilities;
using POS2_5.Enums;
using POS2_5.Utilities;
using POS2_5.ViewModels;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : XtraUserControl
    {
        private MethodResult<Entity> SaveTransaction(string status)
        {
            // The stopwatch covers the whole method, including the failure paths, and its time is
            // logged just before the return.
            var sw = new Stopwatch();
            var auditLogTransaction = "";
            // The result starts with ContinueOn false and an empty list, so a caller sees failure
            // unless the save below succeeds.
            var saveResult = new MethodResult<Entity>
            {
                ResultList = new List<Entity>(),
                ContinueOn = false
            };
            sw.Start();
            var glblPM = GlobalPM.Instance;

            LoggingService.Instance.LogTrace(_logPrepend, "Entering SaveTransaction('" + status + "')", GlobalPM.Instance.LoggingLevel);

            try
            {
                // A number is assigned only when the transaction has none, so saving again keeps
                // the first number. If the generator returns a blank value, the fallback joins the
                // workstation name and a cached number with a dash.
                if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                {
                    _transaction.TransactionNumber = TransactionUtils.GetNextTransactionNumber(GlobalPM.Instance);
                    if (string.IsNullOrWhiteSpace(_transaction.TransactionNumber))
                    {
                        _transaction.TransactionNumber = string.Format("{0}-{1}", GlobalPM.Instance.Workstation.WorkstationName, TransactionUtils.GetTransactionNumFromCache());
                    }
                }

                // With no selected customer the code becomes null.
                _transaction.CustomerCode = _vm.SelectedCustomer?.CustomerCode;

                // Null notes are stored as empty strings, although TransactionLevelNotes itself
                // must not be null.
                _transaction.Notes1 = _vm.TransactionLevelNotes.Notes1 ?? string.Empty;
                _transaction.Notes2 = _vm.TransactionLevelNotes.Notes2 ?? string.Empty;
                _transaction.Notes3 = _vm.TransactionLevelNotes.Notes3 ?? string.Empty;
                _transaction.Notes4 = _vm.TransactionLevelNotes.Notes4 ?? string.Empty;
                _transaction.NotesLong = _vm.TransactionLevelNotes.NotesLong ?? string.Empty;

                // Collects the header first, then addresses, detail rows and work orders as they
                // are handled below.
                EntityList<Entity> entities = new EntityList<Entity>() {_transaction};

                foreach (var cvm in _vm.CartItems)
                {
                    // Runs before the detail RowState checks further down, so those checks see the
                    // fields set here.
                    cvm.SetOrUpdateEntityFields();
                }

                // This text is built before the assignment on the next line, so it records the
                // status the transaction had when the method was entered.
                TransactionAuditUtil.AppendLog(ref auditLogTransaction, _transaction.TransactionNumber + " Status updated to " + _transaction.TransactionStatus + ".");
                _transaction.TransactionStatus = status;
                // Each total is copied from the view model and then written to the audit text, so
                // the log shows the values actually saved.
                _transaction.Total = _vm.Total;
                TransactionAuditUtil.AppendLog(ref auditLogTransaction, string.Format("Total:{0}", _transaction.Total));

                _transaction.TotalDiscounts = _vm.TotalDiscounts;
                TransactionAuditUtil.AppendLog(ref auditLogTransaction, string.Format("TotalDiscounts:{0}", _transaction.TotalDiscounts));

                _transaction.Taxes = _vm.TotalTax;
                TransactionAuditUtil.AppendLog(ref auditLogTransaction, string.Format("Taxes:{0}", _transaction.Taxes));

                _transaction.Subtotal = _vm.SubTotal;
                TransactionAuditUtil.AppendLog(ref auditLogTransaction, string.Format("SubTotal:{0}", _transaction.Subtotal));

                if (_transaction.Customer != null && !_transaction.Customer.IsNullEntity)
                {
                    TransactionAuditUtil.AppendLog(ref auditLogTransaction, "Customer:" + _transaction.Customer?.FullName);
                }

                // The primary vendors are stored on the header as JSON built from the current cart
                // items.
                _transaction.PrimaryVendors = CartItemUtilities.GetPrimaryVendorsJson(_vm.CartItems?.ToList());

                // Picks detail rows that use a unit of measure and have a positive quantity. The
                // loop below sets their Quantity to 0.
                var updatedPickUpItems = _vm.CartItems.SelectMany(i => i.TransactionDetails).Where(o => o.UOMUsed && o.Quantity > 0)?.ToList();

                if (updatedPickUpItems?.Count > 0)
                {
                    foreach (var td in updatedPickUpItems)
                    {
                        if (td.UOMUsed)
                        {
                            td.Quantity = 0;
                        }
                    }
                }

                // The added and modified lists are read after the quantity reset, so they reflect
                // the row states at this point.
                var addedChildren = _vm.CartItems.SelectMany(i => i.TransactionDetails)?.Where(o => o.RowState == DataRowState.Added)?.ToList();
                var modifiedChildren = _vm.CartItems.SelectMany(i => i.TransactionDetails).Where(o => o.RowState == DataRowState.Modified)?.ToList();

                // Reuses the transaction's existing bill address when there is one and otherwise
                // creates a new address tied to _transaction.Id and flagged as bill-only. Null
                // parts are saved as empty strings, and Nickname goes into LocationName.
                if (_billToAddress != null)
                {
                    var addr = _transactionAddresses.FirstOrDefault(f => f.IsBillAddress);

                    if (addr == null || addr.IsNullEntity)
                    {
                        addr = TransactionAddress.Create(
                            glblPM.PersistenceManager,
                            glblPM.CompanyCode,
                            _transaction.Id);

                        addr.IsBillAddress = true;
                        addr.IsShipAddress = false;
                    }

                    addr.Address1 = _billToAddress.Address1 ?? string.Empty;
                    addr.Address2 = _billToAddress.Address2 ?? string.Empty;
                    addr.City = _billToAddress.City ?? string.Empty;
                    addr.State = _billToAddress.State ?? string.Empty;
                    addr.Zip = _billToAddress.Zip ?? string.Empty;
                    addr.Country = _billToAddress.Country ?? string.Empty;
                    addr.LocationName = _billToAddress.Nickname ?? string.Empty;

                    entities.Add(addr);
                }

                // Handles the ship-to address the same way as the bill-to address, with the flags
                // reversed.
                if (_shipToAddress != null)
                {
                    var addr = _transactionAddresses.FirstOrDefault(f => f.IsShipAddress);

                    if (addr == null || addr.IsNullEntity)
                    {
                        addr = TransactionAddress.Create(
                            glblPM.PersistenceManager,
                            glblPM.CompanyCode,
                            _transaction.Id);

                        addr.IsBillAddress = false;
                        addr.IsShipAddress = true;
                    }

                    addr.Address1 = _shipToAddress.Address1 ?? string.Empty;
                    addr.Address2 = _shipToAddress.Address2 ?? string.Empty;
                    addr.City = _shipToAddress.City ?? string.Empty;
                    addr.State = _shipToAddress.State ?? string.Empty;
                    addr.Zip = _shipToAddress.Zip ?? string.Empty;
                    addr.Country = _shipToAddress.Country ?? string.Empty;
                    addr.LocationName = _shipToAddress.Nickname ?? string.Empty;

                    entities.Add(addr);
                }

                var transactionDetails = new List<TransactionDetail>();

                // Added and modified rows go both into the entity list and into
                // transactionDetails, which feeds the allocation update.
                if (addedChildren?.Count > 0)
                {
                    entities.AddRange(addedChildren);
                    transactionDetails.AddRange(addedChildren);
                }

                if (modifiedChildren?.Count > 0)
                {
                    entities.AddRange(modifiedChildren.Where(o => o.RowState == DataRowState.Modified));
                    transactionDetails.AddRange(modifiedChildren.Where(o => o.RowState == DataRowState.Modified));
                }

                var pmDetailsFetch = _vm.CartItems.SelectMany(s => s.TransactionDetails)?.ToList() ?? new List<TransactionDetail>();

                // Only inventory-tracked rows reach the allocation update, so non-inventory
                // products and flash items are left out.
                var updatePMDetails = transactionDetails.Where(w => !w.Product.IsNonInventory && !w.IsFlashItem)?.ToList() ?? new List<TransactionDetail>();

                // The entity list is passed by ref along with the filtered details.
                UpdateAllocatedQtys(ref entities, updatePMDetails);

                // Work order handling runs only when the company has work orders enabled.
                if (GlobalPM.Instance.CompanyInfo.EnableWorkOrder)
                {
                    foreach (var workOrder in _vm.WorkOrderEntities)
                    {
                        var workOrderDetails = workOrder.WorkOrderDetails?.ToList();

                        foreach (var workOrderDetail in workOrderDetails)
                        {
                            // For each detail linked to a transaction row, price and quantity flow
                            // from the sale line to the work order, while the work order id, tech,
                            // number and status flow back to the sale line. A missing status is
                            // written as "UNASSIGNED".
                            if (null != workOrderDetail.TransactionDetail && !workOrderDetail.TransactionDetail.IsNullEntity)
                            {
                                workOrderDetail.UnitPrice = workOrderDetail.TransactionDetail.UnitPrice;
                                workOrderDetail.TotalLineItemPrice = workOrderDetail.TransactionDetail.TotalLineItemPrice;
                                workOrderDetail.Quantity = workOrderDetail.TransactionDetail.Quantity;
                                workOrderDetail.UOMQty = workOrderDetail.TransactionDetail.UOMQty;
                                workOrderDetail.TransactionDetail.WorkOrderId = workOrderDetail.WorkOrderId;
                                workOrderDetail.TransactionDetail.WorkOrderStatus = workOrderDetail.Status ?? "UNASSIGNED";
                                workOrderDetail.TransactionDetail.WorkOrderTechId = workOrderDetail.WorkOrderTechId;
                                workOrderDetail.TransactionDetail.WorkOrderNum = workOrder.WorkOrderNum;
                            }
                        }

                        // The work order subtotal is the sum of its line prices, with no tax. For
                        // example, lines of 12.50 and 7.50 give SubTotal 20.00, Taxes 0.00 and
                        // Total 20.00.
                        var subTot = workOrderDetails?.Sum(s => s.TotalLineItemPrice) ?? 0;
                        workOrder.SubTotal = (subTot);
                        workOrder.Taxes = 0.00m;
                        workOrder.Total = workOrder.SubTotal + workOrder.Taxes;

                        // A work order is added only when it is new or changed and not already in
                        // the list, so it is not added twice.
                        if ((workOrder.RowState == DataRowState.Added || workOrder.RowState == DataRowState.Modified)
                            && !entities.Contains(workOrder))
                        {
                            entities.Add(workOrder);
                        }

                        var woDetailAddedOrModified = workOrderDetails.Where(w => w.RowState == DataRowState.Added || w.RowState == DataRowState.Modified)?.ToList();
                        if (woDetailAddedOrModified?.Count > 0)
                        {
                            entities.AddRange(woDetailAddedOrModified);
                        }
                    }
                }


                // SaveChanges is called on the shared persistence manager with no argument.
                SaveResult res = GlobalPM.Instance.PersistenceManager.SaveChanges();

                // Success needs a non-null result whose Ok is true. Otherwise the failure audit
                // holds the save exception message and the audit text built so far, and forceSave
                // is set.
                saveResult.ContinueOn = (res?.Ok ?? false);
                if (!saveResult.ContinueOn)
                {
                    string errMsg = "***ERROR DURRING SAVE***" + Environment.NewLine + "Exception" + res?.Exception?.Message + Environment.NewLine + "Audit Log:" + auditLogTransaction;
                    CreateTransactionAudit(errMsg, forceNewSession: true, forceSave: true);
                }
                else
                {
                    CreateTransactionAudit(auditLogTransaction, forceNewSession: true);
                    LoggingService.Instance.LogInfo(auditLogTransaction, GlobalPM.Instance.LoggingLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                saveResult.Exception = ex;
                saveResult.ContinueOn = false;
                var errMsg = "***ERROR DURRING SAVE***" + Environment.NewLine + "Exception" + ex.Message + Environment.NewLine + "Audit Log:" + auditLogTransaction;
                CreateTransactionAudit(errMsg, forceNewSession: true, forceSave: true);
            }

            // Runs after both success and failure, so the work order lists are rebuilt in every
            // case.
            _vm.RebuildWorkOrderLists();

            sw.Stop();
            LoggingService.Instance.LogTrace(_logPrepend, "SaveTransaction", sw.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);

            return saveResult;
        }

        /// <summary>
        /// Runs the synchronous save on a thread-pool thread so the caller's thread is free while
        /// it waits. SaveTransaction catches its own exceptions, so failure comes back through
        /// ContinueOn and Exception.
        /// </summary>
        private async Task<MethodResult<Entity>> SaveTransactionAsync(string status)
        {
            return await Task.Run(() =>
            {
                return SaveTransaction(status);
            });
        }

        private void SetBillToAddressInfo()
        {
            // Shows "--" on all three lines when there is no bill-to address. If the address
            // exists but a part is null, that line shows an empty string.
            lblBillToAddress1.Text = _billToAddress != null ? _billToAddress.Address1 ?? string.Empty : "--";
            lblBillToAddress2.Text = _billToAddress != null ? _billToAddress.Line2 ?? string.Empty : "--";
            lblBillToCityStateZip.Text = _billToAddress != null ? _billToAddress.Line3 ?? string.Empty : "--";
        }

        /// <summary>
        /// Fills the cashier name, button caption and security group, then loads the time card. Any
        /// exception is logged only, with no message shown to the user.
        /// </summary>
        private void SetCashierInUI()
        {
            try
            {
                lblCashierName.Text = GlobalPM.Instance.CurrentCashier.UserName;
                btnCashier.Text = "Cashier (" + GlobalPM.Instance.CurrentCashier.UserName + ")";
                lblSecurityGroup.Text = GlobalPM.Instance.CurrentCashier.SecurityGroup.GroupName;

                SetTimeCard(GlobalPM.Instance.CurrentCashier);

                // The pole display is told to toggle only when a second screen is enabled. The
                // null-conditional call skips it when there is no handler.
                if (_enableSecondScreenDisplay)
                {
                    UpdatePoleDisplay?.Invoke(PoleDisplayActionEnums.ToggleTimeCard, null);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        /// <summary>
        /// Loads the given employee's last time card into _currentTimecard. The clock-in and
        /// clock-out captions come from GlobalPM's CurrentCashier, not from the cashier argument.
        /// </summary>
        private void SetTimeCard(Employee cashier)
        {
            var sw = new Stopwatch();
            sw.Start();
            try
            {
                _currentTimecard = EntityTools.GetEmployeeLastTimecard(GlobalPM.Instance.PersistenceManager, cashier.EmployeeId, GlobalPM.Instance.GetQueryStrategy(),
                    LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                lblYouAre.Text = "You are Clocked-" + (GlobalPM.Instance.CurrentCashier.IsClockedIn ? " In" : " Out");
                btnClockInOut.Text = "Clock " + (GlobalPM.Instance.CurrentCashier.IsClockedIn ? " Out" : " In");
                GetTimeWorkedToday();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                sw.Stop();
                LoggingService.Instance.LogInfo(_logPrepend, "btnSwitchUser_Click", sw.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
                FocusBarcode();
            }
        }

        /// <summary>
        /// couponsAppliedList is owned by the caller. An entry starting at count 1 is added only
        /// when no applied detail was found, and because Dictionary.Add throws on an existing key,
        /// the caller must pass null only for a coupon id not yet in the list.
        /// </summary>
        internal static void SetCouponData(CouponViewModel c, CouponCountDetail appliedDetail, SimpleCartItemViewModel cvm, Dictionary<long, CouponCountDetail> couponsAppliedList)
        {
            if (appliedDetail == null)
            {
                couponsAppliedList.Add(c.Id, new CouponCountDetail(c.MaxApplyOnTransaction, 1));
            }

            if (c.IsDollar)
            {
                // A dollar coupon is capped at the item price. For example, a 10.00 coupon on a
                // 7.50 item gives a discount of 7.50 and a percent of 1. On a 20.00 item it gives
                // 10.00 and 0.5. A price of 0 gives a percent of 0.
                var amt = c.CouponDollarAmount > cvm.Price ? cvm.Price : c.CouponDollarAmount;

                cvm.DiscountAmount = amt;
                cvm.DiscountPercent = cvm.Price == 0 ? 0 : Math.Round(amt / cvm.Price, 6);
            }
            else
            {
                // The percent discount is the price times the coupon percent, passed through
                // DecimalTools.Truncate with 2. For example, 25% of 20.00 gives 5.00 and a
                // DiscountPercent of 0.25.
                var amt = RT2_5.Models.Utilities.DecimalTools.Truncate(cvm.Price * c.CouponPercentValue, 2);

                // If the percent is over 1, the amount is capped at the price. For example, 1.5 on
                // 10.00 gives 15.00, which becomes a discount of 10.00 at percent 1.
                if (amt > cvm.Price)
                {
                    cvm.DiscountAmount = cvm.Price;
                    cvm.DiscountPercent = 1;
                }
                else
                {
                    cvm.DiscountAmount = RT2_5.Models.Utilities.DecimalTools.Truncate(cvm.Price * c.CouponPercentValue, 2);
                    cvm.DiscountPercent = c.CouponPercentValue;
                }
            }

            // Both kinds of coupon end by labeling the item and recording the coupon id and
            // applied flag.
            cvm.DiscountReason = "Coupon: " + c.Name;
            cvm.CouponId = c.Id;
            cvm.CouponApplied = true;
        }
    }
}
