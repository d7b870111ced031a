/*
 * Wraps a tender type for data binding: each property setter stores its value and then raises a
 * change notification named after that property. Instances are built either from a TenderType
 * entity or from explicit values.
 */
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class TenderTypeViewModel : BaseViewModel
    {
        private long _id;
        /// <summary>
        /// Nullable so the entity's value can be copied as is; the explicit-values constructor
        /// always stores true or false here.
        /// </summary>
        private bool? _isSaleTender;
        private string _tenderType;
        private bool _useCheckNumber;
        private bool _accepted;

        public TenderTypeViewModel(TenderType tenderType)
        {
            // Each field is copied through its property setter, so every assignment also raises a
            // change notification.
            Id = tenderType.Id;
            IsSaleTender = tenderType.IsSaleTender;
            TenderType = tenderType.TenderType;
            UseCheckNumber = tenderType.UseCheckNumber;
            Accepted = tenderType.Accepted;
        }

        /// <summary>
        /// Builds a tender that is not read from an entity; check numbers are always off, and it
        /// counts as accepted unless the caller passes false.
        /// </summary>
        public TenderTypeViewModel(long tenderTypeId, string tenderType, bool isSaleTender, bool accepted = true)
        {
            this.Id = tenderTypeId;
            this.IsSaleTender = isSaleTender;
            this.TenderType = tenderType;
            this.UseCheckNumber = false;
            this.Accepted = accepted;
        }

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // If this property is renamed, the name string here must be changed to match.
                NotifyPropertyChanged("Id");
            }
        }

        public bool? IsSaleTender
        {
            get
            {
                return _isSaleTender;
            }
            set
            {
                _isSaleTender = value;
                NotifyPropertyChanged("IsSaleTender");
            }
        }

        public string TenderType
        {
            get
            {
                return _tenderType;
            }
            set
            {
                _tenderType = value;
                NotifyPropertyChanged("TenderType");
            }
        }

        public bool UseCheckNumber
        {
            get
            {
                return _useCheckNumber;
            }
            set
            {
                _useCheckNumber = value;
                NotifyPropertyChanged("UseCheckNumber");
            }
        }

        public bool Accepted
        {
            get
            {
                return _accepted;
            }
            set
            {
                _accepted = value;
                NotifyPropertyChanged("Accepted");
            }
        }
    }
}
