// Stands in for the DevExpress WinForms suite (navigation bars of DevExpress.XtraNavBar).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavElement : Component
    {
        string caption = string.Empty;
        bool visible = true;

        public NavElement()
        {
            Appearance = new AppearanceObject();
            AppearanceHotTracked = new AppearanceObject();
            AppearancePressed = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            Name = string.Empty;
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceHotTracked { get; private set; }
        public AppearanceObject AppearancePressed { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public NavElementImageOptions ImageOptions { get; } = new NavElementImageOptions();
        internal NavBarControl NavBar { get; set; }

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        protected void Changed()
        {
            NavBar?.Rebuild();
        }
    }

    public class NavElementImageOptions
    {
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class NavBarItem : NavElement
    {
        bool enabled = true;

        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }

        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }

        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;

        /// <summary>
        /// Here LinkPressed and then LinkClicked both fire together when the link is clicked.
        /// DevExpress raises LinkPressed when the mouse button goes down and LinkClicked once the
        /// click is complete.
        /// </summary>
        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            var args = new NavBarLinkEventArgs(link);
            LinkPressed?.Invoke(this, args);
            LinkClicked?.Invoke(this, args);
            NavBar?.RaiseLinkClicked(args);
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.Visible; } }
        public bool Enabled { get { return Item.Enabled; } }

        public void PerformClick()
        {
            if (Item.Enabled)
                Item.RaiseLinkClicked(this);
        }
    }

    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup owner;

        internal NavLinkCollection(NavBarGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (var link in links)
                Add(link);
        }

        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            item.Group = owner;
            base.InsertItem(index, item);
            owner.NavBar?.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.NavBar?.Rebuild();
        }
    }

    public class NavBarGroup : NavElement
    {
        bool expanded = true;

        public NavBarGroup()
        {
            ItemLinks = new NavLinkCollection(this);
        }

        public NavBarGroup(string caption) : this() { Caption = caption; }

        public NavLinkCollection ItemLinks { get; private set; }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public DefaultBoolean ShowIcons { get; set; }
    }

    public class NavBarElementCollection<T> : Collection<T> where T : NavElement
    {
        readonly NavBarControl owner;

        internal NavBarElementCollection(NavBarControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(T[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            item.NavBar = owner;
            base.InsertItem(index, item);
            owner.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Rebuild();
        }
    }

    public class NavBarGroupCollection : NavBarElementCollection<NavBarGroup>
    {
        internal NavBarGroupCollection(NavBarControl owner) : base(owner) { }
    }

    public class NavBarItemCollection : NavBarElementCollection<NavBarItem>
    {
        internal NavBarItemCollection(NavBarControl owner) : base(owner) { }
    }

    public class NavPaneOptions
    {
        /// <summary>
        /// ExpandedWidth is stored but never read here. In DevExpress it sets the width of the
        /// expanded navigation pane.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        NavBarGroup activeGroup;
        bool rebuildPending;
        int initCount;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            OptionsNavPane = new NavPaneOptions();
            Appearance = new NavBarAppearances();
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; private set; }
        public NavPaneOptions OptionsNavPane { get; private set; }
        public NavBarAppearances Appearance { get; private set; }
        /// <summary>
        /// Only NavigationPane changes anything here: it keeps one open group, chosen by clicking
        /// its header. Every other view kind shows the same expandable list, while DevExpress
        /// paints each kind in its own style.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }

        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarGroupEventHandler ActiveGroupChanged;

        public NavBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value)
                    return;
                activeGroup = value;
                Rebuild();
                ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }

        internal void RaiseLinkClicked(NavBarLinkEventArgs e)
        {
            LinkClicked?.Invoke(this, e);
        }

        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { if (--initCount <= 0) { initCount = 0; Rebuild(); } }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        internal void Rebuild()
        {
            if (initCount > 0 || IsDisposed)
                return;
            if (!IsHandleCreated)
            {
                BuildControls();
                return;
            }
            if (rebuildPending)
                return;
            rebuildPending = true;
            BeginInvoke(new Action(() =>
            {
                rebuildPending = false;
                if (!IsDisposed)
                    BuildControls();
            }));
        }

        /// <summary>
        /// Unlike DevExpress, which draws the bar itself, the bar here is rebuilt from docked Label
        /// child controls: one per visible group header and one per visible link of an open group.
        /// Only SmallImage is shown. The hot-tracked, pressed and disabled appearances, ShowIcons
        /// and the control-level Appearance are never applied.
        /// </summary>
        void BuildControls()
        {
            SuspendLayout();
            var old = new List<Control>();
            foreach (Control control in Controls)
                old.Add(control);
            Controls.Clear();
            foreach (var control in old)
                control.Dispose();
            var built = new List<Control>();
            bool pane = PaintStyleKind == NavBarViewKind.NavigationPane;
            foreach (var group in Groups)
            {
                if (!group.Visible)
                    continue;
                bool open = pane ? group == (activeGroup ?? FirstVisibleGroup()) : group.Expanded;
                var header = new Label
                {
                    Text = group.Caption,
                    Dock = DockStyle.Top,
                    Height = Font.Height + 12,
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = group.Appearance.BackColor.IsEmpty ? SystemColors.ControlLight : group.Appearance.BackColor,
                    ForeColor = group.Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : group.Appearance.ForeColor,
                    Font = group.Appearance.Options.UseFont ? group.Appearance.Font : new Font(Font, FontStyle.Bold),
                    Padding = new Padding(6, 0, 0, 0),
                    Cursor = Cursors.Hand,
                };
                var captured = group;
                header.Click += (s, e) =>
                {
                    if (pane)
                        ActiveGroup = captured;
                    else
                        captured.Expanded = !captured.Expanded;
                };
                built.Add(header);
                if (!open)
                    continue;
                foreach (var link in group.ItemLinks)
                {
                    if (!link.Item.Visible)
                        continue;
                    var appearance = link.Item.Appearance;
                    var label = new Label
                    {
                        Text = link.Item.Caption,
                        Dock = DockStyle.Top,
                        Enabled = link.Item.Enabled,
                        AutoSize = false,
                        Font = appearance.Options.UseFont ? appearance.Font : Font,
                        ForeColor = appearance.ForeColor.IsEmpty ? SystemColors.HotTrack : appearance.ForeColor,
                        Padding = new Padding(14, 2, 2, 2),
                        Image = link.Item.ImageOptions.SmallImage,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Cursor = Cursors.Hand,
                    };
                    label.Height = label.Font.Height + 12;
                    var capturedLink = link;
                    label.Click += (s, e) => capturedLink.PerformClick();
                    built.Add(label);
                }
            }
            for (int i = built.Count - 1; i >= 0; i--)
                Controls.Add(built[i]);
            ResumeLayout(true);
        }

        NavBarGroup FirstVisibleGroup()
        {
            foreach (var group in Groups)
                if (group.Visible)
                    return group;
            return null;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Rebuild();
        }
    }

    public class NavBarAppearances
    {
        public AppearanceObject Background { get; } = new AppearanceObject();
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
}
