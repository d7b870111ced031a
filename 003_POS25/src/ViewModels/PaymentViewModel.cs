/*
 * Wraps one saved payment tender, and optionally its card charge records, as a bindable view model
 * for the point-of-sale screens. The two data constructors copy the tender's own fields and those
 * of its linked Tender definition into properties whose setters raise change notifications. The
 * three-argument constructor also wraps each ReceiptCharge in a ReceiptChargeViewModel. The EPS
 * token and approval properties are computed on read from the first entry of that charge
 * collection.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace POS2_5.ViewModels
{
    public class PaymentViewModel : BaseViewModel
    {
        /// <summary>
        /// Leaves every scalar at its default but still creates an empty charge collection, so
        /// callers can add charges without a null check.
        /// </summary>
        public PaymentViewModel()
        {
            ReceiptChargeDetail = new ObservableCollection<ReceiptChargeViewModel>();
        }

        /// <summary>
        /// Both receiptTender and its Tender are dereferenced, so a null for either throws a
        /// NullReferenceException. The charge collection stays empty, which makes HasEpsToken and
        /// EPSOnline false.
        /// </summary>
        public PaymentViewModel(int orderIndex, ReceiptTender receiptTender)
        {
            Id = receiptTender.Id;
            // The position comes from the caller, not from the tender record.
            OrderIndex = orderIndex;
            ReceiptChargeDetail = new ObservableCollection<ReceiptChargeViewModel>();
            TenderTypeId = receiptTender.Tender.Id;
            TenderType = receiptTender.Tender.TenderType;
            Amount = receiptTender.Amount;
            TransactionDate = receiptTender.CreateDate;
            IsRefunded = receiptTender.IsRefunded;
            IsCustomTender = receiptTender.Tender.IsCustomTender;
            CashAdvantageAmt = receiptTender.CashAdvantageAmt;
        }

        /// <summary>
        /// Charges are wrapped in list order, and that order matters because the EPS properties
        /// read only the first one. A null receiptCharges throws in the foreach, while an empty
        /// list gives the same result as the two-argument constructor.
        /// </summary>
        public PaymentViewModel(int orderIndex, ReceiptTender receiptTender, List<ReceiptCharge> receiptCharges)
        {
            Id = receiptTender.Id;
            OrderIndex = orderIndex;
            ReceiptChargeDetail = new ObservableCollection<ReceiptChargeViewModel>();
            TenderTypeId = receiptTender.Tender.Id;
            TenderType = receiptTender.Tender.TenderType;
            Amount = receiptTender.Amount;
            TransactionDate = receiptTender.CreateDate;
            IsRefunded = receiptTender.IsRefunded;
            IsCustomTender = receiptTender.Tender.IsCustomTender;
            CashAdvantageAmt = receiptTender.CashAdvantageAmt;
            foreach (ReceiptCharge receiptCharge in receiptCharges)
            {
                ReceiptChargeDetail.Add(new ReceiptChargeViewModel(receiptCharge));
            }
        }

        #region Properties
        // Property: Id
        private long _id;

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // Every setter here raises its notification even when the new value equals the old
                // one.
                NotifyPropertyChanged("Id");
            }
        }

        // Property: OrderIndex
        private int _orderIndex;

        public int OrderIndex
        {
            get { return _orderIndex; }
            set
            {
                _orderIndex = value;
                NotifyPropertyChanged("OrderIndex");
            }
        }

        // Property: TenderTypeId
        private long _tenderTypeId;

        public long TenderTypeId
        {
            get { return _tenderTypeId; }
            set
            {
                _tenderTypeId = value;
                NotifyPropertyChanged("TenderTypeId");
            }
        }

        // Property: TenderType
        private string _tenderType;

        public string TenderType
        {
            get { return _tenderType; }
            set
            {
                _tenderType = value;
                NotifyPropertyChanged("TenderType");
            }
        }

        // Property: Amount
        private decimal _amount;

        public decimal Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                NotifyPropertyChanged("Amount");
            }
        }

        // Property: TransactionDate
        private DateTime _transactionDate;

        public DateTime TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                _transactionDate = value;
                NotifyPropertyChanged("TransactionDate");
            }
        }
		
		// Property: IsRefunded
        private bool _isRefunded;

        public bool IsRefunded
        {
            get { return _isRefunded; }
            set
            {
                _isRefunded = value;
                NotifyPropertyChanged("IsRefunded");
            }
        }

        // Property: IsCustomTender
        private bool _isCustomTender;
        public bool IsCustomTender
        {
            get { return _isCustomTender; }
            set
            {
                _isCustomTender = value;
                NotifyPropertyChanged("IsCustomTender");
            }
        }

        private decimal _cashAdvantageAmt;
        public decimal CashAdvantageAmt
        {
            get => _cashAdvantageAmt;
            set
            {
                _cashAdvantageAmt = value;
                NotifyPropertyChanged("CashAdvantageAmt");
            }
        }

        // Property: Charges in Receipt
        private ObservableCollection<ReceiptChargeViewModel> _receiptChargeDetail;

        /// <summary>
        /// Replacing the collection notifies only ReceiptChargeDetail. The computed EPS properties
        /// below raise no notifications of their own.
        /// </summary>
        public ObservableCollection<ReceiptChargeViewModel> ReceiptChargeDetail
        {
            get { return _receiptChargeDetail; }
            set
            {
                _receiptChargeDetail = value;
                NotifyPropertyChanged("ReceiptChargeDetail");
            }
        }

        /// <summary>
        /// Only the first charge is checked. For example, a first charge with Token "  " gives
        /// false here, while EpsToken returns "  " unchanged.
        /// </summary>
        public bool HasEpsToken => !string.IsNullOrWhiteSpace(ReceiptChargeDetail?.FirstOrDefault()?.Token ?? string.Empty);
        /// <summary>
        /// Returns an empty string when the collection is null or empty, or when the first charge
        /// has a null Token.
        /// </summary>
        public string EpsToken => ReceiptChargeDetail?.FirstOrDefault()?.Token ?? string.Empty;
        /// <summary>
        /// This is independent of the token, so a first charge with a non-blank ApprovalCode and no
        /// Token gives true here but false for HasEpsToken.
        /// </summary>
        public bool EPSOnline => !string.IsNullOrWhiteSpace(ReceiptChargeDetail?.FirstOrDefault()?.ApprovalCode);
        #endregion Properties
    }
}
