/*
 * Bindable record for one processing log entry, made of an id, display text, amount, reference id,
 * original processor name and charge date. It has no constructor or logic beyond the setters, and
 * each setter stores the value and then raises a change notification under the property's name.
 * Until a property is assigned, it keeps its type's default: 0 for the id and amount, null for the
 * strings, and DateTime.MinValue for the date.
 */
using EntityServices.ViewModels;
using System;

namespace POS2_5.ViewModels
{
    public class ProcessLogViewModel : BaseViewModel
    {
        #region Private Vars
        private long _id;
        private string _display;
        private decimal _amount;
        private string _refId;
        private string _origProcessor;
        /// <summary>
        /// Stays at DateTime.MinValue until set, so a never-assigned entry reads as that date
        /// rather than as empty.
        /// </summary>
        private DateTime _chargeDate;
        #endregion

        #region Public Getters/Setters
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Display
        {
            get { return _display; }
            set
            {
                _display = value;
                NotifyPropertyChanged("Display");
            }
        }

        /// <summary>
        /// Held as decimal, so amounts keep exact cents instead of binary floating-point rounding.
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                NotifyPropertyChanged("Amount");
            }
        }

        public string RefId
        {
            get { return _refId; }
            set
            {
                _refId = value;
                NotifyPropertyChanged("RefId");
            }
        }

        /// <summary>
        /// Plain string with no validation or trimming; any value, including null, is stored as
        /// given.
        /// </summary>
        public string OrigProcessor
        {
            get { return _origProcessor; }
            set
            {
                _origProcessor = value;
                NotifyPropertyChanged("OrigProcessor");
            }
        }

        public DateTime ChargeDate
        {
            get { return _chargeDate; }
            set
            {
                _chargeDate = value;
                NotifyPropertyChanged("ChargeDate");
            }
        }
        #endregion
    }
}
