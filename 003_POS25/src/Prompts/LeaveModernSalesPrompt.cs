using POS2_5.Enums;
using System.Windows.Forms;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asked when a sale with items is left: hold it or abandon it; Cancel stays on the sale. A
    /// sale never saved (isNew) is discarded when abandoned, a saved one is voided.
    /// </summary>
    public class LeaveModernSalesPrompt : OptionsForm
    {
        public LeaveModernSalesPrompt(bool isNew) : base("Transaction In Progress")
        {
            AddOption("Hold Transaction", () => Choose(LeaveModernSalesResultEnum.Hold));
            AddOption(isNew ? "Abandon Transaction" : "Void Transaction", () => Choose(LeaveModernSalesResultEnum.Abandon));
        }

        public LeaveModernSalesResultEnum SelectedResult { get; private set; }

        private void Choose(LeaveModernSalesResultEnum result)
        {
            SelectedResult = result;
            DialogResult = DialogResult.OK;
        }
    }
}
