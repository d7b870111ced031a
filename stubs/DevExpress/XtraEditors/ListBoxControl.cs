// Stands in for the DevExpress WinForms suite (list boxes and item templates of DevExpress.XtraEditors).
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.TableLayout;

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Graphics = graphics;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public Graphics Graphics { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object Item { get; private set; }
        public int Index { get; private set; }
        public DrawItemState State { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class ItemTemplateBaseCollection : Collection<ItemTemplateBase>
    {
        internal ListBoxControl Owner { get; set; }

        protected override void InsertItem(int index, ItemTemplateBase item)
        {
            base.InsertItem(index, item);
            Owner?.OnTemplatesChanged();
        }
    }

    /// <summary>
    /// In this stub the control derives from the WinForms ListBox and draws its items as
    /// owner-drawn rows. The DevExpress ListBoxControl does not derive from ListBox.
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>
        /// Both methods are empty here, so property changes made during designer initialization
        /// take effect at once. In DevExpress they bracket initialization.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public ListBoxControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => AppearanceHelper.Apply(this, Appearance);
            AppearanceDisabled = new AppearanceObject();
            AppearanceHighlight = new AppearanceObject();
            AppearanceSelected = new AppearanceObject();
            Templates = new ItemTemplateBaseCollection { Owner = this };
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceHighlight { get; private set; }
        public AppearanceObject AppearanceSelected { get; private set; }
        public ItemTemplateBaseCollection Templates { get; private set; }

        public new event ListBoxDrawItemEventHandler DrawItem;

        internal void OnTemplatesChanged()
        {
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;
            object item = Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0 && SelectionMode != SelectionMode.None;
            var appearance = selected && AppearanceSelected.Options.UseBackColor ? AppearanceSelected : Appearance;
            var args = new ListBoxDrawItemEventArgs(e.Graphics, appearance, e.Bounds, item, e.Index, e.State);
            DrawItem?.Invoke(this, args);
            if (args.Handled)
                return;
            var back = selected ? SystemColors.Highlight : BackColor;
            using (var brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            var fore = selected ? SystemColors.HighlightText : ForeColor;
            if (Templates.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                return;
            }
            Templates[0].Draw(e.Graphics, e.Bounds, item, Font, fore, selected);
        }

    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableDefinitionLength
    {
        public double Value { get; set; }
        public TableDefinitionLengthType Type { get; set; } = TableDefinitionLengthType.Pixel;
    }

    public enum TableDefinitionLengthType { Pixel, Star }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
        public bool AutoHeight { get; set; }
    }

    public class TemplatedItemElement : TileItemElement
    {
        public string FieldName { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
        public bool Visible { get; set; } = true;
    }

    public class ItemTemplateBase
    {
        public string Name { get; set; }
        public Collection<TableColumnDefinition> Columns { get; } = new Collection<TableColumnDefinition>();
        public Collection<TableRowDefinition> Rows { get; } = new Collection<TableRowDefinition>();
        public Collection<TemplatedItemElement> Elements { get; } = new Collection<TemplatedItemElement>();

        // Each length's share of the total; equal shares when no length is set.
        static int[] Shares(double[] lengths, int total)
        {
            int sum = lengths.Sum(l => (int)l);
            return lengths.Select(l => sum <= 0 ? total / lengths.Length : (int)(total * (l / sum))).ToArray();
        }

        internal void Draw(Graphics graphics, Rectangle bounds, object item, Font font, Color fore, bool selected)
        {
            var properties = TypeDescriptor.GetProperties(item);
            // Rows share the item's height and columns its width, each by its length; no rows is one row of the whole height.
            int[] rowHeights = Rows.Count == 0 ? new[] { bounds.Height } : Shares(Rows.Select(r => r.Length.Value).ToArray(), bounds.Height);
            // Every length, whether its Type is Pixel or Star, is shared out here as a
            // proportional weight, and AutoHeight is ignored. In DevExpress, Pixel lengths are
            // fixed sizes, Star lengths split the space that remains, and AutoHeight rows fit
            // their content.
            int[] columnWidths = Shares(Columns.Select(c => c.Length.Value).ToArray(), bounds.Width);
            int rowCount = rowHeights.Length;
            foreach (var element in Elements)
            {
                if (!element.Visible)
                    continue;
                int x = bounds.X, width = 0;
                for (int c = 0; c < Columns.Count && c < element.ColumnIndex; c++)
                    x += columnWidths[c];
                for (int c = element.ColumnIndex; c < element.ColumnIndex + element.ColumnSpan && c < Columns.Count; c++)
                    width += columnWidths[c];
                if (Columns.Count == 0)
                    width = bounds.Width;
                int y = bounds.Y, height = 0;
                for (int r = 0; r < element.RowIndex && r < rowCount; r++)
                    y += rowHeights[r];
                for (int r = element.RowIndex; r < element.RowIndex + element.RowSpan && r < rowCount; r++)
                    height += rowHeights[r];
                var cell = Rectangle.Intersect(bounds, new Rectangle(x, y, width, height));
                var property = string.IsNullOrEmpty(element.FieldName) ? null : properties.Find(element.FieldName, true);
                string text = property == null ? element.Text : Convert.ToString(property.GetValue(item));
                var appearance = selected && element.Appearance.Selected.Options.UseFont ? element.Appearance.Selected : element.Appearance.Normal;
                var elementFont = appearance.Options.UseFont ? appearance.Font : font;
                var color = !selected && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : fore;
                int index = element.TextAlignment == TileItemContentAlignment.Default || element.TextAlignment == TileItemContentAlignment.Manual ? 4 : (int)element.TextAlignment;
                int column = (index - 1) % 3, row = (index - 1) / 3;
                var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                    | (column == 0 ? TextFormatFlags.Left : column == 1 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right)
                    | (row == 0 ? TextFormatFlags.Top : row == 1 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Bottom);
                TextRenderer.DrawText(graphics, text, elementFont, cell, color, flags);
            }
        }
    }
}
