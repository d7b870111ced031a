// Stands in for the DevExpress WinForms suite (base controls and forms of DevExpress.XtraEditors).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    static class AppearanceHelper
    {
        public static void Apply(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont || !ReferenceEquals(appearance.Font, AppearanceObject.DefaultFont))
                control.Font = appearance.Font;
            if (!appearance.ForeColor.IsEmpty)
                control.ForeColor = appearance.ForeColor;
            if (!appearance.BackColor.IsEmpty)
            {
                try
                {
                    control.BackColor = appearance.BackColor;
                }
                catch (ArgumentException)
                {
                }
            }
            control.Invalidate();
        }

        public static StringFormat GetStringFormat(AppearanceObject appearance, HorzAlignment defaultH, VertAlignment defaultV)
        {
            var format = new StringFormat();
            var h = appearance.TextOptions.HAlignment == HorzAlignment.Default ? defaultH : appearance.TextOptions.HAlignment;
            var v = appearance.TextOptions.VAlignment == VertAlignment.Default ? defaultV : appearance.TextOptions.VAlignment;
            format.Alignment = h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = v == VertAlignment.Top ? StringAlignment.Near : v == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (appearance.TextOptions.WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            return format;
        }
    }

    public class BaseControl : Control
    {
        public BaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            LookAndFeel = new UserLookAndFeel();
        }

        static readonly ToolTip sharedToolTip = new ToolTip();
        string toolTip;
        ToolTipController toolTipController;

        public UserLookAndFeel LookAndFeel { get; private set; }

        /// <summary>
        /// Shown through one WinForms ToolTip shared by every control, and only to children present
        /// when it is set. DevExpress shows this text through its own ToolTipController instead.
        /// </summary>
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                sharedToolTip.SetToolTip(this, value);
                foreach (Control child in Controls)
                    sharedToolTip.SetToolTip(child, value);
            }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController?.RemoveClientControl(this);
                toolTipController = value;
                toolTipController?.AddClientControl(this);
            }
        }
        /// <summary>
        /// Only stored here. BaseControl paints no border for it, while DevExpress editors draw
        /// their border to match this setting.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
    }


    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(this, Appearance);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(this, Appearance);
            IconOptions = new FormIconOptions(this);
            LookAndFeel = new DevExpress.LookAndFeel.Helpers.FormUserLookAndFeel(this);
        }

        public AppearanceObject Appearance { get; private set; }
        public FormIconOptions IconOptions { get; private set; }
        public DevExpress.LookAndFeel.Helpers.FormUserLookAndFeel LookAndFeel { get; private set; }
    }

    public class FormIconOptions
    {
        readonly Form owner;

        public FormIconOptions(Form owner)
        {
            this.owner = owner;
        }

        public Icon Icon
        {
            get { return owner.Icon; }
            set { owner.Icon = value; }
        }

        /// <summary>
        /// Image and SvgImage are only stored and never become the form's icon, unlike DevExpress,
        /// where either one sets the title-bar icon.
        /// </summary>
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public bool ShowIcon { get { return owner.ShowIcon; } set { owner.ShowIcon = value; } }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(this, Appearance);
            LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}
