/*
 * Shows a menu of manager actions for a transaction and hands the chosen one back to the caller.
 * Each option button stores its enum value in Result and sets DialogResult to OK, which closes the
 * form when it is shown modally. Cancel sets DialogResult to Cancel and leaves Result unchanged.
 * The tax-rate option is visible only for invoice transactions, and emergency exit needs a second
 * confirmation.
 */
using System;
using System.Windows.Forms;
using EntityServices.Enums;
using RT2_5.Models;
using POS2_5.Enums;
using RT_CoreUi.Forms;

namespace POS2_5.Sales
{
    public partial class Modern_ManagerOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Keeps its default enum value until an option button sets it, so callers should read it
        /// only after an OK result.
        /// </summary>
        public ManagerOptionEnums Result { get; set; }
        public Modern_ManagerOptions(TransactionTypeEnum transactionTypeEnum)
        {
            InitializeComponent();
            btnSetTaxRate.Visible = (transactionTypeEnum == TransactionTypeEnum.Invoice);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnTillAdjust_Click(object sender, EventArgs e)
        {
            Result = ManagerOptionEnums.TillAdjust;
            this.DialogResult = DialogResult.OK;
        }

        private void btnSetTaxRate_Click(object sender, EventArgs e)
        {
            Result = ManagerOptionEnums.SelectTaxRate;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCurrentDrawerTotal_Click(object sender, EventArgs e)
        {
            Result = ManagerOptionEnums.CurrentDrawerTotal;
            this.DialogResult = DialogResult.OK;
        }

        private void btnVoidTransaction_Click(object sender, EventArgs e)
        {
            Result = ManagerOptionEnums.VOIDTransaction;
            this.DialogResult = DialogResult.OK;
        }

        private void btnEmergencyExit_Click(object sender, EventArgs e)
        {
            using (ForceConfirmPrompt prompt = new ForceConfirmPrompt("Exit Transaction Without Saving? Potential loss of data. " + Environment.NewLine +
            "Should only be used when there was an issue " + Environment.NewLine + "loading the transaction.", "CONFIRM"))
            {
                // Unless the answer is Yes, neither Result nor DialogResult changes, so this menu
                // stays open.
                if (prompt.ShowDialog() == DialogResult.Yes)
                {
                    Result = ManagerOptionEnums.EmergencyExit;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
