/*
 * Shows a modal keypad dialog for entering an offline card or check tender amount and an optional
 * account or check number, and hands the result back through the public rAmount object. Keypad
 * presses arrive in Kaypad1_SendKeyboardMessage, which routes them to the amount or number handler
 * depending on which text box last got focus. The amount handler rebuilds the text after each key,
 * keeps at most two decimals and clamps the value to the amount due given to the constructor. The
 * accept keys copy the parsed values into rAmount and close with OK, while X clears rAmount and
 * closes with Cancel. The card-brand check buttons record the chosen brand in rAmount as they
 * toggle.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Common;
using POS2_5.UserControls;
using Button = System.Windows.Forms.Button;
using DevExpress.XtraEditors.Repository;
using RT2_5.Models.Utilities;
using System.Linq;
using DevExpress.Utils;
using POS2_5.Properties;
using DevExpress.Utils.Layout;

namespace POS2_5.TenderScreens
{
    public partial class OfflineCreditTenderForm : XtraForm
    {
        private bool _validAmount;
        /// <summary>
        /// Limit for typed amounts, fixed from amountDue at construction. It is an upper bound when
        /// the due is positive and a lower bound when it is negative.
        /// </summary>
        private decimal _maxAmount;

        /// <summary>
        /// The caller reads this after the dialog closes. Proceed is true only when an amount
        /// parsed and the dialog closed with OK.
        /// </summary>
        public CheckGetAmount rAmount = new CheckGetAmount();

        /// <summary>
        /// A tenderName of exactly "Check" labels the second field "Check Number", and any other
        /// name labels it "Acct Number". Passing false for showCheckNumber hides both that field
        /// and its label.
        /// </summary>
        public OfflineCreditTenderForm(decimal amountDue, string tenderName = "Credit Card", bool showCheckNumber = true)
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because kaypad1 is only created there.
            kaypad1.SendKeyboardMessage += Kaypad1_SendKeyboardMessage;
            this.Text = "Enter " + tenderName + " Amount";
            txtAmount.Text = amountDue.ToString();
            lblCheckNumber.Text = tenderName == "Check"? "Check Number" : "Acct Number";
            lblCheckNumber.Visible = showCheckNumber;
            txtCheckNumber.Visible = showCheckNumber;
            _maxAmount = amountDue;
        }

        /// <summary>
        /// Reads the amount box's text. If it does not parse as a decimal, nothing is stored and
        /// the dialog stays open. The check number is copied as raw text.
        /// </summary>
        private void AcceptAmount(bool isSwipe, bool isDebit)
        {
            string amtOut = txtAmount.Text;
            decimal rcvAmount;
            if (decimal.TryParse(amtOut, out rcvAmount))
            {
                rAmount.Amount = rcvAmount;
                rAmount.CheckNumber = txtCheckNumber.Text;
                rAmount.Proceed = true;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Resets every result field so a caller inspecting rAmount after Cancel sees no amount and
        /// no number.
        /// </summary>
        private void CancelAmount()
        {
            rAmount.Amount = decimal.Zero;
            rAmount.CheckNumber = string.Empty;
            rAmount.Proceed = false;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// A value of 1 routes keypad input to the amount box and 2 to the number box. It starts at
        /// 1, so the keypad edits the amount before either box has been focused.
        /// </summary>
        private int _activeTextBoxId = 1;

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
            // Keys are matched case-insensitively, so "c" and "C" both clear the box.
            switch (payload?.ToString().ToUpper())
            {
                case "C":
                    txtAmount.EditValue = (decimal)0;
                    break;
                case "E":
                    AcceptAmount(true, false);
                    break;
                case "<":
                    // Backspace drops the last character and re-parses the rest. Example: "12.55"
                    // becomes "12.5" and is stored as 12.5. If the result ends in ".", as with
                    // "12.5" becoming "12.", it is kept as text so the point stays visible. A
                    // value of one character or less becomes 0.
                    int len = txtAmount.EditValue?.ToString()?.Replace("$", string.Empty)?.Length ?? default;
                    string str = string.Empty;
                    if (len > 1)
                    {
                        str = txtAmount.EditValue?.ToString().Substring(0, len - 1);
                        if (str.Substring(str.Length - 1).Equals("."))
                        {
                            _validAmount = true;
                            txtAmount.EditValue = str;
                        }
                        else
                        {
                            decimal val;
                            if (decimal.TryParse(str, out val))
                            {
                                _validAmount = true;
                                txtAmount.EditValue = val;
                            }
                            else
                            {
                                _validAmount = false;
                                txtAmount.EditValue = (decimal)0;
                            }
                        }
                    }
                    else
                    {
                        txtAmount.EditValue = (decimal)0;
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
                // The point is appended without parsing so that a text such as "12." can be shown.
                // A second point makes the next digit fail to parse, and the box resets to 0.
                case ".":
                    string i = $"{txtAmount.EditValue}{payload}";
                    txtAmount.EditValue = i;
                    break;
                default:
                    // The key is appended to the current text and the result is parsed. Example:
                    // "12.3" plus "4" gives "12.34", which shows in the "0.00" format. Adding "5"
                    // gives 12.345, which is truncated to 12.34, so further decimals are dropped.
                    // After C the value is decimal 0, so typing "5" parses "05" and shows "5".
                    string val2 = $"{txtAmount.EditValue}{payload}";
                    decimal val3;
                    if (decimal.TryParse(val2, out val3))
                    {
                        // The format follows the number of typed decimals, so "12.0" still shows
                        // one decimal instead of collapsing to "12".
                        string format = "0";
                        string[] tokens = val2.Split('.');
                        if (tokens.Count() > 1)
                        {
                            if (tokens[1].Length == 1)
                                format = "0.0";
                            if (tokens[1].Length > 1)
                            {
                                format = "0.00";
                                val3 = DecimalTools.Truncate(val3, 2);
                            }
                        }
                        // Clamps entry to the amount due. Example: with 25.00 due, typing "2" then
                        // "6" gives 26, which is replaced by "25.00". Zero or negative dues use the
                        // mirrored test below.
                        if (_maxAmount >= 0 && val3 <= _maxAmount)
                        {
                            txtAmount.EditValue = val3.ToString(format);
                            _validAmount = true;
                        }
                        else if (_maxAmount >= 0 && val3 > _maxAmount)
                        {
                            txtAmount.EditValue = _maxAmount.ToString();
                            _validAmount = false;
                        }
                        else if (_maxAmount <= 0 && val3 >= _maxAmount)
                        {
                            txtAmount.EditValue = val3.ToString(format);
                            _validAmount = true;
                        }
                        else if (_maxAmount <= 0 && val3 < _maxAmount)
                        {
                            txtAmount.EditValue = _maxAmount.ToString();
                            _validAmount = false;
                        }
                        else
                        {
                            _validAmount = false;
                            txtAmount.EditValue = (decimal)0;
                        }

                    }
                    else
                    {
                        _validAmount = false;
                        txtAmount.EditValue = (decimal)0;
                    }
                    break;
            }

        }

        private void ProcessKeyPadPress_CheckNumber(object payload)
        {
            // Uses the same keys as the amount box, but the value is stored as a decimal. Leading
            // zeros are therefore lost: "0" then "7" parses to 7. There is no clamp and no decimal
            // limit here.
            switch (payload?.ToString().ToUpper())
            {
                case "C":
                    txtCheckNumber.EditValue = (decimal)0;
                    break;
                case "E":
                    // Accepting from this box still reads the amount from the amount box.
                    AcceptAmount(true, false);
                    break;
                case "<":
                    int len = txtCheckNumber.EditValue?.ToString()?.Replace("$", string.Empty)?.Length ?? default;
                    string str = string.Empty;
                    if (len > 1)
                    {
                        str = txtCheckNumber.EditValue?.ToString().Substring(0, len - 1);
                        if (str.Substring(str.Length - 1).Equals("."))
                        {
                            _validAmount = true;
                            txtCheckNumber.EditValue = str;
                        }
                        else
                        {
                            decimal val;
                            if (decimal.TryParse(str, out val))
                            {
                                _validAmount = true;
                                txtCheckNumber.EditValue = val;
                            }
                            else
                            {
                                _validAmount = false;
                                txtCheckNumber.EditValue = (decimal)0;
                            }
                        }
                    }
                    else
                    {
                        txtCheckNumber.EditValue = (decimal)0;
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
                    string i = $"{txtCheckNumber.EditValue}{payload}";
                    txtCheckNumber.EditValue = i;
                    break;
                default:
                    string val2 = $"{txtCheckNumber.EditValue}{payload}";
                    decimal val3;
                    if (decimal.TryParse(val2, out val3))
                    {
                        txtCheckNumber.EditValue = val3;
                        _validAmount = true;

                    }
                    else
                    {
                        _validAmount = false;
                        txtCheckNumber.EditValue = (decimal)0;
                    }
                    break;
            }
        }

        private void txtAmount_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Focusing the amount box sends later keypad presses to the amount handler.
        /// </summary>
        private void txtAmount_Enter(object sender, EventArgs e)
        {
            _activeTextBoxId = 1;
        }

        /// <summary>
        /// Focusing the number box sends later keypad presses to the number handler.
        /// </summary>
        private void txtCheckNumber_Enter(object sender, EventArgs e)
        {
            _activeTextBoxId = 2;
        }

        /// <summary>
        /// The four brand buttons share GroupIndex 1 in the designer, so checking one unchecks the
        /// others. Each handler writes its brand into OfflineCardType when checked and empties it
        /// when unchecked.
        /// </summary>
        private void btnVisa_CheckedChanged(object sender, EventArgs e)
        {
            if(btnVisa.Checked)
            {
                rAmount.OfflineCardType = "Visa";
            }
            else
            {
                rAmount.OfflineCardType = String.Empty;
            }
        }

        /// <summary>
        /// Same pattern as Visa, storing "Discover" while checked.
        /// </summary>
        private void btnDiscover_CheckedChanged(object sender, EventArgs e)
        {
            if (btnDiscover.Checked)
            {
                rAmount.OfflineCardType = "Discover";
            }
            else
            {
                rAmount.OfflineCardType = String.Empty;
            }
        }

        /// <summary>
        /// Same pattern, storing "AMEX" while checked.
        /// </summary>
        private void btnAmex_CheckedChanged(object sender, EventArgs e)
        {
            if (btnAmex.Checked)
            {
                rAmount.OfflineCardType = "AMEX";
            }
            else
            {
                rAmount.OfflineCardType = String.Empty;
            }
        }

        /// <summary>
        /// Same pattern, storing "Mastercard" while checked.
        /// </summary>
        private void btnMastercard_CheckedChanged(object sender, EventArgs e)
        {
            if (btnMastercard.Checked)
            {
                rAmount.OfflineCardType = "Mastercard";
            }
            else
            {
                rAmount.OfflineCardType = String.Empty;
            }
        }
    }
}
