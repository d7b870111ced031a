/*
 * Builds the row objects that the work order lists bind to, from either a WorkOrder entity or the
 * lighter viewWorkOrderLite view. Each constructor calls CopyFrom first and then sets the fields
 * it maps by hand. The richer constructors chain down to the lite one and add the detail levels.
 * The largest constructor also resolves every product line's customer name with one batched lookup
 * over the distinct codes, so a work order costs at most one customer query however many lines it
 * has.
 */
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// A work order as the work order lists show it: its number, status, dates, customer and
    /// totals, with its product lines, properties and technicians as the grids' detail levels.
    /// </summary>
    public class WorkOrderViewModel : BaseViewModel
    {
        private bool _selected;

        public WorkOrderViewModel()
        {
        }

        public WorkOrderViewModel(WorkOrder workOrder)
        {
            CopyFrom(workOrder);
            Id = workOrder.Id;
            var customer = workOrder.Customer;
            // A missing customer, or one that is the null entity, leaves CustomerName,
            // CustomerEmail and CustomerPhone null.
            if (customer != null && !customer.IsNullEntity)
            {
                CustomerName = customer.FullName;
                CustomerEmail = customer.Email;
                CustomerPhone = customer.Phone;
            }
        }

        public WorkOrderViewModel(viewWorkOrderLite workOrder)
        {
            CopyFrom(workOrder);
            // The view's WorkOrderId and WOStartDate are mapped by hand onto Id and StartDate.
            Id = workOrder.WorkOrderId;
            StartDate = workOrder.WOStartDate;
        }

        public WorkOrderViewModel(viewWorkOrderLite workOrder, List<WorkOrderProductViewModel> details, List<viewWorkOrderProperty> properties, List<viewWorkOrderTechLite> technicians)
            : this(workOrder)
        {
            // Null lists become empty ones, so the grids' detail levels never bind to null.
            WorkOrderProducts = details ?? new List<WorkOrderProductViewModel>();
            WorkOrderProperties = properties?.Select(p => new WorkOrderPropertyViewModel(p)).ToList() ?? new List<WorkOrderPropertyViewModel>();
            WorkOrderTechnicians = technicians?.Select(t => new WorkOrderTechnicianViewModel(t)).ToList() ?? new List<WorkOrderTechnicianViewModel>();
        }

        /// <summary>The work order with its detail lines, each with the name of its line customer looked up.</summary>
        public WorkOrderViewModel(PersistenceManager pm, QueryStrategy strategy, viewWorkOrderLite workOrder, List<viewWorkOrderDetailFull> details,
            List<viewWorkOrderProperty> properties, List<viewWorkOrderTechLite> technicians, ExCoreInfo exCoreInfo)
            : this(workOrder, null, properties, technicians)
        {
            // Null details count as none. The chained constructor was passed null, so
            // WorkOrderProducts holds an empty list until the pairing below replaces it.
            details = details ?? new List<viewWorkOrderDetailFull>();
            // Only positive codes are looked up, each once: codes 5, 5, null, 0 and 7 give [5, 7].
            // The ?? 0 never applies after the filter.
            var customerCodes = details.Where(d => d.LineItemCustomerCode > 0).Select(d => d.LineItemCustomerCode ?? 0).Distinct().ToList();
            // With no codes the lookup is skipped entirely and no line gets a customer.
            var customers = customerCodes.Count > 0
                ? EntityTools.GetviewCustomerFullNamesByCustomerCodes(pm, customerCodes, LoggingService.Instance, strategy, exCoreInfo.LoggingLevel).ToList()
                : new List<viewCustomerFullNames>();
            // Each line takes the first fetched customer with the same code, or null when none
            // matched, as for lines coded 0 or null. The search is linear per line.
            WorkOrderProducts = details.Select(d => new WorkOrderProductViewModel(d, customers.FirstOrDefault(c => c.CustomerCode == d.LineItemCustomerCode))).ToList();
        }

        public long Id { get; set; }

        public string WorkOrderNum { get; set; }

        public string WorkOrderStatus { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime? DueDate { get; set; }

        public string Notes { get; set; }

        public long? TransactionId { get; set; }

        public string CustomerName { get; set; }

        public string CustomerEmail { get; set; }

        public string CustomerPhone { get; set; }

        public decimal SubTotal { get; set; }

        public decimal Taxes { get; set; }

        public decimal Total { get; set; }

        public decimal TotalDiscounts { get; set; }

        public bool? IsTaxExempt { get; set; }

        public bool IsVoided { get; set; }

        public long? VoidedBy { get; set; }

        public DateTime VoidedDate { get; set; }

        public long? ServicedItemId { get; set; }

        public ServicedItem ServicedItemEntity { get; set; }

        public ServicedItemViewModel ServicedItem { get; set; }

        /// <summary>
        /// Only Selected raises a change notice, so a bound check column sees changes made in code.
        /// </summary>
        public bool Selected { get { return _selected; } set { _selected = value; NotifyPropertyChanged("Selected"); } }

        /// <summary>
        /// These lists start empty, so the default and entity constructors never leave them null.
        /// </summary>
        public List<WorkOrderProductViewModel> WorkOrderProducts { get; set; } = new List<WorkOrderProductViewModel>();

        public List<WorkOrderPropertyViewModel> WorkOrderProperties { get; set; } = new List<WorkOrderPropertyViewModel>();

        public List<WorkOrderTechnicianViewModel> WorkOrderTechnicians { get; set; } = new List<WorkOrderTechnicianViewModel>();
    }
}
