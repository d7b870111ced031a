/*
 * Holds the amount due and the amount received for a cash tender form, and raises change
 * notifications when either is set.
 */
using RT2_5.Models;
using EntityServices.ViewModels;

namespace POS2_5.ViewModels
{
    public class CashTenderFormViewModel : BaseViewModel
    {
        private decimal _amountDue;
        private decimal _amountReceived;

        private Transaction _transaction;

        /// <summary>
        /// The remaining amount becomes AmountDue, and AmountReceived starts at zero.
        /// </summary>
        public CashTenderFormViewModel(Transaction transaction, decimal remainingAmount)
        {
            _transaction = transaction;
            _amountDue = remainingAmount;
            _amountReceived = decimal.Zero;

        }


        public decimal AmountDue { get { return _amountDue; } set { _amountDue = value; NotifyPropertyChanged("AmountDue"); } }

        public decimal AmountReceived { get { return _amountReceived; } set { _amountReceived = value; NotifyPropertyChanged("AmountReceived"); } }
  
    }
}
