// Stands in for the DevExpress WinForms suite (navigation frame and alert windows of DevExpress.XtraBars).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; private set; }
        public NavigationPageBase Page { get; private set; }
    }

    public class SelectedPageChangingEventArgs : CancelEventArgs
    {
        public SelectedPageChangingEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; private set; }
        public NavigationPageBase Page { get; private set; }
    }

    public class NavigationPageBase : Panel
    {
        bool pageVisible = true;
        public string Caption { get; set; }
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; } }
    }

    public class NavigationPage : NavigationPageBase
    {
        public NavigationPage() { Dock = DockStyle.Fill; }
    }

    public class NavigationPageCollection : Collection<NavigationPageBase>
    {
        readonly NavigationFrame owner;
        public NavigationPageCollection(NavigationFrame owner) { this.owner = owner; }
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, NavigationPageBase item) { base.InsertItem(index, item); if (!owner.Controls.Contains(item)) owner.Controls.Add(item); item.Visible = owner.SelectedPage == item; }
    }

    public class NavigationFrame : Panel, ISupportInitialize
    {
        NavigationPageBase selected;
        public NavigationFrame() { Pages = new NavigationPageCollection(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public NavigationPageCollection Pages { get; private set; }
        /// <summary>
        /// No transition animation is played. Pages switch at once whatever this is set to.
        /// </summary>
        public DefaultBoolean AllowTransitionAnimation { get; set; }
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public event SelectedPageChangingEventHandler SelectedPageChanging;
        public int SelectedPageIndex { get { return Pages.IndexOf(selected); } set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; } }

        public NavigationPageBase SelectedPage
        {
            get { return selected; }
            set
            {
                if (selected == value)
                    return;
                var old = selected;
                if (old != null && SelectedPageChanging != null)
                {
                    var e = new SelectedPageChangingEventArgs(old, value);
                    SelectedPageChanging(this, e);
                    if (e.Cancel)
                        return;
                }
                selected = value;
                foreach (var p in Pages)
                    p.Visible = p == value;
                value?.BringToFront();
                if (old != null)
                    SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        public bool SelectNextPage() { return Move(1); }
        public bool SelectPrevPage() { return Move(-1); }

        bool Move(int delta)
        {
            // PageVisible is read only here. Setting it false does not hide a page or stop its
            // direct selection in this stub.
            var visible = Pages.Where(p => p.PageVisible).ToList();
            int i = visible.IndexOf(selected) + delta;
            if (i < 0 || i >= visible.Count)
                return false;
            SelectedPage = visible[i];
            return SelectedPage == visible[i];
        }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormDisplaySpeed { Slow, Moderate, Fast, Fastest }
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) : this(caption, text, null) { }
        public AlertInfo(string caption, string text, Image image) { Caption = caption; Text = text; Image = image; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public string HotTrackedText { get; set; }
        public object Tag { get; set; }
    }

    public class AlertButton
    {
        public AlertButton() { }
        public AlertButton(Image image) { Image = image; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class AlertButtonCollection : Collection<AlertButton>
    {
        public void AddRange(AlertButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    public class AlertHtmlTemplateCollection : Collection<DevExpress.Utils.Html.HtmlTemplate>
    {
        public void AddRange(DevExpress.Utils.Html.HtmlTemplate[] templates) { foreach (var t in templates) Add(t); }
    }

    public class AlertHtmlPopup
    {
        internal Form Form;
        internal AlertHtmlPopup(AlertInfo info) { AlertInfo = info; }
        public AlertInfo AlertInfo { get; private set; }
        public bool Pinned { get; set; }
        public DevExpress.Utils.Html.HtmlTemplate HtmlTemplate { get; } = new DevExpress.Utils.Html.HtmlTemplate();
        public void Close() { Form?.Close(); }
    }

    public class AlertFormEventArgs : EventArgs
    {
        internal AlertFormEventArgs(AlertHtmlPopup popup) { HtmlPopup = popup; }
        public AlertHtmlPopup HtmlPopup { get; private set; }
        public AlertInfo Info { get { return HtmlPopup.AlertInfo; } }
        public bool Cancel { get; set; }
    }

    public class AlertHtmlElementMouseEventArgs : EventArgs
    {
        readonly string[] parents;
        /// <summary>
        /// RaiseElementClick passes no parents, so ParentHasId is always false in this stub.
        /// </summary>
        internal AlertHtmlElementMouseEventArgs(AlertHtmlPopup popup, string elementId, params string[] parents) { HtmlPopup = popup; ElementId = elementId; this.parents = parents; }
        public AlertHtmlPopup HtmlPopup { get; private set; }
        public string ElementId { get; private set; }
        public bool ParentHasId(string id) { return parents.Contains(id); }
    }

    public class AlertControl : Component
    {
        readonly List<AlertHtmlPopup> popups = new List<AlertHtmlPopup>();
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public int FormMaxCount { get; set; }
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public object HtmlImages { get; set; }
        public AlertHtmlTemplateCollection HtmlTemplates { get; } = new AlertHtmlTemplateCollection();
        public IEnumerable<AlertHtmlPopup> HtmlPopupList { get { return popups.ToList(); } }
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
        public event EventHandler<AlertFormEventArgs> BeforeFormShow;
        public event EventHandler<AlertHtmlElementMouseEventArgs> HtmlElementMouseClick;
        public event EventHandler<AlertFormEventArgs> FormClosing;
        public event EventHandler<AlertFormEventArgs> AlertClick;

        public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
        public void Show(Form owner, string caption, string text, Image image) { Show(owner, new AlertInfo(caption, text, image)); }

        public void Show(Form owner, AlertInfo info)
        {
            var popup = new AlertHtmlPopup(info);
            // Only the first template is copied, and it is never rendered. The window below shows
            // plain labels, unlike DevExpress, which draws the HTML template.
            if (HtmlTemplates.Count > 0)
                popup.HtmlTemplate.Assign(HtmlTemplates[0]);
            var e = new AlertFormEventArgs(popup);
            BeforeFormShow?.Invoke(this, e);
            if (e.Cancel)
                return;
            // FormDisplaySpeed, FormShowingEffect, FormMaxCount, Buttons and the pin and close
            // button options are not read. No pin button exists here, so Pinned changes only from
            // code.
            var form = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(320, 96), BackColor = SystemColors.Info };
            var caption = new Label { Text = info.Caption, Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Padding = new Padding(6, 4, 24, 0) };
            var text = new Label { Text = info.Text, Dock = DockStyle.Fill, Padding = new Padding(6, 2, 6, 6) };
            var close = new Button { Text = "x", FlatStyle = FlatStyle.Flat, Size = new Size(22, 22), Location = new Point(296, 2), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            form.Controls.Add(text);
            form.Controls.Add(caption);
            form.Controls.Add(close);
            close.BringToFront();
            close.Click += (s, a) => RaiseElementClick(popup, "closeButton");
            EventHandler click = (s, a) => { AlertClick?.Invoke(this, new AlertFormEventArgs(popup)); RaiseElementClick(popup, string.Empty); };
            text.Click += click;
            caption.Click += click;
            var area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            int offset = popups.Count * (form.Height + 4);
            int x = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? area.Left + 8 : area.Right - form.Width - 8;
            int y = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? area.Top + 8 + offset : area.Bottom - form.Height - 8 - offset;
            form.Location = new Point(x, y);
            popup.Form = form;
            popups.Add(popup);
            var timer = new Timer { Interval = Math.Max(100, AutoFormDelay) };
            timer.Tick += (s, a) => { if (!popup.Pinned) form.Close(); };
            // FormClosing is raised after the window has closed, so its Cancel is never read.
            form.FormClosed += (s, a) => { timer.Dispose(); popups.Remove(popup); FormClosing?.Invoke(this, new AlertFormEventArgs(popup)); };
            form.Show(owner);
            timer.Start();
        }

        void RaiseElementClick(AlertHtmlPopup popup, string id)
        {
            if (HtmlElementMouseClick != null)
                HtmlElementMouseClick(this, new AlertHtmlElementMouseEventArgs(popup, id));
            else if (id == "closeButton")
                popup.Close();
        }
    }
}
