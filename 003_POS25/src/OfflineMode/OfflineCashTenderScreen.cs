/*
 * Runs a cash-tender dialog where the cashier builds the amount received from the on-screen
 * keypad, the numeric keypad, or fixed-amount quick keys, while the amount due is shown for
 * reference. Keypad messages and mapped keystrokes go through one handler, which edits
 * txtAmountReceived as text or as a decimal. The quick keys parse the shown value and add their
 * amount to it. The Exact button and the EditValueChanging handler write TenderedAmount. The "E"
 * key sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using POS2_5.UserControls;

namespace POS2_5.OfflineMode
{
    public partial class OfflineCashTenderScreen : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// received fills the Amount Received box and remaining fills the Amount Due box;
        /// _remaining is kept so the Exact button can use it later.
        /// </summary>
        public OfflineCashTenderScreen(decimal received, decimal remaining)
        {
            InitializeComponent();
            // The subscription comes after InitializeComponent because kaypad1 does not exist
            // until then.
            kaypad1.SendKeyboardMessage += Kaypad1_SendKeyboardMessage;
            _received = received;
            _remaining = remaining;
            txtAmountDue.EditValue = remaining;
            txtAmountReceived.EditValue = received;
            // The quick-key captions set in the designer are replaced so that each shows
            // GlobalPM's currency symbol in front of its amount.
            btnPlus1.Text = "+" + GlobalPM.Instance.CurrencySymbol + "1";
            btnPlus10.Text = "+" + GlobalPM.Instance.CurrencySymbol + "10";
            btnPlus20.Text = "+" + GlobalPM.Instance.CurrencySymbol + "20";
            btnPlus5.Text = "+" + GlobalPM.Instance.CurrencySymbol + "5";
            btnPlus50.Text = "+" + GlobalPM.Instance.CurrencySymbol + "50";
            btnPlusOneCent.Text = "+" + GlobalPM.Instance.CurrencySymbol + "0.01";
            btnPlusOneHundred.Text = "+" + GlobalPM.Instance.CurrencySymbol + "100";
            btnPlusTenCents.Text = "+" + GlobalPM.Instance.CurrencySymbol + "0.10";
            btnPlusTwentyFiveCents.Text = "+" + GlobalPM.Instance.CurrencySymbol + "0.25";
            btnFiveCents.Text = "+" + GlobalPM.Instance.CurrencySymbol + "0.05";
        }

        private bool _validAmount = false;
        private decimal _received = 0;
        /// <summary>
        /// Read only by btnExact_Click, which rounds it to two places.
        /// </summary>
        private decimal _remaining = 0;

        /// <summary>
        /// Gets/Sets the amount tendered
        /// </summary>
        public decimal TenderedAmount { get; set; }

        void Kaypad1_SendKeyboardMessage(object payload)
        {
            // A null payload becomes a null string, which matches no case and drops to default, so
            // the current text is parsed again unchanged.
            var val = payload != null ? payload.ToString().ToUpper() : null;
            switch (val)
            {
                case "C":
                    // Clears
                    txtAmountReceived.EditValue = 0m;
                    break;
                case "E":
                    // Enter and commits the amount tendered.
                    this.DialogResult = DialogResult.OK;
                    break;
                case "<":
                    // This handles the back button
                    var valLen = txtAmountReceived.EditValue?.ToString()?.Replace("$", string.Empty)?.Length;
                    var len = valLen.GetValueOrDefault();

                    string newVal = string.Empty;

                    // We have some length to the text.
                    if (len > 1)
                    {
                        // Drops the last character. For a value of 12.5 the text is "12.5", so
                        // newVal is "12.", which ends in "." and is stored as text.
                        newVal = txtAmountReceived.EditValue?.ToString().Substring(0, len - 1);
                        if (newVal.Substring(newVal.Length - 1).Equals("."))
                        {
                            _validAmount = true;
                            // Kept as a string rather than parsed, so the next digit is appended
                            // after the point ("12." then "5" gives "12.5").
                            txtAmountReceived.EditValue = newVal;
                        }
                        else
                        {
                            decimal chk;
                            if (decimal.TryParse(newVal, out chk))
                            {
                                _validAmount = true;
                                // For example, "12.5" cut to "12" parses to 12.
                                txtAmountReceived.EditValue = chk;
                            }
                            else
                            {
                                _validAmount = false;
                                txtAmountReceived.EditValue = 0m;
                            }
                        }
                    }
                    else
                    {
                        //text is zero;
                        txtAmountReceived.EditValue = 0m;
                    }
                    break;
                case ".":
                    // Stored as text, so the trailing point survives until a digit follows.
                    // Parsing "12." now would give back plain 12.
                    var txt = $"{txtAmountReceived.EditValue}{payload}";
                    txtAmountReceived.EditValue = txt;
                    break;
                default:
                    // Appends the key to the current text and parses the result with the current
                    // culture. For 12.5, pressing 3 gives "12.53", which becomes 12.53m. From 0m,
                    // pressing 7 gives "07", which becomes 7.
                    var msg = $"{txtAmountReceived.EditValue}{payload}";
                    if (decimal.TryParse(msg, out var res))
                    {
                        txtAmountReceived.EditValue = res;
                        _validAmount = true;
                    }
                    else
                    {
                        _validAmount = false;
                        // Text that does not parse resets the value to zero instead of keeping a
                        // bad value.
                        txtAmountReceived.EditValue = 0m;
                    }

                    break;
            }
        }

        /// <summary>
        /// Sends numeric-pad digits, the decimal key, Escape (as clear) and Backspace (as back) to
        /// the keypad handler. Digits are sent as ints, and their ToString gives the single digit.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.NumPad0)
            {
                Kaypad1_SendKeyboardMessage(0);
            }
            else if (keyData == Keys.NumPad1)
            {
                Kaypad1_SendKeyboardMessage(1);
            }
            else if (keyData == Keys.NumPad2)
            {
                Kaypad1_SendKeyboardMessage(2);
            }
            else if (keyData == Keys.NumPad3)
            {
                Kaypad1_SendKeyboardMessage(3);
            }
            else if (keyData == Keys.NumPad4)
            {
                Kaypad1_SendKeyboardMessage(4);
            }
            else if (keyData == Keys.NumPad5)
            {
                Kaypad1_SendKeyboardMessage(5);
            }
            else if (keyData == Keys.NumPad6)
            {
                Kaypad1_SendKeyboardMessage(6);
            }
            else if (keyData == Keys.NumPad7)
            {
                Kaypad1_SendKeyboardMessage(7);
            }
            else if (keyData == Keys.NumPad8)
            {
                Kaypad1_SendKeyboardMessage(8);
            }
            else if (keyData == Keys.NumPad9)
            {
                Kaypad1_SendKeyboardMessage(9);
            }
            else if (keyData == Keys.Decimal)
            {
                Kaypad1_SendKeyboardMessage(".");
            }
            else if (keyData == Keys.Escape)
            {
                Kaypad1_SendKeyboardMessage("C");
            }
            else if (keyData == Keys.Back)
            {
                Kaypad1_SendKeyboardMessage("<");
            }
            // base.ProcessCmdKey is called for every key, mapped or not, so normal key processing
            // still happens after the handler runs.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnPlus1_Click(object sender, EventArgs e)
        {
            // Each quick key parses the shown value and adds its fixed amount, so presses add up.
            // For example, 12.50 followed by +5 gives 17.50. If the text does not parse, the press
            // does nothing.
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + 1;
            }
        }

        private void btnPlus5_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + 5;
            }
        }

        private void btnPlus10_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + 10;
            }
        }

        private void btnPlus20_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + 20;
            }
        }

        private void btnPlus50_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + 50;
            }
        }

        private void btnExact_Click(object sender, EventArgs e)
        {
            // Math.Round on a decimal rounds halves to even, so a remaining amount of 12.345
            // becomes 12.34.
            var exact = Math.Round(_remaining, 2);
            txtAmountReceived.EditValue = exact;
            // TenderedAmount is set here directly and does not wait for a change event.
            TenderedAmount = exact;
        }

        private void btnPlusOneCent_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                // Cent amounts use decimal literals (m suffix), so the sum stays exact with no
                // binary rounding. For example, 0.10 plus .01m gives 0.11.
                txtAmountReceived.EditValue = res + .01m;
            }
        }

        private void btnPlusTenCents_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + .1m;
            }
        }

        private void btnPlusOneHundred_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + 100;
            }
        }

        private void btnPlusTwentyFiveCents_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + ( .25m );
            }
        }

        private void btnFiveCents_Click(object sender, EventArgs e)
        {
            var success = decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal res);
            if (success)
            {
                txtAmountReceived.EditValue = res + .05m;
            }
        }

        private void txtAmountReceived_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void txtAmountReceived_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                // A decimal value such as 12.5m turns into the text "12.5" here, so both string
                // edits and decimal edits go through the same split.
                string newVal = e.NewValue?.ToString();
                if (newVal?.Contains(".") ?? false)
                {
                    // The value is split at the first point. For "12.5", dollars is "12" and cents
                    // is "5".
                    var indexOfDecimal = newVal.IndexOf('.');
                    if (indexOfDecimal > -1)
                    {
                        var cents = newVal.Substring(indexOfDecimal + 1);
                        var dollars = newVal.Substring(0, indexOfDecimal);
                        // More than two digits after the point, as in "12.345", cancels the
                        // change, and the box keeps its previous value.
                        if (cents.Length > 2)
                        {
                            // Bad amount
                            e.Cancel = true;
                        }
                        else
                        {
                            // Amount of cents is at most 2 chars.
                            var success = decimal.TryParse($"0.{cents}", out decimal result);
                            if (success)
                            {
                                // If the dollars part does not parse, as in ".5", dres is left at
                                // zero and the amount becomes 0.5.
                                decimal.TryParse(dollars, out decimal dres);
                                // When the fraction parses to zero, as with "12." or "12.00", the
                                // edit goes through as text and TenderedAmount is set to the whole
                                // amount.
                                if (result > 0)
                                {
                                    var amount = dres + result;
                                    // The text is replaced with the decimal sum, so "12.5" is
                                    // stored as 12.5m and shown in currency format.
                                    e.NewValue = amount;
                                    TenderedAmount = amount;
                                }
                                else
                                {
                                    TenderedAmount = dres;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no point, a failed parse leaves result at zero, so TenderedAmount
                    // becomes 0 for text that is not a number.
                    decimal.TryParse(newVal, out decimal result);
                    TenderedAmount = result;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and also shown to the cashier. It is not rethrown, so
                // the edit carries on.
                EntityServices.Services.LoggingService.Instance.LogException(
                    ex, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }
    }
}
