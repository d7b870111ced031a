/*
 * Builds the manager's option list on OptionsForm in a fixed order. Select Tax Rate is added only
 * when the transaction type is Invoice. Picking an option stores it in Result and closes with OK.
 */
using System.Windows.Forms;
using EntityServices.Enums;
using POS2_5.Enums;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// The manager's options on the classic sales screen. Tax rate selection is offered only for
    /// invoices, as on the modern screen.
    /// </summary>
    public class ManagerOptions : OptionsForm
    {
        public ManagerOptions(TransactionTypeEnum transactionType) : base("Manager Options")
        {
            Add("Z-Out", ManagerOptionEnums.RunZout);
            Add("X-Out", ManagerOptionEnums.RunXout);
            Add("Store X-Out", ManagerOptionEnums.RunXoutStore);
            Add("Till Adjust", ManagerOptionEnums.TillAdjust);
            Add("Current Drawer Total", ManagerOptionEnums.CurrentDrawerTotal);
            Add("Out Of State Tax Exempt", ManagerOptionEnums.SetOutOfStateTaxExempt);
            Add("Mark As Wholesale", ManagerOptionEnums.MarkAsWholesale);
            if (transactionType == TransactionTypeEnum.Invoice)
            {
                Add("Select Tax Rate", ManagerOptionEnums.SelectTaxRate);
            }
        }

        /// <summary>
        /// Closing without a pick leaves Result at the enum's default value, so callers check
        /// DialogResult before reading it.
        /// </summary>
        public ManagerOptionEnums Result { get; private set; }

        /// <summary>
        /// Result is set before DialogResult, because setting DialogResult closes the modal form
        /// and ShowDialog then returns.
        /// </summary>
        private void Add(string text, ManagerOptionEnums option)
        {
            AddOption(text, () =>
            {
                Result = option;
                DialogResult = DialogResult.OK;
            });
        }
    }
}
