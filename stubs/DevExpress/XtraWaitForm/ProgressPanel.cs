// Stands in for the DevExpress WinForms suite (wait indicators of DevExpress.XtraWaitForm).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    public class ProgressPanel : BaseStyleControl
    {
        readonly Timer timer = new Timer { Interval = 100 };
        string caption = "Please Wait";
        string description = "Loading ...";
        int frame;
        Font captionFont;

        public ProgressPanel()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceDescription = new AppearanceObject();
            ShowCaption = true;
            Size = new Size(246, 66);
            timer.Tick += (s, e) => { frame = (frame + 1) % 12; Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; private set; }
        public AppearanceObject AppearanceDescription { get; private set; }
        public bool ShowCaption { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; Invalidate(); }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Enabled = Visible && !DesignMode;
        }

        /// <summary>
        /// Always draws a ring of twelve dots in the Highlight system color, whatever the skin,
        /// while DevExpress draws the wait animation from the current skin.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int size = Math.Min(Height - 8, 32);
            var center = new Point(4 + size / 2, Height / 2);
            for (int i = 0; i < 12; i++)
            {
                double angle = Math.PI * 2 * i / 12;
                int alpha = 40 + (int)(215 * ((i - frame + 12) % 12) / 11.0);
                using (var brush = new SolidBrush(Color.FromArgb(alpha, SystemColors.Highlight)))
                    g.FillEllipse(brush, center.X + (float)(Math.Cos(angle) * size / 2.6) - 2, center.Y + (float)(Math.Sin(angle) * size / 2.6) - 2, 4, 4);
            }
            int x = size + 12;
            if (AppearanceCaption.Options.UseFont)
                captionFont = AppearanceCaption.Font;
            else if (captionFont == null || captionFont.Size != Font.Size + 3)
                captionFont = new Font(Font.FontFamily, Font.Size + 3);
            var descriptionFont = AppearanceDescription.Options.UseFont ? AppearanceDescription.Font : Font;
            int total = (ShowCaption ? captionFont.Height : 0) + descriptionFont.Height;
            int y = (Height - total) / 2;
            if (ShowCaption)
            {
                TextRenderer.DrawText(g, caption, captionFont, new Point(x, y), AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor);
                y += captionFont.Height;
            }
            TextRenderer.DrawText(g, description, descriptionFont, new Point(x, y), AppearanceDescription.ForeColor.IsEmpty ? ForeColor : AppearanceDescription.ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
