// Stands in for the DevExpress WinForms suite (tab controls of DevExpress.XtraTab).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : Panel
    {
        bool pageVisible = true;
        bool pageEnabled = true;

        public XtraTabPage()
        {
            Appearance = new PageAppearance();
            Visible = false;
        }

        public PageAppearance Appearance { get; private set; }
        public string Tooltip { get; set; }
        /// <summary>
        /// Tooltip, ImageOptions and AllowTouchScroll are only stored, so a header never shows its
        /// image or a hint. DevExpress paints the page image beside the caption and shows the
        /// tooltip when the header is hovered.
        /// </summary>
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        public bool AllowTouchScroll { get; set; }
        public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }

        public bool PageVisible
        {
            get { return pageVisible; }
            set { pageVisible = value; TabControl?.OnPageVisibilityChanged(this); }
        }

        public bool PageEnabled
        {
            get { return pageEnabled; }
            set { pageEnabled = value; TabControl?.Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TabControl?.Invalidate();
        }
    }

    public class XtraTabPageImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages)
                Add(page);
        }

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage { Text = text };
            Add(page);
            return page;
        }

        public XtraTabPage this[string name]
        {
            get
            {
                foreach (var page in this)
                    if (page.Name == name)
                        return page;
                return null;
            }
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            owner.OnPageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var page = this[index];
            base.RemoveItem(index);
            owner.OnPageRemoved(page);
        }

        protected override void ClearItems()
        {
            var pages = new XtraTabPage[Count];
            CopyTo(pages, 0);
            base.ClearItems();
            foreach (var page in pages)
                owner.OnPageRemoved(page);
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabControl : Control, ISupportInitialize
    {
        XtraTabPage selected;
        XtraTabPage hot;
        DefaultBoolean showTabHeader;
        TabHeaderLocation headerLocation;

        public XtraTabControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ContainerControl, true);
            TabPages = new XtraTabPageCollection(this);
            AppearancePage = new PageAppearance();
            Appearance = new AppearanceObject();
            Size = new Size(300, 300);
        }

        public XtraTabPageCollection TabPages { get; private set; }
        public PageAppearance AppearancePage { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        /// <summary>
        /// HeaderOrientation and MultiLine are kept, but nothing reads them, so headers always sit
        /// in one row with horizontal text. In DevExpress, MultiLine set to True wraps headers that
        /// do not fit into more rows, and HeaderOrientation can turn captions vertical.
        /// </summary>
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public DefaultBoolean MultiLine { get; set; }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set { showTabHeader = value; PerformLayout(); Invalidate(); }
        }

        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set { headerLocation = value; PerformLayout(); Invalidate(); }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set { Select(value); }
        }

        bool HeaderShown { get { return showTabHeader != DefaultBoolean.False; } }
        bool Vertical { get { return headerLocation == TabHeaderLocation.Left || headerLocation == TabHeaderLocation.Right; } }

        Font HeaderFont(XtraTabPage page)
        {
            if (page == selected && AppearancePage.HeaderActive.Options.UseFont)
                return AppearancePage.HeaderActive.Font;
            return AppearancePage.Header.Options.UseFont ? AppearancePage.Header.Font : Font;
        }

        int HeaderThickness
        {
            get
            {
                if (!HeaderShown)
                    return 0;
                if (!Vertical)
                    return HeaderFont(null).Height + 10;
                int width = 40;
                foreach (var page in TabPages)
                    if (page.PageVisible)
                        width = Math.Max(width, TextRenderer.MeasureText(page.Text ?? string.Empty, HeaderFont(page)).Width + 20);
                return width;
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                var rect = ClientRectangle;
                int h = HeaderThickness;
                switch (headerLocation)
                {
                    case TabHeaderLocation.Left: return Rectangle.FromLTRB(rect.Left + h, rect.Top, rect.Right, rect.Bottom);
                    case TabHeaderLocation.Right: return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right - h, rect.Bottom);
                    case TabHeaderLocation.Bottom: return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom - h);
                    default: return Rectangle.FromLTRB(rect.Left, rect.Top + h, rect.Right, rect.Bottom);
                }
            }
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = page == selected;
            Controls.Add(page);
            if (selected == null && page.PageVisible)
                Select(page);
            Invalidate();
        }

        internal void OnPageRemoved(XtraTabPage page)
        {
            Controls.Remove(page);
            if (page == selected)
            {
                selected = null;
                Select(FirstVisible());
            }
            Invalidate();
        }

        internal void OnPageVisibilityChanged(XtraTabPage page)
        {
            if (!page.PageVisible && page == selected)
                Select(FirstVisible());
            else if (page.PageVisible && selected == null)
                Select(page);
            PerformLayout();
            Invalidate();
        }

        XtraTabPage FirstVisible()
        {
            foreach (var page in TabPages)
                if (page.PageVisible)
                    return page;
            return null;
        }

        void Select(XtraTabPage page)
        {
            if (page == selected)
                return;
            var previous = selected;
            var changing = new TabPageChangingEventArgs(previous, page);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel)
                return;
            selected = page;
            foreach (var tab in TabPages)
                tab.Visible = tab == selected;
            selected?.BringToFront();
            Invalidate();
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
        }

        Rectangle[] HeaderBounds()
        {
            var bounds = new Rectangle[TabPages.Count];
            if (!HeaderShown)
                return bounds;
            int thickness = HeaderThickness;
            int offset = 2;
            int visibleCount = 0;
            foreach (var page in TabPages)
                if (page.PageVisible)
                    visibleCount++;
            for (int i = 0; i < TabPages.Count; i++)
            {
                var page = TabPages[i];
                if (!page.PageVisible)
                    continue;
                if (Vertical)
                {
                    int h = HeaderFont(page).Height + 12;
                    int x = headerLocation == TabHeaderLocation.Left ? 0 : Width - thickness;
                    bounds[i] = new Rectangle(x, offset, thickness, h);
                    offset += h;
                }
                else
                {
                    // Headers that run past the control's width are simply cut off, since no
                    // scroll buttons are ever added. DevExpress shows header buttons to scroll
                    // through headers that do not fit.
                    int w = HeaderAutoFill == DefaultBoolean.True && visibleCount > 0 ? (Width - 4) / visibleCount : TextRenderer.MeasureText(page.Text ?? string.Empty, HeaderFont(page)).Width + 20;
                    int y = headerLocation == TabHeaderLocation.Bottom ? Height - thickness : 0;
                    bounds[i] = new Rectangle(offset, y, w, thickness);
                    offset += w;
                }
            }
            return bounds;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var bounds = HeaderBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                if (bounds[i].Contains(e.Location) && TabPages[i].PageEnabled)
                {
                    Select(TabPages[i]);
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var bounds = HeaderBounds();
            XtraTabPage page = null;
            for (int i = 0; i < bounds.Length; i++)
                if (bounds[i].Contains(e.Location))
                    page = TabPages[i];
            if (page != hot)
            {
                hot = page;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = null;
            Invalidate();
        }

        /// <summary>
        /// Headers are drawn as flat rectangles in system colors, and only the appearances'
        /// BackColor, ForeColor and header Font are used. DevExpress paints headers and the page
        /// border through the active skin.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HeaderShown)
                return;
            var bounds = HeaderBounds();
            for (int i = 0; i < bounds.Length; i++)
            {
                var page = TabPages[i];
                if (!page.PageVisible)
                    continue;
                var appearance = !page.PageEnabled ? AppearancePage.HeaderDisabled : page == selected ? AppearancePage.HeaderActive : page == hot ? AppearancePage.HeaderHotTracked : AppearancePage.Header;
                Color back = !appearance.BackColor.IsEmpty ? appearance.BackColor : page == selected ? SystemColors.Window : page == hot ? SystemColors.ControlLight : SystemColors.Control;
                using (var brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, bounds[i]);
                ControlPaint.DrawBorder(e.Graphics, bounds[i], SystemColors.ControlDark, ButtonBorderStyle.Solid);
                Color fore = !page.PageEnabled ? SystemColors.GrayText : !appearance.ForeColor.IsEmpty ? appearance.ForeColor : ForeColor;
                TextRenderer.DrawText(e.Graphics, page.Text, HeaderFont(page), bounds[i], fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        public void LayoutChanged()
        {
            PerformLayout();
            Invalidate();
        }

        /// <summary>
        /// Both do nothing here, so each property set during designer initialization lays out and
        /// repaints at once. DevExpress holds that work back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
