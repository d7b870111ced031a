/*
 * Work order helpers for the point-of-sale client, mostly static methods built on the GlobalPM
 * singleton's persistence manager, query strategy, company settings and current inventory group.
 * Printing loads the work order's print-view rows and fills one printable view model that goes to
 * the receipt printer. Creation helpers number work orders, copy cart or work-order lines into
 * work-order details and sales-order transaction details, and can put a work order on a new held
 * sales order. Loaders query work orders, details, properties and technicians by id, transaction
 * or filter. Batch loaders split id lists into chunks of 100 and group the rows by work order id.
 */
using EntityServices;
using EntityServices.DTO;
using IdeaBlade.Util;
using POS2_5.ViewModels;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using POS2_5.Common.Utils;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System.Data;

namespace POS2_5.Utilities
{
    /// <summary>
    /// Stateless helper class; each method reads shared state from GlobalPM.Instance or takes the
    /// manager and query strategy as arguments, so results depend on which session is current when
    /// it is called.
    /// </summary>
    internal static class WorkOrderUtils
    {
        /// <summary>
        /// Entry point for printing: loads every print-view row for the id and hands them to
        /// FullWOPrintout; exceptions from either step are logged instead of reaching the caller.
        /// </summary>
        public static void PrintWorkOrder(long workOrderId)
        {
            // The print view has one row per detail line, so a work order with three lines comes
            // back as three rows sharing the same header fields.
            try
            {
                // Get Work Order
                var wo = GetWorkOrderPrintById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), workOrderId);
                // With an empty result the user sees an error box and nothing is printed.
                if (wo?.Count() == 0)
                {
                    XtraMessageBox.Show("Issue Fetching Work Order Information to print!", "Error Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Layout, grouping and printing all happen in FullWOPrintout.
                FullWOPrintout(wo);
            }
            catch (Exception ex)
            {
                // Failures are logged only; the caller gets no signal that printing did not
                // happen.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Turns the print-view rows of one work order into a single PrintableWorkOrderViewModel
        /// and sends it to ReceiptPrinterTools. Header fields come from the first row, and detail
        /// lines come from every row, either one per row or merged, depending on the company
        /// setting.
        /// </summary>
        private static void FullWOPrintout(EntityList<viewWorkOrderPrint> details)
        {
            try
            {
                // Header and customer fields are read only from this first row; they are the same
                // on every row of one work order.
                var details_row = details.FirstOrDefault();

                var workOrderNum = details_row.WorkOrderNum;
                // Company name, inventory group name and phone come from the current session
                // rather than from the work order rows.
                var compnayName = GlobalPM.Instance.CompanyName;
                var invGroupName = GlobalPM.Instance.InvGroup.DisplayName;
                var invGroupPhone = GlobalPM.Instance.InvGroup.Phone;
                var startDate = details_row.StartDate;

                var viewModel = new PrintableWorkOrderViewModel();
                viewModel.Id = details_row.Id;
                viewModel.Intake = details_row.Intake;
                viewModel.WorkOrderNumber = workOrderNum;
                viewModel.WorkOrderStatus = details_row.WorkOrderStatus;
                // The disclaimer text comes from company info, so every printed work order shows
                // the same disclaimer.
                viewModel.WorkOrderDisclaimer = GlobalPM.Instance.CompanyInfo.WorkOrderDisclaimer;

                // Company InvGroup
                viewModel.CompanyName = compnayName;
                viewModel.InvGroupName = invGroupName;
                var ig = GlobalPM.Instance.InvGroup;
                // Builds "Address1 Address2, City State, Zip" from the current inventory group; an
                // empty Address2 still leaves its surrounding space in the text.
                viewModel.InvGroupAddress = $"{ig.Address1} {ig.Address2}, {ig.City} {ig.State}, {ig.Zip}";
                viewModel.StartDate = startDate;
                viewModel.InvGroupPhone = invGroupPhone;

                // Customer Details
                viewModel.CustomerName = $"{details_row.CustomerFirstName} {details_row.CustomerLastName}";
                viewModel.CustomerCompany = details_row.CustomerCompany;
                viewModel.CustomerEmail = details_row.CustomerEmail;
                viewModel.CustomerPhone = details_row.CustomerPhone;
                // Null notes and serviced item descriptions become empty strings so the printout
                // gets text in every field.
                viewModel.WorkOrderNotes = details_row.WorkOrderNotes ?? string.Empty;
                viewModel.UserDefinedDetails = GlobalPM.Instance.CompanySettings.WOUserDefinedDetails;

                // Serviced Item
                viewModel.ServicedItemId = details_row.ServicedItemId ?? 0;
                viewModel.ServicedItemIdNumber = details_row.ServicedItemIdNumber;
                viewModel.ServicedItemDescription1 = details_row.ServicedItemDescription1 ?? string.Empty;
                viewModel.ServicedItemDescription2 = details_row.ServicedItemDescription2 ?? string.Empty;
                viewModel.ServicedItemDescription3 = details_row.ServicedItemDescription3 ?? string.Empty;
                viewModel.ServicedItemDescription4 = details_row.ServicedItemDescription4 ?? string.Empty;
                // The four description labels come from the company label settings; a missing
                // label object or label gives an empty string.
                viewModel.ServicedItemDesc1LabelValue = GlobalPM.Instance.CompanyLabel?.ServicedItemDesc1Label ?? string.Empty;
                viewModel.ServicedItemDesc2LabelValue = GlobalPM.Instance.CompanyLabel?.ServicedItemDesc2Label ?? string.Empty;
                viewModel.ServicedItemDesc3LabelValue = GlobalPM.Instance.CompanyLabel?.ServicedItemDesc3Label ?? string.Empty;
                viewModel.ServicedItemDesc4LabelValue = GlobalPM.Instance.CompanyLabel?.ServicedItemDesc4Label ?? string.Empty;

                // Images
                var imageQuery = new RdbQuery(typeof(WorkOrderImage));
                // Images are loaded in their own query by the work order id of the first row and
                // wrapped one by one in WorkOrderImageViewModel.
                imageQuery.AddClause(WorkOrderImageDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, details_row.WorkOrderId);
                viewModel.Images = GlobalPM.Instance.PersistenceManager.GetEntities<WorkOrderImage>(imageQuery, GlobalPM.Instance.GetQueryStrategy()).Select(i => new WorkOrderImageViewModel(i)).ToList();

                // Only one view model is ever placed in this list; the printer call takes a list.
                List<PrintableWorkOrderViewModel> detailViewModels;
                // When ConsolidateWOPrintout is set, rows that agree on extended SKU, detail
                // notes, line customer, price and status are merged into one printed line.
                if (GlobalPM.Instance.CompanySettings.ConsolidateWOPrintout)
                {
                    // Example: two rows with the same SKU, notes, customer, price and status and
                    // quantities 1 and 2 print as one line with quantity 3.
                    var groupedDetails = details.GroupBy(g => new
                    {
                        g.ProductSkuExtended,
                        g.WorkOrderDetailNotes,
                        g.LineItemCustomerCode,
                        g.Price,
                        g.WorkOrderStatus
                    });

                    foreach (var product in groupedDetails)
                    {
                        // Every field except Quantity is taken from the group's first row; only
                        // the quantity is summed across the group.
                        var group = product.FirstOrDefault();
                        // A negative quantity on the first row prefixes the description with
                        // "Returning -"; description, color and sizes are joined with spaces.
                        var wodVM = new PrintableWorkOrderDetailViewModel()
                        {
                            Sku = group.ProductSku,
                            SkuExtended = group.ProductSkuExtended,
                            Description = $"{(group.Quantity < 0 ? "Returning -" : string.Empty)}{group.ProductDescription} {group.ProductColor} {group.ProductSize1} {group.ProductSize2}",
                            Technician = group.WorkOrderTech,
                            Customer = group.LineItemCustomerName,
                            Notes = group.TransactionDetailNotes,
                            Price = group.Price,
                            Quantity = product.Sum(s => s.Quantity ?? 0),
                            WorkOrderDetailStatus = group.WorkOrderDetailStatus,
                        };

                        // Lines are added in the order the groups first appear in the rows.
                        viewModel.WoDetails.Add(wodVM);
                    }
                }
                else
                {
                    // Without consolidation every print-view row becomes its own printed line,
                    // with a null quantity printed as 0.
                    foreach (var group in details)
                    {
                        var wodVM = new PrintableWorkOrderDetailViewModel()
                        {
                            Sku = group.ProductSku,
                            SkuExtended = group.ProductSkuExtended,
                            Description = $"{(group.Quantity < 0 ? "Returning -" : string.Empty)}{group.ProductDescription} {group.ProductColor} {group.ProductSize1} {group.ProductSize2}",
                            Technician = group.WorkOrderTech,
                            Customer = group.LineItemCustomerName,
                            Notes = group.TransactionDetailNotes,
                            Price = group.Price,
                            Quantity = group.Quantity ?? 0,
                            WorkOrderDetailStatus = group.WorkOrderDetailStatus
                        };
                        viewModel.WoDetails.Add(wodVM);
                    }
                }
                // The single header view model, already holding its detail lines, is wrapped in a
                // list for the printer call.
                detailViewModels = new List<PrintableWorkOrderViewModel>() { viewModel };
                // Printing is the last step; anything thrown while building or printing is caught
                // below.
                ReceiptPrinterTools.PrintWorkOrder(detailViewModels, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, matching PrintWorkOrder.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Asks the work-order sequence procedure for the next number of the given inventory group
        /// and formats it with the current store's short name. Example: store short name "MAIN" and
        /// sequence 42 give "MAIN-WO-42"; a null sequence number gives "MAIN-WO-0".
        /// </summary>
        internal static string GetWorkOrderNum(PersistenceManager persistenceManager, long invGroupId, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy queryStrategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // Stays 0 unless the sequence lookup returns a number.
            long nextWorkOrderNum = 0;

            try
            {
                // Get next Work Order Num for the InvGroup
                using (procNextWorkOrderSequenceService svckNextWorkOrderSequence = new procNextWorkOrderSequenceService())
                {
                    EntityServices.DTO.procNextWorkOrderSequenceSearchDTO nextWorkOrderSequenceSearch = new procNextWorkOrderSequenceSearchDTO();
                    nextWorkOrderSequenceSearch.InvGroupId = invGroupId;
                    // Only the first row of the procedure result is used.
                    RT2_5.Models.procNextWorkOrderSequence nextWorkOrderSequence = svckNextWorkOrderSequence.SearchBy(persistenceManager, nextWorkOrderSequenceSearch, logger, queryStrategy, exCoreInfo.LoggingLevel)?.FirstOrDefault();
                    // A null WorkOrderNum is read as 0.
                    nextWorkOrderNum = nextWorkOrderSequence.WorkOrderNum ?? 0;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Any failure is logged and turns into an empty string, so callers must treat an
                // empty result as "no number".
                return string.Empty;
            }

            // The prefix comes from GlobalPM's current inventory group, not from the invGroupId
            // argument used for the sequence lookup.
            return $"{GlobalPM.Instance.InvGroup.StoreAbvName}-WO-{nextWorkOrderNum}";
        }

        /// <summary>
        /// Puts a work order that has no sales order on a new one, held for its customer: saved
        /// through the work order's own model, as for a work order of a sales order, each line
        /// gets its sale line.
        /// </summary>
        internal static void CreateSalesOrderForWorkOrder(RT2_5.Models.WorkOrder wo)
        {
            // Session values (company, group, workstation, employee, cashier) all come from the
            // current GlobalPM.
            var gpm = GlobalPM.Instance;
            // The new transaction is created with status "Held", the SalesOrder transaction type
            // and the next transaction number from TransactionUtils.
            var transaction = RT2_5.Models.Transaction.Create(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroup, gpm.Workstation, gpm.Employee, gpm.CurrentCashier,
                "Held", (long)POS2_5.Enums.POS_TransactionTypeEnums.SalesOrder, TransactionUtils.GetNextTransactionNumber(gpm));
            // The sales order takes the work order's customer.
            transaction.CustomerCode = wo.CustomerCode;
            // The sales order is saved before the view model is built, so the work order is then
            // saved against a transaction that already exists in storage.
            gpm.SaveEntitesSafely(new EntityList<Entity> { transaction }, LoggingService.Instance, gpm.LoggingLevel);
            // Setting TransactionId on the view model is what ties the work order to the new sales
            // order when it is saved.
            var vm = new AddOrUpdateWorkOrderViewModel(wo) { TransactionId = transaction.Id };
            // SaveWorkOrder receives the products gathered by LoadWorkOrder, so these two calls
            // must stay in this order.
            vm.LoadWorkOrder();
            // The work order keeps its current status.
            vm.SaveWorkOrder(wo.WorkOrderStatus, vm.WorkOrderProducts.ToList());
        }

        /// <summary>
        /// Builds a new sales-order transaction detail from a work order product line, taking
        /// session values from the passed GlobalPM. Returns null when anything throws, after
        /// logging, so callers must check the result.
        /// </summary>
        internal static RT2_5.Models.TransactionDetail CreateTransactionDetailForWorkOrderDetail(GlobalPM instance, long transactionId, WorkOrderProductViewModel woProduct, RT2_5.Models.Interfaces.ILoggingService logger)
        {
            try
            {
                // The current location's tax rate id is stored on the line.
                var taxRate = instance.CurrentLocationTaxRate;
                RT2_5.Models.TransactionDetail detail = RT2_5.Models.TransactionDetail.Create(instance.PersistenceManager, instance.CompanyCode, instance.InvGroupId, transactionId);
                detail.TransactionId = transactionId;
                detail.UOMUsed = woProduct.IsUOM;
                detail.ProductId = woProduct.ProductId;
                // Whole-unit and UOM quantities are both copied; the line total below adds them
                // together.
                detail.Quantity = woProduct.Quantity_Int;
                detail.UOMQty = woProduct.UOMQty;
                // For a variable-price product the entered price becomes the original price;
                // otherwise the product's OrigPrice is used.
                detail.OrigPrice = woProduct.IsVariablePrice ? woProduct.Price : woProduct.OrigPrice;
                // Unit price is net of the line discount amount. Example: price 10.00 and discount
                // 2.00 give a unit price of 8.00.
                detail.UnitPrice = woProduct.Price - woProduct.DiscountAmount;
                // Line total is unit price times the sum of Quantity and UOMQty. Example: unit
                // price 8.00, Quantity 3, UOMQty 0 give 24.00.
                detail.TotalLineItemPrice = detail.UnitPrice * (detail.Quantity + detail.UOMQty);
                detail.CatalogPrice = woProduct.CatalogPrice;
                detail.ManualPriceChange = woProduct.ManualPriceChange;
                detail.VariablePriceUsed = woProduct.IsVariablePrice;
                detail.WorkstationId = instance.Workstation.WorkstationId;
                detail.TaxRateId = taxRate.Id;
                detail.IsArPayment = false;
                // The line is marked allocated whenever the company's SOInventoryAction is
                // non-zero.
                detail.IsAllocated = GlobalPM.Instance.CompanyInfo.SOInventoryAction != 0;
                detail.IsLabor = false;
                detail.IsReturned = false;
                detail.Notes = woProduct.Notes;
                detail.IsFlashItem = woProduct.IsFlashItem;
                detail.LineItemCustomerCode = woProduct.LineItemCustomerCode;
                detail.ManualPriceChange = woProduct.ManualPriceChange;

                // Flash fields are copied only for flash items.
                if (woProduct.IsFlashItem)
                {
                    detail.FlashBarcode = woProduct.FlashBarcode;
                    detail.FlashColor = woProduct.Color;
                    detail.FlashDepartment = woProduct.FlashDepartment;
                    detail.FlashDescription = woProduct.FlashDescription;
                    // Returnable and commissionable flags are stored inverted, as non-returnable
                    // and non-commission.
                    detail.FlashIsNonReturnable = !woProduct.FlashReturnable;
                    detail.FlashIsNonCommission = !woProduct.FlashCommissionable;
                    detail.FlashIsTaxable = woProduct.FlashTaxable;
                    detail.FlashPrice = woProduct.FlashPrice;
                    detail.FlashSize1 = woProduct.Size1;
                    detail.FlashSize2 = woProduct.Size2;
                    detail.FlashVendorId = woProduct.PrimaryVendorId;
                }
                // Discount percent, reason and amount are copied for every line, flash or not.
                detail.DiscPerc = (decimal?)woProduct.DiscountPercent;
                detail.DiscountReason = woProduct.DiscountReason;
                detail.DiscountAmount = woProduct.DiscountAmount;

                // Marks the transaction line as belonging to a work order.
                detail.OnWorkOrder = true;

                return detail;
            }
            catch (Exception ex)
            {
                // The caller's logger records the error, with GlobalPM's exception context.
                logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            // Reached only after an exception.
            return null;
        }

        /// <summary>
        /// Loads the work order by id, marks it COMPLETE with the current local time as end date
        /// and saves the manager's pending changes. Returns the save result, or null when no work
        /// order was found.
        /// </summary>
        internal static SaveResult CompleteWorkOrder(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long id, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // Uses the joined GetById load through WorkOrderService.
            var wo = GetWorkOrderById(persistenceManager, queryStrategy, id, logger, exCoreInfo.LoggingLevel);

            // Both a null reference and a null entity count as not found.
            if (wo is not null && !wo.IsNullEntity)
            {
                wo.WorkOrderStatus = "COMPLETE";
                wo.EndDate = DateTime.Now;
                // SaveChanges on the manager saves every pending change it holds, not only this
                // work order.
                var saveResult = persistenceManager.SaveChanges();
                return saveResult;
            }

            // Null tells the caller nothing was saved.
            return null;
        }

        /// <summary>
        /// Copies a work order product's quantities, prices, notes and discounts onto an existing
        /// transaction detail and, when an allocated UOM quantity changes, creates two inventory
        /// audit records for the change. Every changed or created entity goes into ResultList for
        /// the caller to save; failures become a warning on the result and the elapsed time is
        /// appended to its log.
        /// </summary>
        internal static RT2_5.Models.Unmapped.MethodResult<Entity> UpdateTransactionDetailFromWorkOrderDetail(GlobalPM instance, RT2_5.Models.TransactionDetail transactionDetail, WorkOrderProductViewModel woProduct, RT2_5.Models.Interfaces.ILoggingService logger)
        {
            // ContinueOn starts true and is not changed below, even on failure; only Warn marks an
            // error.
            var methodResult = new RT2_5.Models.Unmapped.MethodResult<Entity>() { ContinueOn = true, ResultList = new List<Entity>() };
            // Times the whole method for the log line added at the end.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            try
            {
                // The update runs only when the product points at this detail or at no detail (id
                // 0); for any other id nothing changes and ResultList stays empty.
                if (transactionDetail.Id == woProduct.TransactionDetailId || woProduct.TransactionDetailId == 0)
                {
                    // The old UOM quantity is kept so the change can be measured after the new
                    // values are applied.
                    var oldUOMQty = transactionDetail.UOMQty;
                    transactionDetail.Quantity = woProduct.Quantity_Int;
                    transactionDetail.UOMQty = woProduct.UOMQty;
                    transactionDetail.UOMUsed = woProduct.IsUOM;
                    transactionDetail.ManualPriceChange = woProduct.ManualPriceChange;
                    transactionDetail.ProductId = woProduct.ProductId;
                    // Same pricing as the create path: unit price is price minus discount amount,
                    // and the line total multiplies it by Quantity plus UOMQty.
                    transactionDetail.UnitPrice = woProduct.Price - woProduct.DiscountAmount;
                    transactionDetail.CatalogPrice = woProduct.CatalogPrice;
                    transactionDetail.TotalLineItemPrice = transactionDetail.UnitPrice * (transactionDetail.Quantity + transactionDetail.UOMQty);
                    // Unlike the create path, a fixed-price line takes its original price from
                    // CalculatedPrice.
                    transactionDetail.OrigPrice = woProduct.IsVariablePrice ? woProduct.Price : woProduct.CalculatedPrice;
                    transactionDetail.Notes = woProduct.Notes;
                    transactionDetail.VariablePriceUsed = woProduct.IsVariablePrice;
                    transactionDetail.WorkstationId = instance.Workstation.WorkstationId;
                    transactionDetail.LineItemCustomerCode = woProduct.LineItemCustomerCode;
                    transactionDetail.DiscPerc = woProduct.DiscountPercent;
                    transactionDetail.DiscountReason = woProduct.DiscountReason;
                    transactionDetail.DiscountAmount = woProduct.DiscountAmount;
                    transactionDetail.OnWorkOrder = true;

                    // Allocation is only ever cleared here, when SOInventoryAction is 0; otherwise
                    // the line keeps its current IsAllocated value.
                    if (GlobalPM.Instance.CompanyInfo.SOInventoryAction == 0)
                    {
                        transactionDetail.IsAllocated = false;
                    }
                    // Audits follow only for an allocated UOM line whose UOM quantity changed
                    // while SOInventoryAction is non-zero. Example: old UOMQty 2.0 and new 3.5
                    // give a difference of 1.5, recorded with an increment on the QtyType 7 audit
                    // and a decrement on the QtyType 1 audit.
                    methodResult.ResultList.Add(transactionDetail);

                    //Update InvStoreQty for look up
                    if (transactionDetail.UOMUsed && oldUOMQty != transactionDetail.UOMQty && transactionDetail.IsAllocated && GlobalPM.Instance.CompanyInfo.SOInventoryAction != 0)
                    {
                        //Update Inv
                        var difference = transactionDetail.UOMQty - oldUOMQty;
                        // Loads the current inventory-store quantity row of the product in the
                        // current inventory group; its id and quantities are recorded in both
                        // audits.
                        var invStore = EntityTools.GetInvStoreQty(GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.GetQueryStrategy(),
                    transactionDetail.ProductId, GlobalPM.Instance.InvGroupId, LoggingService.Instance,
                    GlobalPM.Instance.ExCoreInfo,
                    3);

                        // The audit records only the size of the UOM change; Increment carries its
                        // direction, and whole-unit Quantity and PreviousQty are left at 0.
                        var invStoreQtyModel = new RT2_5.Models.Unmapped.InvStoreQtyAuditParams(GlobalPM.Instance.CompanyCode)
                        {
                            InvGroupId = GlobalPM.Instance.InvGroupId,
                            WorkstationId = GlobalPM.Instance.Workstation.WorkstationId,
                            ProductId = transactionDetail.ProductId,
                            ProductVendorId = null,
                            InvStoreQtyId = invStore.Id,
                            Quantity = 0,
                            UOM_Quantity = transactionDetail.UOMUsed ? Math.Abs(difference) : decimal.Zero,
                            PreviousQty = 0,
                            UOM_PreviousQty = transactionDetail.UOMUsed ? invStore.UOMAllocatedForSOQty : decimal.Zero,
                            Increment = difference > 0,
                            CreatedBy = GlobalPM.Instance.Employee.EmployeeId,
                            AverageCost = transactionDetail.Cost,
                            CatalogPrice = transactionDetail.UnitPrice,
                            DocType = "Sales Order",
                            QtyType = 7,
                            ReasonId = 11
                        };

                        //Create new audit #for SO
                        var invAudit = RT2_5.Models.InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, invStoreQtyModel, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                        // The first audit's previous quantity is the store's UOM quantity
                        // allocated for sales orders.
                        methodResult.ResultList.Add(invAudit);

                        //Create a new audit# for UOMStoreQty
                        invStoreQtyModel.QtyType = 1;
                        // The same parameter object is reused for the second audit with the
                        // opposite direction; its previous quantity becomes the store's UOM
                        // quantity.
                        invStoreQtyModel.Increment = difference < 0;
                        invStoreQtyModel.UOM_PreviousQty = invStore.UOMStoreQty;

                        // Both audits are returned unsaved in ResultList, after the detail itself.
                        invAudit = RT2_5.Models.InvStoreQtyAudit.Create(GlobalPM.Instance.PersistenceManager, invStoreQtyModel, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        methodResult.ResultList.Add(invAudit);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves whatever was already added in ResultList and reports only
                // its message.
                methodResult.Warn = true;
                methodResult.WarningMessage = ex.Message;
            }

            // The timing is appended whether or not an exception was caught.
            sw.Stop();
            methodResult.Log += LogLineUtil.Timing("UpdateTransactionDetailFromWorkOrderDetail", ref sw, true);

            return methodResult;
        }

        /// <summary>
        /// Creates a work order detail for a work order product without any tax calculation, sets
        /// status, product, transaction link and technician, and links the product back to the new
        /// detail. Failure is reported through methodResult.ContinueOn and its log; the detail is
        /// returned either way.
        /// </summary>
        internal static RT2_5.Models.WorkOrderDetail CreateWorkOrderDetail_NoTaxCalc(GlobalPM instance, RT2_5.Models.Unmapped.MethodResult<Entity> methodResult, RT2_5.Models.WorkOrder wo, WorkOrderProductViewModel woProduct)
        {
            // The detail is created outside the try block, so an exception thrown by Create
            // reaches the caller.
            var woDetail = RT2_5.Models.WorkOrderDetail.Create(instance.PersistenceManager, instance.CurrentLocationTaxRate.Id, instance.CompanyCode, instance.InvGroupId, wo.Id, woProduct.ProductId, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            try
            {
                woDetail.Status = woProduct.Status;
                woDetail.ProductId = woProduct.ProductId;
                // The transaction detail link is set only for positive ids; 0 leaves the detail
                // unlinked.
                if (woProduct.TransactionDetailId > 0)
                {
                    woDetail.TransactionDetailId = woProduct.TransactionDetailId;
                }
                woDetail.WorkOrderTechId = woProduct.WorkOrderTechnicianId;

                // Back-links let later steps of the caller reach the detail from the product.
                woProduct.WorkOrderDetail = woDetail;
                woProduct.WorkOrderDetailId = woDetail.Id;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                // ContinueOn false tells the caller to stop; the exception message is appended to
                // the result log.
                methodResult.ContinueOn = false;
                methodResult.Log += Environment.NewLine + ex.Message;
                return woDetail;
            }
            // A successful call always resets ContinueOn to true, even if an earlier step had set
            // it false.
            methodResult.ContinueOn = true;
            return woDetail;
        }

        /// <summary>
        /// Creates an UNASSIGNED work order detail from a cart item, links it to the cart line's
        /// transaction detail and copies prices, quantities, discounts and flash data. Tax fields
        /// are set to zero. Exceptions are logged and the partly filled detail is still returned.
        /// </summary>
        internal static RT2_5.Models.WorkOrderDetail CreateWorkOrderDetail(GlobalPM instance, long workOrderId, CartItemViewModel newProduct)
        {
            var woDetail = RT2_5.Models.WorkOrderDetail.Create(instance.PersistenceManager, instance.CurrentLocationTaxRate.Id, instance.CompanyCode, instance.InvGroupId, workOrderId, newProduct.ProductId, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            try
            {
                // New details from the cart always start as UNASSIGNED.
                woDetail.Status = "UNASSIGNED";
                woDetail.ProductId = newProduct.ProductId;
                // The cart item's TransactionDetailId is used first; when it is not positive, the
                // id of its TransactionDetail object is tried.
                if (newProduct.TransactionDetailId > 0)
                {
                    woDetail.TransactionDetailId = newProduct.TransactionDetailId;
                }
                else if (newProduct.TransactionDetail.Id > 0)
                {
                    woDetail.TransactionDetailId = newProduct.TransactionDetail.Id;
                }

                // When linked, the transaction detail gets the work order id, status, technician
                // and work order number, keeping both sides in step.
                if (woDetail.TransactionDetailId > 0)
                {
                    woDetail.TransactionDetail.WorkOrderId = woDetail.WorkOrderId;
                    woDetail.TransactionDetail.WorkOrderStatus = woDetail.Status;
                    woDetail.TransactionDetail.WorkOrderTechId = woDetail.WorkOrderTechId;
                    // Reads the number through the detail's WorkOrder navigation, so the work
                    // order must be reachable from the detail.
                    woDetail.TransactionDetail.WorkOrderNum = woDetail.WorkOrder.WorkOrderNum;
                }

                // The cart's extended price is stored as the line total, and the transaction
                // discount portion starts at 0.
                woDetail.TotalLineItemPrice = newProduct.PriceExt;
                woDetail.TransDiscPortion = 0;

                // A UOM item stores 0 whole units; a non-UOM item stores its quantity, with 0
                // turned into 1. Example: quantity 0 stores 1, quantity 3 stores 3.
                woDetail.Quantity = newProduct.IsUOM ? 0 : Convert.ToInt32(newProduct.Quantity == 0 ? 1 : newProduct.Quantity);
                // A UOM item stores its UOM quantity, with 0 turned into 1; a non-UOM item stores
                // 0, so only one of the two quantities is non-zero.
                woDetail.UOMQty = ((newProduct.IsUOM) ? ((newProduct.UOMQty == decimal.Zero) ? 1 : newProduct.UOMQty) : 0);
                woDetail.Notes = newProduct.Notes ?? string.Empty;
                woDetail.DiscPerc = newProduct.DiscountPercent;
                woDetail.DiscountReason = newProduct.DiscountReason ?? string.Empty;
                woDetail.LineItemCustomerCode = newProduct.LineItemCustomerCode;
                woDetail.Cost = newProduct.AverageCost;
                woDetail.UnitPrice = newProduct.Price;
                // Variable-price items keep the entered price as original price; others keep the
                // catalog price.
                woDetail.OrigPrice = (newProduct.IsVariablePrice ? newProduct.Price : newProduct.CatalogPrice);

                // Flash data is copied only for flash items; returnable and commissionable are the
                // inverses of the cart's non-returnable and non-commission flags.
                if (newProduct.IsFlashItem)
                {
                    woDetail.IsFlashItem = true;
                    woDetail.FlashDescription = newProduct.Description;
                    woDetail.FlashDepartment = newProduct.Department;
                    woDetail.FlashCost = newProduct.AverageCost;
                    woDetail.FlashPrice = newProduct.Price;
                    woDetail.FlashCommissionable = !newProduct.NonCommission;
                    woDetail.FlashReturnable = !newProduct.IsNonReturnable;
                    woDetail.FlashTaxable = newProduct.IsTaxable;
                    woDetail.FlashBarcode = newProduct.SkuExtended;
                    woDetail.FlashSize1 = newProduct.Size1;
                    woDetail.FlashSize2 = newProduct.Size2;
                    woDetail.FlashColor = newProduct.Color;
                    woDetail.FlashVendorId = newProduct.PrimaryVendorId;
                }
                // Tax and recorded tax rate are zeroed here; nothing in this method calculates
                // tax.
                woDetail.Tax = 0.0M;
                woDetail.RecordedTaxRate = 0.0M;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return woDetail;
            }
            return woDetail;
        }

        /// <summary>
        /// Builds a WorkOrderViewModel for each work order of a transaction, with its detail lines
        /// (each joined to its line-item customer name), properties and technicians. Timings of
        /// each stage go to one trace log entry, and errors are logged, leaving whatever view
        /// models were already built.
        /// </summary>
        public static List<WorkOrderViewModel> GetViewWorkOrdersByTransactionId(PersistenceManager manager,
            QueryStrategy strategy, RT2_5.Models.TaxRate taxRate, long transactionId, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // Stays empty when the transaction has no work orders or its work orders have no
            // detail rows.
            List<WorkOrderViewModel> viewModels = new List<WorkOrderViewModel>();
            string log = "GetViewWorkOrdersByTransactionId Timing";
            // sw times the whole method; swp times each stage and is handed to each
            // LogLineUtil.Timing call.
            var sw = Stopwatch.StartNew();
            var swp = Stopwatch.StartNew();
            try
            {
                //Get the work orders
                RdbQuery woQuery = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderLite));
                woQuery.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);

                // The lite view holds one row per work order; only WorkOrderId is needed to fetch
                // the rest.
                var workOrders = manager.GetEntities<RT2_5.Models.viewWorkOrderLite>(woQuery, strategy);
                log += LogLineUtil.Timing($"{Environment.NewLine}Get viewWorkOrderLite", ref swp, true);

                if (workOrders is not null && workOrders.Count() > 0)
                {
                    // Ids are made distinct, and the details of all of them are then fetched in a
                    // single query.
                    List<long> workOrderIds = workOrders.Select(i => i.WorkOrderId).Distinct().ToList();

                    //Get the work order details
                    var woDetailsFull = GetViewWorkOrderDetailsByWorkOrderIds(manager, strategy, workOrderIds, logger, exCoreInfo);
                    log += LogLineUtil.Timing($"{Environment.NewLine}Get Work Order Details", ref swp, true);

                    // With no detail rows no view model is built at all, even though work orders
                    // were found.
                    if (woDetailsFull is not null && woDetailsFull.Count() > 0)
                    {
                        var woDetailsWithCustomers = new List<WorkOrderProductViewModel>();
                        // Only positive customer codes are looked up, once each, in a single
                        // query.
                        var customerIds = woDetailsFull.Where(w => w.LineItemCustomerCode > 0).Select(i => i.LineItemCustomerCode ?? 0).Distinct();
                        var customers = EntityTools.GetviewCustomerFullNamesByCustomerCodes(manager, customerIds.ToList(), logger, strategy, exCoreInfo.LoggingLevel);
                        log += LogLineUtil.Timing($"{Environment.NewLine}Get Customer Full Names", ref swp, true);

                        foreach (var wod in woDetailsFull?.ToList())
                        {
                            viewCustomerFullNames customer = null;
                            // A detail line without a customer code gets a null customer.
                            if (wod.LineItemCustomerCode > 0)
                            {
                                customer = customers.FirstOrDefault(i => i.CustomerCode == wod.LineItemCustomerCode);
                            }
                            // Each detail row becomes a WorkOrderProductViewModel carrying its
                            // customer name.
                            woDetailsWithCustomers.Add(new WorkOrderProductViewModel(wod, customer));
                        }
                        log += LogLineUtil.Timing($"{Environment.NewLine}Get Build WorkOrderProductViewModels", ref swp);

                        // These stopwatches are started and stopped inside the loop without reset,
                        // so each one totals its stage over all work orders.
                        var propSw = new Stopwatch();
                        var techSw = new Stopwatch();
                        var voSw = new Stopwatch();
                        foreach (var wo in workOrders?.ToList())
                        {
                            // Picks this work order's lines from the combined list built above.
                            var woDetails = woDetailsWithCustomers.Where(i => i.WorkOrderId.Equals(wo.WorkOrderId));

                            propSw.Start();
                            // Properties and technicians are fetched with one query per work order
                            // each.
                            var props = GetViewWorkOrderProperties(manager, strategy, wo.WorkOrderId);
                            propSw.Stop();

                            techSw.Start();
                            var techs = GetViewWorkOrderTechnicians(manager, strategy, wo.WorkOrderId);
                            techSw.Stop();

                            voSw.Start();
                            // The view model receives this work order's lines, properties and
                            // technicians.
                            viewModels.Add(new WorkOrderViewModel(wo, woDetails?.ToList(), props, techs));
                            voSw.Stop();
                        }
                        // The stage totals are logged once, after the loop.
                        log += LogLineUtil.Timing($"{Environment.NewLine}Load Properties", ref propSw);
                        log += LogLineUtil.Timing($"{Environment.NewLine}Load Technicians", ref techSw);
                        log += LogLineUtil.Timing($"{Environment.NewLine}Build WorkOrderViewModels", ref voSw);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the caller's context and the list built so far is
                // still returned.
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }
            // The count and total time are logged even after an error.
            log += $"{Environment.NewLine}Total Work Order VM Retrieved: {viewModels?.Count ?? 0}";
            log += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref sw);
            // The whole collected text is written as one trace entry under "WorkOrderUtils".
            LoggingService.Instance.LogTrace("WorkOrderUtils", log, GlobalPM.Instance.LoggingLevel);
            return viewModels;
        }

        /// <summary>
        /// Loads one work order through WorkOrderService.GetById; the service is disposed when the
        /// call returns.
        /// </summary>
        public static RT2_5.Models.WorkOrder GetWorkOrderById(PersistenceManager manager, QueryStrategy strategy, long id, RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
        {
            using (WorkOrderService svcWO = new WorkOrderService())
            {
                return svcWO.GetById(manager, id, logger, strategy, loggingLevel);
            }
        }

        /// <summary>
        /// Same as GetWorkOrderById but through GetById_NoJoins.
        /// </summary>
        public static RT2_5.Models.WorkOrder GetWorkOrderById_NoJoins(PersistenceManager manager, QueryStrategy strategy, long id, RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
        {
            using (WorkOrderService svcWO = new WorkOrderService())
            {
                return svcWO.GetById_NoJoins(manager, id, logger, strategy, loggingLevel);
            }
        }

        /// <summary>
        /// Calls the same GetById_NoJoins service method as GetWorkOrderById_NoJoins.
        /// </summary>
        public static RT2_5.Models.WorkOrder GetWorkOrderById_ForVoid(PersistenceManager manager, QueryStrategy strategy, long id, RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
        {
            using (WorkOrderService svcWO = new WorkOrderService())
            {
                return svcWO.GetById_NoJoins(manager, id, logger, strategy, loggingLevel);
            }
        }

        /// <summary>
        /// Returns every print-view row of the work order, one per detail line; exceptions reach
        /// the caller.
        /// </summary>
        public static EntityList<RT2_5.Models.viewWorkOrderPrint> GetWorkOrderPrintById(PersistenceManager manager, QueryStrategy queryStrategy, long id)
        {
            RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderPrint));
            query.AddClause(RT2_5.Models.viewWorkOrderPrintDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, id);
            return manager.GetEntities<viewWorkOrderPrint>(query, queryStrategy);
        }

        /// <summary>
        /// Loads the work orders whose ids are in the list, using an In clause; the service
        /// instance is created and disposed but the query goes through the manager.
        /// </summary>
        public static EntityList<RT2_5.Models.WorkOrder> GetWorkOrdersByIds(PersistenceManager manager, QueryStrategy strategy, List<long> ids, RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
        {
            using (WorkOrderService svcWO = new WorkOrderService())
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.WorkOrder));
                // The id list is copied before it is added to the clause.
                query.AddClause(RT2_5.Models.WorkOrderDataRow.IdEntityColumn, EntityQueryOp.In, ids?.ToList());
                return manager.GetEntities<RT2_5.Models.WorkOrder>(query, strategy);
            }
        }

        /// <summary>
        /// This overload lets query exceptions reach the caller.
        /// </summary>
        public static EntityList<RT2_5.Models.WorkOrder> GetWorkOrdersByTransactionId(PersistenceManager manager,
            QueryStrategy strategy, long transactionId, RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
        {
            RdbQuery query = new RdbQuery(typeof(RT2_5.Models.WorkOrder));
            query.AddClause(RT2_5.Models.WorkOrderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
            return manager.GetEntities<RT2_5.Models.WorkOrder>(query, strategy);
        }

        /// <summary>
        /// This overload catches query exceptions, logs them through the passed logger and returns
        /// an empty list.
        /// </summary>
        public static EntityList<RT2_5.Models.WorkOrder> GetWorkOrdersByTransactionId(PersistenceManager manager,
            QueryStrategy strategy, long transactionId, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<RT2_5.Models.WorkOrder> entityList = new EntityList<RT2_5.Models.WorkOrder>();
            // entityList starts empty so a failed query still yields a usable list.
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.WorkOrder));
                query.AddClause(RT2_5.Models.WorkOrderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                entityList = manager.GetEntities<RT2_5.Models.WorkOrder>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entityList;
        }

        /// <summary>
        /// Like the catching GetWorkOrdersByTransactionId, but only work orders whose status is
        /// exactly "OPEN".
        /// </summary>
        public static EntityList<RT2_5.Models.WorkOrder> GetOpenWorkOrdersByTransactionId(PersistenceManager manager,
            QueryStrategy strategy, long transactionId, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<RT2_5.Models.WorkOrder> entityList = new EntityList<RT2_5.Models.WorkOrder>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.WorkOrder));
                query.AddClause(RT2_5.Models.WorkOrderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                // Both clauses are added to one query, so a work order must match the transaction
                // and the status.
                query.AddClause(RT2_5.Models.WorkOrderDataRow.WorkOrderStatusEntityColumn, EntityQueryOp.EQ, "OPEN");
                entityList = manager.GetEntities<RT2_5.Models.WorkOrder>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entityList;
        }

        /// <summary>
        /// Loads the full detail rows of all listed work orders in one query; returns null when the
        /// query throws, after logging.
        /// </summary>
        public static EntityList<RT2_5.Models.viewWorkOrderDetailFull> GetViewWorkOrderDetailsByWorkOrderIds(PersistenceManager manager,
            QueryStrategy strategy, List<long> workOrderIds, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderDetailFull));
                // The whole list goes into one In clause; the private batch loaders below split
                // long lists into chunks of 100 instead.
                query.AddClause(RT2_5.Models.viewWorkOrderDetailFullDataRow.WorkOrderIdEntityColumn, EntityQueryOp.In, workOrderIds);
                return manager.GetEntities<RT2_5.Models.viewWorkOrderDetailFull>(query, strategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
                // Null, not an empty list, signals failure here; callers check for null before
                // using the result.
                return null;
            }
        }

        /// <summary>
        /// Single-id version of GetViewWorkOrderDetailsByWorkOrderIds, with the same
        /// null-on-failure result.
        /// </summary>
        public static EntityList<RT2_5.Models.viewWorkOrderDetailFull> GetViewWorkOrderDetailsByWorkOrderId(PersistenceManager manager,
            QueryStrategy strategy, long workOrderId, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderDetailFull));
                query.AddClause(RT2_5.Models.viewWorkOrderDetailFullDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
                return manager.GetEntities<RT2_5.Models.viewWorkOrderDetailFull>(query, strategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Loads full detail rows by the transaction detail ids they point to; returns null on
        /// failure.
        /// </summary>
        public static EntityList<RT2_5.Models.viewWorkOrderDetailFull> GetViewWorkOrderDetailsByTransactionDetailIds(PersistenceManager manager,
            QueryStrategy strategy, List<long> transactionDetailIds, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderDetailFull));
                query.AddClause(RT2_5.Models.viewWorkOrderDetailFullDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.In, transactionDetailIds);
                return manager.GetEntities<RT2_5.Models.viewWorkOrderDetailFull>(query, strategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Lite detail rows by transaction detail ids; returns null on failure.
        /// </summary>
        public static EntityList<RT2_5.Models.viewWorkOrderDetailsLite> GetViewWorkOrderDetailsLiteByTransactionDetailIds(PersistenceManager manager,
            QueryStrategy strategy, List<long> transactionDetailIds, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderDetailsLite));
                query.AddClause(RT2_5.Models.viewWorkOrderDetailsLiteDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.In, transactionDetailIds);
                return manager.GetEntities<RT2_5.Models.viewWorkOrderDetailsLite>(query, strategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Returns WorkOrderDetail entities rather than view rows, matched by transaction detail
        /// id; returns null on failure.
        /// </summary>
        public static EntityList<RT2_5.Models.WorkOrderDetail> GetWorkOrderDetailsByTransactionDetailIds(PersistenceManager manager,
            QueryStrategy strategy, List<long> transactionDetailIds, RT2_5.Models.Interfaces.ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.WorkOrderDetail));
                query.AddClause(RT2_5.Models.WorkOrderDetailDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.In, transactionDetailIds);
                return manager.GetEntities<RT2_5.Models.WorkOrderDetail>(query, strategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Technician rows of one work order, copied into a new list; exceptions reach the caller.
        /// </summary>
        public static List<RT2_5.Models.viewWorkOrderTechLite> GetViewWorkOrderTechnicians(PersistenceManager manager,
        QueryStrategy strategy, long workOrderId)
        {
            List<RT2_5.Models.viewWorkOrderTechLite> viewModels = new List<RT2_5.Models.viewWorkOrderTechLite>();
            RdbQuery techQuery = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderTechLite));
            techQuery.AddClause(RT2_5.Models.viewWorkOrderTechLiteDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
            // Copies the query result into the list that is returned.
            viewModels.AddRange(manager.GetEntities<RT2_5.Models.viewWorkOrderTechLite>(techQuery, strategy)?.ToList());
            return viewModels;
        }

        /// <summary>
        /// Property rows of one work order, copied into a new list; exceptions reach the caller.
        /// The private overload taking a list of ids serves the batch loader.
        /// </summary>
        public static List<RT2_5.Models.viewWorkOrderProperty> GetViewWorkOrderProperties(PersistenceManager manager,
        QueryStrategy strategy, long workOrderId)
        {
            List<RT2_5.Models.viewWorkOrderProperty> viewModels = new List<RT2_5.Models.viewWorkOrderProperty>();

            // Work Order Property View
            RdbQuery propQuery = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderProperty));
            propQuery.AddClause(RT2_5.Models.viewWorkOrderPropertyDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
            viewModels.AddRange(manager.GetEntities<RT2_5.Models.viewWorkOrderProperty>(propQuery, strategy)?.ToList());
            return viewModels;
        }

        /// <summary>
        /// Loads the current company and inventory group's work orders with an optional status
        /// filter and date range, and wraps each in a WorkOrderViewModel. With loadDetails the
        /// detail, property and technician rows are fetched in batches and attached; otherwise only
        /// the lite row is used. Errors are logged and the list built so far is returned.
        /// </summary>
        public static List<WorkOrderViewModel> LoadWorkOrderViews(
        DateTime? startDate = null, DateTime? endDate = null,
        bool loadDetails = false, IEnumerable<GeneralLookupViewModel> _statusFilter = null,
            string dateOption = "")
        {
            // Returned empty when the query fails before any view model is added.
            List<WorkOrderViewModel> viewModels = new List<WorkOrderViewModel>();

            try
            {
                using (var svc = new viewWorkOrderLiteService())
                {
                    RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderLite));
                    // Company code and inventory group always restrict the result to the current
                    // session.
                    query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);

                    // Status filtering uses the Display text of each lookup item; a null or empty
                    // filter means all statuses.
                    if (_statusFilter is not null && _statusFilter.Count() > 0)
                        query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.WorkOrderStatusEntityColumn, EntityQueryOp.In, _statusFilter?.Select(i => i.Display)?.ToList());

                    // dateOption picks the date column: "DueDate", "StartDate" (work order start)
                    // or "EndDate"; any other text adds no date clause.
                    if (!string.IsNullOrWhiteSpace(dateOption))
                    {
                        // A date range is applied only when both start and end dates are given;
                        // one given date alone adds no clause.
                        if (dateOption == "DueDate")
                        {
                            if (startDate.HasValue && endDate.HasValue)
                            {
                                query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.DueDateEntityColumn, EntityQueryOp.GE, startDate);
                                query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.DueDateEntityColumn, EntityQueryOp.LE, endDate ?? DateTime.Now);
                            }
                        }
                        if (dateOption == "StartDate")
                        {
                            if (startDate.HasValue && endDate.HasValue)
                            {
                                query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.WOStartDateEntityColumn, EntityQueryOp.GE, startDate);
                                query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.WOStartDateEntityColumn, EntityQueryOp.LE, endDate ?? DateTime.Now);
                            }
                        }
                        if (dateOption == "EndDate")
                        {
                            if (startDate.HasValue && endDate.HasValue)
                            {
                                query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.EndDateEntityColumn, EntityQueryOp.GE, startDate);
                                query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.EndDateEntityColumn, EntityQueryOp.LE, endDate ?? DateTime.Now);
                            }
                        }
                    }

