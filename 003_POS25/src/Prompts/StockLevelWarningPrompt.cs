/*
 * Shows the product with its on-hand and requested quantities, and returns Yes or No straight from
 * the button pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Warns that more is asked for than the store has on hand; Yes adds it anyway, No drops it.
    /// </summary>
    public class StockLevelWarningPrompt : XtraForm
    {
        public StockLevelWarningPrompt(string product, decimal onHand, decimal requested)
        {
            Text = "Stock Level Warning";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 170);
            var label = new LabelControl
            {
                Text = $"{product}{Environment.NewLine}On hand: {onHand}, requested: {requested}.{Environment.NewLine}Add it anyway?",
                Dock = DockStyle.Fill,
                Padding = new Padding(12)
            };
            // The panel lays out right to left, so No, added first, sits at the right edge with
            // Yes to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft };
            // The buttons carry their DialogResult, so no click handlers are needed; closing the
            // window instead gives Cancel, which is neither Yes nor No.
            buttons.Controls.Add(new SimpleButton { Text = "No", Size = new Size(100, 36), DialogResult = DialogResult.No });
            buttons.Controls.Add(new SimpleButton { Text = "Yes", Size = new Size(100, 36), DialogResult = DialogResult.Yes });
            Controls.Add(label);
            Controls.Add(buttons);
        }
    }
}
