/*
 * Builds the shared dialogs in code. Dialog sets the size, border and font of a form, and each
 * control helper creates a control at given pixel coordinates, adds it to the parent and returns
 * it. Grid reads its columns from strings of the form "Property|Caption|format", and Ask and the
 * message helpers show short modal boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RT_CoreUi
{
    /// <summary>
    /// Builds the controls of the shared forms in code: a label, an editor, a button, placed at a
    /// point in their parent.
    /// </summary>
    internal static class Ui
    {
        internal static void Dialog(XtraForm form, string caption, int width, int height)
        {
            form.Text = caption;
            form.ClientSize = new Size(width, height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            // Set on the form so that child controls using the default font take Segoe UI at 10
            // points.
            form.Font = new Font("Segoe UI", 10F);
        }

        internal static LabelControl Label(Control parent, string text, int x, int y, int width = 0)
        {
            var label = new LabelControl { Text = text, Location = new Point(x, y) };
            // With a width given, auto-size is turned off and the label gets a fixed 40-pixel
            // height; without one it sizes to its text.
            if (width > 0)
            {
                label.AutoSizeMode = LabelAutoSizeMode.None;
                label.Size = new Size(width, 40);
            }
            parent.Controls.Add(label);
            return label;
        }

        internal static TextEdit Text(Control parent, int x, int y, int width, bool password = false)
        {
            var edit = new TextEdit { Location = new Point(x, y), Size = new Size(width, 26) };
            if (password)
            {
                edit.Properties.UseSystemPasswordChar = true;
            }
            parent.Controls.Add(edit);
            return edit;
        }

        /// <summary>
        /// A result other than None closes a modal form when the button is clicked. Buttons that
        /// check input pass None and a click handler that sets the form's DialogResult itself.
        /// </summary>
        internal static SimpleButton Button(Control parent, string text, int x, int y, int width, EventHandler click, DialogResult result = DialogResult.None)
        {
            var button = new SimpleButton { Text = text, Location = new Point(x, y), Size = new Size(width, 36), DialogResult = result };
            if (click != null)
            {
                button.Click += click;
            }
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>Shows the logo as the form's icon.</summary>
        internal static void SetLogo(Form form, Icon logo)
        {
            // A null logo leaves the current icon unchanged.
            if (logo != null)
            {
                form.Icon = logo;
            }
        }

        internal static MemoEdit Memo(Control parent, int x, int y, int width, int height)
        {
            var memo = new MemoEdit { Location = new Point(x, y), Size = new Size(width, height) };
            parent.Controls.Add(memo);
            return memo;
        }

        /// <summary>Asks for one line of text; null when cancelled.</summary>
        internal static string Ask(string caption, string prompt, string value = "")
        {
            using (var form = new XtraForm())
            {
                Dialog(form, caption, 380, 130);
                Label(form, prompt, 16, 14);
                var text = Text(form, 16, 40, 348);
                // The default value is empty, so the box starts blank unless a value is given.
                text.Text = value;
                form.AcceptButton = Button(form, "OK", 154, 80, 100, null, DialogResult.OK);
                form.CancelButton = Button(form, "Cancel", 264, 80, 100, null, DialogResult.Cancel);
                // Any close other than OK, including Escape or the window's close box, gives null;
                // the using block disposes the form after the text is read.
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }

        /// <summary>A read-only grid that shows the given properties of its rows.</summary>
        internal static DataGridView Grid(Control parent, params string[] columns)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window
            };
            foreach (var column in columns)
            {
                // "Property|Caption|format"
                var parts = column.Split('|');
                var gridColumn = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = parts[0],
                    Name = parts[0],
                    HeaderText = parts.Length > 1 ? parts[1] : parts[0]
                };
                if (parts.Length > 2)
                {
                    // Applied through the column's cell style, so it affects only the display, not
                    // the bound value.
                    gridColumn.DefaultCellStyle.Format = parts[2];
                }
                grid.Columns.Add(gridColumn);
            }
            parent.Controls.Add(grid);
            return grid;
        }

        /// <summary>A panel docked at the bottom of the form for its buttons.</summary>
        internal static Panel ButtonBar(Control parent, int height = 52)
        {
            var bar = new Panel { Dock = DockStyle.Bottom, Height = height };
            parent.Controls.Add(bar);
            return bar;
        }

        internal static void Warn(string message)
        {
            XtraMessageBox.Show(message, "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal static bool Confirm(string message)
        {
            // True only for Yes; closing the box any other way counts as No.
            return XtraMessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
