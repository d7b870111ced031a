// Stands in for the DevExpress WinForms suite (tile menus of DevExpress.XtraEditors).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemImageScaleMode { Default, NoScale, Squeeze, Stretch, ZoomInside, ZoomOutside, StretchHorizontal, StretchVertical }
    public enum TileControlScrollMode { Default, None, ScrollBar, ScrollButtons }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class TileItemElementImageOptions
    {
        public Image Image { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public Size ImageSize { get; set; }
    }

    public class TileItemElement
    {
        public TileItemElement()
        {
            Appearance = new TileItemAppearances();
            ImageOptions = new TileItemElementImageOptions();
            Text = string.Empty;
        }

        public string Text { get; set; }
        public TileItemAppearances Appearance { get; private set; }
        public TileItemElementImageOptions ImageOptions { get; private set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public int Height { get; set; }
        public int Width { get; set; }
    }

    public class TileItemElementCollection : Collection<TileItemElement>
    {
        internal TileItem Owner { get; set; }

        protected override void InsertItem(int index, TileItemElement item)
        {
            base.InsertItem(index, item);
            Owner?.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Owner?.Changed();
        }
    }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; private set; }
    }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItem : Component
    {
        TileItemSize itemSize;
        bool visible = true;
        bool enabled = true;

        public TileItem()
        {
            Elements = new TileItemElementCollection { Owner = this };
            AppearanceItem = new TileItemAppearances();
            Name = string.Empty;
        }

        public TileItemElementCollection Elements { get; private set; }
        public TileItemAppearances AppearanceItem { get; private set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public TileGroup Group { get; internal set; }
        public TileControl Control { get { return Group == null ? null : Group.Control; } }
        internal Rectangle Bounds { get; set; }

        public TileItemSize ItemSize { get { return itemSize; } set { itemSize = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }

        public string Text
        {
            get { return Elements.Count == 0 ? string.Empty : Elements[0].Text; }
            set
            {
                if (Elements.Count == 0)
                    Elements.Add(new TileItemElement());
                Elements[0].Text = value;
                Changed();
            }
        }

        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler ItemDoubleClick;

        internal void Changed()
        {
            Control?.Relayout();
        }

        public void PerformItemClick()
        {
            if (!Enabled)
                return;
            var args = new TileItemEventArgs(this);
            ItemClick?.Invoke(this, args);
            Control?.RaiseItemClick(args);
        }

        internal void PerformItemDoubleClick()
        {
            var args = new TileItemEventArgs(this);
            ItemDoubleClick?.Invoke(this, args);
            Control?.RaiseItemDoubleClick(args);
        }
    }

    public class TileItemCollection : Collection<TileItem>
    {
        readonly TileGroup owner;

        internal TileItemCollection(TileGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(TileItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, TileItem item)
        {
            item.Group = owner;
            base.InsertItem(index, item);
            owner.Control?.Relayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Group = null;
            base.RemoveItem(index);
            owner.Control?.Relayout();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.Group = null;
            base.ClearItems();
            owner.Control?.Relayout();
        }
    }

    public class TileGroup : Component
    {
        public TileGroup()
        {
            Items = new TileItemCollection(this);
            Name = string.Empty;
            Text = string.Empty;
        }

        public TileItemCollection Items { get; private set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public TileControl Control { get; internal set; }
    }

    public class TileGroupCollection : Collection<TileGroup>
    {
        readonly TileControl owner;

        internal TileGroupCollection(TileControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(TileGroup[] groups)
        {
            foreach (var group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, TileGroup item)
        {
            item.Control = owner;
            base.InsertItem(index, item);
            owner.Relayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Control = null;
            base.RemoveItem(index);
            owner.Relayout();
        }

        protected override void ClearItems()
        {
            foreach (var group in this)
                group.Control = null;
            base.ClearItems();
            owner.Relayout();
        }
    }

    public class TileControlAdaptiveLayoutOptions
    {
        public Size ItemMinSize { get; set; }
    }

    public class TileControl : Panel
    {
        static readonly Color DefaultTileColor = Color.FromArgb(0, 114, 198);
        TileItem hovered;
        TileItem pressed;
        int itemSize = 120;
        Orientation orientation = Orientation.Horizontal;
        TileControlScrollMode scrollMode;

        public TileControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
            Groups = new TileGroupCollection(this);
            AppearanceItem = new TileItemAppearances();
            AppearanceText = new AppearanceObject();
            OptionsAdaptiveLayout = new TileControlAdaptiveLayoutOptions();
            ItemPadding = new Padding(8);
            IndentBetweenGroups = 56;
            Padding = new Padding(18);
            AutoScroll = true;
        }

        public TileGroupCollection Groups { get; private set; }
        public TileItemAppearances AppearanceItem { get; private set; }
        public AppearanceObject AppearanceText { get; private set; }
        public TileControlAdaptiveLayoutOptions OptionsAdaptiveLayout { get; private set; }
        public Padding ItemPadding { get; set; }
        public int IndentBetweenGroups { get; set; }
        /// <summary>
        /// Both drag flags are only stored here, and no mouse handler ever moves a tile.
        /// DevExpress's TileControl lets users drag tiles when AllowDrag is set.
        /// </summary>
        public bool AllowDrag { get; set; }
        public bool AllowDragTilesBetweenGroups { get; set; }
        public bool EnableItemDoubleClickEvent { get; set; }
        public bool ShowGroupText { get; set; }
        public bool ShowText { get; set; }
        public int MaxId { get; set; }
        public Color SelectionColor { get; set; }
        /// <summary>
        /// Position is a plain stored value in this stub and never scrolls the control. In
        /// DevExpress's TileControl it reads and sets the scroll position.
        /// </summary>
        public int Position { get; set; }
        public TileItem SelectedItem { get; set; }

        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler ItemDoubleClick;

        public int ItemSize
        {
            get { return itemSize; }
            set { itemSize = Math.Max(20, value); Relayout(); }
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; Relayout(); }
        }

        public TileControlScrollMode ScrollMode
        {
            get { return scrollMode; }
            // Every mode except None turns on the panel's ordinary scroll bars, so ScrollButtons
            // still shows bars here. DevExpress's TileControl shows scroll buttons instead for
            // that mode.
            set { scrollMode = value; AutoScroll = value != TileControlScrollMode.None; Relayout(); }
        }

        internal void RaiseItemClick(TileItemEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        internal void RaiseItemDoubleClick(TileItemEventArgs e)
        {
            ItemDoubleClick?.Invoke(this, e);
        }

        internal void Relayout()
        {
            if (IsDisposed)
                return;
            LayoutTiles();
            Invalidate();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayoutTiles();
        }

        static Size Span(TileItemSize size)
        {
            switch (size)
            {
                case TileItemSize.Wide:
                    return new Size(2, 1);
                case TileItemSize.Large:
                    return new Size(2, 2);
                default:
                    return new Size(1, 1);
            }
        }

        void LayoutTiles()
        {
            const int gap = 8;
            int cell = itemSize + gap;
            bool horizontal = orientation == Orientation.Horizontal;
            int textHeight = ShowText && !string.IsNullOrEmpty(Text) ? Font.Height + 8 : 0;
            int groupTextHeight = ShowGroupText ? Font.Height + 6 : 0;
            int availableCross = horizontal ? ClientSize.Height - Padding.Vertical - textHeight - groupTextHeight : ClientSize.Width - Padding.Horizontal;
            int crossCells = Math.Max(horizontal ? 1 : 2, (availableCross + gap) / cell);
            int offset = 0;
            int extentMain = 0;
            foreach (var group in Groups)
            {
                if (!group.Visible)
                    continue;
                var used = new List<bool[]>();
                int groupMain = 0;
                foreach (var item in group.Items)
                {
                    if (!item.Visible)
                    {
                        item.Bounds = Rectangle.Empty;
                        continue;
                    }
                    var span = Span(item.ItemSize);
                    int spanMain = horizontal ? span.Width : span.Height;
                    int spanCross = Math.Min(crossCells, horizontal ? span.Height : span.Width);
                    int main = 0, cross = 0;
                    for (bool found = false; !found; )
                    {
                        for (main = 0; !found; main++)
                        {
                            int block = horizontal ? main / 2 * 2 : main;
                            for (cross = 0; cross + spanCross <= crossCells && !found; cross++)
                            {
                                for (int inBlock = 0; inBlock < (horizontal ? 2 : 1) && !found; inBlock++)
                                {
                                    int m = horizontal ? block + inBlock : main;
                                    if (horizontal && inBlock + spanMain > 2)
                                        continue;
                                    if (Free(used, m, cross, spanMain, spanCross, crossCells))
                                    {
                                        found = true;
                                        main = m;
                                    }
                                }
                                if (found)
                                    break;
                            }
                            if (found)
                                break;
                        }
                    }
                    Mark(used, main, cross, spanMain, spanCross, crossCells);
                    groupMain = Math.Max(groupMain, main + spanMain);
                    int x, y, w, h;
                    if (horizontal)
                    {
                        x = Padding.Left + offset + main * cell;
                        y = Padding.Top + textHeight + groupTextHeight + cross * cell;
                        w = spanMain * cell - gap;
                        h = spanCross * cell - gap;
                    }
                    else
                    {
                        x = Padding.Left + cross * cell;
                        y = Padding.Top + textHeight + offset + main * cell;
                        w = spanCross * cell - gap;
                        h = spanMain * cell - gap;
                    }
                    // A Small tile takes a whole cell and is drawn in its top-left quarter, so the
                    // next Small tile goes into the next free cell. With ItemSize 120 it is (120 -
                    // 8) / 2 = 56 pixels square. DevExpress's TileControl fits four Small tiles
                    // into the space of one Medium tile.
                    if (item.ItemSize == TileItemSize.Small)
                    {
                        w = (w - gap) / 2;
                        h = (h - gap) / 2;
                    }
                    item.Bounds = new Rectangle(x, y, w, h);
                }
                offset += groupMain * cell + IndentBetweenGroups;
                extentMain = offset;
            }
            if (AutoScroll)
                AutoScrollMinSize = horizontal ? new Size(extentMain + Padding.Horizontal, 0) : new Size(0, extentMain + Padding.Vertical);
        }

        static bool Free(List<bool[]> used, int main, int cross, int spanMain, int spanCross, int crossCells)
        {
            for (int m = main; m < main + spanMain; m++)
            {
                if (m >= used.Count)
                    continue;
                for (int c = cross; c < cross + spanCross; c++)
                    if (used[m][c])
                        return false;
            }
            return true;
        }

        static void Mark(List<bool[]> used, int main, int cross, int spanMain, int spanCross, int crossCells)
        {
            while (used.Count < main + spanMain)
                used.Add(new bool[crossCells]);
            for (int m = main; m < main + spanMain; m++)
                for (int c = cross; c < cross + spanCross; c++)
                    used[m][c] = true;
        }

        TileItem HitTest(Point location)
        {
            var point = new Point(location.X - AutoScrollPosition.X, location.Y - AutoScrollPosition.Y);
            foreach (var group in Groups)
                foreach (var item in group.Items)
                    if (item.Visible && item.Bounds.Contains(point))
                        return item;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var item = HitTest(e.Location);
            if (item != hovered)
            {
                hovered = item;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = null;
            pressed = null;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                pressed = HitTest(e.Location);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var item = HitTest(e.Location);
            bool click = e.Button == MouseButtons.Left && item != null && item == pressed;
            pressed = null;
            Invalidate();
            if (click)
            {
                // Every left click on a tile makes it the SelectedItem. DevExpress's TileControl
                // changes the selection on click only when AllowSelectedItem is set, and this stub
                // has no such property.
                SelectedItem = item;
                item.PerformItemClick();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var item = HitTest(e.Location);
            if (item != null && EnableItemDoubleClickEvent)
                item.PerformItemDoubleClick();
        }

        static AppearanceObject Pick(AppearanceObject state, AppearanceObject normal, Func<AppearanceObject, bool> has)
        {
            return has(state) ? state : normal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            if (ShowText && !string.IsNullOrEmpty(Text))
            {
                var font = AppearanceText.Options.UseFont ? AppearanceText.Font : Font;
                using (var brush = new SolidBrush(AppearanceText.ForeColor.IsEmpty ? ForeColor : AppearanceText.ForeColor))
                    g.DrawString(Text, font, brush, Padding.Left, 4);
            }
            // LayoutTiles reserves room for group captions when ShowGroupText is set, yet no
            // group's Text is ever drawn here. DevExpress's TileControl paints each group's
            // caption.
            foreach (var group in Groups)
            {
                if (!group.Visible)
                    continue;
                foreach (var item in group.Items)
                {
                    if (!item.Visible || item.Bounds.IsEmpty)
                        continue;
                    PaintItem(g, item);
                }
            }
        }

        void PaintItem(Graphics g, TileItem item)
        {
            var state = !item.Enabled ? 4 : item == pressed ? 2 : item == hovered ? 1 : item == SelectedItem && !SelectionColor.IsEmpty ? 3 : 0;
            Color back = ItemColor(item, state, a => a.BackColor);
            if (back.IsEmpty)
                back = DefaultTileColor;
            if (state == 1 && ItemColor(item, 1, a => a.BackColor).IsEmpty)
                back = ControlPaint.Light(back, 0.2f);
            if (state == 2 && ItemColor(item, 2, a => a.BackColor).IsEmpty)
                back = ControlPaint.Dark(back, 0.05f);
            var bounds = item.Bounds;
            using (var brush = new SolidBrush(back))
                g.FillRectangle(brush, bounds);
            Color border = ItemColor(item, state, a => a.BorderColor);
            if (!border.IsEmpty)
                using (var pen = new Pen(border))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            if (item == SelectedItem && !SelectionColor.IsEmpty)
                using (var pen = new Pen(SelectionColor, 3))
                    g.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
            var content = new Rectangle(bounds.X + ItemPadding.Left, bounds.Y + ItemPadding.Top, bounds.Width - ItemPadding.Horizontal, bounds.Height - ItemPadding.Vertical);
            Color itemFore = ItemColor(item, state, a => a.ForeColor);
            Font itemFont = ItemFont(item, state);
            foreach (var element in item.Elements)
            {
                var area = content;
                if (element.Height > 0)
                    area.Height = Math.Min(area.Height, element.Height);
                if (element.Width > 0)
                    area.Width = Math.Min(area.Width, element.Width);
                if (element.Image != null)
                    DrawImage(g, element, area);
                if (string.IsNullOrEmpty(element.Text))
                    continue;
                var appearance = ElementAppearance(element, state);
                var fore = !appearance.ForeColor.IsEmpty ? appearance.ForeColor : !itemFore.IsEmpty ? itemFore : Color.White;
                var font = appearance.Options.UseFont || !ReferenceEquals(appearance.Font, AppearanceObject.DefaultFont) ? appearance.Font : itemFont ?? Font;
                if (!appearance.BackColor.IsEmpty)
                    using (var brush = new SolidBrush(appearance.BackColor))
                        g.FillRectangle(brush, Align(content, Size.Ceiling(g.MeasureString(element.Text, font, content.Width)), element.TextAlignment));
                using (var brush = new SolidBrush(item.Enabled ? fore : ControlPaint.Light(fore)))
                using (var format = TextFormat(element.TextAlignment, appearance))
                    g.DrawString(element.Text, font, brush, content, format);
            }
        }

        Color ItemColor(TileItem item, int state, Func<AppearanceObject, Color> get)
        {
            var own = State(item.AppearanceItem, state);
            var shared = State(AppearanceItem, state);
            var color = get(own);
            if (color.IsEmpty)
                color = get(shared);
            if (color.IsEmpty && state != 0)
            {
                color = get(item.AppearanceItem.Normal);
                if (color.IsEmpty)
                    color = get(AppearanceItem.Normal);
            }
            return color;
        }

        Font ItemFont(TileItem item, int state)
        {
            var own = State(item.AppearanceItem, state);
            if (own.Options.UseFont)
                return own.Font;
            if (item.AppearanceItem.Normal.Options.UseFont)
                return item.AppearanceItem.Normal.Font;
            if (AppearanceItem.Normal.Options.UseFont)
                return AppearanceItem.Normal.Font;
            return null;
        }

        static AppearanceObject ElementAppearance(TileItemElement element, int state)
        {
            var appearance = State(element.Appearance, state);
            return appearance.Options.UseFont || !appearance.ForeColor.IsEmpty ? appearance : element.Appearance.Normal;
        }

        static AppearanceObject State(TileItemAppearances appearances, int state)
        {
            switch (state)
            {
                case 1: return appearances.Hovered;
                case 2: return appearances.Pressed;
                case 3: return appearances.Selected;
                case 4: return appearances.Disabled;
                default: return appearances.Normal;
            }
        }

        static StringFormat TextFormat(TileItemContentAlignment alignment, AppearanceObject appearance)
        {
            var format = new StringFormat();
            // Manual is handled the same as Default here, which gives bottom-left text (index 7).
            // DevExpress's TileControl places Manual text at the element's TextLocation, which
            // this stub lacks.
            int index = alignment == TileItemContentAlignment.Default || alignment == TileItemContentAlignment.Manual ? 7 : (int)alignment;
            int column = (index - 1) % 3;
            int row = (index - 1) / 3;
            format.Alignment = column == 0 ? StringAlignment.Near : column == 1 ? StringAlignment.Center : StringAlignment.Far;
            format.LineAlignment = row == 0 ? StringAlignment.Near : row == 1 ? StringAlignment.Center : StringAlignment.Far;
            if (appearance.TextOptions.WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        static Rectangle Align(Rectangle area, Size size, TileItemContentAlignment alignment)
        {
            size = new Size(Math.Min(size.Width, area.Width), Math.Min(size.Height, area.Height));
            int index = alignment == TileItemContentAlignment.Default || alignment == TileItemContentAlignment.Manual ? 5 : (int)alignment;
            int column = (index - 1) % 3;
            int row = (index - 1) / 3;
            int x = column == 0 ? area.X : column == 1 ? area.X + (area.Width - size.Width) / 2 : area.Right - size.Width;
            int y = row == 0 ? area.Y : row == 1 ? area.Y + (area.Height - size.Height) / 2 : area.Bottom - size.Height;
            return new Rectangle(x, y, size.Width, size.Height);
        }

        static void DrawImage(Graphics g, TileItemElement element, Rectangle area)
        {
            var image = element.Image;
            Size size = element.ImageOptions.ImageSize.IsEmpty ? image.Size : element.ImageOptions.ImageSize;
            // NoScale, StretchHorizontal and StretchVertical match no case, so the image keeps its
            // own size or ImageSize. DevExpress's TileControl stretches the image across the
            // area's width or height for the two directional Stretch modes.
            switch (element.ImageOptions.ImageScaleMode)
            {
                case TileItemImageScaleMode.Stretch:
                    size = area.Size;
                    break;
                case TileItemImageScaleMode.ZoomInside:
                case TileItemImageScaleMode.ZoomOutside:
                case TileItemImageScaleMode.Squeeze:
                    if (element.ImageOptions.ImageScaleMode != TileItemImageScaleMode.Squeeze || size.Width > area.Width || size.Height > area.Height)
                    {
                        double scale = element.ImageOptions.ImageScaleMode == TileItemImageScaleMode.ZoomOutside
                            ? Math.Max((double)area.Width / size.Width, (double)area.Height / size.Height)
                            : Math.Min((double)area.Width / size.Width, (double)area.Height / size.Height);
                        size = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
                    }
                    break;
            }
            var target = Align(area, size, element.ImageOptions.ImageAlignment);
            if (element.ImageOptions.ImageScaleMode == TileItemImageScaleMode.ZoomOutside)
                target = new Rectangle(target.Location, size);
            var clip = g.Clip;
            g.SetClip(area);
            g.DrawImage(image, target);
            g.Clip = clip;
        }
    }
}
