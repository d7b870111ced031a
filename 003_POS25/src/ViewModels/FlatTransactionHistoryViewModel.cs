/*
 * Flattens one transaction history row into display properties for customer, number, status, type
 * and dates, on top of TransactionDetailViewModel. The base receives the row, the printer layout
 * and false. The first constructor takes a full-detail view row and shows the line item's customer
 * when that row names one, otherwise the transaction's customer. The second takes a
 * customer-transactions row and fills only the id, number, status, type and start and end dates,
 * so its customer fields and VoidedDate stay null. All setters raise change notifications by
 * property name.
 */
using EntityServices.DTO;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using IdeaBlade.Persistence;
using System.Collections.Concurrent;
using EntityServices.ViewModels;
namespace POS2_5.ViewModels
{
    public class FlatTransactionHistoryViewModel: EntityServices.ViewModels.TransactionDetailViewModel
    {
        private string _customerName;
        private string _customerPhone;
        private string _customerEmail;
        private string _transactionNumber;
        private string _transactionStatus;
        private string _transactionType;
        private DateTime _startDate;
        private DateTime? _endDate;
        private DateTime? _voidedDate;
        public FlatTransactionHistoryViewModel(viewTransactionFullDetail viewTransactionFullDetail, PrinterLayout printerLayout) : base(viewTransactionFullDetail, printerLayout, false)
        {
            this.TransactionNumber = viewTransactionFullDetail.TransactionNumber;
            this.TransactionStatus = viewTransactionFullDetail.TransactionStatus;

            // A null or zero LineItemCustomerCode means the line item names no customer, so the
            // transaction's customer is used.
            bool customerInLineItem = viewTransactionFullDetail.LineItemCustomerCode.GetValueOrDefault(0) == 0 ? false : true;
            // Null name parts concatenate as empty strings, and Trim removes the extra spaces. For
            // example, first "X", last "Y" and suffix null give "X Y", and when every part is null
            // the result is an empty string.
            this.CustomerName = !customerInLineItem ? (viewTransactionFullDetail.CustomerFirstName + " " + viewTransactionFullDetail.CustomerLastName + " " + viewTransactionFullDetail.CustomerSuffix).Trim() : (viewTransactionFullDetail.LineItemCustomerFirstName + " " + viewTransactionFullDetail.LineItemCustomerLastName + " " + viewTransactionFullDetail.LineItemCustomerSuffix).Trim();
            // Prepending a space and then trimming turns a null line-item value into an empty
            // string instead of null. The transaction-level value falls back to an empty string
            // with ??. The view holds no email of the line item's customer, so that email is empty.
            this.CustomerPhone = customerInLineItem ? (" " + viewTransactionFullDetail.LineCustPhone).Trim() : (viewTransactionFullDetail.CustomerPhone ?? "");
            this.CustomerEmail = customerInLineItem ? "" : (viewTransactionFullDetail.CustomerEmail ?? "");
            // This constructor never sets TransactionType, so it stays null.
            this.StartDate = viewTransactionFullDetail.StartDate;
            this.EndDate = viewTransactionFullDetail.EndDate;
            this.VoidedDate = viewTransactionFullDetail.VoidedDate;
        }

        public FlatTransactionHistoryViewModel(viewPOSCustomerTransactions item, PrinterLayout printerLayout) : base(item, printerLayout, false)
        {
            // Only this constructor assigns TransactionId in this class.
            this.TransactionId = item.TransactionId;
            this.TransactionNumber = item.TransactionNumber;
            this.TransactionStatus = item.TransactionStatus;
            this.TransactionType = item.TransactionType;

            bool customerInLineItem = item.LineItemCustomerCode.GetValueOrDefault(0) == 0 ? false : true;
            this.StartDate = item.StartDate;
            this.EndDate = item.EndDate;
            
        }

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                NotifyPropertyChanged("CustomerName");
            }
        }

        public string CustomerPhone
        {
            get { return _customerPhone; }
            set
            {
                _customerPhone = value;
                NotifyPropertyChanged("CustomerPhone");
            }
        }
        public string CustomerEmail
        {
            get { return _customerEmail; }
            set
            {
                _customerEmail = value;
                NotifyPropertyChanged("CustomerEmail");
            }
        }

        public string TransactionNumber
        {
            get { return _transactionNumber; }
            set
            {
                _transactionNumber = value;
                NotifyPropertyChanged("TransactionNumber");
            }
        }

        public string TransactionStatus
        {
            get { return _transactionStatus; }
            set
            {
                _transactionStatus = value;
                NotifyPropertyChanged("TransactionStatus");
            }
        }

        public string TransactionType
        {
            get { return _transactionType; }
            set
            {
                _transactionType = value;
                NotifyPropertyChanged("TransactionType");
            }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                NotifyPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Nullable, and copied from the view row in both constructors.
        /// </summary>
        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                NotifyPropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// Only the full-detail constructor assigns this; otherwise it stays null.
        /// </summary>
        public DateTime? VoidedDate
        {
            get { return _voidedDate; }
            set
            {
                _voidedDate = value;
                NotifyPropertyChanged("VoidedDate");
            }
        }

    }
}
