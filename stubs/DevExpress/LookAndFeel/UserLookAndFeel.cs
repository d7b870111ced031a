// Stands in for the DevExpress WinForms suite (skins and look-and-feel of DevExpress.LookAndFeel).
using System;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin, Office2010 }

    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }

        public event EventHandler StyleChanged;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class DXSkinColors
    {
        /// <summary>
        /// Each color here is a fixed value, whatever skin SetSkinStyle picks, while DevExpress
        /// takes these fill colors from the active skin.
        /// </summary>
        public static class FillColors
        {
            public static Color Primary { get { return Color.FromArgb(0, 120, 215); } }
            public static Color Success { get { return Color.FromArgb(40, 160, 70); } }
            public static Color Danger { get { return Color.FromArgb(215, 40, 40); } }
            public static Color Warning { get { return Color.FromArgb(245, 160, 0); } }
            public static Color Question { get { return Color.FromArgb(90, 90, 200); } }
        }

    }
}

namespace DevExpress.LookAndFeel.Helpers
{
    public class FormUserLookAndFeel : UserLookAndFeel
    {
        public FormUserLookAndFeel(System.Windows.Forms.Control owner)
        {
            Owner = owner;
        }

        public System.Windows.Forms.Control Owner { get; private set; }
    }
}
