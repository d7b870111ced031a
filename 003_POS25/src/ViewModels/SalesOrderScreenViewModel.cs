using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.ViewModels;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// Screen-level state for one sales order: cart lines, customer and addresses, the work orders
    /// on the order with their comments and images, and the running totals.
    /// </summary>
    public class SalesOrderScreenViewModel : BaseViewModel
    {
        private Customer _selectedCustomer;

        public SalesOrderScreenViewModel()
        {
            CartItems = new ObservableCollection<SoCartItemViewModel>();
            Addresses = new List<AddressViewModel>();
            BarcodesScanned = new Dictionary<string, procStoreBarcodeSearch>();
            CouponsAppliedList = new Dictionary<long, CouponCountDetail>();
            TransactionLevelNotes = new TransactionNotes();
            LineItemCustomers = new List<CustomerViewModel>();
            LineItemCustomerLookup = new List<GeneralLookupViewModel>();
            WorkOrderEntities = new List<WorkOrder>();
            WorkOrders = new List<WorkOrderViewModel>();
            WorkOrderLookup = new List<GeneralLookupViewModel> { new GeneralLookupViewModel(1L, "New Work Order") };
            WOComments = new List<CommentViewModel>();
            Images = new List<WorkOrderImageViewModel>();
            ImageEntities = new List<WorkOrderImage>();
            ServicedItemAudit = new List<ServicedItemAuditViewModel>();
            RebuildLineItemCustomerLookup();
        }

        public Customer SelectedCustomer
        {
            get { return _selectedCustomer; }
            set
            {
                _selectedCustomer = value;
                NotifyPropertyChanged("SelectedCustomer");
            }
        }

        public ObservableCollection<SoCartItemViewModel> CartItems { get; set; }
        public List<AddressViewModel> Addresses { get; set; }
        public Dictionary<string, procStoreBarcodeSearch> BarcodesScanned { get; set; }
        public Dictionary<long, CouponCountDetail> CouponsAppliedList { get; set; }
        public TransactionNotes TransactionLevelNotes { get; set; }
        public bool TransactionCreated { get; set; }
        public List<CustomerViewModel> LineItemCustomers { get; set; }
        public List<GeneralLookupViewModel> LineItemCustomerLookup { get; set; }
        public List<WorkOrder> WorkOrderEntities { get; set; }
        public List<WorkOrderViewModel> WorkOrders { get; set; }
        public WorkOrderViewModel SelectedWorkOrder { get; set; }
        public List<GeneralLookupViewModel> WorkOrderLookup { get; set; }
        public List<CommentViewModel> WOComments { get; set; }
        public List<WorkOrderImageViewModel> Images { get; set; }
        public List<WorkOrderImage> ImageEntities { get; set; }
        public List<ServicedItemAuditViewModel> ServicedItemAudit { get; set; }

        /// <summary>
        /// The company's layout of the customer panel.
        /// </summary>
        public CustomerInfoConfiguration SO_CustomerConfiguration => GlobalPM.Instance.CustomerInfoConfiguration;

        public decimal SubTotal => CartItems.Sum(i => i.PriceExt);
        public decimal TotalTax => CartItems.Sum(i => i.Tax);
        public decimal TotalDiscounts => CartItems.Sum(i => i.DiscountAmount * i.Quantity);
        public decimal Total => SubTotal + TotalTax;

        /// <summary>
        /// The selected customer's addresses, for the bill-to and ship-to choices.
        /// </summary>
        public void LoadCustomerAddresses()
        {
            Addresses.Clear();
            if (SelectedCustomer != null && !SelectedCustomer.IsNullEntity)
            {
                Addresses.AddRange(SelectedCustomer.CustomerAddresses.Select(a => new AddressViewModel(a)));
            }
        }

        /// <summary>
        /// The work order grid and the cart's work order lookup (1 is the new work order choice) are
        /// rebuilt from the entities.
        /// </summary>
        public void RebuildWorkOrderLists()
        {
            WorkOrders = WorkOrderEntities.Where(w => w != null && !w.IsNullEntity).Select(w => new WorkOrderViewModel(w)).ToList();
            WorkOrderLookup = new List<GeneralLookupViewModel> { new GeneralLookupViewModel(1L, "New Work Order") };
            WorkOrderLookup.AddRange(WorkOrderEntities.Where(w => w != null && !w.IsNullEntity).Select(w => new GeneralLookupViewModel(w.Id, w.WorkOrderNum)));
        }

        public void AddWorkOrderToLists(WorkOrder workOrder)
        {
            WorkOrders.Add(new WorkOrderViewModel(workOrder));
            WorkOrderLookup.Add(new GeneralLookupViewModel(workOrder.Id, workOrder.WorkOrderNum));
        }

        /// <summary>
        /// The line-item customers, then the two fixed entries for searching and removing.
        /// </summary>
        public void RebuildLineItemCustomerLookup()
        {
            LineItemCustomerLookup.Clear();
            foreach (var customer in LineItemCustomers)
            {
                var description = !string.IsNullOrWhiteSpace(customer.FullName) ? customer.FullName : customer.CustomerCompany;
                LineItemCustomerLookup.Add(new GeneralLookupViewModel(customer.CustomerCode, description, false));
            }
            LineItemCustomerLookup.Add(new GeneralLookupViewModel(1L, "Search For Customer", false));
            LineItemCustomerLookup.Add(new GeneralLookupViewModel(2L, "Remove Customer", false));
        }

        /// <summary>
        /// The store's tax rule for the category: a farm rule first for a farmer, else the plain
        /// rule; none when category exemptions are off.
        /// </summary>
        internal InvGroupCategoryTaxRuleViewModel GetInvGroupTaxCategory(long? categoryCode)
        {
            if (categoryCode == null || !GlobalPM.Instance.EnableTaxCatgExemptions)
            {
                return null;
            }
            if ((GlobalPM.Instance.InvGroupCategories?.Count ?? 0) == 0)
            {
                GlobalPM.Instance.GetInvGroupCategoryTaxRules();
            }
            var rules = GlobalPM.Instance.InvGroupCategories.Where(i => i.CategoryCode.Equals(categoryCode)).ToList();
            return ((SelectedCustomer?.IsFarmer ?? false) ? rules.FirstOrDefault(i => i.IsFarmRule) : null) ?? rules.FirstOrDefault(i => !i.IsFarmRule);
        }

        /// <summary>
        /// Points are each department's line totals times its loyalty multiplier, truncated.
        /// </summary>
        public int GetTotalLoyaltyPoints()
        {
            return Convert.ToInt32(CartItems.GroupBy(i => i.DeptLoyaltyMultiplier).Sum(g => Math.Truncate(g.Key * g.Sum(i => i.PriceExt))));
        }
    }
}
