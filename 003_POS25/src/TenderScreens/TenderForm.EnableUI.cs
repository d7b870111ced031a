/*
 * Refreshes the tender screen's buttons: those that add a payment are disabled once the view model
 * reports the sale fully paid, while accept, exit and remove always stay usable.
 */
using DevExpress.XtraEditors;
using RT2_5.Models;
using POS2_5.ViewModels;

namespace POS2_5.TenderScreens
{
    public partial class TenderForm : XtraForm
    {
        private void EnableUI()
        {
            btnAccept.Enabled = true;
            btnCash.Enabled = !_vm.IsFullyPaid;
            btnCheck.Enabled = !_vm.IsFullyPaid;
            btnCreditDebt.Enabled = !_vm.IsFullyPaid;
            btnCustomTender.Enabled = !_vm.IsFullyPaid;
            btnExit.Enabled = true;
            btnRemoveSelected.Enabled = true;
            btnStoreCredit.Enabled = !_vm.IsFullyPaid;
            btnGiftCard.Enabled = !_vm.IsFullyPaid;
            // A null transaction or customer makes the comparison false, which hides the button.
            // Company-wide accounting must also be on for it to show.
            btnArCharge.Visible = _transaction?.Customer?.AREnabled == true && GlobalPM.Instance.CompanyInfo.EnableAccounting;
            btnArCharge.Enabled = !_vm.IsFullyPaid;
            btnCreditToken.Enabled = true;
            btnCreditToken.Enabled = !_vm.IsFullyPaid;
        }
    }
}
