/*
 * Creates a purchase order invoice on first save or updates the one passed in, then saves through
 * the shared GlobalPM instance. The constructor chosen decides the path: the purchase order id is
 * kept only for a new invoice, while the edit constructor puts the given invoice in
 * ResultingPOInvoice so btnSave_Click changes it in place. The form closes with OK only after
 * SaveChanges reports success.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using RT2_5.Models;

namespace POS2_5.Receiving
{
    /// <summary>
    /// Creates the invoice of a purchase order, or edits an existing one, and saves it; the saved
    /// invoice is returned in ResultingPOInvoice.
    /// </summary>
    public class AddOrUpdatePOInvoicePOS : XtraForm
    {
        private LabelControl lblInvoiceNumber;
        private TextEdit txtInvoiceNumber;
        private LabelControl lblReceivedOn;
        private DateEdit dateReceivedOn;
        private LabelControl lblNotes;
        private MemoEdit memoNotes;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        /// <summary>
        /// Set only by the new-invoice constructor; it stays 0 when editing and is read only when
        /// an invoice is created.
        /// </summary>
        private readonly long _purchaseOrderId;

        /// <summary>A new invoice for the purchase order.</summary>
        public AddOrUpdatePOInvoicePOS(long purchaseOrderId)
        {
            InitializeComponent();
            _purchaseOrderId = purchaseOrderId;
            dateReceivedOn.DateTime = DateTime.Now;
        }

        /// <summary>Edits the invoice given; a non-empty caption replaces the form's title.</summary>
        public AddOrUpdatePOInvoicePOS(POInvoice poInvoice, string caption)
        {
            InitializeComponent();
            ResultingPOInvoice = poInvoice;
            txtInvoiceNumber.Text = poInvoice.InvoiceNumber;
            dateReceivedOn.DateTime = poInvoice.InvoiceReceivedOn;
            memoNotes.Text = poInvoice.Notes;
            if (!string.IsNullOrWhiteSpace(caption))
            {
                Text = caption;
            }
        }

        public POInvoice ResultingPOInvoice { get; private set; }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtInvoiceNumber.Text))
            {
                XtraMessageBox.Show("Enter the invoice number.");
                return;
            }
            var gpm = GlobalPM.Instance;
            try
            {
                // A null invoice or a null entity both mean create; the new invoice gets the
                // trimmed number, and the purchase order id is attached right after it is created.
                if (ResultingPOInvoice == null || ResultingPOInvoice.IsNullEntity)
                {
                    ResultingPOInvoice = POInvoice.Create(gpm.PersistenceManager, txtInvoiceNumber.Text.Trim(), dateReceivedOn.DateTime, memoNotes.Text, LoggingService.Instance, gpm.ExCoreInfo);
                    ResultingPOInvoice.PurchaseOrderId = _purchaseOrderId;
                }
                else
                {
                    // An existing invoice is changed in place, so the caller's object holds the
                    // new values even if the save below fails.
                    ResultingPOInvoice.InvoiceNumber = txtInvoiceNumber.Text.Trim();
                    ResultingPOInvoice.InvoiceReceivedOn = dateReceivedOn.DateTime;
                    ResultingPOInvoice.Notes = memoNotes.Text;
                }
                var result = gpm.SaveChanges();
                // A null result or a result that is not Ok keeps the form open for another try;
                // the entity changes made above are not undone here.
                if (result == null || !result.Ok)
                {
                    XtraMessageBox.Show("The invoice could not be saved.");
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions from creating, changing or saving are logged and shown, and the form
                // stays open.
                LoggingService.Instance.LogException(ex, gpm.ExCoreInfo, true);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.lblInvoiceNumber = new LabelControl();
            this.txtInvoiceNumber = new TextEdit();
            this.lblReceivedOn = new LabelControl();
            this.dateReceivedOn = new DateEdit();
            this.lblNotes = new LabelControl();
            this.memoNotes = new MemoEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblInvoiceNumber.Location = new System.Drawing.Point(12, 15);
            this.lblInvoiceNumber.Text = "Invoice #:";
            this.txtInvoiceNumber.Location = new System.Drawing.Point(100, 12);
            this.txtInvoiceNumber.Size = new System.Drawing.Size(260, 24);
            this.lblReceivedOn.Location = new System.Drawing.Point(12, 49);
            this.lblReceivedOn.Text = "Received On:";
            this.dateReceivedOn.Location = new System.Drawing.Point(100, 46);
            this.dateReceivedOn.Size = new System.Drawing.Size(260, 24);
            this.lblNotes.Location = new System.Drawing.Point(12, 83);
            this.lblNotes.Text = "Notes:";
            this.memoNotes.Location = new System.Drawing.Point(100, 80);
            this.memoNotes.Size = new System.Drawing.Size(260, 90);
            this.btnSave.Location = new System.Drawing.Point(100, 182);
            this.btnSave.Size = new System.Drawing.Size(125, 36);
            this.btnSave.Text = "Save";
            this.btnSave.Click += this.btnSave_Click;
            this.btnCancel.Location = new System.Drawing.Point(235, 182);
            this.btnCancel.Size = new System.Drawing.Size(125, 36);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblInvoiceNumber, this.txtInvoiceNumber, this.lblReceivedOn, this.dateReceivedOn, this.lblNotes, this.memoNotes, this.btnSave, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 230);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Purchase Order Invoice";
            this.ResumeLayout(false);
        }
    }
}
