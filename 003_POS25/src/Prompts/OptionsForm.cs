/*
 * Builds a vertical, scrolling column of option buttons in which each button runs its own
 * callback. Subclasses add their options with AddOption, and the callback they pass decides the
 * dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Prompts
{
    /// <summary>
    /// A dialog that shows one button per option; choosing one closes it with OK, Cancel closes it
    /// with Cancel.
    /// </summary>
    public class OptionsForm : XtraForm
    {
        private readonly FlowLayoutPanel _panel;

        public OptionsForm(string title)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            _panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
                Padding = new Padding(12)
            };
            Controls.Add(_panel);
            // Cancel is added here, before any subclass option, so it is always the first button
            // at the top.
            AddOption("Cancel", () => DialogResult = DialogResult.Cancel);
        }

        protected void AddOption(string text, Action chosen)
        {
            var button = new SimpleButton { Text = text, Size = new Size(250, 38) };
            button.Click += (sender, e) => chosen();
            _panel.Controls.Add(button);
            // Each button counts 44 pixels, plus 30 for padding, and the height is capped at 640
            // with the panel scrolling beyond that; Cancel and three options give 4 * 44 + 30 =
            // 206.
            ClientSize = new Size(300, Math.Min(640, _panel.Controls.Count * 44 + 30));
        }
    }
}
