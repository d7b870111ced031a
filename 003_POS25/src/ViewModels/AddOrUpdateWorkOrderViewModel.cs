/*
 * Holds one work order while it is edited: the header fields, the line, technician, property,
 * comment, image and deposit lists, and the totals derived from them. A new order starts from a
 * customer. An existing order is copied in by UpdateVM, and LoadWorkOrder then fetches its lines,
 * technicians and properties. Comments, images and deposits each have their own loader. Rows are
 * flagged with IsMarkedForDeletion rather than removed, and SaveWorkOrder turns the flags into
 * deletes, creates and updates, commits them in one SaveChanges and refreshes the header.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Model behind the work order editors: the order header, its product lines, technicians,
    /// properties, comments, images and deposits, the totals and the save that writes them back.
    /// </summary>
    public class AddOrUpdateWorkOrderViewModel : BaseViewModel
    {
        /// <summary>
        /// The logger and logging level are read from the shared singletons once, when the model is
        /// created.
        /// </summary>
        private ILoggingService _logger = LoggingService.Instance;
        private string _loggingLevel = GlobalPM.Instance.LoggingLevel;
        private WorkOrder _workOrder;
        private string _workOrderStatus = "OPEN";
        private int _totalProducts;

        /// <summary>
        /// A new order for the customer; it opens with status OPEN and starts now.
        /// </summary>
        public AddOrUpdateWorkOrderViewModel(Customer customer)
        {
            Customer = customer;
            IsNew = true;
            StartDate = DateTime.Now;
            LoadStatuses();
        }

        /// <summary>
        /// An existing order; the header is copied now, the lines load through LoadWorkOrder.
        /// </summary>
        public AddOrUpdateWorkOrderViewModel(WorkOrder workOrder)
        {
            LoadStatuses();
            UpdateVM(workOrder);
        }

        #region Properties

        public Customer Customer { get; set; }
        public long Id { get; set; }
        public string WorkOrderNum { get; set; }
        public bool IsNew { get; set; }
        public bool Saved { get; set; }
        public long TransactionId { get; set; }
        public Transaction Transaction { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime? DueDate { get; set; }
        public string Notes { get; set; }
        public OriginEnum Origin { get; set; }
        public WorkOrder ResultingWorkOrder { get; set; }

        public string WorkOrderStatus
        {
            get { return _workOrderStatus; }
            set { _workOrderStatus = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// Only this property and WorkOrderStatus raise change notification. The other totals are
        /// plain properties, so a bound view must read them again after CalculateTotals.
        /// </summary>
        public int TotalProducts
        {
            get { return _totalProducts; }
            set { _totalProducts = value; NotifyPropertyChanged(); }
        }

        public decimal TotalProductPrice { get; set; }
        public decimal TotalLabor { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Taxes { get; set; }
        public decimal Total { get; set; }
        public decimal TotalDiscounts { get; set; }
        public decimal TotalDeposits { get; set; }
        public decimal Remaining { get; set; }

        public BindingList<WorkOrderProductViewModel> WorkOrderProducts { get; set; } = new BindingList<WorkOrderProductViewModel>();
        public BindingList<WorkOrderTechnicianViewModel> WorkOrderTechnicians { get; set; } = new BindingList<WorkOrderTechnicianViewModel>();
        public BindingList<WorkOrderPropertyViewModel> WorkOrderProperties { get; set; } = new BindingList<WorkOrderPropertyViewModel>();
        public BindingList<CommentViewModel> Comments { get; set; } = new BindingList<CommentViewModel>();
        public BindingList<WorkOrderImageViewModel> Images { get; set; } = new BindingList<WorkOrderImageViewModel>();
        public BindingList<WorkOrderDepositViewModel> WorkOrderDeposits { get; set; } = new BindingList<WorkOrderDepositViewModel>();
        public ObservableCollection<EmployeeBaseViewModel> Employees { get; set; } = new ObservableCollection<EmployeeBaseViewModel>();
        public List<InvStoreQtyProductViewModel> InvStoreQtyProducts { get; set; } = new List<InvStoreQtyProductViewModel>();
        public EntityList<Category> InvGroupCategories { get; set; } = new EntityList<Category>();
        public EntityList<WorkOrderDetail> WorkOrderDetails { get; set; } = new EntityList<WorkOrderDetail>();
        public EntityList<WorkOrderImage> ImageEntities { get; set; } = new EntityList<WorkOrderImage>();

        /// <summary>Statuses of a work order.</summary>
        public List<GeneralLookupViewModel> WorkOrderStatuses { get; set; }

        /// <summary>Statuses of a work order line.</summary>
        public List<GeneralLookupViewModel> WODStatuses { get; set; }

        #endregion

        #region Methods

        private void LoadStatuses()
        {
            // The ids are 1-based positions: OPEN is 1, COMPLETE 2, VOIDED 3. Line statuses run
            // from UNASSIGNED 1 to COMPLETE 4.
            WorkOrderStatuses = new[] { "OPEN", "COMPLETE", "VOIDED" }.Select((s, i) => new GeneralLookupViewModel(i + 1, s)).ToList();
            WODStatuses = new[] { "UNASSIGNED", "ASSIGNED", "IN PROGRESS", "COMPLETE" }.Select((s, i) => new GeneralLookupViewModel(i + 1, s)).ToList();
        }

        /// <summary>
        /// Copies the header of the stored order into the model.
        /// </summary>
        public void UpdateVM(WorkOrder workOrder)
        {
            _workOrder = workOrder;
            ResultingWorkOrder = workOrder;
            Id = workOrder.Id;
            IsNew = false;
            Customer = workOrder.Customer;
            WorkOrderNum = workOrder.WorkOrderNum;
            WorkOrderStatus = workOrder.WorkOrderStatus;
            // A missing transaction id becomes 0, which the rest of the model treats as no linked
            // sale.
            TransactionId = workOrder.TransactionId.GetValueOrDefault();
            StartDate = workOrder.StartDate;
            EndDate = workOrder.EndDate;
            DueDate = workOrder.DueDate;
            Notes = workOrder.Notes;
            // The stored byte is cast straight to OriginEnum.
            Origin = (OriginEnum)workOrder.Origin;
            SubTotal = workOrder.SubTotal;
            Taxes = workOrder.Taxes;
            Total = workOrder.Total;
            TotalDiscounts = workOrder.TotalDiscounts;
            WorkOrderDetails = workOrder.WorkOrderDetails;
            // The linked transaction is fetched only when the id is positive.
            if (TransactionId > 0)
            {
                Transaction = EntityTools.GetTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), TransactionId, _logger, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Fills the product lines, technicians and properties of the stored order.
        /// </summary>
        public void LoadWorkOrder()
        {
            var gpm = GlobalPM.Instance;
            var qs = gpm.GetQueryStrategy();
            var details = WorkOrderUtils.GetViewWorkOrderDetailsByWorkOrderId(gpm.PersistenceManager, qs, Id, _logger, gpm.ExCoreInfo);
            // Null details count as none. Line customer codes are collected positive and distinct,
            // so one lookup serves every line: lines with codes 5, 5 and none lead to a single
            // query for 5. When no line has a customer, the lookup is skipped.
            var customerCodes = details?.Where(d => d.LineItemCustomerCode > 0).Select(d => d.LineItemCustomerCode.GetValueOrDefault()).Distinct().ToList() ?? new List<long>();
            var customers = customerCodes.Count > 0
                ? EntityTools.GetviewCustomerFullNamesByCustomerCodes(gpm.PersistenceManager, customerCodes, _logger, qs, _loggingLevel)
                : new EntityList<viewCustomerFullNames>();

            // Each list is cleared before it is refilled, so calling LoadWorkOrder again does not
            // duplicate rows.
            WorkOrderProducts.Clear();
            foreach (var detail in details?.ToList() ?? new List<viewWorkOrderDetailFull>())
            {
                // A line with no customer code of its own, or whose customer was not found, gets
                // null.
                var lineCustomer = customers.FirstOrDefault(c => c.CustomerCode == detail.LineItemCustomerCode);
                WorkOrderProducts.Add(new WorkOrderProductViewModel(detail, lineCustomer));
            }

            WorkOrderTechnicians.Clear();
            foreach (var tech in WorkOrderUtils.GetViewWorkOrderTechnicians(gpm.PersistenceManager, qs, Id))
            {
                WorkOrderTechnicians.Add(new WorkOrderTechnicianViewModel(tech));
            }

            WorkOrderProperties.Clear();
            foreach (var prop in WorkOrderUtils.GetViewWorkOrderProperties(gpm.PersistenceManager, qs, Id))
            {
                WorkOrderProperties.Add(new WorkOrderPropertyViewModel(prop));
            }
            // The totals are recomputed from the lines and technicians just loaded.
            CalculateTotals();
        }

        public void GetWorkOrderComments(long workOrderId)
        {
            var gpm = GlobalPM.Instance;
            Comments.Clear();
            foreach (var comment in EntityTools.GetWorkOrderComments(gpm.PersistenceManager, gpm.GetQueryStrategy(), workOrderId, _logger, gpm.ExCoreInfo))
            {
                Comments.Add(new CommentViewModel(comment));
            }
        }

        public void GetWorkOrderImages(long workOrderId)
        {
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(WorkOrderImage));
            query.AddClause(WorkOrderImageDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
            // The entities are kept in ImageEntities, alongside their view models in Images.
            ImageEntities = gpm.PersistenceManager.GetEntities<WorkOrderImage>(query, gpm.GetQueryStrategy());
            Images.Clear();
            foreach (var image in ImageEntities.ToList())
            {
                Images.Add(new WorkOrderImageViewModel(image));
            }
        }

        public void GetWorkOrderDeposits(long workOrderId)
        {
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(WorkOrderDeposit));
            query.AddClause(WorkOrderDepositDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
            WorkOrderDeposits.Clear();
            // Deposits feed TotalDeposits, so CalculateTotals must run after this for Remaining to
            // include them.
            foreach (var deposit in gpm.PersistenceManager.GetEntities<WorkOrderDeposit>(query, gpm.GetQueryStrategy()).ToList())
            {
                WorkOrderDeposits.Add(new WorkOrderDepositViewModel(deposit));
            }
        }

        /// <summary>
        /// The technicians to choose from are the employees of this location.
        /// </summary>
        public void GetTechniciansForThisLocation()
        {
            Employees = GlobalPM.Instance.Employees;
        }

        /// <summary>
        /// The store's stocked products and the categories, for the product lookup.
        /// </summary>
        public void GetInvStoreQtyFromThisLocation()
        {
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
            query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, gpm.InvGroupId);
            InvStoreQtyProducts = gpm.PersistenceManager.GetEntities<viewInvStoreQtyProductDetail>(query, gpm.GetQueryStrategy()).Select(i => new InvStoreQtyProductViewModel(i)).ToList();
            // Categories are queried with no clause, so every Category the query returns is kept,
            // not only this store's.
            InvGroupCategories = gpm.PersistenceManager.GetEntities<Category>(new RdbQuery(typeof(Category)), gpm.GetQueryStrategy());
        }

        public void AddProductToWorkOrder(WorkOrderProductViewModel product)
        {
            WorkOrderProducts.Add(product);
            // Adding a line clears Saved. The totals are not recomputed here, so callers run
            // CalculateTotals.
            Saved = false;
        }

        /// <summary>
        /// Each live line adds its price less discount; labor is hours at the company rate and is
        /// taxed only where the location taxes labor.
        /// </summary>
        public void CalculateTotals()
        {
            var gpm = GlobalPM.Instance;
            // Lines and technicians flagged for deletion are left out, so the totals match the
            // order as it will be saved.
            var items = WorkOrderProducts.Where(i => !i.IsMarkedForDeletion).ToList();
            var techs = WorkOrderTechnicians.Where(i => !i.IsMarkedForDeletion).ToList();
            decimal total = items.Sum(i => i.UEPExt);
            decimal productTax = items.Sum(i => i.Tax);
            // Labor is rounded to cents. For example, technicians with 1.5 and 2 hours at a rate
            // of 40 give TotalLabor 140.00.
            TotalLabor = Math.Round(techs.Sum(i => i.TotalHours * gpm.CompanyInfo.DefaultHourlyLaborRate), 2);
            SubTotal = total + TotalLabor;
            // Labor tax uses the location's combined rate, or 0 when no rate is loaded, so 140 at
            // 0.08 gives 11.20. Product tax is the sum of each line's own Tax.
            decimal laborTax = gpm.InvGroup.IsLaborTaxable ? TotalLabor * (gpm.CurrentLocationTaxRate?.EstimatedCombinedRate ?? 0) : 0;
            // Tax is zeroed only when the customer's exemption flag is true. A null customer or a
            // null flag is taxed.
            Taxes = Customer?.IsTaxExempt == true ? 0 : Math.Round(laborTax + productTax, 2);
            TotalProducts = items.Count;
            TotalDiscounts = items.Sum(i => i.DiscountAmount * i.Quantity);
            // Products are truncated to cents, not rounded: 15.678 becomes 15.67. SubTotal above
            // keeps the untruncated sum.
            TotalProductPrice = Math.Truncate(total * 100) / 100;
            // Continuing the example with product tax 1.25: Taxes is 12.45, and Total is 12.45 +
            // 15.67 + 140.00 = 168.12.
            Total = Taxes + TotalProductPrice + TotalLabor;
            // Every deposit counts, and Remaining goes negative when the deposits exceed the
            // total.
            TotalDeposits = WorkOrderDeposits.Sum(i => i.TenderAmount);
            Remaining = Total - TotalDeposits;
        }

        /// <summary>
        /// Writes the order, its lines (and their sales-order lines when the order belongs to a
        /// sale), technicians and properties in one save.
        /// </summary>
        public MethodResult<Entity> SaveWorkOrder(string status, List<WorkOrderProductViewModel> products)
        {
            var gpm = GlobalPM.Instance;
            var pm = gpm.PersistenceManager;
            var qs = gpm.GetQueryStrategy();
            var result = new MethodResult<Entity> { ContinueOn = true };
            try
            {
                // The totals are recomputed first, so the header written below matches the current
                // lines.
                CalculateTotals();
                WorkOrder wo;
                // An Id of zero or less means the order has never been saved. The new entity gets
                // a fresh number, and Customer must be set because its code and exemption flag are
                // read here.
                if (Id <= 0)
                {
                    wo = WorkOrder.Create(pm, gpm.CompanyCode, gpm.InvGroupId, _logger, gpm.ExCoreInfo);
                    wo.WorkOrderNum = WorkOrderUtils.GetWorkOrderNum(pm, gpm.InvGroupId, _logger, qs, gpm.ExCoreInfo);
                    wo.CustomerCode = Customer.CustomerCode;
                    wo.CreatedBy = gpm.Employee.EmployeeId;
                    wo.StartDate = StartDate;
                    wo.Origin = (byte)Origin;
                    wo.IsTaxExempt = Customer.IsTaxExempt.GetValueOrDefault();
                }
                else
                {
                    // An existing order is fetched again by id, so the edits apply to the stored
                    // entity.
                    wo = WorkOrderUtils.GetWorkOrderById(pm, qs, Id, _logger, _loggingLevel);
                }
                // A positive TransactionId links the order to a sale. A zero leaves any stored
                // link unchanged.
                if (TransactionId > 0)
                {
                    wo.TransactionId = TransactionId;
                }
                wo.WorkOrderStatus = status;
                wo.DueDate = DueDate;
                wo.Notes = Notes ?? string.Empty;
                wo.SubTotal = SubTotal;
                wo.Taxes = Taxes;
                wo.Total = Total;
                wo.TotalDiscounts = TotalDiscounts;
                // The header is first in ResultList, followed by each detail that is written.
                result.ResultList.Add(wo);

                foreach (var product in products)
                {
                    // The line's own entity is used first. Otherwise the line is matched by detail
                    // id among the order's details, and a new line matches neither.
                    var detail = product.WorkOrderDetail ?? wo.WorkOrderDetails.FirstOrDefault(d => d.Id == product.WorkOrderDetailId);
                    // A deleted line loses its stored detail if it has one, is removed from
                    // WorkOrderProducts either way, and is then skipped.
                    if (product.IsMarkedForDeletion)
                    {
                        if (detail != null && !detail.IsNullEntity)
                        {
                            detail.Delete();
                        }
                        WorkOrderProducts.Remove(product);
                        continue;
                    }
                    if (detail == null || detail.IsNullEntity)
                    {
                        // If the helper stops the save, the result it filled is returned at once,
                        // before anything is committed.
                        detail = WorkOrderUtils.CreateWorkOrderDetail_NoTaxCalc(gpm, result, wo, product);
                        if (!result.ContinueOn)
                        {
                            return result;
                        }
                        // A flash line keeps what was entered for it on the detail.
                        if (product.IsFlashItem)
                        {
                            detail.FlashDescription = product.Description;
                            detail.FlashDepartment = product.Department;
                            detail.FlashCost = product.AverageCost;
                            detail.FlashPrice = product.Price;
                            detail.FlashCommissionable = !product.NonCommission;
                            detail.FlashReturnable = !product.IsNonReturnable;
                            detail.FlashTaxable = product.IsTaxable;
                            detail.FlashBarcode = product.SkuExtended;
                            detail.FlashSize1 = product.Size1;
                            detail.FlashSize2 = product.Size2;
                            detail.FlashColor = product.Color;
                            detail.FlashVendorId = product.PrimaryVendorId;
                        }
                    }
                    // These fields are written for new and existing lines alike, so edits to
                    // status, technician, quantity, price or discount reach the stored detail. Tax
                    // is copied from the line, not recalculated.
                    detail.Status = product.Status;
                    detail.WorkOrderTechId = product.WorkOrderTechnicianId.GetValueOrDefault();
                    detail.Quantity = product.Quantity_Int;
                    detail.UOMQty = product.UOMQty;
                    detail.UnitPrice = product.Price;
                    detail.DiscountAmount = product.DiscountAmount;
                    detail.Notes = product.Notes ?? string.Empty;
                    detail.LineItemCustomerCode = product.LineItemCustomerCode.GetValueOrDefault();
                    detail.IsFlashItem = product.IsFlashItem;
                    detail.Tax = product.Tax;
                    result.ResultList.Add(detail);

                    if (TransactionId > 0)
                    {
                        // With a linked sale, each line is mirrored to a transaction detail. One
                        // is created when the line has none yet, otherwise the existing one is
                        // updated and its update log is appended.
                        var transactionDetail = detail.TransactionDetailId > 0 ? detail.TransactionDetail : null;
                        if (transactionDetail == null || transactionDetail.IsNullEntity)
                        {
                            transactionDetail = WorkOrderUtils.CreateTransactionDetailForWorkOrderDetail(gpm, TransactionId, product, _logger);
                        }
                        else
                        {
                            var update = WorkOrderUtils.UpdateTransactionDetailFromWorkOrderDetail(gpm, transactionDetail, product, _logger);
                            result.Log += update.Log;
                        }
                        // The link runs both ways: the detail stores the transaction detail id,
                        // and the transaction detail carries the order's id, number, line status
                        // and technician.
                        if (transactionDetail != null)
                        {
                            detail.TransactionDetailId = transactionDetail.Id;
                            transactionDetail.WorkOrderId = wo.Id;
                            transactionDetail.WorkOrderNum = wo.WorkOrderNum;
                            transactionDetail.WorkOrderStatus = detail.Status;
                            transactionDetail.WorkOrderTechId = detail.WorkOrderTechId;
                        }
                    }
                }

                // Technicians are matched to stored rows by employee id. Unmatched technicians are
                // created with their hours, and matched ones get their hours updated.
                foreach (var tech in WorkOrderTechnicians.Where(t => !t.IsMarkedForDeletion).ToList())
                {
                    var stored = wo.WorkOrderTechnicians.FirstOrDefault(t => t.EmployeeId == tech.EmployeeId);
                    if (stored == null || stored.IsNullEntity)
                    {
                        WorkOrderTechnician.Create(pm, gpm.CompanyCode, wo.Id, tech.EmployeeId, tech.TotalHours, _logger, gpm.ExCoreInfo);
                    }
                    else
                    {
                        stored.TotalHours = tech.TotalHours;
                    }
                }
                // Flagged technicians are deleted from the stored order when present and dropped
                // from the list. ToList lets the loop remove items from the list it was built
                // from.
                foreach (var tech in WorkOrderTechnicians.Where(t => t.IsMarkedForDeletion).ToList())
                {
                    wo.WorkOrderTechnicians.FirstOrDefault(t => t.EmployeeId == tech.EmployeeId)?.Delete();
                    WorkOrderTechnicians.Remove(tech);
                }

                // Properties are matched by Id. Flagged ones are deleted and dropped, unmatched
                // ones are created, and the rest get their label name and value updated.
                foreach (var prop in WorkOrderProperties.ToList())
                {
                    var stored = wo.WorkOrderProperties.FirstOrDefault(p => p.Id == prop.Id);
                    if (prop.IsMarkedForDeletion)
                    {
                        stored?.Delete();
                        WorkOrderProperties.Remove(prop);
                    }
                    else if (stored == null || stored.IsNullEntity)
                    {
                        WorkOrderProperty.Create(pm, gpm.CompanyCode, wo.Id, prop.LabelName, prop.LabelValue, _logger, gpm.ExCoreInfo);
                    }
                    else
                    {
                        stored.LabelName = prop.LabelName;
                        stored.LabelValue = prop.LabelValue;
                    }
                }

                // Every create, update and delete above is committed by this single save.
                var saveResult = gpm.SaveChanges();
                // A null or failed save result becomes a warning with ContinueOn false, and the
                // model's header stays as it was.
                if (saveResult == null || !saveResult.Ok)
                {
                    result.ContinueOn = false;
                    result.Warn = true;
                    result.WarningMessage = "The work order could not be saved.";
                    return result;
                }

                // After a successful save the model follows the stored entity. A new order now has
                // its real Id and number, so the next save updates it instead of creating another.
                _workOrder = wo;
                ResultingWorkOrder = wo;
                Id = wo.Id;
                WorkOrderNum = wo.WorkOrderNum;
                WorkOrderStatus = wo.WorkOrderStatus;
                WorkOrderDetails = wo.WorkOrderDetails;
                Saved = true;
                result.Log += $"{Environment.NewLine}Work Order {wo.WorkOrderNum} saved";
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // RejectChanges discards the pending edits made above before the failure is
                // reported.
                pm.RejectChanges();
                result.ContinueOn = false;
                result.Warn = true;
                result.WarningMessage = ex.Message;
                result.Exception = ex;
            }
            return result;
        }

        /// <summary>
        /// Marks the stored order COMPLETE and stamps its end time.
        /// </summary>
        public void CompleteWorkOrder()
        {
            var gpm = GlobalPM.Instance;
            var saveResult = WorkOrderUtils.CompleteWorkOrder(gpm.PersistenceManager, gpm.GetQueryStrategy(), Id, _logger, gpm.ExCoreInfo);
            // The model changes only when the helper's save succeeds. Otherwise the status and
            // Saved stay as they were.
            if (saveResult != null && saveResult.Ok)
            {
                WorkOrderStatus = "COMPLETE";
                EndDate = DateTime.Now;
                Saved = true;
            }
        }

        /// <summary>
        /// A removed line gives its allocated quantity back to the store.
        /// </summary>
        public void RemoveQuantity(WorkOrderProductViewModel product)
        {
            var gpm = GlobalPM.Instance;
            // Nothing is given back when SOInventoryAction is 0 or the line has no positive
            // product id.
            if (gpm.CompanyInfo.SOInventoryAction == 0 || product.ProductId <= 0)
            {
                return;
            }
            var invStore = EntityTools.GetInvStoreQty(gpm.PersistenceManager, gpm.GetQueryStrategy(), product.ProductId, gpm.InvGroupId, _logger, gpm.ExCoreInfo, 3);
            if (invStore != null && !invStore.IsNullEntity)
            {
                // UOM lines give back UOMQty from the UOM allocation, and other lines give back
                // Quantity from the sales-order allocation. For example, a line of quantity 3
                // lowers AllocatedSalesOrderQty by 3.
                if (product.IsUOM)
                {
                    invStore.UOMAllocatedForSOQty -= product.UOMQty;
                }
                else
                {
                    invStore.AllocatedSalesOrderQty -= product.Quantity;
                }
                // The change is saved immediately through the shared save, separately from
                // SaveWorkOrder.
                gpm.SaveChanges();
            }
        }

        /// <summary>
        /// Only products, comments and images are cleared. Technicians, properties and deposits
        /// remain.
        /// </summary>
        public void Cleanup()
        {
            WorkOrderProducts?.Clear();
            Comments?.Clear();
            Images?.Clear();
        }

        #endregion
    }
}
