/*
 * Spreads the payment across the invoices in the order they were passed in and shows them in a
 * grid bound straight to those view models. On OK it serializes the rows with a non-zero applied
 * amount to XML. The grid edits the same objects the constructor allocated, so amounts changed in
 * the grid go directly into the serialized list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Shows the customer's unpaid invoices with the payment spread over them, oldest balance
    /// first; the applied amounts can be changed. OK gives the allocation as XmlString, which the
    /// caller stores on the transaction.
    /// </summary>
    public class QB_UnpaidInvoicePrompt : XtraForm
    {
        private readonly List<QB_UnPaidInvoiceViewModel> _invoices;
        private readonly GridView gvInvoices;

        public string XmlString { get; private set; }

        public EntityList<Entity> SaveList { get; } = new EntityList<Entity>();

        public QB_UnpaidInvoicePrompt(List<QB_UnPaidInvoiceViewModel> invoices, decimal paymentAmount)
        {
            _invoices = invoices ?? new List<QB_UnPaidInvoiceViewModel>();
            Text = paymentAmount > 0 ? $"Apply Payment of {paymentAmount:C}" : "Unpaid Invoices";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 480);
            Font = new Font("Segoe UI", 9.75F);

            decimal remaining = paymentAmount;
            foreach (QB_UnPaidInvoiceViewModel invoice in _invoices)
            {
                // Each invoice takes the smaller of what is left and its balance: a payment of 150
                // over balances of 100, 80 and 50 applies 100, 50 and 0.
                invoice.AmountApplied = Math.Min(remaining, invoice.BalanceRemaining);
                remaining -= invoice.AmountApplied;
            }

            GridControl gcInvoices = new GridControl { Dock = DockStyle.Fill };
            gvInvoices = new GridView(gcInvoices);
            gcInvoices.MainView = gvInvoices;
            // With no payment there is nothing to allocate, so the grid is read-only.
            gvInvoices.OptionsBehavior.Editable = paymentAmount > 0;
            gcInvoices.DataSource = _invoices;
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, Height = 40 };
            btnOk.Click += btnOk_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Height = 40, DialogResult = DialogResult.Cancel };
            // The grid is added first so it fills only the space the two bottom-docked buttons
            // leave; Cancel, added last, sits below OK.
            Controls.Add(gcInvoices);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value reaches the bound invoice before
            // the amounts are read.
            gvInvoices.CloseEditor();
            List<QB_UnPaidInvoiceViewModel> applied = _invoices.Where(i => i.AmountApplied != 0).ToList();
            using (StringWriter writer = new StringWriter())
            {
                // If no invoice has an amount applied, XmlString still receives the XML of an
                // empty list rather than staying null.
                new XmlSerializer(typeof(List<QB_UnPaidInvoiceViewModel>)).Serialize(writer, applied);
                XmlString = writer.ToString();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
