/*
 * Holds what a customer-facing pole display binds to, and the sale screen pushes changes into it
 * as a sale goes on. The screen calls SetTransactionNumber, SetCashier, SetCustomer, AddItem or
 * RebuildDisplay, AddActivity and SetTotals, and calls Reset between sales. Each scalar change
 * goes out through PropertyChanged, and the constructor's handler turns it into the matching
 * <Name>Changed event. The item and log lists raise their own list events as BindingLists. The
 * totals are kept as one PoleDisplayParams and are shown only as currency strings.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// What the customer-facing display shows: the store and terminal, the cashier, the customer,
    /// the cart lines, the totals and the activity log, as its settings allow.
    /// </summary>
    public class CustomerFacingDisplayViewModel : BaseViewModel
    {
        private string _transactionNumber;
        private string _cashier;
        private string _cashierId;
        /// <summary>
        /// Never null: it starts empty, and SetTotals replaces a null argument with empty totals,
        /// so the currency getters below can always read it.
        /// </summary>
        private PoleDisplayParams _totals = new PoleDisplayParams();

        public CustomerFacingDisplayViewModel(string terminal, string store, PoleDisplaySettings settings)
        {
            // Mono's data binding follows <Property>Changed events: each change raises its own too.
            PropertyChanged += (sender, e) => (GetType().GetField(e.PropertyName + "Changed", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) as EventHandler)?.Invoke(this, EventArgs.Empty);
            Terminal = terminal;
            Store = store;
            PoleDisplaySettings = settings;
        }

        public string Terminal { get; }

        public string Store { get; }

        public PoleDisplaySettings PoleDisplaySettings { get; }

        public Customer Customer { get; set; }

        /// <summary>
        /// A field-like event keeps its handlers in a private field of the same name, which the
        /// constructor's handler reads by reflection. Renaming an event away from its property name
        /// plus "Changed" would make that lookup find nothing, so the event would silently stop
        /// firing.
        /// </summary>
        public event EventHandler TransactionNumberChanged, CashierChanged, CashierIdChanged, SubtotalBeforeDiscountChanged, SubTotalPrintChanged,
            DiscountPrintChanged, TaxesPrintChanged, TotalPrintChanged, TotalNonCashPrintChanged, TendersPrintChanged;

        /// <summary>
        /// A BindingList, so a grid bound to it updates on each Add and Clear without a property
        /// notification.
        /// </summary>
        public BindingList<PoleDisplayItemViewModel> Items { get; } = new BindingList<PoleDisplayItemViewModel>();

        public BindingList<GeneralLookupViewModel> ActivityLog { get; } = new BindingList<GeneralLookupViewModel>();

        public List<string> InactiveImages { get; } = new List<string>();

        /// <summary>
        /// Each of these setters raises its own name, and the constructor's handler then raises the
        /// matching event, for example CashierChanged for Cashier.
        /// </summary>
        public string TransactionNumber { get { return _transactionNumber; } set { _transactionNumber = value; NotifyPropertyChanged("TransactionNumber"); } }

        public string Cashier { get { return _cashier; } set { _cashier = value; NotifyPropertyChanged("Cashier"); } }

        public string CashierId { get { return _cashierId; } set { _cashierId = value; NotifyPropertyChanged("CashierId"); } }

        /// <summary>
        /// The totals getters format with the current culture's currency pattern. They have no
        /// setter, so only SetTotals tells bindings that they changed.
        /// </summary>
        public string SubtotalBeforeDiscount
        {
            get { return _totals.SubtotalBeforeDiscounts.ToString("C"); }
        }

        public string SubTotalPrint
        {
            get { return _totals.Subtotal.ToString("C"); }
        }

        public string DiscountPrint
        {
            get { return _totals.Discounts.ToString("C"); }
        }

        public string TaxesPrint
        {
            get { return _totals.Taxes.ToString("C"); }
        }

        public string TotalPrint
        {
            get { return _totals.Total.ToString("C"); }
        }

        public string TotalNonCashPrint
        {
            get { return _totals.NonCashTotal.ToString("C"); }
        }

        public string TendersPrint
        {
            get { return _totals.Paid.ToString("C"); }
        }

        public void SetTransactionNumber(string transactionNumber)
        {
            TransactionNumber = transactionNumber;
        }

        public void SetTotals(PoleDisplayParams totals)
        {
            // Null totals show as zero amounts, the same as a fresh PoleDisplayParams.
            _totals = totals ?? new PoleDisplayParams();
            // Each name must match a getter above and an event declared with "Changed" after it; a
            // missing name leaves that amount stale on the display.
            foreach (var name in new[] { "SubtotalBeforeDiscount", "SubTotalPrint", "DiscountPrint", "TaxesPrint", "TotalPrint", "TotalNonCashPrint", "TendersPrint" })
            {
                NotifyPropertyChanged(name);
            }
        }

        public void SetCustomer(Customer customer)
        {
            Customer = customer;
        }

        public void ClearCustomer()
        {
            Customer = null;
        }

        /// <summary>Shows the cashier's first name and id; no employee clears them.</summary>
        public void SetCashier(Employee employee)
        {
            // A null employee or a null-entity employee both blank the name and the id.
            bool none = employee == null || employee.IsNullEntity;
            Cashier = none ? string.Empty : employee.FirstName;
            CashierId = none ? string.Empty : employee.EmployeeId.ToString();
        }

        public void AddItem(CartItemViewModel cartItem)
        {
            Items.Add(new PoleDisplayItemViewModel(cartItem, cartItem.Quantity, true));
        }

        /// <summary>Shows the cart's lines afresh.</summary>
        public void RebuildDisplay(List<CartItemViewModel> cartItems)
        {
            Items.Clear();
            // A null list only clears the display.
            foreach (var cartItem in cartItems ?? new List<CartItemViewModel>())
            {
                AddItem(cartItem);
            }
        }

        public void AddActivity(string activity)
        {
            // Entries are numbered from 1 in the order they are added, so the third one gets 3.
            // Numbering starts again after Reset clears the log.
            ActivityLog.Add(new GeneralLookupViewModel(ActivityLog.Count + 1, activity));
        }

        /// <summary>Blanks the display for a new transaction.</summary>
        public void Reset()
        {
            Items.Clear();
            ActivityLog.Clear();
            ClearCustomer();
            SetTransactionNumber(string.Empty);
            // Called last so that the blank amounts are announced after the lists and the number
            // are cleared.
            SetTotals(new PoleDisplayParams());
        }
    }
}
