/*
 * Collects a discount value and its kind, percent or amount, and packs them into a
 * DiscountPromptResult on OK. In advanced mode a second group of radio buttons chooses the scope:
 * focused line, whole row, selected lines or all lines. In plain mode that group is never added,
 * so only the focused-line default can apply. Percent values are stored as fractions. Cancel
 * leaves Result null.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.Common;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Asks for a discount as a percentage or an amount. The advanced prompt also asks which lines
    /// it applies to; the plain one applies to the focused line.
    /// </summary>
    public class DiscountPrompt : XtraForm
    {
        private readonly TextEdit _txtDiscount;
        private readonly RadioButton _rbPercent;
        private readonly RadioButton _rbRow;
        private readonly RadioButton _rbSelected;
        private readonly RadioButton _rbAll;

        public DiscountPrompt(bool advanced)
        {
            Text = "Discount";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // The advanced dialog is taller to make room for the scope group.
            ClientSize = new Size(320, advanced ? 300 : 170);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
            _txtDiscount = new TextEdit { Width = 280 };
            _rbPercent = new RadioButton { Text = "Percent (%)", Checked = true, AutoSize = true };
            var rbAmount = new RadioButton { Text = "Amount ($)", AutoSize = true };
            // The kind buttons sit in their own panel, and the scope buttons in another. Radio
            // buttons group by container, so choosing a scope does not clear the percent or amount
            // choice.
            var kind = new FlowLayoutPanel { AutoSize = true };
            kind.Controls.AddRange(new Control[] { _rbPercent, rbAmount });
            panel.Controls.AddRange(new Control[] { new LabelControl { Text = "Discount" }, _txtDiscount, kind });

            // rbLine is not kept in a field. Focused line is the case where ApplyRow, Selected and
            // ApplyToAll are all false. In plain mode the other three are never shown and stay
            // unchecked, which gives that same result.
            var rbLine = new RadioButton { Text = "Focused line", Checked = true, AutoSize = true };
            _rbRow = new RadioButton { Text = "Whole row", AutoSize = true };
            _rbSelected = new RadioButton { Text = "Selected lines", AutoSize = true };
            _rbAll = new RadioButton { Text = "All lines", AutoSize = true };
            if (advanced)
            {
                var scope = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                scope.Controls.AddRange(new Control[] { rbLine, _rbRow, _rbSelected, _rbAll });
                panel.Controls.Add(scope);
            }

            var btnOk = new SimpleButton { Text = "OK", Size = new Size(100, 36) };
            var btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(100, 36) };
            btnOk.Click += (sender, e) => Accept();
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnOk, btnCancel });
            panel.Controls.Add(buttons);
            Controls.Add(panel);
            AcceptButton = btnOk;
        }

        public DiscountPromptResult Result { get; private set; }

        private void Accept()
        {
            // Strips one trailing "%" and one leading "$" before parsing with the current culture.
            // "15%" parses to 15 and "$5" to 5, but "5$" fails and shows the message, and the form
            // stays open.
            if (!decimal.TryParse(_txtDiscount.Text?.Trim().TrimEnd('%').TrimStart('$'), out var value))
            {
                XtraMessageBox.Show("Enter a number.");
                return;
            }
            Result = new DiscountPromptResult
            {
                IsPercent = _rbPercent.Checked,
                SelectedDiscount = _rbPercent.Checked ? value / 100m : value,
                ApplyRow = _rbRow.Checked,
                Selected = _rbSelected.Checked,
                ApplyToAll = _rbAll.Checked
            };
            DialogResult = DialogResult.OK;
        }
    }
}
