/*
 * Keeps store inventory counts in step with sales-order lines and lets each cart line carry its
 * own customer on the sales order screen. UpdateAllocatedQtys loads the store quantity rows for
 * the products in the given details. It writes audit records, moves quantities between on-hand and
 * allocated counts, and gathers every changed entity into the caller's entity list before building
 * push requests from that list. The line-item customer methods open a search or add-customer
 * dialog. A chosen customer goes to LineItemCustomerUseSelected, and a cancelled dialog clears the
 * cart item's line-item customer code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Customers;
using POS2_5.Products;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Utilities;
using RT2_5.Models.Extensions;
using RT_CoreUi.ViewModels;

namespace POS2_5.Sales
{
    public partial class SalesOrderScreen : XtraUserControl
    {
        /// <summary>
        /// Adds audit records, adjusted store quantity rows and touched details to eList without
        /// saving anything. It runs two passes: lines whose pick-up state changed take their total
        /// off either allocated or on-hand stock, and lines not yet picked up move their quantity
        /// change between on-hand and allocated. A line with IsFlashItem set is skipped by both
        /// passes.
        /// </summary>
        private void UpdateAllocatedQtys(ref EntityList<Entity> eList, List<TransactionDetail> transactionDetails = null)
        {
            GlobalPM gpm = GlobalPM.Instance;

            try
            {
                // Distinct product ids, so each store quantity row is fetched once even when
                // several lines share a product.
                var pDetails = transactionDetails?.Select(s => s.ProductId).Distinct().ToList();
                if (pDetails == null)
                {
                    pDetails = new List<long>();
                }

                var invStoreQtys = new List<InvStoreQty>();
                using (var invStoreQtyService = new InvStoreQtyService())
                {
                    // The query is limited to the transaction's inventory group, and a null result
                    // becomes an empty list. A product with no row is then skipped by both passes.
                    invStoreQtys = invStoreQtyService.GetByProductIdListStore(GlobalPM.Instance.PersistenceManager, pDetails, _transaction.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel)?.ToList() ?? new List<InvStoreQty>();
                }

                //Line Item Changed
                var transactionGroupByProduct = transactionDetails.Where(w => w.PickedUpChanged && !(bool)w.IsFlashItem).GroupBy(g => g.ProductId)?.ToList() ?? new List<IGrouping<long, TransactionDetail>>();
                // Pass one covers only lines flagged PickedUpChanged, grouped by product so each
                // product gets one audit and one adjustment for its summed quantity.
                foreach (var transactionGroup in transactionGroupByProduct)
                {
                    // The first line of the group decides UOM versus unit handling, allocated
                    // versus on-hand, and the cost and price put on the audit.
                    var detail = transactionGroup.FirstOrDefault();
                    // Both sums are taken, and UOMUsed later picks one. For example, lines of 2
                    // and 3 units give aTotalQty 5, so the store row drops by 5.
                    var aTotalUOMQty = transactionGroup.Sum(s => s.UOMQty);
                    var aTotalQty = transactionGroup.Sum(s => s.Quantity);

                    var invStoreQty = invStoreQtys.FirstOrDefault(f => f.ProductId.Equals(detail.ProductId));
                    // An Id of 0 or no matching row skips the product, so no audit is written
                    // without a real store quantity row to point at.
                    if (invStoreQty?.Id > 0)
                    {
                        // An allocated line already holds stock in the allocated count, so that
                        // count is reduced (QtyType 7). Otherwise the on-hand count is reduced
                        // (QtyType 1).
                        if (detail.IsAllocated)
                        {
                            var invStoreQtyAuditParams = new InvStoreQtyAuditParams(gpm.CompanyCode)
                            {
                                InvGroupId = gpm.InvGroupId,
                                WorkstationId = (long)gpm.Workstation.WorkstationId,
                                ProductId = detail.ProductId,
                                ProductVendorId = null,
                                InvStoreQtyId = invStoreQty.Id,
                                Quantity = detail.UOMUsed ? 0 : aTotalQty,
                                UOM_Quantity = detail.UOMUsed ? aTotalUOMQty : 0M,
                                PreviousQty = detail.UOMUsed ? 0 : invStoreQty.AllocatedSalesOrderQty,
                                UOM_PreviousQty = detail.UOMUsed ? invStoreQty.UOMAllocatedForSOQty : 0M,
                                Increment = false,
                                CreatedBy = gpm.Employee.EmployeeId,
                                AverageCost = detail.Cost,
                                CatalogPrice = detail.UnitPrice,
                                ReasonId = 13,
                                QtyType = 7, //Allocated
                                DocType = "Sales Order"
                            };
                            var invStoreQtyAudit = InvStoreQtyAudit.Create(gpm.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            invStoreQtyAudit.TransactionId = _transaction.Id;
                            // The audit is tied to the current transaction before it joins the
                            // list.
                            eList.AddSafe(invStoreQtyAudit);

                            if (detail.UOMUsed)
                            {
                                invStoreQty.UOMAllocatedForSOQty -= aTotalUOMQty;
                            }
                            else
                            {
                                invStoreQty.AllocatedSalesOrderQty -= aTotalQty;
                            }

                            // Several products can only meet the same row if ids repeat, but the
                            // check keeps the row from entering the list twice.
                            if (!eList.Contains(invStoreQty))
                            {
                                eList.AddSafe(invStoreQty);
                            }
                        }
                        else
                        {
                            // Same shape as the allocated audit, but the previous value comes from
                            // the on-hand fields.
                            var invStoreQtyAuditParams = new InvStoreQtyAuditParams(gpm.CompanyCode)
                            {
                                InvGroupId = gpm.InvGroupId,
                                WorkstationId = (long)gpm.Workstation.WorkstationId,
                                ProductId = detail.ProductId,
                                ProductVendorId = null,
                                InvStoreQtyId = invStoreQty.Id,
                                Quantity = detail.UOMUsed ? 0 : aTotalQty,
                                UOM_Quantity = detail.UOMUsed ? aTotalUOMQty : 0M,
                                PreviousQty = detail.UOMUsed ? 0 : invStoreQty.StoreQuantity,
                                UOM_PreviousQty = detail.UOMUsed ? invStoreQty.UOMStoreQty : 0M,
                                Increment = false,
                                CreatedBy = gpm.Employee.EmployeeId,
                                AverageCost = detail.Cost,
                                CatalogPrice = detail.UnitPrice,
                                ReasonId = 3,
                                QtyType = 1, //On Hand
                                DocType = "Sales Order"
                            };
                            var invStoreQtyAudit = InvStoreQtyAudit.Create(gpm.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                            invStoreQtyAudit.TransactionId = _transaction.Id;
                            eList.AddSafe(invStoreQtyAudit);

                            if (detail.UOMUsed)
                            {
                                invStoreQty.UOMStoreQty -= aTotalUOMQty;
                            }
                            else
                            {
                                invStoreQty.StoreQuantity -= aTotalQty;
                            }

                            if (!eList.Contains(invStoreQty))
                            {
                                eList.AddSafe(invStoreQty);
                            }
                        }
                    }
                }

                //Check of inventory action is nothing
                if (((CompanyInfo)GlobalPM.Instance.CompanyInfo).SOInventoryAction == 0)
                {
                    // With no sales-order inventory action configured, pass two and the push
                    // requests are skipped. Pass one's entities stay in eList.
                    return;
                }

                //PickedUp on existing Transaction
                var transactionGroupByProduct2 = transactionDetails.Where(w => !w.PickedUp.GetValueOrDefault() && !(bool)w.IsFlashItem).GroupBy(g => g.ProductId)?.ToList() ?? new List<IGrouping<long, TransactionDetail>>();
                // Pass two covers lines not yet picked up, with a null PickedUp counted as false,
                // grouped by product.
                foreach (var transactionGroup in transactionGroupByProduct2)
                {
                    var detail = transactionGroup.FirstOrDefault();
                    // The UOM branch compares UOMQty values, and the unit branch below does the
                    // same with Quantity.
                    if (detail.UOMUsed)
                    {
                        // A newly added row has no original version, so it counts as 0 and its
                        // whole quantity is treated as the change.
                        var originalAllocatedSoQty = transactionGroup.Sum(s => s.RowState == DataRowState.Added ? 0M : (decimal)s["UOMQty", DataRowVersion.Original]); //The real count
                        var currentAllocatedSoQty = transactionGroup.Sum(s => (decimal)s["UOMQty", DataRowVersion.Current]);
                        //From Non-Allocated to Allocated
                        if (originalAllocatedSoQty != currentAllocatedSoQty)
                        {
                            var invStoreQty = invStoreQtys.FirstOrDefault(f => f.ProductId.Equals(detail.ProductId));
                            if (invStoreQty?.Id > 0)
                            {
                                // The change decides the direction. For example, original 5 and
                                // current 8 give +3: on-hand is decremented by 3 and allocated
                                // incremented by 3. Current 2 gives -3, which reverses both
                                // directions.
                                var newAllocatedSoQty = currentAllocatedSoQty - originalAllocatedSoQty;
                                // The audit stores the size of the change, and Increment carries
                                // its sign.
                                var uomfrom = Math.Abs(newAllocatedSoQty);

                                var invStoreQtyAuditParams = new InvStoreQtyAuditParams(gpm.CompanyCode)
                                {
                                    InvGroupId = gpm.InvGroupId,
                                    WorkstationId = (long)gpm.Workstation.WorkstationId,
                                    ProductId = detail.ProductId,
                                    ProductVendorId = null,
                                    InvStoreQtyId = invStoreQty.Id,
                                    Quantity = 0,
                                    UOM_Quantity = uomfrom,
                                    PreviousQty = 0,
                                    UOM_PreviousQty = invStoreQty.UOMStoreQty,
                                    Increment = newAllocatedSoQty < 0,
                                    CreatedBy = gpm.Employee.EmployeeId,
                                    AverageCost = detail.Cost,
                                    CatalogPrice = detail.UnitPrice,
                                    ReasonId = 11,
                                    QtyType = 1, //On Hand
                                    DocType = "Sales Order"
                                };
                                var invStoreQtyAudit = InvStoreQtyAudit.Create(gpm.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                invStoreQtyAudit.TransactionId = _transaction.Id;
                                eList.AddSafe(invStoreQtyAudit);

                                // The same params object is reused for the mirror audit on the
                                // allocated count. Only the type, the flipped direction and the
                                // previous value change, so both audits share the quantity, cost
                                // and price.
                                invStoreQtyAuditParams.QtyType = 7;
                                invStoreQtyAuditParams.Increment = !invStoreQtyAuditParams.Increment;
                                invStoreQtyAuditParams.UOM_PreviousQty = invStoreQty.UOMAllocatedForSOQty;
                                var storeQtyAudit2 = InvStoreQtyAudit.Create(gpm.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                storeQtyAudit2.TransactionId = _transaction.Id;
                                eList.AddSafe(storeQtyAudit2);

                                // The signed change is applied so the two counts move by equal and
                                // opposite amounts. For example, +3 takes 3 from on-hand and adds
                                // 3 to allocated.
                                invStoreQty.UOMStoreQty -= newAllocatedSoQty;
                                invStoreQty.UOMAllocatedForSOQty += newAllocatedSoQty;
                                eList.Add(invStoreQty);

                                // Every line in the group is marked allocated and added so its new
                                // flag goes out with the stock change.
                                foreach (var tDetail in transactionGroup)
                                {
                                    tDetail.IsAllocated = true;
                                    eList.Add(tDetail);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unit-quantity version of the branch above, working on int Quantity
                        // values.
                        var originalAllocatedSoQty = transactionGroup.Sum(s => s.RowState == DataRowState.Added ? 0 : (int)s["Quantity", DataRowVersion.Original]); //The real count
                        var currentAllocatedSoQty = transactionGroup.Sum(s => (int)s["Quantity", DataRowVersion.Current]);
                        //From Non-Allocated to Allocated
                        if (originalAllocatedSoQty != currentAllocatedSoQty)
                        {
                            var invStoreQty = invStoreQtys.FirstOrDefault(f => f.ProductId.Equals(detail.ProductId));
                            if (invStoreQty?.Id > 0)
                            {
                                // For example, an added row of 4 gives original 0, current 4 and a
                                // change of +4. On-hand drops by 4 and allocated rises by 4.
                                var newAllocatedSoQty = currentAllocatedSoQty - originalAllocatedSoQty;
                                var from = Math.Abs(newAllocatedSoQty);

                                var invStoreQtyAuditParams = new InvStoreQtyAuditParams(gpm.CompanyCode)
                                {
                                    InvGroupId = gpm.InvGroupId,
                                    WorkstationId = (long)gpm.Workstation.WorkstationId,
                                    ProductId = detail.ProductId,
                                    ProductVendorId = null,
                                    InvStoreQtyId = invStoreQty.Id,
                                    Quantity = from,
                                    UOM_Quantity = 0,
                                    PreviousQty = invStoreQty.StoreQuantity,
                                    UOM_PreviousQty = 0,
                                    Increment = newAllocatedSoQty < 0,
                                    CreatedBy = gpm.Employee.EmployeeId,
                                    AverageCost = detail.Cost,
                                    CatalogPrice = detail.UnitPrice,
                                    ReasonId = 11,
                                    QtyType = 1, //On Hand
                                    DocType = "Sales Order"
                                };
                                var invStoreQtyAudit = InvStoreQtyAudit.Create(gpm.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                invStoreQtyAudit.TransactionId = _transaction.Id;
                                eList.AddSafe(invStoreQtyAudit);

                                invStoreQtyAuditParams.QtyType = 7;
                                invStoreQtyAuditParams.Increment = !invStoreQtyAuditParams.Increment;
                                // The second audit's previous value is the allocated count read
                                // before the adjustment below.
                                invStoreQtyAuditParams.PreviousQty = invStoreQty.AllocatedSalesOrderQty;
                                var invStoreQtyAudit2 = InvStoreQtyAudit.Create(gpm.PersistenceManager, invStoreQtyAuditParams, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                                invStoreQtyAudit2.TransactionId = _transaction.Id;
                                eList.AddSafe(invStoreQtyAudit2);

                                // Same equal and opposite move as the UOM branch, applied to the
                                // unit fields.
                                invStoreQty.StoreQuantity -= newAllocatedSoQty;
                                invStoreQty.AllocatedSalesOrderQty += newAllocatedSoQty;
                                eList.Add(invStoreQty);

                                foreach (var tDetail in transactionGroup)
                                {
                                    tDetail.IsAllocated = true;
                                    eList.Add(tDetail);
                                }
                            }
                        }
                    }
                }

                //Inventory trigger
                EntityServices.Api2Cart_v1_1.a2cUtilities.CreatePushRequests(GlobalPM.Instance.PersistenceManager, eList, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown. Entities already added to eList stay
                // there, and the push requests are not created.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Click handler that only calls Coupons.
        /// </summary>
        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            Coupons();
        }
        /// <summary>
        /// An explicit amount takes priority. The percent is used only when the amount is exactly
        /// 0.
        /// </summary>
        private decimal GetDiscountAmount(decimal discountAmount, decimal discountPercent, decimal price)
        {
            if (discountAmount == 0)
            {
                // The percent is used as a fraction. For example, price 25 and percent 0.1 give
                // 2.5, and this path does not truncate.
                return price * discountPercent;
            }
            else
            {
                // A nonzero explicit amount goes through Truncate(2), for example 3.456 with that
                // extension.
                return discountAmount.Truncate(2);
            }
        }
        /// <summary>
        /// Both dialogs end here with the customer they produced. Later steps read the customer
        /// code from the cart item and its details, so all of them must be set together.
        /// </summary>
        private void LineItemCustomerUseSelected(SoCartItemViewModel cartItem, Customer selectedCustomer)
        {
            try
            {
                // An absent or null-entity customer leaves the cart item and its details as they
                // were.
                if (selectedCustomer == null || selectedCustomer.IsNullEntity)
                {
                    return;
                }

                // The customer is added to the view model's list first, so the rebuilt lookup
                // includes its code before the grid shows it.
                _vm.LineItemCustomers.Add(new CustomerViewModel(selectedCustomer));
                _vm.RebuildLineItemCustomerLookup();

                //Update the pending transaction details
                foreach (var detail in cartItem.TransactionDetails)
                {
                    // Each pending transaction detail takes the code, so a save writes the
                    // customer onto the stored lines.
                    detail.LineItemCustomerCode = selectedCustomer.CustomerCode;
                }

                foreach (var woDetail in cartItem.WorkOrderDetails)
                {
                    // Work order details carry the same code as the transaction details.
                    woDetail.LineItemCustomerCode = selectedCustomer.CustomerCode;
                }

                // Only a transaction that already exists is saved here. Otherwise the new codes
                // stay on the in-memory details.
                if (_vm.TransactionCreated)
                {
                    var result = GlobalPM.Instance.SaveChanges(3);
                }

                // The cart item is set after the details are updated and any save has run.
                cartItem.LineItemCustomerCode = selectedCustomer.CustomerCode;

                // Posting the editor commits the grid's active cell value, and moving focus to the
                // first column takes it off the customer cell.
                gvItems_SO.PostEditor();
                gvItems_SO.FocusedColumn = gvItems_SO.Columns.FirstOrDefault();
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, GlobalPM.Instance.ExCoreInfo);
            }
        }
        /// <summary>
        /// Opens the add-customer dialog and hands a real new customer to
        /// LineItemCustomerUseSelected. The dialog is disposed when the method returns.
        /// </summary>
        private void LineItemCustomerAddNew(SoCartItemViewModel cartItem)
        {
            using (var addCustomer = new AddOrUpdateCustomer())
            {
                if (addCustomer.ShowDialog() == DialogResult.OK)
                {
                    var newCustomer = addCustomer.ResultingCustomer;

                    // A null or null-entity result clears the code, the same as a cancelled
                    // dialog.
                    if (newCustomer != null && !newCustomer.IsNullEntity)
                    {
                        LineItemCustomerUseSelected(cartItem, newCustomer);
                    }
                    else
                    {
                        cartItem.LineItemCustomerCode = null;
                    }
                }
                else
                {
                    // A cancelled dialog clears the line-item customer code instead of keeping the
                    // old value.
                    cartItem.LineItemCustomerCode = null;
                }
            }
        }
        /// <summary>
        /// Opens the customer list dialog and loads the chosen customer as a full entity before
        /// applying it to the cart item.
        /// </summary>
        private void LineItemCustomerSearchStart(SoCartItemViewModel cartItem)
        {
            using (var customerListForm = new SalesCustomerListForm())
            {
                if (customerListForm.ShowDialog() == DialogResult.OK)
                {
                    // The list returns a view model, not an entity. Its CustomerCode is cast out
                    // and used to load the Customer.
                    if (customerListForm.SelectedCustomer != null)
                    {
                        using (var customerService = new CustomerService())
                        {
                            // If the lookup returns null or a null entity,
                            // LineItemCustomerUseSelected returns early, and the cart item keeps
                            // its current code instead of being cleared.
                            var selectedCustomer = customerService.GetById(GlobalPM.Instance.PersistenceManager, ((CustomerBaseViewModel)customerListForm.SelectedCustomer).CustomerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                            LineItemCustomerUseSelected(cartItem, selectedCustomer);
                        }
                    }
                    else
                    {
                        // OK with nothing selected clears the code, the same as a cancel.
                        cartItem.LineItemCustomerCode = null;
                    }
                }
                else
                {
                    cartItem.LineItemCustomerCode = null;
                }
            }
        }
    }
}
