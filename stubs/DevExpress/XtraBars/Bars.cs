// Stands in for the DevExpress WinForms suite (bar manager, bars and items of DevExpress.XtraBars, shown as ToolStrips).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarItemImageOptions
    {
        public event EventHandler Changed;
        Image image, largeImage;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowGlyphSkinning { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
    }

    public abstract class BarItem : Component
    {
        string caption;
        bool enabled = true;
        BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        protected BarItem() { ImageOptions.Changed += (s, e) => Update(); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Caption { get { return caption; } set { caption = value; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public IEnumerable<BarItemLink> Links { get { return Views.Select(v => v.Tag as BarItemLink).Where(l => l != null); } }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        public void PerformClick() { OnClick(null); }

        internal virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        internal void RaiseDoubleClick(BarItemLink link) { ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        internal virtual ToolStripItem CreateView(bool beginGroup)
        {
            var link = new BarItemLink(this) { BeginGroup = beginGroup };
            var view = CreateToolStripItem();
            view.Tag = link;
            view.Click += (s, e) => OnClick(link);
            view.DoubleClickEnabled = true;
            view.DoubleClick += (s, e) => RaiseDoubleClick(link);
            Views.Add(view);
            UpdateView(view);
            return view;
        }

        protected virtual ToolStripItem CreateToolStripItem() { return new ToolStripButton(); }

        protected void Update() { foreach (var v in Views) UpdateView(v); }

        protected virtual void UpdateView(ToolStripItem v)
        {
            v.Text = Caption;
            v.ToolTipText = Hint;
            v.Enabled = Enabled;
            v.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            v.Image = PaintStyle == BarItemPaintStyle.Caption ? null : ImageOptions.Image;
            // Only ImageOptions.Image is ever shown. ImageIndex, LargeImage and SvgImage are never
            // drawn in this stub, whereas DevExpress shows images taken from the manager's image
            // lists and SVG images.
            v.DisplayStyle = v.Image == null ? ToolStripItemDisplayStyle.Text : PaintStyle == BarItemPaintStyle.Standard && !(this is BarStaticItem) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            // Only the Normal appearance is applied. Hovered, Pressed and Disabled are ignored
            // here, unlike DevExpress, which uses them for those item states.
            if (ItemAppearance.Normal.Options.UseFont)
                v.Font = ItemAppearance.Normal.Font;
            if (ItemAppearance.Normal.Options.UseForeColor)
                v.ForeColor = ItemAppearance.Normal.ForeColor;
            if (ItemAppearance.Normal.Options.UseBackColor)
                v.BackColor = ItemAppearance.Normal.BackColor;
            v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool down;
        public BarButtonStyle ButtonStyle { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
        public bool Down { get { return down; } set { if (down == value) return; down = value; Update(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler CheckedChanged;

        protected override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b)
                b.Checked = down;
        }

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown || this is BarCheckItem)
                Down = !Down || (GroupIndex != 0 && !AllowAllUp);
            base.OnClick(link);
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public bool Checked { get { return Down; } set { Down = value; } }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
    }

    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public class BarStaticItem : BarItem
    {
        public bool AutoSize { get; set; } = true;
        public int Width { get; set; }
        public StringAlignment TextAlignment { get; set; }
        protected override ToolStripItem CreateToolStripItem() { return new ToolStripLabel(); }
    }

    public class BarHeaderItem : BarStaticItem
    {
        public MultiColumn MultiColumn { get; set; }
    }

    public enum MultiColumn { Default, True, False }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        protected override ToolStripItem CreateToolStripItem()
        {
            var b = new ToolStripDropDownButton();
            foreach (var l in LinksPersistInfo)
                b.DropDownItems.Add(l.Item.CreateView(l.BeginGroup));
            return b;
        }
    }

    public class BarItems : Collection<BarItem>
    {
        readonly BarManager manager;
        public BarItems(BarManager manager) { this.manager = manager; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); item.Manager = manager; }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool AllowDelete { get; set; }
    }

    public class Bar : Component
    {
        public Bar() { }
        public Bar(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public event EventHandler DockChanged;
        internal void RaiseDockChanged() { DockChanged?.Invoke(this, EventArgs.Empty); }
        public bool Visible { get; set; } = true;
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        /// <summary>
        /// A new list of new links is built on every read. Editing it does not change the bar, and
        /// its links are not those in BarItem.Links, unlike DevExpress, whose ItemLinks is the
        /// bar's live collection.
        /// </summary>
        public List<BarItemLink> ItemLinks { get { return LinksPersistInfo.Select(l => new BarItemLink(l.Item) { BeginGroup = l.BeginGroup }).ToList(); } }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        internal ToolStrip Strip { get; set; }

        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); Manager?.Rebuild(); }

        internal ToolStrip CreateStrip()
        {
            var strip = DockStyle == BarDockStyle.Bottom ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            strip.Dock = System.Windows.Forms.DockStyle.Top;
            // Of OptionsBar, only MultiLine is read. The other options have no effect in this
            // stub.
            strip.CanOverflow = !OptionsBar.MultiLine;
            if (OptionsBar.MultiLine)
                strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            if (ItemAppearance.Normal.Options.UseFont)
                strip.Font = ItemAppearance.Normal.Font;
            if (ItemAppearance.Normal.Options.UseBackColor)
                strip.BackColor = ItemAppearance.Normal.BackColor;
            foreach (var l in LinksPersistInfo)
            {
                if (l.BeginGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(l.Item.CreateView(l.BeginGroup));
            }
            Strip = strip;
            return strip;
        }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        public Bars(BarManager manager) { this.manager = manager; }
        public Bar this[string barName] { get { return this.FirstOrDefault(b => b.BarName == barName); } }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); item.Manager = manager; }
    }

    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
    }

    public class BarManager : Component, ISupportInitialize
    {
        int init;
        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; Rebuild(); } }
        public void BeginUpdate() { init++; }
        public void EndUpdate() { EndInit(); }
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        /// <summary>
        /// Changes to a bar's Visible, DockStyle or options show only after the next Rebuild, which
        /// runs from EndInit, EndUpdate or Bar.AddItem. DevExpress updates the bars at once.
        /// </summary>
        internal void Rebuild()
        {
            if (init > 0)
                return;
            foreach (var item in Items)
                item.Views.Clear();
            foreach (var dc in DockControls)
                dc.Controls.Clear();
            // DockCol and DockRow are ignored, so strips are placed in collection order, unlike
            // DevExpress.
            foreach (var bar in Bars.Where(b => b.Visible))
            {
                var style = bar.DockStyle == BarDockStyle.None ? BarDockStyle.Top : bar.DockStyle;
                var dock = DockControls.FirstOrDefault(d => d.Dock == (style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top));
                var strip = bar.CreateStrip();
                if (dock != null)
                {
                    dock.Controls.Add(strip);
                    strip.BringToFront();
                    // DockChanged fires on every rebuild for each bar placed in a dock control,
                    // even when its dock did not change.
                    bar.RaiseDockChanged();
                }
                else if (Form != null)
                {
                    strip.Dock = style == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                    Form.Controls.Add(strip);
                }
            }
        }
    }

    public class PopupMenu : Component
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public string Name { get; set; }
        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }

        public void ShowPopup(Point screenPosition)
        {
            var strip = new ContextMenuStrip();
            foreach (var l in LinksPersistInfo)
            {
                if (l.BeginGroup && strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(l.Item.CreateView(l.BeginGroup));
            }
            strip.Closed += (s, e) => { foreach (ToolStripItem i in strip.Items) foreach (var l in LinksPersistInfo) l.Item.Views.Remove(i); };
            strip.Show(screenPosition);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }
}
