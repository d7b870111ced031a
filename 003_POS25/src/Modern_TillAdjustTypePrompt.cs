using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5
{
    /// <summary>
    /// Asks which kind of till adjustment is wanted, money paid into the drawer or paid out of it;
    /// OK carries the choice in TillAdjustType.
    /// </summary>
    public class Modern_TillAdjustTypePrompt : XtraForm
    {
        public const string PaidIn = "Paid In";
        public const string PaidOut = "Paid Out";

        public string TillAdjustType { get; private set; }

        public Modern_TillAdjustTypePrompt()
        {
            Text = "Till Adjust";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 190);
            Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            AddChoice(panel, PaidIn);
            AddChoice(panel, PaidOut);
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(270, 45), DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Controls.Add(panel);
        }

        private void AddChoice(FlowLayoutPanel panel, string type)
        {
            SimpleButton button = new SimpleButton { Text = type, Size = new Size(270, 45) };
            button.Click += (s, e) =>
            {
                TillAdjustType = type;
                DialogResult = DialogResult.OK;
            };
            panel.Controls.Add(button);
        }
    }
}
