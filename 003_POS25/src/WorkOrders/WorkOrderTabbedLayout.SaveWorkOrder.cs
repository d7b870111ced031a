/*
 * Builds and persists a work order from the form's view model and returns a result carrying a
 * step-by-step log and the work order entity. One method does the work. It first loads stock
 * records for every product on the order in a single query. It then takes one of two paths: a new
 * order, where the header, lines, technicians and properties are all created, or an existing
 * order, where each view-model row is reloaded and then created, updated or deleted. Each line
 * that takes a unit of tracked stock moves it from store quantity to work-order allocation and
 * writes two audit records, and deleting a saved line reverses that move. A single SaveChanges
 * commits everything, after which the entity is reloaded into the view model, or all pending
 * changes are rejected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using IdeaBlade.Persistence;
using RT2_5.Models;
using POS2_5.ViewModels;
using EntityServices.Services;
using RT2_5.Models.Unmapped;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;
using EntityServices.Models;
using IdeaBlade.Util;
using EntityServices.ViewModels;

namespace POS2_5.WorkOrders
{
    public partial class WorkOrderTabbedLayout : XtraForm
    {
        /// <summary>
        /// Every exit, whether success, failed save or exception, returns a WorkOrderResult built
        /// from the accumulated log text and temp. The caller reads the log to learn what happened.
        /// temp is still null if an exception is thrown before the header is created or loaded.
        /// </summary>
        private WorkOrderResult SaveWorkOrder(string status)
        {
            WorkOrder temp = null;

            // Each step appends a line to this text, so the returned log reads as a trace of how
            // far the save got before it succeeded, failed or threw.
            var saveLogString = $@"{Environment.NewLine}Entering: SaveWorkOrder function.";
            // CalculateTotals runs before the try block, so an exception it throws is not caught,
            // logged or turned into a WorkOrderResult by the handler below.
            CalculateTotals();

            try
            {
                // The tax rate is read once here and reused for the component rates of every
                // taxable line on both paths.
                var curLocationTax = GlobalPM.Instance.CurrentLocationTaxRate;

                // Collects each entity created or changed below: headers, details, technicians,
                // properties, audits and stock records.
                var saveList = new EntityList<Entity>();

                //products in work order
                var woProductIds = _vm.WorkOrderProducts?.Select(s => (long)s.Id).ToList();

                //get inventory for products across all stores
                var invStoresQtyForAllStores = new EntityList<InvStoreQty>();
                // The service is disposed as soon as the single stock query returns, and before
                // any entity is built.
                using (var svc = new InvStoreQtyService())
                {
                    // The query covers all product ids on the order at once. Each line then finds
                    // its stock record in memory with Find instead of issuing a query per line.
                    // Results are limited to the current inventory group, and the per-line Find
                    // checks the group again.
                    invStoresQtyForAllStores = svc.GetByProductIdListStore(GlobalPM.Instance.PersistenceManager, woProductIds.ToList<long>(), GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), DebugSettings.Default.LoggingLevel);
                }

                // A new order has nothing persisted yet, so every child row is created rather than
                // looked up. The else branch handles an order that already exists.
                if (_vm.IsNew) //on new workorder
                {
                    saveLogString += $@"{Environment.NewLine}Creating WorkOrder Entity";
                    temp = WorkOrder.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                        GlobalPM.Instance.InvGroupId, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                    // The number is shown in the label as soon as it is assigned, before the save
                    // is attempted. A failed save therefore leaves the new number visible on the
                    // form.
                    temp.WorkOrderNum = GetWorkOrderNum();
                    lblWorkOrderNumber.Text = temp.WorkOrderNum;

                    // EndDate is stamped when a new order is created already complete. The edit
                    // path stamps it when an existing order becomes complete.
                    if (status == "COMPLETE")
                    {
                        temp.EndDate = DateTime.Now;
                    }
                    saveLogString += $@"{Environment.NewLine}WorkOrderNum:{temp.WorkOrderNum}";
                    temp.CreatedBy = GlobalPM.Instance.Employee.EmployeeId;

                    // _vm.Customer is dereferenced without a null check, so a customer must be
                    // chosen before a new order can be saved.
                    temp.CustomerCode = _vm.Customer.CustomerCode;

                    // A transaction id of zero or less is not copied, and the entity keeps
                    // whatever Create set.
                    if (_vm.TransactionId > 0)
                    {
                        temp.TransactionId = _vm.TransactionId;
                    }

                    temp.StartDate = _vm.StartDate;
                    temp.DueDate = _vm.DueDate;

                    // A null exemption flag counts as not exempt.
                    temp.IsTaxExempt = _vm.Customer.IsTaxExempt.GetValueOrDefault();
                    temp.IsVoided = false;
                    temp.Notes = _vm.Notes ?? string.Empty;
                    temp.SubTotal = _vm.SubTotal;
                    // On a new order, an exempt customer's header tax is forced to zero whatever
                    // the view model holds.
                    temp.Taxes = temp.IsTaxExempt ? 0 : _vm.Taxes;
                    temp.Total = _vm.Total;
                    temp.TotalDiscounts = _vm.TotalDiscounts;
                    temp.WorkOrderStatus = status;

                    // The date editor, when it holds a value, overrides the DueDate just copied
                    // from the view model. This override applies only on the new-order path.
                    if (dateDueDate.EditValue != null)
                    {
                        temp.DueDate = dateDueDate.DateTime;
                    }

                    //save new workorder to database
                    saveList.Add(temp);
                    saveLogString += $@"{Environment.NewLine}WorkOrder added to save list";

                    //save new workorderdetails to database
                    saveLogString += $@"{Environment.NewLine}Creating WorkOrderDetails";
                    // Counts only the details actually created, so rows skipped because they are
                    // marked for deletion are not included in the logged total.
                    var detailCount = 0;
                    // Snapshotting into a list lets the loop remove rows from
                    // _vm.WorkOrderProducts without changing the sequence being enumerated.
                    var woProducts = _vm.WorkOrderProducts?.ToList();
                    if (woProducts != null)
                    {
                        foreach (var woProduct in woProducts)
                        {
                            // On a new order a deleted row was never persisted. It is simply
                            // dropped from the view model, and no detail, audit or stock change is
                            // made for it.
                            if (woProduct.IsMarkedForDeletion)
                            {
                                _vm.WorkOrderProducts.Remove(woProduct);
                                continue;
                            }

                            // The detail is linked to the header through temp.Id and to the
                            // product through ProductId.
                            var woDetail = WorkOrderDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CurrentLocationTaxRate.Id, GlobalPM.Instance.CompanyCode,
                                GlobalPM.Instance.InvGroupId, temp.Id, woProduct.ProductId, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                            if (woProduct.TransactionDetailId > 0)
                            {
                                woDetail.TransactionDetailId = woProduct.TransactionDetailId;
                            }

                            // The line total is the price less the flat discount amount. For
                            // example, a price of 25.00 with a 5.00 discount stores 20.00, while
                            // UnitPrice keeps 25.00.
                            woDetail.TotalLineItemPrice = woProduct.Price - woProduct.DiscountAmount;
                            woDetail.TransDiscPortion = 0;
                            woDetail.UnitPrice = woProduct.Price;
                            woDetail.OrigPrice = woProduct.CatalogPrice;
                            // Every product row stands for exactly one unit. The stock move and
                            // audits below therefore always shift one unit per row.
                            woDetail.Quantity = 1;
                            woDetail.Notes = woProduct.ItemNotes ?? string.Empty;
                            woDetail.DiscPerc = woProduct.DiscountPercent;
                            woDetail.DiscountReason = woProduct.DiscountReason ?? string.Empty;
                            woDetail.TransactionDetailId = woProduct.TransactionDetailId;
                            woDetail.LineItemCustomerCode = woProduct.LineCustomerViewModel?.CustomerCode;
                            // A technician id of zero means no technician is assigned, and the
                            // detail's field is left at its created value.
                            if (woProduct.WorkOrderTechnicianId != 0)
                            {
                                woDetail.WorkOrderTechId = woProduct.WorkOrderTechnicianId;
                            }

                            //flash item
                            if (woProduct.IsFlashItem)
                            {
                                woDetail.IsFlashItem = true;
                                woDetail.FlashDescription = woProduct.Description;
                                woDetail.FlashDepartment = woProduct.Department;
                                woDetail.FlashCost = woProduct.AverageCost;
                                woDetail.FlashPrice = woProduct.Price;
                                woDetail.FlashCommissionable = !woProduct.NonCommission;
                                woDetail.FlashReturnable = !woProduct.IsNonReturnable;
                                woDetail.FlashTaxable = woProduct.IsTaxable;
                                woDetail.FlashBarcode = woProduct.SkuExtended;
                                woDetail.FlashSize1 = woProduct.Size1;
                                woDetail.FlashSize2 = woProduct.Size2;
                                woDetail.FlashColor = woProduct.Color;
                                woDetail.FlashVendorId = woProduct.PrimaryVendorId;
                            }

                            //Calculate taxes for details
                            if (woProduct.IsTaxable && !_vm.Customer.IsTaxExempt.GetValueOrDefault())
                            {
                                woDetail.CityTaxRate = curLocationTax.EstimatedCityRate;
                                woDetail.CountyTaxRate = curLocationTax.EstimatedCountyRate;
                                woDetail.StateTaxRate = curLocationTax.StateRate;
                                woDetail.FoodTaxRate = curLocationTax.FoodTax;
                                woDetail.TobaccoTaxRate = curLocationTax.TobaccoTax;
                                // RecordedTaxRate is the single rate used to compute Tax. The
                                // city, county, state, food and tobacco rates above are stored
                                // alongside it but take no part in the calculation here.
                                woDetail.RecordedTaxRate = GetTaxRate(woProduct);

                                // With TaxAfterDiscount, tax applies to the discounted total;
                                // otherwise it applies to the full unit price. For example, price
                                // 20.00, discount 2.00 and rate 0.08 give 18.00 × 0.08 = 1.44
                                // after discount, or 20.00 × 0.08 = 1.60 before it.
                                if (GlobalPM.Instance.InvGroup.TaxAfterDiscount)
                                {
                                    woDetail.Tax = Math.Round(woDetail.TotalLineItemPrice * woDetail.RecordedTaxRate, 2);
                                }
                                else
                                {
                                    // Quantity is always 1 here, so this equals UnitPrice times
                                    // the rate. Math.Round on decimals rounds midpoints to even by
                                    // default, so 0.125 becomes 0.12.
                                    woDetail.Tax = Math.Round((woDetail.UnitPrice * woDetail.Quantity) * (decimal)(woDetail.RecordedTaxRate),2);
                                }
                            }
                            else
                            {
                                // For a non-taxed line only the recorded rate is zeroed. Tax is
                                // not assigned on this path.
                                woDetail.RecordedTaxRate = 0;
                            }

                            //adjust inventory quantities
                            var invQty = invStoresQtyForAllStores?.Find(x => x.ProductId.Equals(woProduct.Id) && x.InvGroupId.Equals(GlobalPM.Instance.InvGroupId));
                            // Stock moves only when a record exists for the product in the current
                            // group and the product tracks inventory. Otherwise the detail is
                            // saved with no audit and no quantity change.
                            if (invQty != null && !invQty.IsNullEntity && !woProduct.IsNonInventory)
                            {
                                //inventory quantity method change audit
                                saveLogString += $@"{Environment.NewLine}Create InvStoreQtyChangedAudit {woProduct.SkuExtended} Store Quantity:{invQty.StoreQuantity} -{woDetail.Quantity}";
                                // This audit is built before StoreQuantity is decremented below,
                                // so it records the store quantity as it was before the unit left.
                                var subAudit = EntityTools.CreateQuantityAuditRecord(
                                    GlobalPM.Instance.PersistenceManager,
                                    GlobalPM.Instance.CompanyCode,
                                    GlobalPM.Instance.InvGroupId,
                                    invQty.Id, invQty.ProductId,
                                    GlobalPM.Instance.Workstation.WorkstationId,
                                    GlobalPM.Instance.Employee.EmployeeId,
                                    null, woDetail.Quantity,
                                    invQty.StoreQuantity,
                                    false, 1, 22, "Work Order", woDetail.Cost, woDetail.OrigPrice,
                                    LoggingService.Instance,
                                    DebugSettings.Default.LoggingLevel);
                                subAudit.WorkOrderId = temp.Id;

                                saveLogString += $@"{Environment.NewLine}Create InvStoreQtyChangedAudit {woProduct.SkuExtended} AllocatedToWorkOrder Quantity:{invQty.AllocatedWorkOrderQty} +{woDetail.Quantity}";
                                // The second audit records the allocated quantity before the
                                // increment. It passes the opposite boolean flag and a different
                                // number from the store audit, and both use 22.
                                var addedAudit = EntityTools.CreateQuantityAuditRecord(
                                    GlobalPM.Instance.PersistenceManager,
                                    GlobalPM.Instance.CompanyCode,
                                    GlobalPM.Instance.InvGroupId,
                                    invQty.Id, invQty.ProductId,
                                    GlobalPM.Instance.Workstation.WorkstationId,
                                    GlobalPM.Instance.Employee.EmployeeId,
                                    null, woDetail.Quantity,
                                    invQty.AllocatedWorkOrderQty,
                                    true, 10, 22, "Work Order", woDetail.Cost, woDetail.OrigPrice,
                                    LoggingService.Instance,
                                    DebugSettings.Default.LoggingLevel);
                                addedAudit.WorkOrderId = temp.Id;

                                saveList.Add(subAudit);
                                saveList.Add(addedAudit);

                                // One unit moves from store stock into the work-order allocation.
                                // For example, a store quantity of 5 and an allocation of 2 become
                                // 4 and 3. If the same product sits on two lines, the same record
                                // is found twice and ends at 3 and 4.
                                invQty.StoreQuantity -= woDetail.Quantity;
                                invQty.AllocatedWorkOrderQty += woDetail.Quantity;

                                saveList.Add(invQty);
                            }

                            // The detail goes into the save list after its audits and stock
                            // record, and only rows that reached this point are counted.
                            ++detailCount;
                            saveList.Add(woDetail);
                        }

                        saveLogString += $@"{Environment.NewLine}{detailCount} WorkOrderDetails added to save list";
                    }
                    //---------------------------------------------------------------------------------------

                    //save new workorderTechnicians to database
                    saveLogString += $@"{Environment.NewLine}Creating WorkOrderTechnicians";
                    // y counts technicians added to the save list, both newly created and
                    // modified.
                    var y = 0;
                    // Technicians marked for deletion fall into neither set, so they are ignored
                    // on a new order.
                    var iNewTechs = _vm.WorkOrderTechnicians?.Where(i => !i.IsMarkedForDeletion && i.IsNew);
                    var iModTechs = _vm.WorkOrderTechnicians?.Where(i => !i.IsMarkedForDeletion && !i.IsNew);
                    // New technicians are created against temp.Id, and a null or null-entity
                    // result from Create is skipped and not counted.
                    foreach (var newTech in iNewTechs?.ToList())
                    {
                        var woTechnician = WorkOrderTechnician.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                            temp.Id, newTech.EmployeeId, newTech.TotalHours, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        if (woTechnician != null && !woTechnician.IsNullEntity)
                        {
                            saveList.Add(woTechnician);
                            ++y;
                        }
                    }

                    //modified techs
                    foreach (var modduleTech in iModTechs.ToList())
                    {
                        // Existing technicians are matched by EmployeeId against the entity held
                        // in _workOrder. A match is saved and counted only if setting TotalHours
                        // actually changed its RowState to Modified.
                        var tech = _workOrder.WorkOrderTechnicians.FirstOrDefault(i => i.EmployeeId.Equals(modduleTech.EmployeeId));
                        if (tech != null && !tech.IsNullEntity)
                        {
                            tech.TotalHours = modduleTech.TotalHours;
                            if (tech.RowState == DataRowState.Modified)
                            {
                                saveList.Add(tech);
                                ++y;
                            }
                        }
                    }

                    saveLogString += $@"{Environment.NewLine}{y} WorkOrderTechnicians added to save list";
                    //---------------------------------------------------------------------------------------

                    //save new workorderProperties to database
                    saveLogString += $@"{Environment.NewLine}Creating WorkOrderProperties";
                    // z counts properties added to the save list.
                    var z = 0;

                    var iNewProperties = _vm.WorkOrderProperties?.Where(i => !i.IsMarkedForDeletion && i.IsNew);
                    var iModProperties = _vm.WorkOrderProperties?.Where(i => !i.IsMarkedForDeletion && !i.IsNew);
                    // With a null collection, Count() through the null-conditional gives a null
                    // int, the comparison is false, and the loop is skipped.
                    if (iNewProperties?.Count() > 0)
                    {
                        foreach (var woProperty in iNewProperties.ToList())
                        {
                            var prop = WorkOrderProperty.Create(
                                    GlobalPM.Instance.PersistenceManager,
                                    GlobalPM.Instance.CompanyCode,
                                    temp.Id,
                                    woProperty.LabelName,
                                    woProperty.LabelValue,
                                    LoggingService.Instance,
                                    GlobalPM.Instance.ExCoreInfo);
                            saveList.Add(prop);
                            ++z;
                        }
                    }

                    if (iModProperties?.Count() > 0)
                    {
                        foreach (var woProperty in iModProperties?.ToList())
                        {
                            // Existing properties are matched by Id against _workOrder, and one is
                            // saved only when its RowState reports Modified.
                            var prop = _workOrder.WorkOrderProperties.FirstOrDefault(i => i.Id.Equals(woProperty.Id));
                            if (prop != null && !prop.IsNullEntity)
                            {
                                prop.LabelName = prop.LabelName;
                                prop.LabelValue = prop.LabelValue;
                                if (prop.RowState == DataRowState.Modified)
                                {
                                    saveList.Add(prop);
                                    ++z;
                                }

                            }
                        }
                    }

                    saveLogString += $@"{Environment.NewLine}{z} WorkOrderProperties added to save list";
                    //---------------------------------------------------------------------------------------
                }
                else //--------------------------------------------------------------------------------------
                {
                    // The header entity is reloaded by the view model's Id, and the view model's
                    // values are written onto it.
                    saveLogString += $@"{Environment.NewLine}Updating WorkOrder Entity";
                    temp = EntityTools.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), _vm.Id,LoggingService.Instance,
                        DebugSettings.Default.LoggingLevel);
                    temp.IsVoided = false;
                    temp.Notes = _vm.Notes ?? string.Empty;
                    temp.SubTotal = _vm.SubTotal;
                    // On this path taxes are copied straight from the view model, without the
                    // exemption check applied to new orders.
                    temp.Taxes = _vm.Taxes;
                    temp.Total = _vm.Total;
                    temp.TotalDiscounts = _vm.TotalDiscounts;
                    // EndDate is stamped only on the move into COMPLETE. Re-saving an order that
                    // is already complete keeps its original EndDate.
                    if (status == "COMPLETE" && temp.WorkOrderStatus != "COMPLETE")
                    {
                        temp.EndDate = DateTime.Now;
                    }
                    temp.WorkOrderStatus = status;
                    temp.DueDate = _vm.DueDate;

                    //save new workorder to database
                    saveList.Add(temp);
                    saveLogString += $@"{Environment.NewLine}WorkOrder added to save list";

                    //save new workorderdetails to database
                    saveLogString += $@"{Environment.NewLine}Creating or Updating WorkOrderDetails";
                    var detailCount = 0;
                    var woProducts = _vm.WorkOrderProducts?.ToList();
                    if (woProducts != null)
                    {
                        // Each view-model row is handled by state: new rows are created, saved
                        // rows marked for deletion are deleted and their stock restored, and other
                        // saved rows are updated in place.
                        foreach (var woProduct in woProducts)
                        {
                            //look for existing workorder detail
                            var woDetail = temp.WorkOrderDetails?.FirstOrDefault(i => i.Id == woProduct.WorkOrderDetailId);

                            // A product added since the last save follows the same steps as on a
                            // new order: build the detail, compute tax, and move one unit of
                            // stock.
                            if (woProduct.IsNew)
                            {
                                //new workorder product
                                if (woProduct.IsMarkedForDeletion)
                                {
                                    // A row both added and removed before saving never reached the
                                    // database, so it is just dropped from the view model.
                                    _vm.WorkOrderProducts.Remove(woProduct);
                                    continue;
                                }

                                var woDetNew = WorkOrderDetail.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CurrentLocationTaxRate.Id, GlobalPM.Instance.CompanyCode,
                                    GlobalPM.Instance.InvGroupId, temp.Id, woProduct.ProductId, 0, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                                woDetNew.TotalLineItemPrice = woProduct.Price - woProduct.DiscountAmount;
                                woDetNew.TransDiscPortion = 0;
                                woDetNew.UnitPrice = woProduct.Price;
                                woDetNew.OrigPrice = woProduct.CatalogPrice;
                                woDetNew.Quantity = 1;
                                woDetNew.Notes = woProduct.ItemNotes ?? string.Empty;
                                woDetNew.DiscPerc = woProduct.DiscountPercent;
                                woDetNew.DiscountReason = woProduct.DiscountReason ?? string.Empty;
                                woDetNew.TransactionDetailId = woProduct.TransactionDetailId;
                                woDetNew.LineItemCustomerCode = woProduct.LineCustomerViewModel?.CustomerCode;
                                if (woProduct.WorkOrderTechnicianId != 0)
                                {
                                    woDetNew.WorkOrderTechId = woProduct.WorkOrderTechnicianId;
                                }

                                //flash item
                                if (woProduct.IsFlashItem)
                                {
                                    woDetNew.IsFlashItem = true;
                                    woDetNew.FlashDescription = woProduct.Description;
                                    woDetNew.FlashDepartment = woProduct.Department;
                                    woDetNew.FlashCost = woProduct.AverageCost;
                                    woDetNew.FlashPrice = woProduct.Price;
                                    woDetNew.FlashCommissionable = !woProduct.NonCommission;
                                    woDetNew.FlashReturnable = !woProduct.IsNonReturnable;
                                    woDetNew.FlashTaxable = woProduct.IsTaxable;
                                    woDetNew.FlashBarcode = woProduct.SkuExtended;
                                    woDetNew.FlashSize1 = woProduct.Size1;
                                    woDetNew.FlashSize2 = woProduct.Size2;
                                    woDetNew.FlashColor = woProduct.Color;
                                    woDetNew.FlashVendorId = woProduct.PrimaryVendorId;
                                }

                                //Calculate taxes for details
                                if (woProduct.IsTaxable && !_vm.Customer.IsTaxExempt.GetValueOrDefault())
                                {
                                    woDetNew.CityTaxRate = curLocationTax.EstimatedCityRate;
                                    woDetNew.CountyTaxRate = curLocationTax.EstimatedCountyRate;
                                    woDetNew.StateTaxRate = curLocationTax.StateRate;
                                    woDetNew.FoodTaxRate = curLocationTax.FoodTax;
                                    woDetNew.TobaccoTaxRate = curLocationTax.TobaccoTax;
                                    woDetNew.RecordedTaxRate = GetTaxRate(woProduct);
                                    if (GlobalPM.Instance.InvGroup.TaxAfterDiscount)
                                    {
                                        woDetNew.Tax = Math.Round(woDetNew.TotalLineItemPrice * woDetNew.RecordedTaxRate, 2);
                                    }
                                    else
                                    {
                                        // Quantity is always 1, so UnitPrice times the rate
                                        // matches the quantity-weighted form used on the new-order
                                        // path.
                                        woDetNew.Tax = Math.Round(woDetNew.UnitPrice * woDetNew.RecordedTaxRate, 2);
                                    }
                                }
                                else
                                {
                                    woDetNew.RecordedTaxRate = 0;
                                }

                                //adjust inventory quantities
                                var invQty = invStoresQtyForAllStores?.Find(x=>x.ProductId.Equals(woProduct.Id) && x.InvGroupId.Equals(GlobalPM.Instance.InvGroupId));
                                // Stock moves exactly as for a new order, and the pre-change store
                                // and allocated quantities are captured in the two audits before
                                // the counts change.
                                if ((invQty != null && !invQty.IsNullEntity) && !woProduct.IsNonInventory)
                                {
                                    //inventory quantity method change audit
                                    saveLogString += $@"{Environment.NewLine}Create InvStoreQtyChangedAudit {woProduct.SkuExtended} Store Quantity:{invQty.StoreQuantity} -{woDetNew.Quantity}";
                                    var subAudit = EntityTools.CreateQuantityAuditRecord(
                                        GlobalPM.Instance.PersistenceManager,
                                        GlobalPM.Instance.CompanyCode,
                                        GlobalPM.Instance.InvGroupId,
                                        invQty.Id, invQty.ProductId,
                                        GlobalPM.Instance.Workstation.WorkstationId,
                                        GlobalPM.Instance.Employee.EmployeeId,
                                        null, woDetNew.Quantity, 
                                        invQty.StoreQuantity, 
                                        false, 1, 22, "Work Order", woDetNew.Cost, woDetNew.OrigPrice,
                                        LoggingService.Instance,
                                        DebugSettings.Default.LoggingLevel);
                                    subAudit.WorkOrderId = temp.Id;

                                    saveLogString += $@"{Environment.NewLine}Create InvStoreQtyChangedAudit {woProduct.SkuExtended} AllocatedToWorkOrder Quantity:{invQty.AllocatedWorkOrderQty} +{woDetNew.Quantity}";
                                    var addedAudit = EntityTools.CreateQuantityAuditRecord(
                                        GlobalPM.Instance.PersistenceManager,
                                        GlobalPM.Instance.CompanyCode,
                                        GlobalPM.Instance.InvGroupId,
                                        invQty.Id, invQty.ProductId,
                                        GlobalPM.Instance.Workstation.WorkstationId,
                                        GlobalPM.Instance.Employee.EmployeeId,
                                        null, woDetNew.Quantity,
                                        invQty.AllocatedWorkOrderQty,
                                        true, 10, 22, "Work Order", woDetNew.Cost, woDetNew.OrigPrice,
                                        LoggingService.Instance,
                                        DebugSettings.Default.LoggingLevel);
                                    addedAudit.WorkOrderId = temp.Id;

                                    saveList.Add(subAudit);
                                    saveList.Add(addedAudit);

                                    invQty.StoreQuantity -= woDetNew.Quantity;
                                    invQty.AllocatedWorkOrderQty += woDetNew.Quantity;

                                    saveList.Add(invQty);
                                }

                                ++detailCount;
                                saveList.Add(woDetNew);
                            }
                            else
                            {
                                // Saved rows are reloaded by their stored detail id. If none is
                                // found, the row is logged and skipped, so it stays in the view
                                // model and nothing about it is saved.
                                var woDetailToUpdate = EntityTools.GetWorkOrderDetailById(GlobalPM.Instance.PersistenceManager, woProduct.WorkOrderDetailId, GlobalPM.Instance.GetQueryStrategy(),LoggingService.Instance,
                                    GlobalPM.Instance.ExCoreInfo);
                                if (woDetailToUpdate == null || woDetailToUpdate.IsNullEntity)
                                {
                                    LoggingService.Instance.LogInfo($"WorkOrderDetail.Id {woProduct.WorkOrderDetailId} was not found on object", DebugSettings.Default.LoggingLevel);
                                    continue;
                                }

                                // Delete marks the saved detail for removal. Tracked stock is then
                                // moved back out of the allocation, using the quantity stored on
                                // the detail rather than the view-model row.
                                if (woProduct.IsMarkedForDeletion)
                                {
                                    woDetailToUpdate.Delete();
                                    //invGroup Inventory??
                                    if (!woProduct.IsNonInventory)
                                    {
                                        //do some audits!!!
                                        var invQty = invStoresQtyForAllStores.Find(x => x.ProductId.Equals(woProduct.Id) && x.InvGroupId.Equals(GlobalPM.Instance.InvGroupId));
                                        if ((invQty != null && !invQty.IsNullEntity))
                                        {
                                            // These reversing audits use 23 where the creation
                                            // audits use 22, and their boolean flags are the
                                            // opposite of the creation pair. Each still captures
                                            // the quantity before it changes.
                                            saveLogString += $@"{Environment.NewLine}Create InvStoreQtyChangedAudit {woProduct.SkuExtended} Store Quantity:{invQty.StoreQuantity} + {woDetailToUpdate.Quantity}";
                                            var subAudit = EntityTools.CreateQuantityAuditRecord(
                                                GlobalPM.Instance.PersistenceManager,
                                                GlobalPM.Instance.CompanyCode,
                                                GlobalPM.Instance.InvGroupId,
                                                invQty.Id, invQty.ProductId,
                                                GlobalPM.Instance.Workstation.WorkstationId,
                                                GlobalPM.Instance.Employee.EmployeeId,
                                                null, woDetailToUpdate.Quantity,
                                                invQty.StoreQuantity,
                                                true, 1, 23, "Work Order", woDetailToUpdate.Cost, woDetailToUpdate.OrigPrice,
                                                LoggingService.Instance,
                                                DebugSettings.Default.LoggingLevel);
                                            subAudit.WorkOrderId = temp.Id;
                                            saveLogString += $@"{Environment.NewLine}Create InvStoreQtyChangedAudit {woProduct.SkuExtended} AllocatedToWorkOrder Quantity:{invQty.AllocatedWorkOrderQty} - {woDetailToUpdate.Quantity}";
                                            var addedAudit = EntityTools.CreateQuantityAuditRecord(
                                                GlobalPM.Instance.PersistenceManager,
                                                GlobalPM.Instance.CompanyCode,
                                                GlobalPM.Instance.InvGroupId,
                                                invQty.Id, invQty.ProductId,
                                                GlobalPM.Instance.Workstation.WorkstationId,
                                                GlobalPM.Instance.Employee.EmployeeId,
                                                null, woDetailToUpdate.Quantity,
                                                invQty.AllocatedWorkOrderQty,
                                                false, 10, 23, "Work Order", woDetailToUpdate.Cost, woDetailToUpdate.OrigPrice,
                                                LoggingService.Instance,
                                                DebugSettings.Default.LoggingLevel);
                                            addedAudit.WorkOrderId = temp.Id;

                                            saveList.Add(subAudit);
                                            saveList.Add(addedAudit);

                                            // This is the reverse of the creation move. For
                                            // example, a store quantity of 4 and an allocation of
                                            // 3 go back to 5 and 2.
                                            invQty.StoreQuantity += woDetailToUpdate.Quantity;
                                            invQty.AllocatedWorkOrderQty -= woDetailToUpdate.Quantity;

                                            saveList.Add(invQty);
                                        }
                                    }


                                    // The row leaves the view model only after its detail is
                                    // marked deleted and any stock is restored. It is not counted
                                    // in detailCount.
                                    _vm.WorkOrderProducts.Remove(woProduct);
                                }
                                else
                                {
                                    //Update existing target properties (this is a check done when cancelling and the changes go back)
                                    woDetailToUpdate.TotalLineItemPrice = woProduct.Price - woProduct.DiscountAmount;
                                    // Only pricing, the flash flag, notes and technician are
                                    // refreshed. OrigPrice and the flash fields are kept as saved,
                                    // and stock is untouched because Quantity stays 1.
                                    woDetailToUpdate.TransDiscPortion = 0;
                                    woDetailToUpdate.IsFlashItem = woProduct.IsFlashItem;
                                    woDetailToUpdate.UnitPrice = woProduct.Price;
                                    woDetailToUpdate.Quantity = 1;
                                    woDetailToUpdate.Notes = woProduct.ItemNotes ?? string.Empty;
                                    // Unlike the create path, the technician id is written even
                                    // when it is zero.
                                    woDetailToUpdate.WorkOrderTechId = woProduct.WorkOrderTechnicianId;

                                    //Calculate taxes for details
                                    if (woProduct.IsTaxable && !_vm.Customer.IsTaxExempt.GetValueOrDefault())
                                    {
                                        woDetailToUpdate.CityTaxRate = curLocationTax.EstimatedCityRate;
                                        woDetailToUpdate.CountyTaxRate = curLocationTax.EstimatedCountyRate;
                                        woDetailToUpdate.StateTaxRate = curLocationTax.StateRate;
                                        woDetailToUpdate.FoodTaxRate = curLocationTax.FoodTax;
                                        woDetailToUpdate.TobaccoTaxRate = curLocationTax.TobaccoTax;
                                        woDetailToUpdate.RecordedTaxRate = GetTaxRate(woProduct);
                                        if (GlobalPM.Instance.InvGroup.TaxAfterDiscount)
                                        {
                                            woDetailToUpdate.Tax = Math.Round(woDetailToUpdate.TotalLineItemPrice * woDetailToUpdate.RecordedTaxRate, 2);
                                        }
                                        else
                                        {
                                            woDetailToUpdate.Tax = Math.Round(woDetailToUpdate.UnitPrice * woDetailToUpdate.RecordedTaxRate, 2);
                                        }
                                    }
                                    else
                                    {
                                        // Here Tax is also cleared to zero, so a line that stops
                                        // being taxable loses any tax it had before.
                                        woDetailToUpdate.RecordedTaxRate = 0;
                                        woDetailToUpdate.Tax = 0;
                                    }
                                }
                            }
                        }

                        // On this path the count covers only newly created details, not updated or
                        // deleted ones.
                        saveLogString += $@"{Environment.NewLine}{detailCount} WorkOrderDetails added to save list";
                    }
                    //---------------------------------------------------------------------------------------

                    //save workorderTechnicians to database
                    saveLogString += $@"{Environment.NewLine} Creating or Updating WorkOrderTechnicians";
                    var y = 0;
                    //techs on workorder  (coming from view model)
                    var woTechnicians = _vm.WorkOrderTechnicians?.ToList();
                    // Each technician row is looked up by its Id before its state is checked,
                    // including rows that are new.
                    foreach (var woTechnicianViewModel in woTechnicians)
                    {
                        var woTechnician = EntityTools.GetWorkOrderTechnicianById(GlobalPM.Instance.PersistenceManager, woTechnicianViewModel.Id,
                            GlobalPM.Instance.GetQueryStrategy(),LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        // A deleted technician is marked for removal if it exists, but it is
                        // neither added to the save list nor counted.
                        if (woTechnicianViewModel.IsMarkedForDeletion)
                        {
                            if (woTechnician != null && !woTechnician.IsNullEntity)
                            {
                                woTechnician.Delete();
                                saveLogString += $@"{Environment.NewLine}WorkOrderTechnician Id:{woTechnician.Id} Deleted";
                            }

                        }
                        else if (woTechnicianViewModel.IsNew)
                        {
                            var newTech = WorkOrderTechnician.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                                   temp.Id, woTechnicianViewModel.EmployeeId, woTechnicianViewModel.TotalHours, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                            saveList.Add(newTech);
                            ++y;
                        }
                        else
                        {
                            // An existing technician gets its hours copied and is added and
                            // counted whether or not its RowState changed.
                            woTechnician.TotalHours = woTechnicianViewModel?.TotalHours ?? 0;
                            saveList.Add(woTechnician);
                            ++y;
                        }
                    }
                    saveLogString += $@"{Environment.NewLine}{y} WorkOrderTechnicians added to save list";
                    //---------------------------------------------------------------------------------------

                    //save workorderProperties to database
                    saveLogString += $@"{Environment.NewLine}Creating WorkOrderProperties";
                    var z = 0;

                    //properties on workorder  (coming from view model)
                    var woProperties = _vm.WorkOrderProperties?.ToList();
                    // Properties follow the same pattern as technicians: look up by Id, then
                    // delete, create or update according to the view-model flags.
                    foreach (var woPropertyViewModel in woProperties)
                    {
                        var woProperty = EntityTools.GetWorkOrderPropertyById(GlobalPM.Instance.PersistenceManager, woPropertyViewModel.Id,
                            GlobalPM.Instance.GetQueryStrategy(),LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);

                        if (woPropertyViewModel.IsMarkedForDeletion)
                        {
                            if (woProperty != null && !woProperty.IsNullEntity)
                            {
                                woProperty.Delete();
                                saveLogString += $@"{Environment.NewLine}WorkOrderProperty Name:{woProperty.LabelName} Value:{woProperty.LabelValue} Deleted";
                            }
                        }
                        else if (woPropertyViewModel.IsNew)
                        {
                            var prop = WorkOrderProperty.Create(
                                GlobalPM.Instance.PersistenceManager, 
                                GlobalPM.Instance.CompanyCode,
                                temp.Id, 
                                woPropertyViewModel.LabelName, 
                                woPropertyViewModel.LabelValue, 
                                LoggingService.Instance, 
                                GlobalPM.Instance.ExCoreInfo);

                            saveList.Add(prop);
                            ++z;
                        }
                        else
                        {
                            // An existing property has its name and value copied and is saved. On
                            // this path z counts only newly created properties.
                            woProperty.LabelName = woPropertyViewModel.LabelName;
                            woProperty.LabelValue = woPropertyViewModel.LabelValue;
                            saveList.Add(woProperty);
                        }
                    }

                    saveLogString += $@"{Environment.NewLine}{z} WorkOrderProperties added to save list";
                    //---------------------------------------------------------------------------------------
                }

                // A save counts as successful only when a result comes back and its SaveOperation
                // is Save. A null result goes to the error branch.
                var saveResult = GlobalPM.Instance.SaveChanges();
                if (saveResult != null && saveResult.SaveOperation.Equals(SaveOperation.Save))
                {
                    _vm.Saved = true;
                    // The order is reloaded after the save so that _workOrder, the view model and
                    // ResultingWorkOrder all reflect the committed state and ids. The next save's
                    // technician and property matching depends on this entity.
                    _workOrder = EntityTools.GetWorkOrderById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), temp.Id, LoggingService.Instance,
                        DebugSettings.Default.LoggingLevel);
                    _vm.UpdateVM(_workOrder);
                    ResultingWorkOrder = _workOrder;

                    // The grids are refreshed after UpdateVM so that they show the reloaded rows.
                    gvWorkOrderProducts.RefreshData();
                    gvWorkOrderProperties.RefreshData();
                    saveLogString += $@"{Environment.NewLine}WorkOrder Saved Successfully!";

                    //cleanup for deleted products
                    GlobalPM.Instance.SaveChanges();

                    // On success the result carries the full log and the header entity that was
                    // saved.
                    var returnObject = new WorkOrderResult(saveLogString, temp);
                    return returnObject;
                }
                else //we have errors
                {
                    // With a null result, the interpolated operation is empty and the entity-error
                    // loop is skipped.
                    saveLogString += $@"{Environment.NewLine}SaveOperation: {saveResult?.SaveOperation}";
                    // A failed save discards the pending changes in the persistence manager and
                    // the failing entity types are logged.
                    if (saveResult != null && (saveResult.EntitiesWithErrors != null && saveResult.EntitiesWithErrors.Any()))
                    {
                        //Save errors
                        foreach (var saveError in saveResult.EntitiesWithErrors?.ToList())
                        {
                            // Only the type of each failing entity is logged, not its field values
                            // or messages.
                            saveLogString += $@"{Environment.NewLine}Type:{saveError.GetType()} had errors";
                        }
                    }
                    GlobalPM.Instance.PersistenceManager.RejectChanges();

                    // After a failed save, temp still holds the values assigned above, but the log
                    // records that they were not committed.
                    var returnObject = new WorkOrderResult(saveLogString, temp);
                    return returnObject;
                }
            }
            catch (Exception errorInfo)
            {
                // Any exception, including one from the stock query or from the lookups, is logged
                // with context, and all pending entity changes are rejected. The message and stack
                // trace are then appended to the returned log.
                LoggingService.Instance.LogException(errorInfo, GlobalPM.Instance.ExCoreInfo, false, "SaveWorkOrder");
                GlobalPM.Instance.PersistenceManager.RejectChanges();
                saveLogString += $@"{Environment.NewLine}EXCEPTION:{errorInfo.Message}{Environment.NewLine}STACKTRACE:{errorInfo.StackTrace}";
                var returnObject = new WorkOrderResult(saveLogString, temp);

                return returnObject;
            }
        }
    }
}
