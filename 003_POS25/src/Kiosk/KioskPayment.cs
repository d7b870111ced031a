/*
 * Takes a kiosk transaction's balance on the card device. The amount due is worked out again from
 * Total minus TotalPayments each time it is read. Pay sends that amount to EpsTransaction, and an
 * approval adds the approved amount to TotalPayments. While a balance remains, the dialog stays
 * open and shows the new amount for another card. Once the sale is paid, it completes and saves
 * the transaction, deducts the store's stock, prints the receipt and closes with OK. After Cancel,
 * any approvals already added to TotalPayments remain on the transaction object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using POS2_5.EpsClasses;
using POS2_5.Utilities;
using RT2_5.Models;
using EntityServices.Utilities;

namespace POS2_5.Kiosk
{
    /// <summary>
    /// Takes the kiosk sale's amount due on the card device. An approved card completes the
    /// transaction, prints its receipt and closes with OK.
    /// </summary>
    public class KioskPayment : XtraForm
    {
        private readonly Transaction _transaction;
        private readonly LabelControl lblMessage;
        private readonly SimpleButton btnPay;

        public KioskPayment(Transaction transaction)
        {
            _transaction = transaction;
            Text = "Payment";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(480, 260);
            Font = new Font("Segoe UI", 16F, FontStyle.Bold);

            lblMessage = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Top, Height = 120 };
            // The message is built once here. Later amounts are written by btnPay_Click.
            lblMessage.Text = string.Format("Amount Due: {0:C}{1}Press Pay, then follow the card reader.", AmountDue, Environment.NewLine);
            btnPay = new SimpleButton { Text = "Pay With Card", Dock = DockStyle.Top, Height = 60 };
            btnPay.Click += btnPay_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Top, Height = 60, DialogResult = DialogResult.Cancel };
            Controls.Add(btnCancel);
            Controls.Add(btnPay);
            Controls.Add(lblMessage);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// For example, a Total of 25.00 with 10.00 already paid leaves 15.00 due. The value turns
        /// negative when the payments exceed the total.
        /// </summary>
        private decimal AmountDue => _transaction.Total - _transaction.TotalPayments;

        private void btnPay_Click(object sender, EventArgs e)
        {
            // The button is disabled during the device call so a second press cannot start another
            // charge. The finally block re-enables it on every path.
            btnPay.Enabled = false;
            try
            {
                EpsRequestResult result = EpsTransaction.Instance.HandleEpsTransaction(new EpsRequestParams(AmountDue, _transaction));
                // Any code other than "1", or a missing response, counts as declined and leaves
                // the totals unchanged.
                if (result.EpsCardResponse?.Code != "1")
                {
                    lblMessage.Text = "The card was not approved. Please try again.";
                    return;
                }
                // An amount that fails to parse becomes 0, so nothing is added and the same
                // balance is asked for again.
                decimal.TryParse(result.EpsCardResponse.Amount, out decimal approvedAmount);
                _transaction.TotalPayments += approvedAmount;
                // A partial approval keeps the dialog open. For example, 15.00 due with 10.00
                // approved leaves 5.00 for the next card.
                if (AmountDue > 0)
                {
                    lblMessage.Text = string.Format("Amount Due: {0:C}", AmountDue);
                    return;
                }
                // The completion steps of the tender screens: the lines' commissions and spiffs are
                // saved with the completed sale, then the sold quantities come off the store's stock.
                Transaction transaction = _transaction;
                // A readonly field cannot be passed by ref outside the constructor, which is why
                // the local is used. Anything ProcessComplete assigns to it is not written back to
                // _transaction.
                CommissionSpiffUtility.ProcessComplete(ref transaction);
                _transaction.EndDate = DateTime.Now;
                _transaction.EmployeeId = GlobalPM.Instance.Employee.EmployeeId;
                _transaction.ModifiedBy = GlobalPM.Instance.Employee.EmployeeId;
                // The status and EndDate are set before SaveChanges, so the saved sale is Complete
                // and dated. ReprintReceiptFromToday relies on both.
                _transaction.TransactionStatus = "Complete";
                GlobalPM.Instance.SaveChanges(3);
                // Stock deduction and printing run after the save and work from the transaction
                // Id.
                InvStoreQtyUtil.DeductQuantitiesFromStore_RPC(GlobalPM.Instance.PersistenceManager, _transaction.Id, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                ReceiptPrintUtil.Instance.PrintReceipt(GlobalPM.Instance.PersistenceManager, _transaction.Id, GlobalPM.Instance.CompanyLabel);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failure is logged, and the dialog stays open without a message. Steps that
                // finished before the exception are not undone.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false, "KioskPayment");
            }
            finally
            {
                btnPay.Enabled = true;
            }
        }
    }
}
