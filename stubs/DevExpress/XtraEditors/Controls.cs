// Stands in for the DevExpress WinForms suite (labels, buttons, panels and groups of DevExpress.XtraEditors).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            AppearanceDisabled = new AppearanceObject();
            AppearanceHovered = new AppearanceObject();
            AppearancePressed = new AppearanceObject();
            ImageOptions = new LabelImageOptions();
            autoSizeMode = LabelAutoSizeMode.Default;
            AdjustSize();
        }

        public AppearanceObject AppearanceDisabled { get; private set; }
        /// <summary>
        /// AppearanceHovered and AppearancePressed are only stored and never used in painting,
        /// while DevExpress applies them while the label is hovered or pressed.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; private set; }
        public AppearanceObject AppearancePressed { get; private set; }
        public LabelImageOptions ImageOptions { get; private set; }
        public bool LineVisible { get; set; }
        /// <summary>
        /// Only stored. The line drawn for LineVisible never gets a shadow here, unlike DevExpress.
        /// </summary>
        public bool ShowLineShadow { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AdjustSize(); }
        }

        public override bool AutoSize
        {
            get { return autoSizeMode != LabelAutoSizeMode.None; }
            set { AutoSizeMode = value ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                AdjustSize();
        }

        bool adjusting;

        void AdjustSize()
        {
            if (adjusting || autoSizeMode == LabelAutoSizeMode.None || Dock == DockStyle.Fill)
                return;
            adjusting = true;
            try
            {
                var size = GetPreferredSize(Size.Empty);
                if (autoSizeMode == LabelAutoSizeMode.Vertical)
                    Height = size.Height;
                else if (Dock != DockStyle.Top && Dock != DockStyle.Bottom)
                    Size = new Size(size.Width, Dock == DockStyle.Left || Dock == DockStyle.Right ? Height : size.Height);
            }
            finally
            {
                adjusting = false;
            }
        }

        // An auto-sized label wants its text's size (wrapped to its width when it grows vertically), wherever it is docked.
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (autoSizeMode == LabelAutoSizeMode.None)
                return base.GetPreferredSize(proposedSize);
            string text = string.IsNullOrEmpty(Text) ? " " : Text;
            bool vertical = autoSizeMode == LabelAutoSizeMode.Vertical;
            var size = vertical ? TextRenderer.MeasureText(text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak) : TextRenderer.MeasureText(text, Font);
            return new Size(vertical ? Width : size.Width + Padding.Horizontal, size.Height + Padding.Vertical);
        }

        protected virtual Font PaintFont { get { return Font; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var appearance = !Enabled && AppearanceDisabled.Options.UseFont ? AppearanceDisabled : Appearance;
            var bounds = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (ImageOptions.Image != null)
            {
                e.Graphics.DrawImage(ImageOptions.Image, bounds.X, bounds.Y + (bounds.Height - ImageOptions.Image.Height) / 2);
                bounds.X += ImageOptions.Image.Width + 2;
                bounds.Width -= ImageOptions.Image.Width + 2;
            }
            if (LineVisible)
            {
                var textSize = e.Graphics.MeasureString(Text, PaintFont);
                using (var pen = new Pen(SystemColors.ControlDark))
                    e.Graphics.DrawLine(pen, bounds.X + textSize.Width + 4, Height / 2, Width, Height / 2);
            }
            var color = Enabled ? (appearance.ForeColor.IsEmpty ? ForeColor : appearance.ForeColor) : SystemColors.GrayText;
            var defaultWrap = autoSizeMode == LabelAutoSizeMode.Vertical || autoSizeMode == LabelAutoSizeMode.None;
            using (var brush = new SolidBrush(color))
            using (var format = AppearanceHelper.GetStringFormat(Appearance, HorzAlignment.Near, autoSizeMode == LabelAutoSizeMode.None ? VertAlignment.Top : VertAlignment.Center))
            {
                if (!defaultWrap && Appearance.TextOptions.WordWrap == WordWrap.Default)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                e.Graphics.DrawString(Text, PaintFont, brush, bounds, format);
            }
        }
    }

    public class LabelImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        /// <summary>
        /// SvgImage and Alignment are only stored. OnPaint always draws Image at the left of the
        /// text, while DevExpress places the image by this alignment and can render an SVG image.
        /// </summary>
        public ImageAlignToText Alignment { get; set; }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            Cursor = Cursors.Hand;
            Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            Appearance.Options.UseForeColor = true;
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        /// <summary>
        /// Any click reports the whole Text as both Text and Link. DevExpress raises this event
        /// only for a clicked href tag in the label's text and passes that tag's link.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = Text, Link = Text });
        }

        Font linkFont;

        protected override Font PaintFont
        {
            get
            {
                if (linkFont == null || linkFont.Size != Font.Size || linkFont.FontFamily.Name != Font.FontFamily.Name)
                    linkFont = new Font(Font, Font.Style | FontStyle.Underline);
                return linkFont;
            }
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Text { get; set; }
        public string Link { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        /// <summary>
        /// SvgImage, ImageList, ImageIndex and AllowGlyphSkinning are only stored. OnPaint draws
        /// just Image or LargeImage, unlike DevExpress, which also renders these.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public ImageLocation Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; } = 4;
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class SimpleButton : BaseStyleControl, IButtonControl
    {
        bool hovered;
        bool pressed;
        bool isDefault;

        public SimpleButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            AppearanceDisabled = new AppearanceObject();
            AppearanceHovered = new AppearanceObject();
            AppearancePressed = new AppearanceObject();
            ImageOptions = new SimpleButtonImageOptions();
            AllowFocus = true;
            Size = new Size(75, 23);
        }

        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceHovered { get; private set; }
        public AppearanceObject AppearancePressed { get; private set; }
        public SimpleButtonImageOptions ImageOptions { get; private set; }
        public DialogResult DialogResult { get; set; }
        public PaintStyles PaintStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }

        bool allowFocus;
        public bool AllowFocus
        {
            get { return allowFocus; }
            set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); }
        }

        public void NotifyDefault(bool value)
        {
            isDefault = value;
            Invalidate();
        }

        public void PerformClick()
        {
            if (CanSelect || Enabled && Visible)
                OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
                form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hovered = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { pressed = true; if (AllowFocus) Focus(); Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Space || base.IsInputKey(keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && e.KeyCode == Keys.Space)
                PerformClick();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && Focused)
            {
                PerformClick();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            if (Enabled && Visible && IsMnemonic(charCode, Text))
            {
                PerformClick();
                return true;
            }
            return base.ProcessMnemonic(charCode);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            var image = ImageOptions.Image;
            int width = size.Width + 16 + (image == null ? 0 : image.Width + ImageOptions.ImageToTextIndent);
            int height = Math.Max(size.Height, image == null ? 0 : image.Height) + 10;
            return new Size(width, height);
        }

        /// <summary>
        /// Painting is a plain GDI+ fill, border and text, and it takes no skin from LookAndFeel as
        /// DevExpress buttons do.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var appearance = !Enabled ? AppearanceDisabled : pressed ? AppearancePressed : hovered ? AppearanceHovered : Appearance;
            Color back = !appearance.BackColor.IsEmpty ? appearance.BackColor : !Appearance.BackColor.IsEmpty ? Appearance.BackColor : SystemColors.Control;
            if (back == Color.Transparent)
                back = Parent == null ? SystemColors.Control : Parent.BackColor;
            if (!Enabled)
                back = ControlPaint.Light(back);
            else if (pressed)
                back = ControlPaint.Dark(back, 0.05f);
            else if (hovered)
                back = ControlPaint.Light(back, 0.3f);
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (var brush = new SolidBrush(back))
                g.FillRectangle(brush, rect);
            if (PaintStyle != PaintStyles.Light || hovered)
            {
                var borderColor = Appearance.BorderColor.IsEmpty ? ControlPaint.Dark(back, 0.1f) : Appearance.BorderColor;
                using (var pen = new Pen(isDefault || Focused ? ControlPaint.Dark(borderColor) : borderColor))
                    g.DrawRectangle(pen, rect);
            }
            var font = appearance.Options.UseFont ? appearance.Font : Font;
            Color fore = !Enabled ? SystemColors.GrayText : !appearance.ForeColor.IsEmpty ? appearance.ForeColor : !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : back.GetBrightness() < 0.5f ? Color.White : SystemColors.ControlText;
            var content = new Rectangle(4, 2, Width - 8, Height - 4);
            var image = ImageOptions.Image ?? ImageOptions.LargeImage;
            if (image != null)
            {
                var imageRect = LayoutImage(content, image.Size);
                if (Enabled)
                    g.DrawImage(image, imageRect);
                else
                    ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, back);
                content = ExcludeImage(content, imageRect);
            }
            using (var brush = new SolidBrush(fore))
            using (var format = AppearanceHelper.GetStringFormat(appearance.Options.UseTextOptions ? appearance : Appearance, HorzAlignment.Center, VertAlignment.Center))
            {
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                g.DrawString(Text, font, brush, content, format);
            }
            if (Focused && ShowFocusRectangle == DefaultBoolean.True)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -2, -2));
        }

        /// <summary>
        /// Only centred, top-centre, bottom-centre and right placements are honoured. Other
        /// Location values, such as TopLeft, fall back to the left edge centred vertically, while
        /// DevExpress places the image at each listed position.
        /// </summary>
        Rectangle LayoutImage(Rectangle content, Size image)
        {
            var align = ImageOptions.ImageToTextAlignment;
            var location = ImageOptions.Location;
            bool noText = string.IsNullOrEmpty(Text);
            if (noText || location == ImageLocation.MiddleCenter && align == ImageAlignToText.None)
                return new Rectangle(content.X + (content.Width - image.Width) / 2, content.Y + (content.Height - image.Height) / 2, image.Width, image.Height);
            if (align == ImageAlignToText.TopCenter || location == ImageLocation.TopCenter)
                return new Rectangle(content.X + (content.Width - image.Width) / 2, content.Y, image.Width, image.Height);
            if (align == ImageAlignToText.BottomCenter || location == ImageLocation.BottomCenter)
                return new Rectangle(content.X + (content.Width - image.Width) / 2, content.Bottom - image.Height, image.Width, image.Height);
            if (location == ImageLocation.MiddleRight || align == ImageAlignToText.RightCenter)
                return new Rectangle(content.Right - image.Width, content.Y + (content.Height - image.Height) / 2, image.Width, image.Height);
            if (align == ImageAlignToText.LeftCenter)
            {
                var textWidth = TextRenderer.MeasureText(Text, Font).Width;
                int total = image.Width + ImageOptions.ImageToTextIndent + textWidth;
                int x = content.X + Math.Max(0, (content.Width - total) / 2);
                return new Rectangle(x, content.Y + (content.Height - image.Height) / 2, image.Width, image.Height);
            }
            return new Rectangle(content.X, content.Y + (content.Height - image.Height) / 2, image.Width, image.Height);
        }

        Rectangle ExcludeImage(Rectangle content, Rectangle image)
        {
            if (string.IsNullOrEmpty(Text))
                return content;
            int indent = ImageOptions.ImageToTextIndent;
            if (image.Bottom <= content.Y + content.Height / 2 + 1 && image.Width < content.Width / 2 && (ImageOptions.ImageToTextAlignment == ImageAlignToText.TopCenter || ImageOptions.Location == ImageLocation.TopCenter))
                return Rectangle.FromLTRB(content.X, image.Bottom + indent, content.Right, content.Bottom);
            if (ImageOptions.ImageToTextAlignment == ImageAlignToText.BottomCenter || ImageOptions.Location == ImageLocation.BottomCenter)
                return Rectangle.FromLTRB(content.X, content.Y, content.Right, image.Y - indent);
            if (image.X > content.X + content.Width / 2)
                return Rectangle.FromLTRB(content.X, content.Y, image.X - indent, content.Bottom);
            if (ImageOptions.ImageToTextAlignment == ImageAlignToText.LeftCenter)
                return Rectangle.FromLTRB(image.Right + indent, content.Y, content.Right, content.Bottom);
            return Rectangle.FromLTRB(image.Right + indent, content.Y, content.Right, content.Bottom);
        }
    }

    public class CheckButton : SimpleButton
    {
        bool isChecked;

        public int GroupIndex { get; set; } = -1;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (value && GroupIndex >= 0 && Parent != null)
                {
                    foreach (Control sibling in Parent.Controls)
                    {
                        var other = sibling as CheckButton;
                        if (other != null && other != this && other.GroupIndex == GroupIndex)
                            other.Checked = false;
                    }
                }
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!Checked || GroupIndex < 0)
                Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isChecked)
            {
                using (var pen = new Pen(SystemColors.Highlight, 2))
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            }
        }
    }

    public class PanelControl : BaseStyleControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public PanelControl()
        {
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Size = new Size(200, 100);
        }

        public AutoSizeMode AutoSizeMode
        {
            get { return GetAutoSizeMode(); }
            set { SetAutoSizeMode(value); }
        }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; UpdatePadding(); Invalidate(); }
        }

        public bool AutoScroll { get; set; }

        /// <summary>
        /// Every border style other than NoBorder gives the same one-pixel solid line from OnPaint.
        /// DevExpress draws each style, such as Style3D or HotFlat, in its own way.
        /// </summary>
        protected virtual int BorderWidth { get { return BorderStyle == BorderStyles.NoBorder ? 0 : 1; } }

        protected virtual void UpdatePadding()
        {
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var rect = base.DisplayRectangle;
                int border = BorderWidth;
                return Rectangle.FromLTRB(rect.Left + border, rect.Top + border + CaptionHeight, rect.Right - border, rect.Bottom - border);
            }
        }

        protected virtual int CaptionHeight { get { return 0; } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            int right = 0, bottom = 0;
            foreach (Control control in Controls)
            {
                if (!control.Visible)
                    continue;
                right = Math.Max(right, control.Right + control.Margin.Right);
                bottom = Math.Max(bottom, control.Bottom + control.Margin.Bottom);
            }
            return new Size(Math.Max(size.Width, right + Padding.Right + BorderWidth), Math.Max(size.Height, bottom + Padding.Bottom + BorderWidth));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderWidth > 0)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
            CustomHeaderButtons = new BaseButtonCollection();
            CustomHeaderButtons.Changed += (s, e) => Invalidate();
            ShowCaption = true;
        }

        public AppearanceObject AppearanceCaption { get; private set; }
        public BaseButtonCollection CustomHeaderButtons { get; private set; }
        /// <summary>
        /// Only stored. The caption never draws this image, unlike DevExpress.
        /// </summary>
        public CaptionImageOptions CaptionImageOptions { get; } = new CaptionImageOptions();

        bool showCaption;
        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; PerformLayout(); Invalidate(); }
        }

        public event BaseButtonEventHandler CustomButtonClick;
        public event BaseButtonEventHandler CustomButtonChecked;

        protected override int CaptionHeight
        {
            get { return ShowCaption ? CaptionFont.Height + 8 : 0; }
        }

        Font CaptionFont { get { return AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption)
                return;
            var caption = new Rectangle(1, 1, Width - 2, CaptionHeight);
            var back = AppearanceCaption.BackColor.IsEmpty ? SystemColors.ControlLight : AppearanceCaption.BackColor;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, caption);
            var fore = AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor;
            using (var brush = new SolidBrush(fore))
            using (var format = AppearanceHelper.GetStringFormat(AppearanceCaption, HorzAlignment.Near, VertAlignment.Center))
                e.Graphics.DrawString(Text, CaptionFont, brush, Rectangle.Inflate(caption, -4, 0), format);
            int x = caption.Right - 4;
            // Header buttons are drawn as standard push buttons that show only their caption, with
            // no image and no checked look. DevExpress draws them with their images and shows the
            // checked state.
            foreach (var button in VisibleButtons())
            {
                var size = TextRenderer.MeasureText(button.Caption, CaptionFont);
                x -= size.Width + 6;
                button.Bounds = new Rectangle(x, caption.Y + 2, size.Width + 6, caption.Height - 4);
                ControlPaint.DrawButton(e.Graphics, button.Bounds, button.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                TextRenderer.DrawText(e.Graphics, button.Caption, CaptionFont, button.Bounds, button.Enabled ? SystemColors.ControlText : SystemColors.GrayText);
            }
        }

        IEnumerable<GroupBoxButton> VisibleButtons()
        {
            foreach (var item in CustomHeaderButtons)
            {
                var button = item as GroupBoxButton;
                if (button != null && button.Visible)
                    yield return button;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var button in VisibleButtons())
            {
                if (button.Enabled && button.Bounds.Contains(e.Location))
                {
                    RaiseCustomButtonClick(button);
                    return;
                }
            }
        }

        public void RaiseCustomButtonClick(IBaseButton button)
        {
            var args = new BaseButtonEventArgs(button);
            CustomButtonClick?.Invoke(this, args);
            var groupButton = button as GroupBoxButton;
            if (groupButton != null && groupButton.Style == DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton)
            {
                groupButton.Checked = !groupButton.Checked;
                CustomButtonChecked?.Invoke(this, args);
            }
        }
    }

    public class CaptionImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class XtraPanel : Panel
    {
        public new BorderStyles BorderStyle { get; set; }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(this, Appearance);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel()
        {
            ShowCaption = false;
            BorderStyle = BorderStyles.NoBorder;
        }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public class SplitContainerControl : BaseStyleControl, ISupportInitialize
    {
        readonly SplitContainer split;
        readonly SplitGroupPanel panel1;
        readonly SplitGroupPanel panel2;
        int splitterPosition = 100;
        bool horizontal = true;

        public SplitContainerControl()
        {
            split = new SplitContainer { Dock = DockStyle.Fill };
            panel1 = new SplitGroupPanel { Dock = DockStyle.Fill, Name = "Panel1" };
            panel2 = new SplitGroupPanel { Dock = DockStyle.Fill, Name = "Panel2" };
            split.Panel1.Controls.Add(panel1);
            split.Panel2.Controls.Add(panel2);
            split.SplitterMoved += (s, e) =>
            {
                splitterPosition = FixedPanel == SplitFixedPanel.Panel2 ? (horizontal ? split.Width : split.Height) - split.SplitterDistance - split.SplitterWidth : split.SplitterDistance;
                SplitterMoved?.Invoke(this, EventArgs.Empty);
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            };
            Controls.Add(split);
            Size = new Size(400, 200);
        }

        public SplitGroupPanel Panel1 { get { return panel1; } }
        public SplitGroupPanel Panel2 { get { return panel2; } }
        public event EventHandler SplitterMoved;
        public event EventHandler SplitterPositionChanged;

        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return split.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : split.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; }
            set { split.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; ApplyPosition(); }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; ApplyPosition(); }
        }

        public bool IsSplitterFixed
        {
            get { return split.IsSplitterFixed; }
            set { split.IsSplitterFixed = value; }
        }

        void ApplyPosition()
        {
            int length = horizontal ? split.Width : split.Height;
            int distance = FixedPanel == SplitFixedPanel.Panel2 ? length - splitterPosition - split.SplitterWidth : splitterPosition;
            distance = Math.Max(split.Panel1MinSize, Math.Min(distance, length - split.Panel2MinSize - split.SplitterWidth));
            if (distance > 0 && distance != split.SplitterDistance)
            {
                try
                {
                    split.SplitterDistance = distance;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ApplyPosition();
        }

        public void BeginInit() { }
        public void EndInit() { ApplyPosition(); }
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }

        /// <summary>
        /// The icon argument is dropped, whereas DevExpress keeps it as the icon of the box.
        /// </summary>
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        /// <summary>
        /// Stored but never read by Show(XtraMessageBoxArgs), so the first button is always the
        /// default, unlike DevExpress.
        /// </summary>
        public int DefaultButtonIndex { get; set; }
    }

    public static class XtraMessageBox
    {

        public static DialogResult Show(string text) { return Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption) { return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Show(null, text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }

        /// <summary>
        /// Shows the standard WinForms MessageBox rather than the skinned dialog DevExpress uses.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var handler = Showing;
            if (handler != null)
            {
                var args = new XtraMessageShowingArgs(text, caption, buttons, icon);
                handler(null, args);
                if (args.Result.HasValue)
                    return args.Result.Value;
            }
            return owner == null
                ? MessageBox.Show(text ?? string.Empty, caption ?? string.Empty, buttons, icon, defaultButton)
                : MessageBox.Show(owner, text ?? string.Empty, caption ?? string.Empty, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Only the button count picks the box. Two buttons that include Yes give YesNo, any other
        /// pair gives OKCancel, three give YesNoCancel, and any other count gives a lone OK. So a
        /// set such as Abort, Retry, Ignore comes out as YesNoCancel, whereas DevExpress shows
        /// exactly the buttons listed.
        /// </summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var buttons = MessageBoxButtons.OK;
            if (args.Buttons != null && args.Buttons.Length == 2)
                buttons = Array.IndexOf(args.Buttons, DialogResult.Yes) >= 0 ? MessageBoxButtons.YesNo : MessageBoxButtons.OKCancel;
            else if (args.Buttons != null && args.Buttons.Length == 3)
                buttons = MessageBoxButtons.YesNoCancel;
            return Show(args.Owner, args.Text, args.Caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static event EventHandler<XtraMessageShowingArgs> Showing;
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
        }

        public string Text { get; private set; }
        public string Caption { get; private set; }
        public MessageBoxButtons Buttons { get; private set; }
        public MessageBoxIcon Icon { get; private set; }
        public DialogResult? Result { get; set; }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
        string Caption { get; set; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
        object Tag { get; set; }
    }

    public class BaseButtonCollection : System.Collections.ObjectModel.Collection<IBaseButton>
    {
        public event EventHandler Changed;

        public void AddRange(IBaseButton[] buttons)
        {
            foreach (var button in buttons)
                Add(button);
        }

        protected override void InsertItem(int index, IBaseButton item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(IBaseButton button) { Button = button; }
        public IBaseButton Button { get; private set; }
    }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class GroupBoxButton : ButtonPanel.IBaseButton
    {
        public GroupBoxButton() : this(string.Empty) { }

        public GroupBoxButton(string caption)
        {
            Caption = caption;
            UseCaption = true;
            Enabled = true;
            Visible = true;
            ImageOptions = new ButtonImageOptions();
            GroupIndex = -1;
            Width = -1;
        }

        /// <summary>
        /// superTip is dropped here, unlike DevExpress, which keeps it as the button's SuperTip.
        /// </summary>
        public GroupBoxButton(string caption, bool useCaption, ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style,
            string toolTip, int width, bool enabled, DevExpress.Utils.SuperToolTip superTip, bool visible, bool isChecked, bool useImage,
            object tag, int groupIndex)
            : this(caption)
        {
            UseCaption = useCaption;
            ImageOptions = imageOptions ?? new ButtonImageOptions();
            Style = style;
            ToolTip = toolTip;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            Checked = isChecked && style == DevExpress.XtraBars.Docking2010.ButtonStyle.CheckButton;
            UseImage = useImage;
            Tag = tag;
            GroupIndex = groupIndex;
        }

        public string Caption { get; set; }
        public bool UseCaption { get; set; }
        public ButtonImageOptions ImageOptions { get; set; }
        public DevExpress.XtraBars.Docking2010.ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool Checked { get; set; }
        public bool UseImage { get; set; }
        public object Tag { get; set; }
        public int GroupIndex { get; set; }
        internal Rectangle Bounds { get; set; }
    }
}
