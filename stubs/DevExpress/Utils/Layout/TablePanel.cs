// Stands in for the DevExpress WinForms suite (table and stack layout panels of DevExpress.Utils.Layout).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { AutoSize, Absolute, Relative }
    public enum StackPanelLayoutDirection { TopDown, LeftToRight, RightToLeft, BottomUp }

    public class XtraLayoutPanelBase : DevExpress.XtraEditors.XtraPanel, ISupportInitialize
    {
        public XtraLayoutPanelBase()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                if (!Appearance.BackColor.IsEmpty)
                    BackColor = Appearance.BackColor;
            };
        }

        public AppearanceObject Appearance { get; private set; }
        public bool UseSkinIndents { get; set; } = true;
        public bool AllowTouchScroll { get; set; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }

        protected static Rectangle Place(Control control, Rectangle cell)
        {
            var margin = control.Margin;
            var inner = Rectangle.FromLTRB(cell.Left + margin.Left, cell.Top + margin.Top, cell.Right - margin.Right, cell.Bottom - margin.Bottom);
            if (inner.Width < 0)
                inner.Width = 0;
            if (inner.Height < 0)
                inner.Height = 0;
            var size = control.AutoSize ? control.GetPreferredSize(Size.Empty) : control.Size;
            var dock = control.Dock;
            var anchor = control.Anchor;
            bool left = dock == DockStyle.Fill || dock == DockStyle.Top || dock == DockStyle.Bottom || dock == DockStyle.Left || dock == DockStyle.None && (anchor & AnchorStyles.Left) != 0;
            bool right = dock == DockStyle.Fill || dock == DockStyle.Top || dock == DockStyle.Bottom || dock == DockStyle.Right || dock == DockStyle.None && (anchor & AnchorStyles.Right) != 0;
            bool top = dock == DockStyle.Fill || dock == DockStyle.Left || dock == DockStyle.Right || dock == DockStyle.Top || dock == DockStyle.None && (anchor & AnchorStyles.Top) != 0;
            bool bottom = dock == DockStyle.Fill || dock == DockStyle.Left || dock == DockStyle.Right || dock == DockStyle.Bottom || dock == DockStyle.None && (anchor & AnchorStyles.Bottom) != 0;
            int width = left && right ? inner.Width : Math.Min(size.Width, inner.Width);
            int height = top && bottom ? inner.Height : Math.Min(size.Height, inner.Height);
            int x = left ? inner.X : right ? inner.Right - width : inner.X + (inner.Width - width) / 2;
            int y = top ? inner.Y : bottom ? inner.Bottom - height : inner.Y + (inner.Height - height) / 2;
            return new Rectangle(x, y, width, height);
        }
    }

    public abstract class TablePanelEntity
    {
        TablePanelEntityStyle style;
        float size;
        bool visible = true;

        protected TablePanelEntity(TablePanelEntityStyle style, float size)
        {
            this.style = style;
            this.size = size;
        }

        internal TablePanel Owner { get; set; }

        public TablePanelEntityStyle Style { get { return style; } set { style = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        protected float Size { get { return size; } set { size = value; Changed(); } }
        internal float Length { get { return size; } }

        void Changed()
        {
            Owner?.PerformLayout();
        }
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn() : this(TablePanelEntityStyle.Relative, 1f) { }
        public TablePanelColumn(TablePanelEntityStyle style, float width) : base(style, width) { }
        public TablePanelColumn(TablePanelEntityStyle style) : this(style, 1f) { }
        public float Width { get { return Size; } set { Size = value; } }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow() : this(TablePanelEntityStyle.Relative, 1f) { }
        public TablePanelRow(TablePanelEntityStyle style, float height) : base(style, height) { }
        public TablePanelRow(TablePanelEntityStyle style) : this(style, 26f) { }
        public float Height { get { return Size; } set { Size = value; } }
    }

    public class TablePanelEntityCollection<T> : DevExpress.Utils.Base.XtraCollection<T> where T : TablePanelEntity
    {
        readonly TablePanel owner;

        internal TablePanelEntityCollection(TablePanel owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.PerformLayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.PerformLayout();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.Owner = null;
            base.ClearItems();
            owner.PerformLayout();
        }
    }

    public class TablePanelColumnCollection : TablePanelEntityCollection<TablePanelColumn>
    {
        internal TablePanelColumnCollection(TablePanel owner) : base(owner) { }
    }

    public class TablePanelRowCollection : TablePanelEntityCollection<TablePanelRow>
    {
        internal TablePanelRowCollection(TablePanel owner) : base(owner) { }
    }

    public class TablePanel : XtraLayoutPanelBase
    {
        sealed class CellInfo
        {
            public int Column;
            public int Row;
            public int ColumnSpan = 1;
            public int RowSpan = 1;
        }

        readonly Dictionary<Control, CellInfo> cells = new Dictionary<Control, CellInfo>();

        public TablePanel()
        {
            Columns = new TablePanelColumnCollection(this);
            Rows = new TablePanelRowCollection(this);
        }

        public TablePanelColumnCollection Columns { get; private set; }
        public TablePanelRowCollection Rows { get; private set; }

        CellInfo Cell(Control control)
        {
            CellInfo info;
            if (!cells.TryGetValue(control, out info))
            {
                info = new CellInfo();
                cells[control] = info;
            }
            return info;
        }

        public void SetColumn(Control control, int column) { Cell(control).Column = column; PerformLayout(); }
        public void SetRow(Control control, int row) { Cell(control).Row = row; PerformLayout(); }
        public void SetColumnSpan(Control control, int span) { Cell(control).ColumnSpan = Math.Max(1, span); PerformLayout(); }
        public void SetRowSpan(Control control, int span) { Cell(control).RowSpan = Math.Max(1, span); PerformLayout(); }
        public int GetRow(Control control) { return Cell(control).Row; }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            cells.Remove(e.Control);
        }

        int[] Measure<T>(IList<T> entities, int available, bool horizontal) where T : TablePanelEntity
        {
            int count = entities.Count;
            var sizes = new int[count];
            float relativeTotal = 0;
            int used = 0, rest = -1;
            // With no relative rows (columns), the last visible one takes the space that is left.
            for (int i = 0; i < count; i++)
                if (entities[i].Visible)
                    rest = entities[i].Style == TablePanelEntityStyle.Relative || rest == -2 ? -2 : i;
            for (int i = 0; i < count; i++)
            {
                var entity = entities[i];
                if (!entity.Visible)
                    continue;
                // An absolute row (column) is never smaller than the controls placed in it.
                if (entity.Style == TablePanelEntityStyle.Absolute)
                    sizes[i] = i == rest ? (int)Math.Round(entity.Length) : Math.Max((int)Math.Round(entity.Length), MeasureAuto(i, horizontal, 0));
                else if (entity.Style == TablePanelEntityStyle.AutoSize)
                    sizes[i] = MeasureAuto(i, horizontal, (int)Math.Round(entity.Length));
                else
                    relativeTotal += entity.Length;
                used += sizes[i];
            }
            int remaining = Math.Max(0, available - used);
            if (relativeTotal > 0)
            {
                int given = 0, last = -1;
                for (int i = 0; i < count; i++)
                {
                    var entity = entities[i];
                    if (!entity.Visible || entity.Style != TablePanelEntityStyle.Relative)
                        continue;
                    sizes[i] = (int)(remaining * entity.Length / relativeTotal);
                    given += sizes[i];
                    last = i;
                }
                if (last >= 0)
                    sizes[last] += remaining - given;
            }
            else if (rest >= 0)
                sizes[rest] += remaining;
            return sizes;
        }

        int MeasureAuto(int index, bool horizontal, int fallback)
        {
            int size = 0;
            bool any = false;
            foreach (Control control in Controls)
            {
                CellInfo info;
                if (!control.Visible || !cells.TryGetValue(control, out info))
                    continue;
                if ((horizontal ? info.Column : info.Row) != index || (horizontal ? info.ColumnSpan : info.RowSpan) != 1)
                    continue;
                any = true;
                var preferred = control.AutoSize || control is TablePanel && ((TablePanel)control).AutoSize ? control.GetPreferredSize(Size.Empty) : control.Size;
                size = Math.Max(size, horizontal ? preferred.Width + control.Margin.Horizontal : preferred.Height + control.Margin.Vertical);
            }
            return any ? size : 0;
        }

        // A panel not yet shown can't tell which of its controls are hidden: it lays them out once it is shown.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!Visible)
                return;
            var area = DisplayRectangle;
            area = Rectangle.FromLTRB(area.Left + Padding.Left, area.Top + Padding.Top, area.Right - Padding.Right, area.Bottom - Padding.Bottom);
            var widths = Measure(Columns, area.Width, true);
            var heights = Measure(Rows, area.Height, false);
            foreach (Control control in Controls)
            {
                CellInfo info;
                if (!cells.TryGetValue(control, out info))
                    info = new CellInfo();
                int columnCount = Math.Max(1, widths.Length);
                int rowCount = Math.Max(1, heights.Length);
                int column = Math.Min(info.Column, columnCount - 1);
                int row = Math.Min(info.Row, rowCount - 1);
                int x = area.X, y = area.Y, w = 0, h = 0;
                for (int i = 0; i < column && i < widths.Length; i++)
                    x += widths[i];
                for (int i = 0; i < row && i < heights.Length; i++)
                    y += heights[i];
                for (int i = column; i < column + info.ColumnSpan && i < widths.Length; i++)
                    w += widths[i];
                for (int i = row; i < row + info.RowSpan && i < heights.Length; i++)
                    h += heights[i];
                if (widths.Length == 0)
                    w = area.Width;
                if (heights.Length == 0)
                    h = area.Height;
                var bounds = Place(control, new Rectangle(x, y, w, h));
                if (control.Bounds != bounds)
                    control.Bounds = bounds;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = Padding.Horizontal, height = Padding.Vertical;
            for (int i = 0; i < Columns.Count; i++)
                if (Columns[i].Visible)
                    width += Columns[i].Style == TablePanelEntityStyle.AutoSize ? MeasureAuto(i, true, 0) : (int)Columns[i].Width;
            for (int i = 0; i < Rows.Count; i++)
                if (Rows[i].Visible)
                    height += Rows[i].Style == TablePanelEntityStyle.AutoSize ? MeasureAuto(i, false, 0) : (int)Rows[i].Height;
            return new Size(width, height);
        }
    }

    public class StackPanel : XtraLayoutPanelBase
    {
        StackPanelLayoutDirection layoutDirection;
        /// <summary>
        /// Nothing in this stub adds to this set, so a control is stretched across the panel only
        /// when its Dock is Fill. DevExpress StackPanel marks controls for stretching through
        /// SetStretched.
        /// </summary>
        readonly HashSet<Control> stretched = new HashSet<Control>();

        public StackPanelLayoutDirection LayoutDirection
        {
            get { return layoutDirection; }
            set { layoutDirection = value; PerformLayout(); }
        }

        bool Vertical { get { return layoutDirection == StackPanelLayoutDirection.TopDown || layoutDirection == StackPanelLayoutDirection.BottomUp; } }

        static Size SizeOf(Control control)
        {
            return control.AutoSize ? control.GetPreferredSize(Size.Empty) : control.Size;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var area = DisplayRectangle;
            area = Rectangle.FromLTRB(area.Left + Padding.Left, area.Top + Padding.Top, area.Right - Padding.Right, area.Bottom - Padding.Bottom);
            bool reverse = layoutDirection == StackPanelLayoutDirection.RightToLeft || layoutDirection == StackPanelLayoutDirection.BottomUp;
            int offset = 0;
            foreach (Control control in Controls)
            {
                if (!control.Visible)
                    continue;
                var size = SizeOf(control);
                var margin = control.Margin;
                Rectangle bounds;
                if (Vertical)
                {
                    int y = reverse ? area.Bottom - offset - margin.Bottom - size.Height : area.Top + offset + margin.Top;
                    int width = stretched.Contains(control) || control.Dock == DockStyle.Fill ? area.Width - margin.Horizontal : size.Width;
                    bounds = new Rectangle(area.Left + margin.Left, y, width, size.Height);
                    offset += size.Height + margin.Vertical;
                }
                else
                {
                    int x = reverse ? area.Right - offset - margin.Right - size.Width : area.Left + offset + margin.Left;
                    int height = stretched.Contains(control) || control.Dock == DockStyle.Fill ? area.Height - margin.Vertical : size.Height;
                    int y = area.Top + margin.Top + (stretched.Contains(control) ? 0 : Math.Max(0, (area.Height - margin.Vertical - height) / 2));
                    bounds = new Rectangle(x, y, size.Width, height);
                    offset += size.Width + margin.Horizontal;
                }
                if (control.Bounds != bounds)
                    control.Bounds = bounds;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int main = 0, cross = 0;
            foreach (Control control in Controls)
            {
                if (!control.Visible)
                    continue;
                var size = SizeOf(control);
                if (Vertical)
                {
                    main += size.Height + control.Margin.Vertical;
                    cross = Math.Max(cross, size.Width + control.Margin.Horizontal);
                }
                else
                {
                    main += size.Width + control.Margin.Horizontal;
                    cross = Math.Max(cross, size.Height + control.Margin.Vertical);
                }
            }
            return Vertical ? new Size(cross + Padding.Horizontal, main + Padding.Vertical) : new Size(main + Padding.Horizontal, cross + Padding.Vertical);
        }
    }
}
