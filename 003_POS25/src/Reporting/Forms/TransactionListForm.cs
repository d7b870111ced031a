using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.UserControls;
using RT2_5.Models;

namespace POS2_5.Reporting.Forms
{
    /// <summary>
    /// The transaction list in a window. Opened from a sale it also offers Reorder (or another pick
    /// of a transaction), which closes with OK and hands the selected transaction back in
    /// ReorderTransaction.
    /// </summary>
    public class TransactionListForm : XtraForm
    {
        private readonly TransactionList _transactionList;

        public Transaction ReorderTransaction { get; private set; }

        public TransactionListForm(bool allowReorder, string pickText = "Reorder Selected")
        {
            Text = "Transaction List";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1000, 600);
            _transactionList = new TransactionList { Dock = DockStyle.Fill };
            SimpleButton btnReorder = new SimpleButton { Text = pickText, Dock = DockStyle.Bottom, Height = 40, Visible = allowReorder };
            btnReorder.Click += (s, e) =>
            {
                ReorderTransaction = _transactionList.SelectedTransaction;
                if (ReorderTransaction != null)
                    DialogResult = DialogResult.OK;
            };
            SimpleButton btnClose = new SimpleButton { Text = "Close", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.Cancel };
            Controls.Add(_transactionList);
            Controls.Add(btnReorder);
            Controls.Add(btnClose);
            CancelButton = btnClose;
        }
    }
}
