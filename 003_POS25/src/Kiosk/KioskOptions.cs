/*
 * Offers the kiosk's staff options in a modal menu. Each option button sets its own flag and
 * closes the dialog with OK. Cancel, or Esc, closes it with every flag still false. One click
 * always closes the menu, so each showing sets at most one flag, and a new instance starts with
 * all flags false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Kiosk
{
    /// <summary>
    /// The staff options of the kiosk; the choice is read from the flags after ShowDialog
    /// returns OK.
    /// </summary>
    public class KioskOptions : XtraForm
    {
        public bool ReprintLast { get; private set; }
        public bool SelectToReprint { get; private set; }
        public bool ReloadDisplay { get; private set; }
        public bool ReloadKiosk { get; private set; }
        public bool Logout { get; private set; }

        public KioskOptions()
        {
            Text = "Kiosk Options";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(360, 380);
            Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            // The top-down flow stacks the buttons in the order they are added, which puts Cancel
            // last.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            AddOption(panel, "Reprint Last Receipt", () => ReprintLast = true);
            AddOption(panel, "Reprint a Receipt From Today", () => SelectToReprint = true);
            AddOption(panel, "Reload Display Settings", () => ReloadDisplay = true);
            AddOption(panel, "Reload Kiosk Menu", () => ReloadKiosk = true);
            AddOption(panel, "Logout", () => Logout = true);
            // Cancel has the same size as the option buttons. Its DialogResult closes the dialog
            // without any handler.
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(330, 50), DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnCancel);
            CancelButton = btnCancel;
            Controls.Add(panel);
        }

        /// <summary>
        /// Runs choose before setting DialogResult, so the flag is already true when ShowDialog
        /// returns OK.
        /// </summary>
        private void AddOption(FlowLayoutPanel panel, string text, Action choose)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new Size(330, 50) };
            button.Click += (s, e) =>
            {
                choose();
                DialogResult = DialogResult.OK;
            };
            panel.Controls.Add(button);
        }
    }
}
