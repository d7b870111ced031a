/*
 * Collects a property name and value in a small fixed-layout dialog and returns them through
 * PropertyName and PropertyValue only after OK passes validation.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asks for the name and value of a work order property; both are required.
    /// </summary>
    public class WorkOrderPropertyPrompt : XtraForm
    {
        private LabelControl lblName;
        private TextEdit txtName;
        private LabelControl lblValue;
        private TextEdit txtValue;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public WorkOrderPropertyPrompt()
        {
            InitializeComponent();
        }

        public string PropertyName { get; private set; }

        public string PropertyValue { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only text in either box keeps the form open, and both properties
            // stay null until a valid OK.
            if (string.IsNullOrWhiteSpace(txtName.Text) || string.IsNullOrWhiteSpace(txtValue.Text))
            {
                XtraMessageBox.Show("Enter a name and a value.");
                return;
            }
            // Both values are stored trimmed, so "  Color " comes back as "Color".
            PropertyName = txtName.Text.Trim();
            PropertyValue = txtValue.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new LabelControl();
            this.txtName = new TextEdit();
            this.lblValue = new LabelControl();
            this.txtValue = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Text = "Name:";
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Size = new System.Drawing.Size(260, 24);
            this.lblValue.Location = new System.Drawing.Point(12, 49);
            this.lblValue.Text = "Value:";
            this.txtValue.Location = new System.Drawing.Point(80, 46);
            this.txtValue.Size = new System.Drawing.Size(260, 24);
            this.btnOk.Location = new System.Drawing.Point(80, 84);
            this.btnOk.Size = new System.Drawing.Size(125, 36);
            this.btnOk.Text = "OK";
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.Location = new System.Drawing.Point(215, 84);
            this.btnCancel.Size = new System.Drawing.Size(125, 36);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.lblValue, this.txtValue, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 132);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Work Order Property";
            this.ResumeLayout(false);
        }
    }
}