                    // The service runs the built query with the current session's manager and
                    // query strategy.
                    var workOrders = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    // The dictionaries start empty, so lookups below are safe when loadDetails is
                    // false.
                    Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>> woDetailsDict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>>();
                    Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>> woPropertiesDict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>>();
                    Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>> woTechsDict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>>();

                    if (loadDetails)
                    {
                        // One id list is fed to all three batch loaders.
                        var woIds = workOrders?.Select(s => s.WorkOrderId)?.ToList();
                        // Each loader gets its own copy through ToList because the loaders remove
                        // ids from the list they receive.
                        woDetailsDict = GetWorkOrderDetailsDictionary(woIds.ToList());
                        woPropertiesDict = GetViewWorkOrderPropertiesDictionary(woIds.ToList());
                        woTechsDict = GetViewWorkOrderTechniciansLiteDictionary(woIds.ToList());
                    }

                    // One view model per lite row, in query order.
                    foreach (var wo in workOrders?.ToList())
                    {
                        if (loadDetails)
                        {
                            // A work order without rows in a dictionary gets an empty list rather
                            // than null.
                            var woDetails = woDetailsDict.ContainsKey(wo.WorkOrderId) ? woDetailsDict[wo.WorkOrderId] : new List<RT2_5.Models.viewWorkOrderDetailFull>();
                            var props = woPropertiesDict.ContainsKey(wo.WorkOrderId) ? woPropertiesDict[wo.WorkOrderId] : new List<RT2_5.Models.viewWorkOrderProperty>();
                            var techs = woTechsDict.ContainsKey(wo.WorkOrderId) ? woTechsDict[wo.WorkOrderId] : new List<RT2_5.Models.viewWorkOrderTechLite>();
                            viewModels.Add(new WorkOrderViewModel(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), wo, woDetails, props, techs, GlobalPM.Instance.ExCoreInfo));
                        }
                        else
                        {
                            // Without details the view model is built from the lite row alone.
                            viewModels.Add(new WorkOrderViewModel(wo));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the query or any view model are logged, not thrown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return viewModels;
        }

