/*
 * Extends the shared promotion view model with a store and an inventory group id taken from a
 * viewPromotionDetail row. The base constructor fills the common promotion fields first, then both
 * extra values are copied in.
 */
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class PromotionDetailViewModel : EntityServices.ViewModels.PromotionViewModel
    {
        #region Constructors
        public PromotionDetailViewModel(viewPromotionDetail viewPromotionDetail)
            : base(viewPromotionDetail)
        {
            // Assigning through the setters rather than the backing fields means each copied value
            // also calls NotifyPropertyChanged with its property name.
            Store = viewPromotionDetail.Store;
            InvGroupId = viewPromotionDetail.InvGroupId;
        }
        #endregion
        #region Properties
        private long _invGroupId;
        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }

        private string _store;
        public string Store
        {
            get { return _store; }
            set
            {
                _store = value;
                NotifyPropertyChanged("Store");
            }
        }
        #endregion
    }
}
