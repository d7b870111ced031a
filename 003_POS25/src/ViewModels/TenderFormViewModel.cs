using EntityServices.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// The tender screen's state for one transaction: what is due, the payments taken (those
    /// already on the transaction and the new tenders to save), what is left and the change.
    /// </summary>
    public class TenderFormViewModel : BaseViewModel
    {
        private decimal _amountDue;
        private decimal _amountPaid;
        private PaymentViewModel _selectedPayment;

        /// <summary>
        /// Builds the view model for a transaction: its total as the amount due, its tenders as the
        /// payments, and the loyalty points its lines earn (lines with no quantity only when
        /// includeZeroQuantity is set).
        /// </summary>
        public static TenderFormViewModel BuildNewViewModel(Transaction transaction, ILoggingService logger, ExCoreInfo exCoreInfo, bool includeZeroQuantity = false, bool isExchange = false)
        {
            var vm = new TenderFormViewModel();
            try
            {
                var customer = transaction.Customer;
                bool hasCustomer = customer != null && !customer.IsNullEntity;
                vm.Id = transaction.Id;
                vm.TransactionNumber = transaction.TransactionNumber;
                vm.TransactionTypeId = transaction.TransactionTypeId;
                vm.AmountDue = transaction.Total + transaction.CashAdvantageAmt;
                vm.TotalDiscounts = transaction.TotalDiscounts;
                vm.CustomerPhone = hasCustomer ? customer.Phone : string.Empty;
                vm.AllowUseSavedCreditCard = hasCustomer && !string.IsNullOrWhiteSpace(customer.Shift4CardToken);
                vm.AllowSaveNewCreditCard = hasCustomer && string.IsNullOrWhiteSpace(customer.Shift4CardToken);
                vm.SalesOrderMinDeposit = GlobalPM.Instance.CompanyInfo.UseSOMinDeposit ? transaction.Total * GlobalPM.Instance.CompanyInfo.SOMinDeposit : 0M;
                int index = 0;
                foreach (var tender in transaction.ReceiptTenders.ToList())
                {
                    vm.Payments.Add(new PaymentViewModel(++index, tender));
                }
                var details = transaction.TransactionDetails.Where(d => !d.IsVoided && (includeZeroQuantity || d.Quantity != 0 || d.UOMQty != 0));
                vm.TotalLoyaltyPoints = (int)details.GroupBy(d => d.Product.Department.LoyaltyMultiplier)
                    .Sum(g => Math.Truncate(g.Key * g.Sum(d => d.TotalLineItemPrice)));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return vm;
        }

        public long Id { get; set; }

        public string TransactionNumber { get; set; }

        public long TransactionTypeId { get; set; }

        public string CustomerPhone { get; set; }

        public decimal AmountDue { get { return _amountDue; } set { _amountDue = value; NotifyPropertyChanged("AmountDue"); } }

        public decimal AmountPaid { get { return _amountPaid; } set { _amountPaid = value; NotifyPropertyChanged("AmountPaid"); } }

        /// <summary>The tenders on the transaction, as Recalculate reads them for the sales order deposit rule.</summary>
        public decimal TotalPayments { get; set; }

        public decimal TotalDiscounts { get; set; }

        public decimal CashAdvantageAmt { get; set; }

        public decimal SalesOrderMinDeposit { get; set; }

        public int TotalLoyaltyPoints { get; set; }

        public bool AllowUseSavedCreditCard { get; set; }

        public bool AllowSaveNewCreditCard { get; set; }

        public string LoyaltyAuthCode { get; set; }

        public string LoyaltyRefNum { get; set; }

        /// <summary>What is still owed (a refund due on a negative total), never past zero.</summary>
        public decimal AmountRemaining
        {
            get { return AmountDue >= 0 ? Math.Max(AmountDue - AmountPaid, 0) : Math.Min(AmountDue - AmountPaid, 0); }
        }

        /// <summary>What is paid beyond the amount due.</summary>
        public decimal ChangeDue
        {
            get { return AmountDue >= 0 ? Math.Max(AmountPaid - AmountDue, 0) : 0; }
        }

        public bool IsFullyPaid
        {
            get { return AmountRemaining == 0; }
        }

        public ObservableCollection<PaymentViewModel> Payments { get; set; } = new ObservableCollection<PaymentViewModel>();

        public PaymentViewModel SelectedPayment { get { return _selectedPayment; } set { _selectedPayment = value; NotifyPropertyChanged("SelectedPayment"); } }

        /// <summary>The tenders taken on this screen.</summary>
        public List<ReceiptTender> ReceiptTenderEntities { get; set; } = new List<ReceiptTender>();

        /// <summary>Those of the new tenders that are not yet saved as they are.</summary>
        public List<ReceiptTender> ReceiptTendersToSave
        {
            get { return ReceiptTenderEntities.Where(t => t.RowState == System.Data.DataRowState.Added || t.RowState == System.Data.DataRowState.Modified).ToList(); }
        }
    }
}
