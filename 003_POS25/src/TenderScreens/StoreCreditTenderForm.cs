/*
 * Modal keypad dialog for entering a store credit amount no higher than the amount due. The
 * keypad's messages drive everything: digit and point keys edit the text box, '<' deletes a
 * character, 'C' clears, 'E', 'M' and 'D' accept, and 'X' cancels. Accepting parses the box into
 * rAmount and closes with OK. Cancelling zeroes rAmount and closes with Cancel, so the caller
 * reads rAmount after the dialog returns.
 */
using System.Linq;
using DevExpress.XtraEditors;
using RT2_5.Models.Utilities;

namespace POS2_5.TenderScreens;

public partial class StoreCreditTenderForm : XtraForm
{
    /// <summary>
    /// The first digit key replaces the prefilled amount due instead of appending to it; clearing
    /// sets this flag back.
    /// </summary>
    private bool _amountFirstKey = true;
    private bool _validAmount;

    private decimal _amountDueMax;

    /// <summary>
    /// The result the caller reads; Proceed is set true only by a successful accept.
    /// </summary>
    public Common.CheckGetAmount rAmount = new Common.CheckGetAmount();

    public StoreCreditTenderForm(decimal amountDue)
    {
        InitializeComponent();
        this.kaypad1.SendKeyboardMessage += Kaypad1_SendKeyboardMessage;
        this.txtAmount.Text = amountDue.ToString();
        // Upper bound for any typed amount; it matches the prefilled value.
        _amountDueMax = amountDue;
    }

    private void AcceptAmount(bool isSwipe, bool isDebit)
    {
        string amt = this.txtAmount.Text;
        decimal amtToPost = 0;
        // If the text does not parse as a decimal, nothing is set and the dialog stays open.
        if (decimal.TryParse(amt, out amtToPost))
        {
            this.rAmount.Amount = amtToPost;
            this.rAmount.Proceed = true;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }

    private void CancelAmount()
    {
        this.rAmount.Amount = 0.00m;
        this.rAmount.CheckNumber = string.Empty;
        this.rAmount.Proceed = false;
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    private void Kaypad1_SendKeyboardMessage(object payload)
    {
        // Keys are compared upper-cased, so 'c' and 'C' both clear.
        switch (payload?.ToString().ToUpper())
        {
            case "C":
                this.txtAmount.EditValue = 0.00m;
                _amountFirstKey = true;
                break;
            case "E":
                AcceptAmount(true, false);
                break;
            case "<":
                // Example: '12.5' has length 4, so content is '12.', which ends in a point and is
                // shown as text. '12' becomes '1', which parses to 1, and a single character
                // resets the box to 0.00.
                int l = txtAmount.EditValue?.ToString().Replace("$", string.Empty)?.Length ?? 0;
                string content = string.Empty;
                if (l > 1)
                {
                    content = txtAmount.EditValue?.ToString().Substring(0, l - 1);
                    if (content.Substring(content.Length - 1).Equals("."))
                    {
                        _validAmount = true;
                        this.txtAmount.EditValue = content;
                    }
                    else if (decimal.TryParse(content, out decimal n))
                    {
                        _validAmount = true;
                        this.txtAmount.EditValue = n;
                    }
                    else
                    {
                        _validAmount = false;
                        this.txtAmount.EditValue = 0.00m;
                    }
                }
                else
                {
                    this.txtAmount.EditValue = 0.00m;
                }
                break;
            case "M":
                AcceptAmount(false, false);
                break;
            case "D":
                AcceptAmount(true, true);
                break;
            case "X":
                CancelAmount();
                break;
            case ".":
                // Appends the point without parsing, so the next digit is checked against contents
                // such as '12.'.
                string f = string.Format("{0}{1}", txtAmount.EditValue, payload);
                this.txtAmount.EditValue = f;
                break;
            default:
                string test = string.Format("{0}{1}", txtAmount.EditValue, payload);
                if (_amountFirstKey)
                {
                    _amountFirstKey = false;
                    // On the first digit the prefilled amount is dropped: with 20.00 prefilled,
                    // pressing 5 gives '5', not '20.005'.
                    test = string.Format("{0}", payload);
                }
                decimal x;
                if (decimal.TryParse(test, out x))
                {
                    // Capped at the amount due: with 20.00 due, typing 25 shows 20.00.
                    if (x > _amountDueMax)
                    {
                        x = _amountDueMax;
                        test = x.ToString();
                    }
                    // The number of decimal places shown follows what was typed: '12.3' shows as
                    // 12.3 and '12.34' as 12.34. A third digit, as in '12.345', keeps the format
                    // at two places.
                    var format = "0";
                    string[] parts = test.Split('.');
                    if (parts.Count() > 1)
                    {
                        if (parts[1].Length == 1)
                        {
                            format = "0.0";
                        }
                        if (parts[1].Length > 1)
                        {
                            format = "0.00";
                            x = DecimalTools.Truncate(x, 2);
                        }
                    }
                    this.txtAmount.EditValue = x.ToString(format);
                    _validAmount = true;
                }
                else
                {
                    _validAmount = false;
                    this.txtAmount.EditValue = 0.00m;
                }
                break;
        }
    }
}
