/*
 * Asks how many hours the named employee worked. OK accepts only a value above zero, copies it to
 * HoursWorked and closes with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asks how many hours the technician worked; the hours must be above zero.
    /// </summary>
    public class BuildLaborRecordPrompt : XtraForm
    {
        private LabelControl lblTechnician;
        private SpinEdit spinHours;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public BuildLaborRecordPrompt(Employee employee)
        {
            InitializeComponent();
            lblTechnician.Text = $"Hours worked by {employee.UserName}:";
        }

        public decimal HoursWorked { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The spinner's MinValue of 0 lets 0 through, so this check is what keeps the hours
            // strictly positive.
            if (spinHours.Value <= 0)
            {
                XtraMessageBox.Show("Enter the hours worked.");
                return;
            }
            // Cancel leaves HoursWorked at 0.
            HoursWorked = spinHours.Value;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTechnician = new LabelControl();
            this.spinHours = new SpinEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblTechnician.Location = new System.Drawing.Point(12, 15);
            this.lblTechnician.Text = "Hours worked:";
            this.spinHours.Location = new System.Drawing.Point(12, 40);
            this.spinHours.Size = new System.Drawing.Size(260, 24);
            this.spinHours.Properties.Increment = 0.25m;
            this.spinHours.Properties.MinValue = 0;
            this.spinHours.Properties.MaxValue = 1000;
            this.btnOk.Location = new System.Drawing.Point(12, 76);
            this.btnOk.Size = new System.Drawing.Size(125, 36);
            this.btnOk.Text = "OK";
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.Location = new System.Drawing.Point(147, 76);
            this.btnCancel.Size = new System.Drawing.Size(125, 36);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblTechnician, this.spinHours, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(286, 124);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Labor";
            this.ResumeLayout(false);
        }
    }
}
