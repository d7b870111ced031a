/*
 * Modal dialog that shows the change due as a large centred currency amount, with an OK button
 * that Enter also triggers.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Sales
{
    /// <summary>
    /// Shows the change to hand back; OK closes it.
    /// </summary>
    public class ChangeDue : XtraForm
    {
        public ChangeDue(decimal changeDue)
        {
            Text = "CHANGE DUE";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(360, 180);
            var label = new LabelControl
            {
                Text = changeDue.ToString("C"),
                Font = new Font("Segoe UI", 28F, FontStyle.Bold),
                Dock = DockStyle.Fill
            };
            label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Added after the label, so it docks first at the bottom and the label fills the rest.
            var btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, Height = 48, DialogResult = DialogResult.OK };
            Controls.Add(label);
            Controls.Add(btnOk);
            // Enter closes the dialog with OK.
            AcceptButton = btnOk;
        }
    }
}