        /// <summary>
        /// Loads the OPEN work orders of the current company and inventory group.
        /// </summary>
        public static List<WorkOrderViewModel> LoadOpenWorkOrderViews(bool loadDetails = false)
        {
            // Empty when the query fails before any view model is added.
            List<WorkOrderViewModel> viewModels = new List<WorkOrderViewModel>();

            try
            {
                using (var svc = new viewWorkOrderLiteService())
                {
                    RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderLite));
                    query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                    // Status must equal "OPEN" exactly; there are no date or other status filters.
                    query.AddClause(RT2_5.Models.viewWorkOrderLiteDataRow.WorkOrderStatusEntityColumn, EntityQueryOp.EQ, "OPEN");

                    var workOrders = svc.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>> woDetailsDict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>>();
                    Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>> woPropertiesDict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>>();
                    Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>> woTechsDict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>>();

                    // Same batch loading as LoadWorkOrderViews, with a fresh copy of the id list
                    // for each loader.
                    if (loadDetails)
                    {
                        var woIds = workOrders?.Select(s => s.WorkOrderId)?.ToList();
                        woDetailsDict = GetWorkOrderDetailsDictionary(woIds.ToList());
                        woPropertiesDict = GetViewWorkOrderPropertiesDictionary(woIds.ToList());
                        woTechsDict = GetViewWorkOrderTechniciansLiteDictionary(woIds.ToList());
                    }

                    // Each open work order gets a full view model when loadDetails is set,
                    // otherwise a lite one.
                    foreach (var wo in workOrders?.ToList())
                    {
                        if (loadDetails)
                        {
                            var woDetails = woDetailsDict.ContainsKey(wo.WorkOrderId) ? woDetailsDict[wo.WorkOrderId] : new List<RT2_5.Models.viewWorkOrderDetailFull>();
                            var props = woPropertiesDict.ContainsKey(wo.WorkOrderId) ? woPropertiesDict[wo.WorkOrderId] : new List<RT2_5.Models.viewWorkOrderProperty>();
                            var techs = woTechsDict.ContainsKey(wo.WorkOrderId) ? woTechsDict[wo.WorkOrderId] : new List<RT2_5.Models.viewWorkOrderTechLite>();
                            viewModels.Add(new WorkOrderViewModel(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), wo, woDetails, props, techs, GlobalPM.Instance.ExCoreInfo));
                        }
                        else
                        {
                            viewModels.Add(new WorkOrderViewModel(wo));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return viewModels;
        }

        /// <summary>
        /// One query for a chunk of work order ids; returns an empty list when the query throws,
        /// after logging.
        /// </summary>
        private static EntityList<RT2_5.Models.viewWorkOrderDetailFull> GetViewWorkOrderDetails(List<long> workOrderIds)
        {
            EntityList<RT2_5.Models.viewWorkOrderDetailFull> entityList = new EntityList<RT2_5.Models.viewWorkOrderDetailFull>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderDetailFull));
                query.AddClause(RT2_5.Models.viewWorkOrderDetailFullDataRow.WorkOrderIdEntityColumn, EntityQueryOp.In, workOrderIds);
                // Uses the session's manager and query strategy rather than arguments.
                entityList = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewWorkOrderDetailFull>(query, GlobalPM.Instance.GetQueryStrategy());
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return entityList;
        }

        /// <summary>
        /// Fetches detail rows for any number of work orders in chunks of 100 ids and groups them
        /// by work order id. Work orders without rows have no key; callers fall back to an empty
        /// list.
        /// </summary>
        private static Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>> GetWorkOrderDetailsDictionary(List<long> workOrderIds)
        {
            Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>> dict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderDetailFull>>();
            try
            {
                // Chunk size for the In clause of each query.
                int take = 100;
                EntityList<RT2_5.Models.viewWorkOrderDetailFull> entityList = new EntityList<RT2_5.Models.viewWorkOrderDetailFull>();
                // Example: 250 ids run queries of 100 and 100 inside the loop and 50 after it;
                // exactly 100 ids skip the loop and run one query.
                while (workOrderIds.Count > take)
                {
                    List<long> ids = workOrderIds.Take(take).ToList();
                    // Ids are removed from the front of the passed list, so the caller's list is
                    // emptied down to the last chunk; callers pass a copy.
                    workOrderIds.RemoveRange(0, take);
                    entityList.AddRange(GetViewWorkOrderDetails(ids));
                }
                // The remaining ids, up to 100, are always queried, even when none are left.
                entityList.AddRange(GetViewWorkOrderDetails(workOrderIds));
                // Rows are grouped once all chunks are loaded; a failed chunk only loses its own
                // rows because the chunk loader returns an empty list.
                dict = entityList.GroupBy(g => g.WorkOrderId).ToDictionary(x => x.Key, y => y.ToList());
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return dict;
        }

        /// <summary>
        /// Property query for one chunk of work order ids; an empty list on failure.
        /// </summary>
        private static EntityList<RT2_5.Models.viewWorkOrderProperty> GetViewWorkOrderProperties(List<long> workOrderIds)
        {
            EntityList<RT2_5.Models.viewWorkOrderProperty> entityList = new EntityList<RT2_5.Models.viewWorkOrderProperty>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderProperty));
                query.AddClause(RT2_5.Models.viewWorkOrderPropertyDataRow.WorkOrderIdEntityColumn, EntityQueryOp.In, workOrderIds);
                entityList = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewWorkOrderProperty>(query, GlobalPM.Instance.GetQueryStrategy());
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return entityList;
        }

        /// <summary>
        /// Chunked property loader, same splitting and grouping as GetWorkOrderDetailsDictionary,
        /// including removing ids from the passed list.
        /// </summary>
        private static Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>> GetViewWorkOrderPropertiesDictionary(List<long> workOrderIds)
        {
            Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>> dict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderProperty>>();
            try
            {
                int take = 100;
                EntityList<RT2_5.Models.viewWorkOrderProperty> entityList = new EntityList<RT2_5.Models.viewWorkOrderProperty>();
                // Loops while more than 100 ids remain, then queries the rest.
                while (workOrderIds.Count > take)
                {
                    List<long> ids = workOrderIds.Take(take).ToList();
                    workOrderIds.RemoveRange(0, take);
                    entityList.AddRange(GetViewWorkOrderProperties(ids));
                }
                entityList.AddRange(GetViewWorkOrderProperties(workOrderIds));
                dict = entityList.GroupBy(g => g.WorkOrderId).ToDictionary(x => x.Key, y => y.ToList());
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return dict;
        }

        /// <summary>
        /// Technician query for one chunk of work order ids; an empty list on failure.
        /// </summary>
        private static EntityList<RT2_5.Models.viewWorkOrderTechLite> GetViewWorkOrderTechnicianLite(List<long> workOrderIds)
        {
            EntityList<RT2_5.Models.viewWorkOrderTechLite> entityList = new EntityList<RT2_5.Models.viewWorkOrderTechLite>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewWorkOrderTechLite));
                query.AddClause(RT2_5.Models.viewWorkOrderTechLiteDataRow.WorkOrderIdEntityColumn, EntityQueryOp.In, workOrderIds);
                entityList = GlobalPM.Instance.PersistenceManager.GetEntities<RT2_5.Models.viewWorkOrderTechLite>(query, GlobalPM.Instance.GetQueryStrategy());
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            return entityList;
        }

        /// <summary>
        /// Chunked technician loader, same scheme as the detail and property dictionaries; it also
        /// removes ids from the passed list.
        /// </summary>
        private static Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>> GetViewWorkOrderTechniciansLiteDictionary(List<long> workOrderIds)
        {
            Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>> dict = new Dictionary<long, List<RT2_5.Models.viewWorkOrderTechLite>>();
            try
            {
                int take = 100;
                EntityList<RT2_5.Models.viewWorkOrderTechLite> entityList = new EntityList<RT2_5.Models.viewWorkOrderTechLite>();
                // Full chunks of 100 are queried here, the remainder after the loop.
                while (workOrderIds.Count > take)
                {
                    List<long> ids = workOrderIds.Take(take).ToList();
                    workOrderIds.RemoveRange(0, take);
                    entityList.AddRange(GetViewWorkOrderTechnicianLite(ids));
                }
                entityList.AddRange(GetViewWorkOrderTechnicianLite(workOrderIds));
                // One dictionary entry per work order id that has at least one technician row.
                dict = entityList.GroupBy(g => g.WorkOrderId).ToDictionary(x => x.Key, y => y.ToList());
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            return dict;
        }
    }
}
