/*
 * Lists the payments of a transaction being voided, or of a held order being removed, and refunds
 * them one at a time. The dialog builds its controls in code. Each Refund Selected click runs
 * VoidTender on the selected payment, saves the entities it returns and redraws the list, so a
 * payment shows REFUNDED once its refund is saved. The payment objects belong to the caller's
 * list, so IsRefunded changes made here are what GetNonRefundedCount and the caller see after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence;
using POS2_5.Utilities;
using POS2_5.ViewModels;
using RT2_5.Models;

namespace POS2_5.TenderScreens
{
    /// <summary>
    /// The payments taken on a transaction that is being voided: each is refunded in its own
    /// tender before the void goes on. OK means the cashier is done; callers check that nothing
    /// is left unrefunded.
    /// </summary>
    public class VoidTransactionDeposits : XtraForm
    {
        private readonly Transaction _transaction;
        private readonly List<PaymentViewModel> _payments;
        private readonly ListBox _lstPayments;

        /// <summary>
        /// voidingTransaction is true when the whole transaction is voided, false when a held
        /// order is dropped.
        /// </summary>
        public VoidTransactionDeposits(Transaction transaction, List<PaymentViewModel> payments, bool voidingTransaction)
        {
            _transaction = transaction;
            // A null list becomes an empty one, leaving nothing to show or refund.
            _payments = payments ?? new List<PaymentViewModel>();

            Text = (voidingTransaction ? "Void " : "Remove ") + transaction.TransactionNumber + ": Refund Deposits";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(420, 330);
            _lstPayments = new ListBox { Location = new Point(12, 12), Size = new Size(396, 250) };
            var btnRefund = new SimpleButton { Text = "Refund Selected", Location = new Point(12, 280), Size = new Size(130, 38) };
            btnRefund.Click += (sender, e) => RefundSelected();
            var btnDone = new SimpleButton { Text = "Done", Location = new Point(148, 280), Size = new Size(130, 38) };
            // Done and Cancel only set DialogResult; neither checks whether any payment is still
            // unrefunded.
            btnDone.Click += (sender, e) => DialogResult = DialogResult.OK;
            var btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(284, 280), Size = new Size(124, 38) };
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { _lstPayments, btnRefund, btnDone, btnCancel });
            ShowPayments();
        }

        public int GetNonRefundedCount()
        {
            // Gives 0 when every payment is refunded or the list is empty.
            return _payments.Count(p => !p.IsRefunded);
        }

        private void ShowPayments()
        {
            // Rows are added in _payments order, so a list index is also the index into _payments,
            // which RefundSelected relies on.
            _lstPayments.Items.Clear();
            foreach (var payment in _payments)
            {
                _lstPayments.Items.Add($"{payment.OrderIndex}. {payment.TenderType} {payment.Amount:C} {payment.TransactionDate:d}" + (payment.IsRefunded ? " - REFUNDED" : string.Empty));
            }
        }

        private void RefundSelected()
        {
            var index = _lstPayments.SelectedIndex;
            // With no selection (-1) or an already refunded payment nothing happens, so a payment
            // cannot be refunded twice from this dialog.
            if (index < 0 || _payments[index].IsRefunded)
            {
                return;
            }
            var entities = VoidTender(_payments[index]);
            // An empty entity list means the refund did not go through; that case and a failed
            // save both reset IsRefunded, because VoidTender sets it before the save.
            if (entities.Count == 0 || !(GlobalPM.Instance.SaveEntitesSafely(entities, LoggingService.Instance, GlobalPM.Instance.LoggingLevel)?.SaveResult?.Ok ?? false))
            {
                _payments[index].IsRefunded = false;
                XtraMessageBox.Show("The payment was not refunded.");
            }
            ShowPayments();
        }

        /// <summary>
        /// Refunds the payment in its own tender (a check or custom tender as cash, a card back to
        /// its card) and marks it refunded; returns the entities to save, none when it failed.
        /// </summary>
        public EntityList<Entity> VoidTender(PaymentViewModel payment)
        {
            var entities = new EntityList<Entity>();
            var gpm = GlobalPM.Instance;
            // "CREDIT/DEBIT" is refunded as "CREDIT CARD", the five listed names keep their own
            // type, and any other name, such as a check or custom tender, is refunded as "CASH".
            var tenderType = payment.TenderType == "CREDIT/DEBIT" ? "CREDIT CARD"
                : new[] { "CASH", "CREDIT CARD", "GIFT CARD", "STORE CREDIT", "AR CHARGE" }.Contains(payment.TenderType) ? payment.TenderType : "CASH";
            var charge = payment.ReceiptChargeDetail?.FirstOrDefault();
            // The amount is always passed as negative, so 25 and -25 both become -25; token and
            // expiry come from the first charge detail, or are null when there is none, and a
            // missing customer code becomes 0.
            var result = RefundTenderUtil.ProcessRefund_Split(gpm.PersistenceManager, gpm.GetQueryStrategy(), tenderType, -Math.Abs(payment.Amount), gpm.CompanyInfo,
                gpm.InvGroupId, gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, _transaction.Id, _transaction.TransactionNumber, _transaction.CustomerCode ?? 0L,
                charge?.Token, charge?.ExpDate, LoggingService.Instance, gpm.ExCoreInfo);
            // When the processor says not to go on, or returns nothing, the payment is left
            // unflagged and no entities come back.
            if (!result.ContinueOn || result.ResultList == null || result.ResultList.Count == 0)
            {
                return entities;
            }
            entities.AddRange(result.ResultList);
            // The original receipt tender, matched by id, is marked refunded and saved along with
            // the refund entities.
            var original = _transaction.ReceiptTenders.FirstOrDefault(t => t.Id == payment.Id);
            if (original != null && !original.IsNullEntity)
            {
                original.IsRefunded = true;
                entities.Add(original);
            }
            payment.IsRefunded = true;
            return entities;
        }
    }
}
