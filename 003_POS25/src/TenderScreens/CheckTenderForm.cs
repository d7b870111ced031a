/*
 * Collects a tender amount and an optional check or account number in a modal dialog, filled from
 * OpenAmountParams and driven by the on-screen keypad or by physical keys that ProcessCmdKey turns
 * into the same keypad payloads. Each keypress is routed to the amount or the check-number handler
 * by whichever text box last received focus. Accept and cancel keys fill rAmount and set
 * DialogResult, which closes the dialog, so the caller reads rAmount after the dialog returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.TenderScreens.Models;

namespace POS2_5.TenderScreens
{
    public partial class CheckTenderForm : XtraForm
    {
        /// <summary>
        /// Result handed back to the caller: Proceed is true with the typed amount and number after
        /// an accept, or false with zero and an empty string after a cancel.
        /// </summary>
        public Common.CheckGetAmount rAmount = new Common.CheckGetAmount();
        /// <summary>
        /// 1 routes keypad input to txtAmount and 2 to txtCheckNumber; the Enter handlers below
        /// switch it, and it starts at 1 to match the initial focus on the amount.
        /// </summary>
        private int _activeTextBoxId = 1;
        /// <summary>
        /// While true, the first digit replaces the prefilled amount instead of being appended to
        /// it; once cleared it is never set back to true.
        /// </summary>
        private bool _amountFirstKey = true;
        private decimal _amountDue;
        private bool _preventOverpay = false;

        public CheckTenderForm(OpenAmountParams openAmountParams)
        {
            InitializeComponent();
            kaypad1.SendKeyboardMessage += new KeyboardMessagePumpEvent(Kaypad1_SendKeyboardMessage);

            // PriceChange takes precedence over TenderName for the window title.
            this.Text = (openAmountParams.PriceChange) ? $"Enter Price" : $"Enter {openAmountParams.TenderName} Amount";
            // The prefill is truncated, not rounded, to two places, while _amountDue below keeps
            // the full value for the overpay check.
            this.txtAmount.Text = RT2_5.Models.Utilities.DecimalTools.Truncate(openAmountParams.Amount, 2).ToString();
            this.lblCheckNumber.Text = openAmountParams.TenderName == "Check" ? "Check Number" : "Acct Number";
            this.lblCheckNumber.Visible = openAmountParams.ShowCheckNumber;
            this.txtCheckNumber.Visible = openAmountParams.ShowCheckNumber;
            _amountDue = openAmountParams.Amount;
            _preventOverpay = openAmountParams.PreventOverpay;
            txtAmount.Focus();
        }

        private void AcceptAmount()
        {
            // If the text does not parse, nothing happens and the dialog stays open.
            var amountText = txtAmount.Text;
            if (decimal.TryParse(amountText, out decimal amount))
            {
                // Only an amount strictly greater than the amount due is refused; the box is reset
                // to the due amount and the dialog stays open so the user can accept again.
                if(_preventOverpay && _amountDue < amount)
                {
                    XtraMessageBox.Show("You cannot enter an amount that large.");
                    txtAmount.Text = _amountDue.ToString();
                } else
                {
                    rAmount.Amount = amount;
                    rAmount.CheckNumber = txtCheckNumber.Text;
                    rAmount.Proceed = true;
                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                }

            }


        }

        private void CancelAmount()
        {
            rAmount.Amount = decimal.Zero;
            rAmount.CheckNumber = string.Empty;
            rAmount.Proceed = false;
            DialogResult = DialogResult.Cancel;
        }

        private void Kaypad1_SendKeyboardMessage(object payload)
        {
            if (_activeTextBoxId == 1)
            {
                ProcessKeyPadPress_Amount(payload);
            }
            else if (_activeTextBoxId == 2)
            {
                ProcessKeyPadPress_CheckNumber(payload);
            }
        }

        private void ProcessKeyPadPress_Amount(object payload)
        {
            // Digits arrive as ints from ProcessCmdKey, so ToString turns them into the same
            // strings the keypad sends, and ToUpper matches letter commands in either case.
            switch (payload?.ToString().ToUpper())
            {
                case "C":
                    // The cleared amount is shown as 0; the next digit is appended to it and the
                    // parse drops the leading zero, so "0" then 5 gives "5".
                    txtAmount.EditValue = decimal.Zero;
                    txtAmount.SelectionStart = txtAmount.Text.Length;
                    break;

                case "E":
                    AcceptAmount();
                    break;

                case "<":
                    string textValToParse = string.Empty;

                    if (txtAmount.Text?.Length > 0)
                    {
                        // Removes the last character and reparses, so "12.50" becomes "12.5"; an
                        // empty result fails to parse and falls back to zero.
                        textValToParse = txtAmount.Text.Substring(0, txtAmount.Text.Length - 1);
                    }

                    if (decimal.TryParse(textValToParse, out decimal amountToSet))
                    {
                        txtAmount.Text = amountToSet.ToString();
                    }
                    else
                    {
                        txtAmount.EditValue = decimal.Zero;
                    }
                    txtAmount.SelectionStart = txtAmount.Text.Length;
                    break;

                case "M":
                    AcceptAmount();
                    break;

                case "D":
                    AcceptAmount();
                    break;

                case "X":
                    CancelAmount();
                    break;

                case ".":
                    // Appends the point as text without parsing, so the next digit sees a trailing
                    // point such as "12." and formats with one decimal.
                    string decimalVal = $"{ txtAmount.EditValue }{ payload }";
                    txtAmount.EditValue = decimalVal;
                    txtAmount.SelectionStart = txtAmount.Text.Length;
                    break;

                default:
                    string amountVal = $"{ txtAmount.EditValue }{ payload }";

                    // The first digit replaces the whole prefill, so a prefill of "25.00" followed
                    // by 7 gives "7".
                    if (_amountFirstKey)
                    {
                        _amountFirstKey = false;
                        amountVal = $"{ payload }";
                    }

                    if (decimal.TryParse(amountVal, out decimal amount))
                    {
                        var outputFormat = "0";
                        // The output format follows how many fractional digits were typed, so
                        // "12.5" keeps its single decimal instead of being padded to "12.50".
                        var amountSplit = amountVal.Split('.');
                        if (amountSplit.Count() > 1)
                        {
                            if (amountSplit[1].Length == 1)
                            {
                                outputFormat = "0.0";
                            }

                            if (amountSplit[1].Length > 1)
                            {
                                outputFormat = "0.00";
                                // Any third decimal is cut off: "12.34" followed by 5 gives
                                // "12.345", which is truncated to 12.34 and shown as "12.34".
                                amount = RT2_5.Models.Utilities.DecimalTools.Truncate(amount, 2);
                            }
                        }

                        txtAmount.EditValue = amount.ToString(outputFormat);
                        txtAmount.SelectionStart = txtAmount.Text.Length;
                    }
                    else
                    {
                        // Text that does not parse resets the amount to zero rather than keeping
                        // the bad input.
                        txtAmount.EditValue = decimal.Zero;
                    }
                    break;
            }
        }

        private void ProcessKeyPadPress_CheckNumber(object payload)
        {
            try
            {
                // The number is kept as free text: digits are appended without parsing and there
                // is no length limit.
                switch (payload?.ToString().ToUpper())
                {
                    case "C":
                        txtCheckNumber.EditValue = string.Empty;
                        txtCheckNumber.SelectionStart = txtCheckNumber.Text.Length;
                        break;

                    case "E":
                        AcceptAmount();
                        break;

                    case "<":
                        if (txtCheckNumber.Text?.Length > 0)
                        {
                            txtCheckNumber.Text = txtCheckNumber.Text.Substring(0, txtCheckNumber.Text.Length - 1);
                        }
                        txtCheckNumber.SelectionStart = txtCheckNumber.Text.Length;
                        break;

                    case "M":
                        AcceptAmount();
                        break;

                    case "D":
                        AcceptAmount();
                        break;

                    case "X":
                        CancelAmount();
                        break;

                    case ".":
                        string decimalVal = $"{ txtCheckNumber.EditValue }{ payload }";
                        // A doubled point is collapsed, so "12." followed by "." stays "12.".
                        txtCheckNumber.EditValue = decimalVal.Replace("..", ".");
                        txtCheckNumber.SelectionStart = txtCheckNumber.Text.Length;
                        break;

                    default:
                        txtCheckNumber.Text = $"{ txtCheckNumber.Text }{ payload }";
                        txtCheckNumber.SelectionStart = txtCheckNumber.Text.Length;
                        break;
                }
               
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failing keypress leaves the dialog
                // open.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void txtAmount_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void txtAmount_Enter(object sender, EventArgs e)
        {
            this._activeTextBoxId = 1;
        }

        private void txtCheckNumber_Enter(object sender, EventArgs e)
        {
            this._activeTextBoxId = 2;
        }

        /// <summary>
        /// Physical keys are mapped onto keypad payloads and return true so the focused editor does
        /// not also handle them; input to the read-only amount box comes through here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.NumPad0 || keyData == Keys.D0) { Kaypad1_SendKeyboardMessage(0); return true; }
            if (keyData == Keys.NumPad1 || keyData == Keys.D1) { Kaypad1_SendKeyboardMessage(1); return true; ; }
            if (keyData == Keys.NumPad2 || keyData == Keys.D2) { Kaypad1_SendKeyboardMessage(2); return true; }
            if (keyData == Keys.NumPad3 || keyData == Keys.D3) { Kaypad1_SendKeyboardMessage(3); return true; }
            if (keyData == Keys.NumPad4 || keyData == Keys.D4) { Kaypad1_SendKeyboardMessage(4); return true; }
            if (keyData == Keys.NumPad5 || keyData == Keys.D5) { Kaypad1_SendKeyboardMessage(5); return true; }
            if (keyData == Keys.NumPad6 || keyData == Keys.D6) { Kaypad1_SendKeyboardMessage(6); return true; }
            if (keyData == Keys.NumPad7 || keyData == Keys.D7) { Kaypad1_SendKeyboardMessage(7); return true; }
            if (keyData == Keys.NumPad8 || keyData == Keys.D8) { Kaypad1_SendKeyboardMessage(8); return true; }
            if (keyData == Keys.NumPad9 || keyData == Keys.D9) { Kaypad1_SendKeyboardMessage(9); return true; }
            if (keyData == Keys.Decimal || keyData == Keys.OemPeriod) { Kaypad1_SendKeyboardMessage("."); return true; }
            // Escape clears the active field; it does not cancel the dialog.
            if (keyData == Keys.Escape) { Kaypad1_SendKeyboardMessage("C"); return true; }
            if (keyData == Keys.Back) { Kaypad1_SendKeyboardMessage("<"); return true; }
            // Return and the numpad plus key both accept the entry.
            if (keyData == Keys.Return) { Kaypad1_SendKeyboardMessage("E"); return true; }
            if (keyData == Keys.Add) { Kaypad1_SendKeyboardMessage("E"); return true; }


            // Any other key keeps its default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
