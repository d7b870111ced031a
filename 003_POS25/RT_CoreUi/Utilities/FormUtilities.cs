using System;
using System.Drawing;
using System.Windows.Forms;

namespace RT_CoreUi.Utilities
{
    /// <summary>
    /// Sizes for popups and forms as a share of the working area of the screen they open on.
    /// </summary>
    public static class PopupFormUtilities
    {
        public static Size GetPopupFormScreenSize(decimal widthShare, decimal heightShare)
        {
            var area = System.Windows.Forms.Screen.PrimaryScreen?.WorkingArea ?? new Rectangle(0, 0, 1024, 768);
            return new Size((int)(area.Width * widthShare), (int)(area.Height * heightShare));
        }
    }

    public static class FormUtilities
    {
        /// <summary>Sizes the form to the given share of its screen and centres it there.</summary>
        public static void SetFormRelativeSize(Form form, decimal widthShare, decimal heightShare)
        {
            var area = System.Windows.Forms.Screen.FromControl(form).WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Size = new Size((int)(area.Width * widthShare), (int)(area.Height * heightShare));
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
        }
    }

    public static class FontUtility
    {
        /// <summary>Gives the control the font family, keeping its size and style.</summary>
        public static void SetDefaultFont(Control control, string fontFamily)
        {
            if (control == null || string.IsNullOrWhiteSpace(fontFamily))
            {
                return;
            }

            var current = control.Font;
            try
            {
                control.Font = new Font(fontFamily, current.Size, current.Style);
            }
            catch (ArgumentException)
            {
                // A family this machine lacks keeps the control's font.
            }
        }
    }
}
