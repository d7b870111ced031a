/*
 * Shows an age check for one item, with optional date of birth and driver's licence fields. The OK
 * handler enforces the company's rules in order: a birth date if required, then the age when a
 * birth date was given, then a licence number if required. The first failure shows a message and
 * keeps the form open. Only when all three pass are DOB and DLNumber set and the form closed with
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Confirms a customer is old enough for an age-restricted item. The birth date and the
    /// driver's licence number are asked for when the company requires them; OK only when the
    /// customer is at least the item's minimum age.
    /// </summary>
    public class AgeRestrictionPrompt : XtraForm
    {
        private readonly int _minAge;
        private readonly bool _dlRequired;
        private readonly bool _dobRequired;
        private readonly TextEdit txtDLNumber;
        private readonly DateEdit dateDOB;

        public string DLNumber { get; private set; }

        public DateTime? DOB { get; private set; }

        public AgeRestrictionPrompt(string description, int? minAge, bool? dlRequired, bool? dobRequired)
        {
            // A null minimum age becomes 0, so any birth date passes the age check.
            _minAge = minAge ?? 0;
            _dlRequired = dlRequired ?? false;
            _dobRequired = dobRequired ?? false;
            Text = "Age Restricted Item";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 240);
            Font = new Font("Segoe UI", 11F);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            LabelControl lblMessage = new LabelControl { Text = $"{description}: the customer must be {_minAge} or older.", AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Fill, Height = 50 };
            table.Controls.Add(lblMessage);
            table.SetColumnSpan(lblMessage, 2);
            table.Controls.Add(new LabelControl { Text = "Date of Birth" });
            dateDOB = new DateEdit { Dock = DockStyle.Fill };
            table.Controls.Add(dateDOB);
            table.Controls.Add(new LabelControl { Text = "Driver's Licence #" });
            txtDLNumber = new TextEdit { Dock = DockStyle.Fill };
            table.Controls.Add(txtDLNumber);
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Fill, Height = 40 };
            btnOk.Click += btnOk_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Fill, Height = 40, DialogResult = DialogResult.Cancel };
            table.Controls.Add(btnOk);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A null EditValue means no date was picked. Date drops any time part, so the
            // comparison below works on whole days.
            DateTime? dob = dateDOB.EditValue == null ? (DateTime?)null : dateDOB.DateTime.Date;
            if (_dobRequired && dob == null)
            {
                XtraMessageBox.Show("Enter the customer's date of birth.");
                return;
            }
            // The age check runs only when a date was entered; with no date and no requirement it
            // is skipped. For a minimum of 18, a customer whose eighteenth birthday is today gives
            // AddYears(18) equal to Today, which is not greater, so they pass. One day younger
            // fails. A 29 February birth date maps to 28 February in non-leap years.
            if (dob != null && dob.Value.AddYears(_minAge) > DateTime.Today)
            {
                XtraMessageBox.Show($"The customer is under {_minAge}.");
                return;
            }
            if (_dlRequired && string.IsNullOrWhiteSpace(txtDLNumber.Text))
            {
                XtraMessageBox.Show("Enter the driver's licence number.");
                return;
            }
            DOB = dob;
            // The licence number is stored trimmed even when it is not required, and may be empty.
            DLNumber = txtDLNumber.Text?.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
