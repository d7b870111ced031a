using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using POS2_5.Utilities;
using RT2_5.Models;

namespace POS2_5.Sales
{
    /// <summary>
    /// Pays back what a sales order holds beyond its total: the cashier refunds the amount in one
    /// or more tenders, then completes (OK) once nothing is left to refund.
    /// </summary>
    public class Modern_RefundTenders : XtraForm
    {
        private static readonly string[] RefundTenderTypes = { "CASH", "CREDIT CARD", "GIFT CARD", "STORE CREDIT", "AR CHARGE" };

        private readonly Transaction _transaction;
        private readonly EntityList<ReceiptTender> _originalTenders;
        private readonly LabelControl _lblRemaining;
        private readonly SimpleButton _btnComplete;
        private decimal _remaining;

        /// <summary>
        /// refundTotal is negative, the money going back; originalTenders, when given, are the
        /// payments a card refund goes back to (else the transaction's own).
        /// </summary>
        public Modern_RefundTenders(Transaction transaction, EntityList<ReceiptTender> originalTenders, decimal refundTotal)
        {
            _transaction = transaction;
            _originalTenders = originalTenders ?? EntityTools.GetTransactionReceiptTenders(GlobalPM.Instance.PersistenceManager, transaction.Id,
                GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            _remaining = refundTotal;

            Text = "Refund " + transaction.TransactionNumber;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
            _lblRemaining = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Size = new Size(250, 30) };
            panel.Controls.Add(_lblRemaining);
            foreach (var tenderType in RefundTenderTypes)
            {
                var button = new SimpleButton { Text = "Refund " + tenderType, Size = new Size(250, 38) };
                button.Click += (sender, e) => Refund(tenderType);
                panel.Controls.Add(button);
            }
            _btnComplete = new SimpleButton { Text = "Complete", Size = new Size(250, 38) };
            _btnComplete.Click += (sender, e) => DialogResult = DialogResult.OK;
            panel.Controls.Add(_btnComplete);
            var btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(250, 38) };
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;
            panel.Controls.Add(btnCancel);
            Controls.Add(panel);
            ClientSize = new Size(290, panel.Controls.Count * 44 + 30);
            ShowRemaining();
        }

        public void SetCompleteButtonText(string text)
        {
            _btnComplete.Text = text;
        }

        private void ShowRemaining()
        {
            _lblRemaining.Text = $"Refund Due: {Math.Abs(_remaining):C}";
            _btnComplete.Enabled = _remaining == 0;
        }

        /// <summary>
        /// Refunds what is left in the chosen tender; the refund tenders made are saved and count
        /// against the amount due.
        /// </summary>
        private void Refund(string tenderType)
        {
            var gpm = GlobalPM.Instance;
            var card = _originalTenders.SelectMany(t => t.ReceiptCharges).FirstOrDefault(c => !string.IsNullOrWhiteSpace(c.Token));
            var result = RefundTenderUtil.ProcessRefund_Split(gpm.PersistenceManager, gpm.GetQueryStrategy(), tenderType, _remaining, gpm.CompanyInfo, gpm.InvGroupId,
                gpm.Workstation.WorkstationId, gpm.Employee.EmployeeId, _transaction.Id, _transaction.TransactionNumber, _transaction.CustomerCode ?? 0L,
                card?.Token, card?.ExpDate, LoggingService.Instance, gpm.ExCoreInfo);
            if (!result.ContinueOn || result.ResultList == null || result.ResultList.Count == 0)
            {
                return;
            }
            // Once the order holds nothing, its payments and their refunds are all given back:
            // marked refunded, voiding the order refunds none of them again.
            var entities = new EntityList<Entity>(result.ResultList);
            if (_transaction.ReceiptTenders.Sum(t => t.Amount) == 0m)
            {
                foreach (var tender in _transaction.ReceiptTenders.Where(t => !t.IsRefunded))
                {
                    tender.IsRefunded = true;
                    if (!entities.Contains(tender))
                    {
                        entities.Add(tender);
                    }
                }
            }
            var saved = gpm.SaveEntitesSafely(entities, LoggingService.Instance, gpm.LoggingLevel);
            if (saved?.SaveResult?.Ok ?? false)
            {
                var refunded = result.ResultList.OfType<ReceiptTender>().Sum(t => t.Amount);
                _remaining = -Math.Max(0m, Math.Abs(_remaining) - Math.Abs(refunded));
                ShowRemaining();
            }
        }
    }
}
