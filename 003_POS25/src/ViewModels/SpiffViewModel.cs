/*
 * Wraps a transaction-detail spiff record for editing, with a change notification on every
 * property set. IsNew tells the two constructors apart: the parameterless one marks a new entry
 * whose Id, EmployeeId and amount stay 0 and whose dates stay DateTime.MinValue, while the other
 * copies an existing record and marks it not new.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System;

namespace POS2_5.ViewModels
{
    public class SpiffViewModel : BaseViewModel
    {
        private long _id;
        private long _employeeId;
        private decimal _spiffAmount;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private bool _isNew;

        public SpiffViewModel()
        {
            IsNew = true;
        }

        /// <summary>
        /// Each value goes through its property setter, so notifications fire during construction;
        /// a null spiff throws at the first read.
        /// </summary>
        public SpiffViewModel(TransactionDetailSpiff spiff)
        {
            Id = spiff.Id;
            EmployeeId = spiff.EmployeeId;
            SpiffAmount = spiff.SpiffAmount;
            CreateDate = spiff.CreateDate;
            ModifyDate = spiff.ModifyDate;
            // Set explicitly even though false is already the field default, so IsNew raises its
            // own notification like the other copied values.
            IsNew = false;
        }

        public long Id
        {
            get => _id;
            set
            {
                _id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        public long EmployeeId
        {
            get => _employeeId;
            set
            {
                _employeeId = value;
                NotifyPropertyChanged(nameof(EmployeeId));
            }
        }

        public decimal SpiffAmount
        {
            get => _spiffAmount;
            set
            {
                _spiffAmount = value;
                NotifyPropertyChanged(nameof(SpiffAmount));
            }
        }

        public DateTime CreateDate
        {
            get => _createDate;
            set
            {
                _createDate = value;
                NotifyPropertyChanged(nameof(CreateDate));
            }
        }

        public DateTime ModifyDate
        {
            get => _modifyDate;
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged(nameof(ModifyDate));
            }
        }

        public bool IsNew
        {
            get => _isNew;
            set
            {
                _isNew = value;
                NotifyPropertyChanged(nameof(IsNew));
            }
        }
    }
}
