/*
 * Runs a cash-payment dialog that builds the amount received from three sources: the on-screen
 * keypad, the numeric keypad keys and fixed-amount quick-add buttons. Every input ends in a new
 * EditValue on txtAmountReceived. Its EditValueChanging handler is the one place where that value
 * is checked, limited to two decimal places and copied into the view model's AmountReceived.
 * Confirming reads only the view model value. CreateReceiptTender saves a cash ReceiptTender for
 * the transaction, exposes it through ResultingTender and closes the dialog with OK, or cancels
 * when nothing was received.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5.Common;
using POS2_5.ViewModels;
using RT2_5.Models;

namespace POS2_5.TenderScreens
{
    public partial class CashTenderForm : XtraForm
    {
        /// <summary>
        /// Cash tender type, looked up once in the constructor and attached to every tender this
        /// form creates.
        /// </summary>
        private TenderType _tenderType;
        private Transaction _transaction;
        public CashTenderFormViewModel _vm;
        /// <summary>
        /// Amount still owed when the form opened; only the Exact button reads it.
        /// </summary>
        private decimal _remaining;
        /// <summary>
        /// Null until a save succeeds; set to null again when the user confirms a zero amount.
        /// </summary>
        public ReceiptTender ResultingTender { get; internal set; }

        public CashTenderForm(Transaction transaction, decimal remaining)
        {
            InitializeComponent();
            _transaction = transaction;
            _remaining = remaining;
            // The view model starts from the same transaction and remaining amount, and its
            // AmountReceived seeds the received box below.
            _vm = new CashTenderFormViewModel(transaction, remaining);
            kaypad1.SendKeyboardMessage += Kaypad1_SendKeyboardMessage;
            txtAmountDue.EditValue = remaining;
            txtAmountReceived.EditValue = _vm.AmountReceived;
            txtAmountDue.Focus();
            // Runs a data query, so opening the form needs the persistence manager to be ready.
            this._tenderType = this.GetTenderType("CASH");
            // Button captions are rebuilt with the configured currency symbol, replacing the
            // dollar sign set in the designer; the click amounts themselves do not change.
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

        /// <summary>
        /// Returns the TenderType whose tender type column equals v; the query checks the data
        /// source before the cache when connected, and otherwise uses the normal strategy.
        /// </summary>
        private TenderType GetTenderType(string v)
        {
            RdbQuery rdbQuery = new RdbQuery(typeof(TenderType));
            rdbQuery.AddClause(TenderTypeDataRow.TenderTypeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, v);
            var tenderType = GlobalPM.Instance.PersistenceManager.GetEntity<TenderType>(rdbQuery, GlobalPM.Instance.ConnectedToPM() ? IdeaBlade.Persistence.QueryStrategy.DataSourceThenCache : IdeaBlade.Persistence.QueryStrategy.Normal);
            return tenderType;
        }

        /// <summary>
        /// Central input handler for keypad commands; ProcessCmdKey and btnExact_Click call it too.
        /// Payloads are compared as upper-case text, so integer digits from the number pad land in
        /// the default branch.
        /// </summary>
        private void Kaypad1_SendKeyboardMessage(object payload)
        {
            int length;
            string value, result, currTemp;
            decimal outValue;

            switch (payload?.ToString().ToUpper())
            {
                case "C":

                    // Clear resets the received amount to zero.
                    txtAmountReceived.EditValue = 0m;
                    break;

                case "E":

                    CreateReceiptTender();
                    break;

                // Backspace drops the last character of the current value's text, e.g. 125 becomes
                // "12" and is parsed to 12.
                case "<":
                    length = txtAmountReceived.EditValue?.ToString()?.Replace("$", string.Empty)?.Length ?? 0;
                    value = string.Empty;
                    // One character or less left means the result would be empty, so the value
                    // falls back to zero.
                    if (length > 1)
                    {
                        value = txtAmountReceived.EditValue?.ToString().Substring(0, length - 1);
                        // A trailing decimal point is kept as text, e.g. 12.5 becomes "12.", so
                        // the next digit can still be typed after it.
                        if (value.Substring(value.Length - 1).Equals("."))
                        {
                            txtAmountReceived.EditValue = value;
                        }
                        else if (decimal.TryParse(value, out decimal outValue2))
                        {
                            txtAmountReceived.EditValue = outValue2;
                        }
                        else
                        {
                          txtAmountReceived.EditValue = 0.00m;
                        }
                    }
                    else
                    {
                        txtAmountReceived.EditValue = 0m;
                    }
                    break;

                // Appends a decimal point as text, e.g. 12 becomes "12."; EditValueChanging then
                // stores 12 in the view model.
                case ".":
                    result = string.Format("{0}{1}", txtAmountReceived.EditValue, payload);
                    txtAmountReceived.EditValue = result;
                    break;

                // Digits are appended to the current text and re-parsed, e.g. "12." plus 5 gives
                // 12.5 and 0 plus 7 gives 7; text that fails to parse resets the amount to zero.
                default:
                    string newValue = string.Format("{0}{1}", txtAmountReceived.EditValue, payload);

                    if (decimal.TryParse(newValue, out outValue))
                    {
                        txtAmountReceived.EditValue = outValue;
                    }
                    else
                    {
                      txtAmountReceived.EditValue = 0.00m;
                    }

                    break;
            }
        }

        /// <summary>
        /// Confirms the payment using the view model amount, not the text shown in the box.
        /// </summary>
        private void CreateReceiptTender()
        {
            var gpm = GlobalPM.Instance;
            try
            {
                // Opens a checkpoint before any entity is created; it is rolled back in the catch
                // block if a step throws.
                gpm.BeginCheckpoint();
                // A zero amount cancels the dialog without creating a tender; setting DialogResult
                // closes the form when it is shown modally.
                if (_vm.AmountReceived == 0)
                {
                    this.ResultingTender = null;
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    // The last argument passes a fixed 0.0m for the change value.
                    ReceiptTender receiptTender = POS2_5.Common.TenderCreation.CreateReceiptTender(_transaction.Id, _tenderType, _vm.AmountReceived, 0.0m);
                    if (receiptTender != null && !receiptTender.IsNullEntity)
                    {                     
                        var saveRec = gpm.SaveEntitesSafely(new IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity>() { receiptTender }, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                        // Success needs a non-null save result that reports Ok; only then is the
                        // tender published and the dialog closed with OK.
                        if (saveRec.SaveResult != null && saveRec.SaveResult.Ok)
                        {

                            this.ResultingTender = receiptTender;
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Failed saves leave the form open so the user can retry or cancel.
                            LoggingService.Instance.LogInfo("Failure to create ReceiptTender. Save Error", GlobalPM.Instance.LoggingLevel);
                            XtraMessageBox.Show("Failure to create ReceiptTender");
                        }

                    }
                    else
                    {
                        LoggingService.Instance.LogInfo("Failure to create ReceiptTender. Null Tender", GlobalPM.Instance.LoggingLevel);
                        XtraMessageBox.Show("Failure to create ReceiptTender");
                    }

                }
            }
            catch(Exception ex)
            {
                // Any exception rolls back the checkpoint, is logged and is shown to the user, and
                // the form stays open.
                gpm.RollbackCheckpoint();
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps number-pad digits, the decimal key, Escape, Backspace and Enter onto the same
        /// keypad commands. Returning true marks each key as handled before focused controls see
        /// it; any other key gets the default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.NumPad0)
            {
                Kaypad1_SendKeyboardMessage(0);
                return true;
            }
            else if (keyData == Keys.NumPad1)
            {
                Kaypad1_SendKeyboardMessage(1);
                return true;
            }
            else if (keyData == Keys.NumPad2)
            {
                Kaypad1_SendKeyboardMessage(2);
                return true;
            }
            else if (keyData == Keys.NumPad3)
            {
                Kaypad1_SendKeyboardMessage(3);
                return true;
            }
            else if (keyData == Keys.NumPad4)
            {
                Kaypad1_SendKeyboardMessage(4);
                return true;
            }
            else if (keyData == Keys.NumPad5)
            {
                Kaypad1_SendKeyboardMessage(5);
                return true;
            }
            else if (keyData == Keys.NumPad6)
            {
                Kaypad1_SendKeyboardMessage(6);
                return true;
            }
            else if (keyData == Keys.NumPad7)
            {
                Kaypad1_SendKeyboardMessage(7);
                return true;
            }
            else if (keyData == Keys.NumPad8)
            {
                Kaypad1_SendKeyboardMessage(8);
                return true;
            }
            else if (keyData == Keys.NumPad9)
            {
                Kaypad1_SendKeyboardMessage(9);
                return true;
            }
            else if (keyData == Keys.Decimal)
            {
                Kaypad1_SendKeyboardMessage(".");
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Kaypad1_SendKeyboardMessage("C");
                return true;
            }
            else if (keyData == Keys.Back)
            {
                Kaypad1_SendKeyboardMessage("<");
                return true;
            }
            else if (keyData == Keys.Return)
            {
                Kaypad1_SendKeyboardMessage("E");
                return true;
            }
            else if (keyData == Keys.Add) //btnExact
            {
                btnExact.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each quick-add handler parses the current value and adds a fixed amount; if the value
        /// does not parse, the click does nothing.
        /// </summary>
        private void btnPlus1_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 1.00m;
            }
        }

        private void btnPlus5_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 5.00m;
            }
        }

        private void btnPlus10_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 10.0m;
            }
        }

        private void btnPlus20_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 20.0m;
            }
        }

        private void btnPlus50_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 50.0m;
            }
        }

        /// <summary>
        /// Pays the exact remaining amount in one step. It sets the view model directly, then
        /// confirms through the "E" command.
        /// </summary>
        private void btnExact_Click(object sender, EventArgs e)
        {
            // Make sure _remaining is already rounded, but let's ensure it anyway
            decimal rounded = Math.Round(this._remaining, 2);
            txtAmountReceived.EditValue = rounded;
            _vm.AmountReceived = rounded;
            this.Kaypad1_SendKeyboardMessage("E");
        }

        private void btnPlusOneCent_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 0.01m;
            }
        }

        private void btnPlusTenCents_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 0.1m;
            }
        }

        private void btnPlusOneHundred_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 100.0m;
            }
        }

        private void btnPlusTwentyFiveCents_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 0.25m;
            }
        }

        private void btnFiveCents_Click(object sender, EventArgs e)
        {
            if (decimal.TryParse(txtAmountReceived?.EditValue?.ToString(), out decimal amount))
            {
                txtAmountReceived.EditValue = amount + 0.05m;
            }
        }

        private void txtAmountReceived_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gatekeeper for every change to the received amount. Values with more than two decimal
        /// places are rejected, e.g. "12.534" is cancelled and 12.53 stays; otherwise the parsed
        /// amount is written to the view model, which CreateReceiptTender later reads.
        /// </summary>
        private void txtAmountReceived_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                string amount = e.NewValue?.ToString();
                if (amount?.Contains(".") ?? false)
                {
                    int indexOf = amount.IndexOf('.');
                    if (indexOf > -1)
                    {
                        var after = amount.Substring(indexOf + 1);
                        var before = amount.Substring(0, indexOf);
                        if (after.Length > 2)
                        {
                            // Cancelling keeps the old EditValue, and the view model is not
                            // updated either.
                            e.Cancel = true;
                        }
                        else
                        {
                            if (decimal.TryParse("0." + after, out decimal afterValue))
                            {
                                decimal beforeValue;
                                // An empty or unparsable whole part leaves beforeValue at zero, so
                                // ".5" is stored as 0.5.
                                decimal.TryParse(before, out beforeValue);

                                if (afterValue > 0)
                                {
                                    // A nonzero fraction replaces the text with a decimal, e.g.
                                    // "12.5" becomes 12.5m, so later appends work on a number.
                                    decimal newValue = (beforeValue + afterValue);
                                    e.NewValue = newValue;
                                    _vm.AmountReceived = newValue;
                                }
                                else
                                {
                                    // A zero fraction, as in "12." or "12.0", leaves the text as
                                    // typed and stores only the whole part.
                                    _vm.AmountReceived = beforeValue;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A failed parse leaves value at zero, so unreadable input counts as nothing
                    // received.
                    decimal.TryParse(amount, out decimal value);
                    _vm.AmountReceived = value;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void generic_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnExact_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
