/*
 * Holds the commissions shown in a review prompt and the one the user selects, raising a change
 * notification on every assignment of either property so a bound view refreshes. The constructor
 * builds a fresh collection from the caller's list, so later adds or removes on that list are not
 * seen here.
 */
using EntityServices.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace POS2_5.ViewModels
{
    public class ReveiwCommissionPromptViewModel : BaseViewModel
    {
        private ObservableCollection<CommissionViewModel> _commissions;
        private CommissionViewModel _selectedCommission;

        public ReveiwCommissionPromptViewModel(List<CommissionViewModel> commissions)
        {
            // A null list throws in the foreach below; an empty list leaves Commissions empty.
            Commissions = new ObservableCollection<CommissionViewModel>();
            foreach (var commission in commissions)
            {
                Commissions.Add(commission);
            }
        }
        public ObservableCollection<CommissionViewModel> Commissions
        {
            get => _commissions;
            set
            {
                _commissions = value;
                NotifyPropertyChanged(nameof(Commissions));
            }
        }

        public CommissionViewModel SelectedCommission
        {
            get => _selectedCommission;
            set
            {
                _selectedCommission = value;
                NotifyPropertyChanged(nameof(SelectedCommission));
            }
        }
    }
}
