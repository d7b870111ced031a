/*
 * Prompts for a card amount when the company's cash advantage surcharge applies and returns the
 * result in rAmount. The surcharge rate is the company percentage divided by 100, or zero when the
 * feature is off. The label recomputes the surcharge and total on every edit of the amount. OK
 * accepts only a positive amount and fills the amount, surcharge, check number and Proceed, while
 * Cancel zeroes the amounts and clears Proceed. With editAmount false the amount due is read-only,
 * and showCheckNumber shows or hides the check number row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Common;

namespace POS2_5.EpsClasses
{
    /// <summary>
    /// The card amount prompt when the company adds its cash advantage surcharge: it shows the
    /// amount, the surcharge (the company percentage of it) and their total. OK fills rAmount.
    /// </summary>
    public class EpsCashAdvTenderForm : XtraForm
    {
        /// <summary>
        /// A public field the caller reads after the dialog closes; its values are set only by OK
        /// or Cancel, not by closing the window.
        /// </summary>
        public CheckGetAmount rAmount = new CheckGetAmount();

        private readonly decimal _cashAdvPerc;
        private readonly TextEdit txtAmount;
        private readonly TextEdit txtCheckNumber;
        private readonly LabelControl lblSurcharge;

        public EpsCashAdvTenderForm(decimal amountDue, string tenderName, bool showCheckNumber, bool editAmount)
        {
            // Stored as a fraction, so a company percentage of 3 gives 0.03.
            _cashAdvPerc = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled ? GlobalPM.Instance.CompanyInfo.CashAdvantagePerc / 100 : 0;
            Text = tenderName;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 260);
            Font = new Font("Segoe UI", 12F);
            // Controls fill the two columns left to right, so each label sits on the same row as
            // its editor.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            table.Controls.Add(new LabelControl { Text = "Amount" });
            txtAmount = new TextEdit { Dock = DockStyle.Fill, EditValue = amountDue };
            txtAmount.Properties.ReadOnly = !editAmount;
            txtAmount.EditValueChanged += (s, e) => ShowSurcharge();
            table.Controls.Add(txtAmount);
            table.Controls.Add(new LabelControl { Text = "Cash Advantage" });
            lblSurcharge = new LabelControl();
            table.Controls.Add(lblSurcharge);
            table.Controls.Add(new LabelControl { Text = "Check #", Visible = showCheckNumber });
            txtCheckNumber = new TextEdit { Dock = DockStyle.Fill, Visible = showCheckNumber };
            table.Controls.Add(txtCheckNumber);
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Fill, Height = 40 };
            btnOk.Click += btnOk_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Fill, Height = 40 };
            btnCancel.Click += (s, e) =>
            {
                rAmount.Amount = decimal.Zero;
                rAmount.CashAdvantageAmt = decimal.Zero;
                rAmount.Proceed = false;
                DialogResult = DialogResult.Cancel;
            };
            table.Controls.Add(btnOk);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            AcceptButton = btnOk;
            // Fills the label once for the starting amount, before any edit.
            ShowSurcharge();
        }

        /// <summary>
        /// Strips a dollar sign before parsing, and text that does not parse counts as zero; for
        /// example "$12.50" gives 12.50 and "abc" gives 0.
        /// </summary>
        private decimal EnteredAmount => decimal.TryParse(txtAmount.EditValue?.ToString()?.Replace("$", string.Empty), out decimal amount) ? amount : 0;

        /// <summary>
        /// Rounded to cents: 12.50 at 0.03 is 0.375, which rounds to 0.38 under the default
        /// round-half-to-even rule.
        /// </summary>
        private decimal Surcharge => Math.Round(EnteredAmount * _cashAdvPerc, 2);

        private void ShowSurcharge()
        {
            lblSurcharge.Text = string.Format("{0:C} (total {1:C})", Surcharge, EnteredAmount + Surcharge);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Zero also catches text that did not parse.
            if (EnteredAmount <= 0)
            {
                XtraMessageBox.Show("Enter an amount.");
                return;
            }
            rAmount.Amount = EnteredAmount;
            rAmount.CashAdvantageAmt = Surcharge;
            // Read even when the check number row is hidden.
            rAmount.CheckNumber = txtCheckNumber.Text;
            rAmount.Proceed = true;
            DialogResult = DialogResult.OK;
        }
    }
}
