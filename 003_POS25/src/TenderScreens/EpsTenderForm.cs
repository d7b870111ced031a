/*
 * A modal keypad dialog collects a tender amount and, in its second field, either a reference
 * number or a computed non-cash charge. The on-screen keypad raises SendKeyboardMessage, and the
 * form routes each key to the amount or second-field handler according to which text box last
 * received focus. Digit keys build the amount text, while E, M and D accept it and X cancels.
 * Accepting parses the amount, applies the overpay limit, fills rAmount and closes with OK.
 * Cancelling clears rAmount and closes with Cancel. Callers read rAmount once the dialog returns.
 */
using DevExpress.XtraEditors;
using POS2_5.Common;
using POS2_5.UserControls;
using RT2_5.Models.Utilities;
using System;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.TenderScreens
{
    public partial class EpsTenderForm : XtraForm
    {
        /// <summary>
        /// Selects where keypad input goes: 1 for the amount box, 2 for the second box. The two
        /// Enter handlers set it.
        /// </summary>
        private int _activeTextBoxId = 1;
        private bool _validAmount;
        /// <summary>
        /// True until the first digit after opening or after Clear, so that digit replaces the
        /// prefilled amount instead of being appended; for example, with "25.00" shown, pressing 7
        /// gives "7".
        /// </summary>
        private bool _amountFirstKey = true;
        private decimal _amountDue;

        /// <summary>
        /// When true, AcceptAmount rejects any amount above _amountDue.
        /// </summary>
        private bool _preventOverpay;
        private bool _cashAdvantageEnabled = false;
        /// <summary>
        /// Held as a fraction, so a company setting of 3 becomes 0.03. It stays 0 when the feature
        /// is off.
        /// </summary>
        private decimal _cashAdvantagePerc = 0;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private Kaypad kaypad1;
        private TextEdit txtCheckNumber;
        private TextEdit txtAmount;
        private LabelControl lblCheckNumber;
        private LabelControl labelControl1;
        /// <summary>
        /// Result object the caller reads after the dialog closes; AcceptAmount or CancelAmount
        /// fills it.
        /// </summary>
        public CheckGetAmount rAmount = new CheckGetAmount();

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EpsTenderForm(decimal amountDue, string tenderName = "Check", bool showCheckNumber = true, bool preventOverpay = false)
        {
            // Must run first, since every later line uses the controls it creates.
            InitializeComponent();		
            this.kaypad1.SendKeyboardMessage += Kaypad1_SendKeyboardMessage;
            
            // For example, "Card" gives the title "Enter Card Amount".
            this.Text = "Enter " + tenderName + " Amount";
            this.txtAmount.Text = amountDue.ToString();
            _cashAdvantageEnabled = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled;
            _cashAdvantagePerc = _cashAdvantageEnabled ? GlobalPM.Instance.CompanyInfo.CashAdvantagePerc / 100 : 0;
            // With a positive surcharge rate, the second field becomes a disabled display of the
            // computed charge and showCheckNumber is ignored. Because the field is disabled it
            // cannot take focus, so keypad input stays on the amount.
            if (_cashAdvantageEnabled && _cashAdvantagePerc > 0)
            {
                this.lblCheckNumber.Text = "NonCash Charge";
                this.lblCheckNumber.Visible = true;
                this.UpdateCashAdvantageAmt(amountDue);
                this.txtCheckNumber.Enabled = false;
                this.txtCheckNumber.Visible = true;
            }
            else
            {
                this.lblCheckNumber.Text = tenderName == "Check" ? "Check Number" : "Acct Number";
                this.lblCheckNumber.Visible = showCheckNumber;
                this.txtCheckNumber.Visible = showCheckNumber;
            }
            _amountDue = amountDue;
            _preventOverpay = preventOverpay;
        }

        /// <summary>
        /// If the amount text does not parse, nothing happens and the dialog stays open.
        /// </summary>
        private void AcceptAmount(bool isSwipe, bool isDebit)
        {
            var txt = this.txtAmount.Text;
            if (decimal.TryParse(txt, out decimal amt))
            {
                // For example, with 20 due and 25 entered, a message appears, the text resets to
                // 20 and the dialog stays open.
                if (_preventOverpay && _amountDue < amt)
                {
                    XtraMessageBox.Show("You cannot enter an amount that large.");
                    this.txtAmount.Text = _amountDue.ToString();
                    return;
                }
                decimal cashAdvantageAmt = 0;
                // The charge is read back from the text UpdateCashAdvantageAmt wrote. If that text
                // does not parse, the charge stays 0.
                if (_cashAdvantageEnabled && _cashAdvantagePerc > 0)
                    decimal.TryParse(this.txtCheckNumber.Text, out cashAdvantageAmt);
                rAmount.Amount = amt;
                rAmount.CashAdvantageAmt = cashAdvantageAmt;
                rAmount.CheckNumber = this.txtCheckNumber.Text;
                rAmount.Proceed = true;
                // Setting DialogResult on a modal form closes it.
                DialogResult = DialogResult.OK;
            }
        }

        private void CancelAmount()
        {
            // Proceed set to false tells the caller that no tender was taken.
            rAmount.Amount = 0;
            rAmount.CheckNumber = string.Empty;
            rAmount.Proceed = false;
            DialogResult = DialogResult.Cancel;
        }

        private void Kaypad1_SendKeyboardMessage(object payload)
        {
            // Any other id drops the key.
            if (_activeTextBoxId == 1) ProcessKeyPadPress_Amount(payload);
            else if (_activeTextBoxId == 2) ProcessKeyPadPress_CheckNumber(payload);
        }

        private void ProcessKeyPadPress_Amount(object payload)
        {
            switch (payload != null ? payload.ToString().ToUpper() : "")
            {
                case "C":
                    // Clear also re-arms _amountFirstKey, so the next digit starts a fresh amount.
                    this.txtAmount.EditValue = 0.00M;
                    _amountFirstKey = true;
                    break;
                case "E":
                    AcceptAmount(true, false);
                    // Returns rather than breaks, so the surcharge refresh after the switch is
                    // skipped.
                    return;
                case "<":
                    // The length ignores "$" characters. At one character or fewer, backspace
                    // resets the box to 0.00.
                    int length = this.txtAmount.EditValue?.ToString()?.Replace("$", string.Empty)?.Length ?? 0;
                    var amount = string.Empty;
                    if (length > 1)
                    {
                        amount = $"{this.txtAmount.EditValue?.ToString().Substring(0, length == 0 ? 0 : (length - 1))}";
                        // A trailing "." is kept as text so more decimals can follow; for example,
                        // "12.5" becomes "12.".
                        if (amount.Substring(amount.Length - 1).Equals("."))
                        {
                            _validAmount = true;
                            this.txtAmount.EditValue = amount;
                        }
                        else if (decimal.TryParse(amount, out decimal dAmount))
                        {
                            _validAmount = true;
                            this.txtAmount.EditValue = dAmount;
                        }
                        else
                        {
                            _validAmount = false;
                            this.txtAmount.EditValue = 0.00M;
                        }
                    }
                    else
                    {
                        this.txtAmount.EditValue = 0.00M;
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
                    // Appended as raw text without parsing, so "12" becomes "12." and the next
                    // digit goes through the default branch.
                    var amount2 = $@"{this.txtAmount.EditValue}{payload}";
                    this.txtAmount.EditValue = amount2;
                    break;
                default:
                    var amount3 = $@"{this.txtAmount.EditValue}{payload}";

                    // The first digit discards the prefilled value instead of appending to it.
                    if (_amountFirstKey)
                    {
                        _amountFirstKey = false;
                        amount3 = $@"{payload}";
                    }
                    if (decimal.TryParse(amount3, out decimal dAmount3))
                    {
                        var formatString = "0";
                        var parts = amount3.Split('.');
                        // The format follows the decimals typed: "12." plus 5 gives "12.5" with
                        // format "0.0", and "12.5" plus 7 gives "12.57" with format "0.00".
                        if (parts.Count() > 1)
                        {
                            // Set the string 0 for the format
                            if (parts[1].Length == 1)
                            {
                                formatString = "0.0";
                            }
                            if (parts[1].Length > 1)
                            {
                                // The display is capped at two decimals; DecimalTools.Truncate is
                                // applied to the value with 2 before formatting.
                                formatString = "0.00";
                                dAmount3 = DecimalTools.Truncate(dAmount3, 2);
                            }
                        }
                        this.txtAmount.EditValue = dAmount3.ToString(formatString);
                        _validAmount = true;
                    }
                    else
                    {
                        // Text that does not parse resets the box to 0.00.
                        _validAmount = false;
                        this.txtAmount.EditValue = 0.00M;
                    }

                    break;
            }
            // After every key except E, the charge is recomputed from the displayed amount.
            if (_cashAdvantageEnabled && _cashAdvantagePerc > 0 && decimal.TryParse(this.txtAmount.Text, out decimal total))
            {
                this.UpdateCashAdvantageAmt(total);
            }
        }

        /// <summary>
        /// Handles keys for the second field. Digits are appended and parsed as a decimal, so
        /// leading zeros are lost: "0" followed by "5" becomes 5. E, M, D and X act as they do for
        /// the amount, but no charge is recomputed here.
        /// </summary>
        private void ProcessKeyPadPress_CheckNumber(object payload)
        {
            switch (payload != null ? payload.ToString().ToUpper() : "")
            {
                case "C":
                    // Clear leaves this field empty, not 0.00 as in the amount box.
                    this.txtCheckNumber.EditValue = string.Empty;
                    break;
                case "E":
                    AcceptAmount(true, false);
                    break;
                case "<":
                    // Backspace works as it does for the amount; for example, "1234" becomes
                    // "123", and one character or fewer becomes 0.00.
                    int length = this.txtCheckNumber.EditValue?.ToString()?.Replace("$", string.Empty)?.Length ?? 0;
                    var amount = string.Empty;
                    if (length > 1)
                    {
                        amount = $"{this.txtCheckNumber.EditValue?.ToString().Substring(0, length == 0 ? 0 : (length - 1))}";
                        if (amount.Substring(amount.Length - 1).Equals("."))
                        {
                            _validAmount = true;
                            this.txtCheckNumber.EditValue = amount;
                        }
                        else if (decimal.TryParse(amount, out decimal dAmount))
                        {
                            _validAmount = true;
                            this.txtCheckNumber.EditValue = dAmount;
                        }
                        else
                        {
                            _validAmount = false;
                            this.txtCheckNumber.EditValue = 0.00M;
                        }
                    }
                    else
                    {
                        this.txtCheckNumber.EditValue = 0.00M;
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
                    var amount2 = $@"{this.txtCheckNumber.EditValue}{payload}";
                    this.txtCheckNumber.EditValue = amount2;
                    break;
                default:
                    var amount3 = $@"{this.txtCheckNumber.EditValue}{payload}";
                    if (decimal.TryParse(amount3, out decimal dAmount3))
                    {
                        this.txtCheckNumber.EditValue = dAmount3;
                        _validAmount = true;
                    }
                    else
                    {
                        _validAmount = false;
                        this.txtCheckNumber.EditValue = 0.00M;
                    }

                    break;
            }
        }

        private void txtAmount_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void txtAmount_Enter(object sender, EventArgs e)
        {
            // Routes keypad input to the amount box.
            _activeTextBoxId = 1;
        }

        private void txtCheckNumber_Enter(object sender, EventArgs e)
        {
            // Routes keypad input to the second field.
            _activeTextBoxId = 2;
        }

        /// <summary>
        /// Writes the charge as text into the second field, where AcceptAmount parses it into
        /// CashAdvantageAmt. Math.Round uses banker's rounding by default: 20.50 × 0.03 = 0.615,
        /// which becomes 0.62.
        /// </summary>
        private void UpdateCashAdvantageAmt(decimal amount)
        {
            var amt = amount * _cashAdvantagePerc;
            this.txtCheckNumber.Text = Math.Round(amt, 2).ToString();
        }
        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
