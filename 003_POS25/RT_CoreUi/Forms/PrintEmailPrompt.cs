using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RT_CoreUi.Enums;

namespace RT_CoreUi.Forms
{
    /// <summary>
    /// Asks what to do with the receipt of a completed sale: print it, e-mail it, both, or
    /// nothing. The choice is OptionResult and the dialog result is OK for every choice.
    /// </summary>
    public class PrintEmailPrompt : XtraForm
    {
        public PrintEmailPrompt(Icon icon)
        {
            Ui.Dialog(this, "Receipt", 460, 150);
            if (icon != null)
            {
                IconOptions.Icon = icon;
            }
            Ui.Label(this, "How would you like the receipt?", 16, 16);
            AddChoice("Print", PrintEmailOptionEnum.Print, 16);
            AddChoice("Email", PrintEmailOptionEnum.Email, 126);
            AddChoice("Print && Email", PrintEmailOptionEnum.PrintAndEmail, 236);
            AddChoice("No Receipt", PrintEmailOptionEnum.Nothing, 346);
            ControlBox = false;
        }

        public PrintEmailOptionEnum OptionResult { get; private set; } = PrintEmailOptionEnum.Nothing;

        private void AddChoice(string text, PrintEmailOptionEnum option, int x)
        {
            Ui.Button(this, text, x, 70, 100, (s, e) => OptionResult = option, DialogResult.OK).Height = 56;
        }
    }
}
