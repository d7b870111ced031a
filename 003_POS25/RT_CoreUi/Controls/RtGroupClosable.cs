/*
 * Shows a grid view's columns as a checked list and keeps them in step in one direction.
 * ShowCustomizationForm rebuilds the list from the view's columns with their current visibility,
 * and each later click writes the new check state straight into the column's Visible. The _filling
 * flag, set only during the rebuild, is the state shared by the fill and the check handler.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using RT_CoreUi.RT_CoreEvents;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// A group box with a close button that shows a grid's field list: one check box a column,
    /// checked while the column is visible. Closing hides the group and raises GroupClosed.
    /// </summary>
    public class RtGroupClosable : GroupControl
    {
        private readonly CheckedListBox _fields = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly Button _close = new Button { Text = "X", Dock = DockStyle.Top, Height = 22, FlatStyle = FlatStyle.Flat };
        private GridView _view;
        private bool _filling;

        public RtGroupClosable()
        {
            Controls.Add(_fields);
            Controls.Add(_close);
            _close.Click += (s, e) => HideCustomizationForm();
            _fields.ItemCheck += Fields_ItemCheck;
        }

        public event GroupCloseEvent GroupClosed;

        public string DefaultCaption { get; set; } = "Field List";

        public bool ShowChildLevelNames { get; set; }

        public void ShowCustomizationForm(GridView view, int width = 0)
        {
            _view = view;
            Text = DefaultCaption;
            if (width > 0)
            {
                Width = width;
            }

            // Any ItemCheck raised while items are cleared and re-added is ignored, so a rebuild
            // never changes a column's visibility.
            _filling = true;
            _fields.Items.Clear();
            if (view != null)
            {
                foreach (GridColumn column in view.Columns)
                {
                    // A column with no caption is listed under its field name.
                    var caption = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                    _fields.Items.Add(new FieldItem(column, caption), column.Visible);
                }
            }
            _filling = false;
            Visible = true;
            BringToFront();
        }

        public void HideCustomizationForm()
        {
            Visible = false;
            // GroupClosed is raised on every hide, even when the group was already hidden.
            GroupClosed?.Invoke();
        }

        private void Fields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_filling)
            {
                return;
            }

            var item = (FieldItem)_fields.Items[e.Index];
            // ItemCheck fires before the item's state changes, so the new state has to come from
            // e.NewValue. The list index is the position the column had in view.Columns when the
            // list was filled.
            item.Column.Visible = e.NewValue == CheckState.Checked;
        }

        private class FieldItem
        {
            public FieldItem(GridColumn column, string caption)
            {
                Column = column;
                Caption = caption;
            }

            public GridColumn Column { get; }

            public string Caption { get; }

            public override string ToString()
            {
                return Caption;
            }
        }
    }
}
