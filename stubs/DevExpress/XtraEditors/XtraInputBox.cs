// Stands in for the DevExpress WinForms suite (XtraInputBox of DevExpress.XtraEditors, a small modal form with a text box).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraInputBox
    {
        public static string Show(string prompt, string caption, string defaultResponse)
        {
            using (var form = new XtraForm())
            {
                var label = new Label { Text = prompt, AutoSize = true, Location = new Point(12, 12) };
                var box = new TextBox { Text = defaultResponse ?? string.Empty, Location = new Point(12, 36), Width = 320 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(176, 70) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(257, 70) };
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(344, 106);
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Shown += (s, e) => box.SelectAll();
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }
}
