/*
 * A kiosk message box: the caller sets a title, up to three text lines and up to three option
 * buttons through the setters, then shows the form. A click on a button stores that button's
 * number in ReturnVal and sets DialogResult to OK, which closes the form when it is shown modally.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace POS2_5.Kiosk
{
    public partial class KioskPrompt : XtraForm
    {
        /// <summary>
        /// Holds 0 until a button is clicked, then 1, 2 or 3.
        /// </summary>
        public int ReturnVal { get; private set; }

        public KioskPrompt()
        {
            InitializeComponent();
        }

        public void SetTitle(string title) => lblTitle.Text = title ?? "";

        public void SetLine1(string line1)
        {
            // Hidden only for null or empty text, so a whitespace-only line still takes its row.
            lblLine1.Visible = !string.IsNullOrEmpty(line1);
            lblLine1.Text = line1 ?? "";
        }

        public void SetLine2(string line2)
        {
            lblLine2.Visible = !string.IsNullOrEmpty(line2);
            lblLine2.Text = line2 ?? "";
        }

        public void SetLine3(string line3)
        {
            lblLine3.Visible = !string.IsNullOrEmpty(line3);
            lblLine3.Text = line3 ?? "";
        }

        public void SetOptions(string opt1, string opt2, string opt3)
        {
            // Buttons hide on null, empty or whitespace text; hidden buttons keep their columns,
            // so a lone opt2 stays in the middle.
            btnOption1.Visible = !string.IsNullOrWhiteSpace(opt1);
            btnOption1.Text = opt1;

            btnOption2.Visible = !string.IsNullOrWhiteSpace(opt2);
            btnOption2.Text = opt2;

            btnOption3.Visible = !string.IsNullOrWhiteSpace(opt3);
            btnOption3.Text = opt3;
        }

        private void btnOption1_Click(object sender, EventArgs e)
        {
            ReturnVal = 1;
            DialogResult = DialogResult.OK;
        }

        private void btnOption2_Click(object sender, EventArgs e)
        {
            ReturnVal = 2;
            DialogResult = DialogResult.OK;
        }

        private void btnOption3_Click(object sender, EventArgs e)
        {
            ReturnVal = 3;
            DialogResult = DialogResult.OK;
        }
    }
}
