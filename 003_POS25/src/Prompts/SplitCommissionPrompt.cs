using System.Windows.Forms;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asked when an item already carries one commission and another employee is chosen: split
    /// the commission between the two, or make the new employee the primary one. Cancel leaves
    /// the item as it is.
    /// </summary>
    public class SplitCommissionPrompt : OptionsForm
    {
        public SplitCommissionPrompt() : base("Commission")
        {
            AddOption("Split Commission", () => Choose(true));
            AddOption("Set As Primary", () => Choose(false));
        }

        public bool IsSplit { get; private set; }

        private void Choose(bool isSplit)
        {
            IsSplit = isSplit;
            DialogResult = DialogResult.OK;
        }
    }
}
