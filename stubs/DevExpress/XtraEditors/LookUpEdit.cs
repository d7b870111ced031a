// Stands in for the DevExpress WinForms suite (look-up editors of DevExpress.XtraEditors).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    static class ListSourceHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null)
                return new object[0];
            var list = ListBindingHelper.GetList(dataSource) as IList;
            if (list != null)
                return list;
            var enumerable = ListBindingHelper.GetList(dataSource) as IEnumerable;
            return enumerable == null ? (IList)new object[0] : new ArrayList(new ArrayListEnumerable(enumerable).ToArray());
        }

        public static object GetValue(object row, string member)
        {
            if (row == null)
                return null;
            if (string.IsNullOrEmpty(member))
                return row;
            var property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property == null ? null : property.GetValue(row);
        }

        public static bool ValuesEqual(object a, object b)
        {
            if (a == null || a is DBNull)
                return b == null || b is DBNull;
            if (b == null || b is DBNull)
                return false;
            if (Equals(a, b))
                return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try
                {
                    return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        sealed class ArrayListEnumerable
        {
            readonly IEnumerable source;
            public ArrayListEnumerable(IEnumerable source) { this.source = source; }

            public object[] ToArray()
            {
                var list = new ArrayList();
                foreach (var item in source)
                    list.Add(item);
                return list.ToArray();
            }
        }
    }

    public class LookUpEditAutoSuggestEventArgs : EventArgs
    {
        public LookUpEditAutoSuggestEventArgs(string text, CancellationToken cancellationToken)
        {
            Text = text;
            CancellationToken = cancellationToken;
        }

        public string Text { get; private set; }
        public CancellationToken CancellationToken { get; private set; }
        public Task<ICollection> QuerySuggestions { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void LookUpEditAutoSuggestEventHandler(object sender, LookUpEditAutoSuggestEventArgs e);

    public abstract class LookUpEditBase : PopupBaseEdit
    {
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        public object GetSelectedDataRow()
        {
            return Properties.GetDataSourceRowByKeyValue(EditValue);
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return Properties.NullText;
            object row = Properties.GetDataSourceRowByKeyValue(value);
            if (row == null)
                return Properties.NullText;
            return Convert.ToString(ListSourceHelper.GetValue(row, Properties.DisplayMember));
        }

        protected override bool ParseBoxText(string text, out object value)
        {
            value = EditValue;
            return false;
        }

        protected override string GetEditText(object value)
        {
            return value == null || value is DBNull ? string.Empty : GetDisplayText(value);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Box != null && !Box.Focused)
                UpdateBoxText();
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        ListView popupList;
        CancellationTokenSource suggestCancel;
        bool typing;

        public LookUpEdit()
        {
            if (Properties.Buttons.Count == 0)
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            Box.TextChanged += OnTyped;
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        public event LookUpEditAutoSuggestEventHandler AutoSuggest;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public int ItemIndex
        {
            get { return Properties.GetIndexByKeyValue(EditValue); }
            set
            {
                var list = ListSourceHelper.GetList(Properties.DataSource);
                EditValue = value >= 0 && value < list.Count ? ListSourceHelper.GetValue(list[value], Properties.ValueMember) : null;
            }
        }

        /// <summary>
        /// Typed text is never parsed into a value, so the value changes only when the popup closes
        /// with a row selected. In DevExpress, typing in AutoComplete or AutoFilter mode can pick
        /// the matching row straight from the text.
        /// </summary>
        protected override bool ParseBoxText(string text, out object value)
        {
            value = EditValue;
            return false;
        }

        async void OnTyped(object sender, EventArgs e)
        {
            if (!Box.Focused || Box.ReadOnly || typing || IsUpdatingText)
                return;
            string text = Box.Text;
            if (Properties.SearchMode == SearchMode.AutoSuggest && AutoSuggest != null)
            {
                suggestCancel?.Cancel();
                var source = new CancellationTokenSource();
                suggestCancel = source;
                var args = new LookUpEditAutoSuggestEventArgs(text, source.Token);
                AutoSuggest(this, args);
                if (args.Cancel || args.QuerySuggestions == null)
                    return;
                ICollection result;
                try
                {
                    result = await args.QuerySuggestions;
                }
                catch (Exception)
                {
                    return;
                }
                if (source.IsCancellationRequested || IsDisposed)
                    return;
                Properties.DataSource = result;
                CancelPopup();
                ShowPopup();
                Box.Focus();
                Box.SelectionStart = Box.Text.Length;
                return;
            }
            if (!IsPopupOpen && text.Length > 0)
            {
                ShowPopup();
                Box.Focus();
                Box.SelectionStart = Box.Text.Length;
            }
            FilterPopup(text);
        }

        /// <summary>
        /// In every search mode this only selects and scrolls to the first row whose first column
        /// starts with the text, and no row is ever hidden. DevExpress AutoFilter mode shows only
        /// the matching rows.
        /// </summary>
        void FilterPopup(string text)
        {
            if (popupList == null)
                return;
            foreach (ListViewItem item in popupList.Items)
            {
                if (item.Text.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }

        protected override void OnEditValueChanged()
        {
            typing = true;
            try
            {
                base.OnEditValueChanged();
            }
            finally
            {
                typing = false;
            }
        }

        protected override Control CreatePopupControl()
        {
            popupList = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None, Font = Font };
            var columns = new System.Collections.Generic.List<LookUpColumnInfo>();
            foreach (var column in Properties.Columns)
                if (column.Visible)
                    columns.Add(column);
            // When Columns is empty, or none of its columns is visible, the popup shows a single
            // DisplayMember column. When Columns is empty, DevExpress creates a column for each
            // field of the data source.
            if (columns.Count == 0)
                columns.Add(new LookUpColumnInfo(Properties.DisplayMember, Properties.DisplayMember, Math.Max(Width, Properties.PopupWidth) - 8));
            foreach (var column in columns)
            {
                var header = popupList.Columns.Add(column.Caption, column.Width);
                header.TextAlign = column.Alignment == HorzAlignment.Far ? HorizontalAlignment.Right : column.Alignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
            var list = ListSourceHelper.GetList(Properties.DataSource);
            int selected = ItemIndex;
            for (int i = 0; i < list.Count; i++)
            {
                var row = list[i];
                var item = new ListViewItem(columns[0].GetDisplayText(ListSourceHelper.GetValue(row, columns[0].FieldName))) { Tag = i };
                for (int c = 1; c < columns.Count; c++)
                    item.SubItems.Add(columns[c].GetDisplayText(ListSourceHelper.GetValue(row, columns[c].FieldName)));
                if (i == selected)
                    item.Selected = item.Focused = true;
                popupList.Items.Add(item);
            }
            int width = Properties.PopupWidth > 0 ? Properties.PopupWidth : Math.Max(Width, 0);
            int rows = Math.Max(1, Math.Min(list.Count, Properties.DropDownRows));
            popupList.Size = new Size(width, rows * (Font.Height + 6) + (Properties.ShowHeader ? Font.Height + 10 : 4));
            popupList.ItemActivate += (s, e) => ClosePopup();
            popupList.MouseClick += (s, e) => ClosePopup();
            popupList.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ClosePopup();
                else if (e.KeyCode == Keys.Escape)
                    CancelPopup();
            };
            return popupList;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || !IsPopupOpen || popupList == null)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                ClosePopup();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CancelPopup();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && popupList.Items.Count > 0)
            {
                int index = popupList.SelectedIndices.Count == 0 ? -1 : popupList.SelectedIndices[0];
                index = Math.Max(0, Math.Min(popupList.Items.Count - 1, index + (e.KeyCode == Keys.Down ? 1 : -1)));
                popupList.Items[index].Selected = popupList.Items[index].Focused = true;
                popupList.Items[index].EnsureVisible();
                e.Handled = true;
            }
        }

        protected override object GetPopupValue()
        {
            if (popupList == null || popupList.SelectedItems.Count == 0)
                return EditValue;
            var list = ListSourceHelper.GetList(Properties.DataSource);
            int index = (int)popupList.SelectedItems[0].Tag;
            return index < list.Count ? ListSourceHelper.GetValue(list[index], Properties.ValueMember) : EditValue;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public abstract class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;

        protected RepositoryItemLookUpEditBase()
        {
            DisplayMember = string.Empty;
            ValueMember = string.Empty;
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var oldList = dataSource as IBindingList;
                if (oldList != null)
                    oldList.ListChanged -= OnListChanged;
                dataSource = value;
                var newList = dataSource as IBindingList;
                if (newList != null)
                    newList.ListChanged += OnListChanged;
                OnDataChanged();
            }
        }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public int PopupWidth { get; set; }
        public SearchMode SearchMode { get; set; }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnDataChanged();
        }

        void OnDataChanged()
        {
            var owner = OwnerEdit;
            if (owner != null && !owner.IsDisposed)
                owner.Invalidate();
            OnPropertiesChanged();
        }

        public int GetIndexByKeyValue(object keyValue)
        {
            var list = ListSourceHelper.GetList(DataSource);
            for (int i = 0; i < list.Count; i++)
                if (ListSourceHelper.ValuesEqual(ListSourceHelper.GetValue(list[i], ValueMember), keyValue))
                    return i;
            return -1;
        }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue is DBNull)
                return null;
            int index = GetIndexByKeyValue(keyValue);
            return index < 0 ? null : ListSourceHelper.GetList(DataSource)[index];
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull)
                return NullText;
            object row = GetDataSourceRowByKeyValue(editValue);
            return row == null ? NullText : Convert.ToString(ListSourceHelper.GetValue(row, DisplayMember));
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemLookUpEditBase;
            if (source == null)
                return;
            DataSource = source.DataSource;
            DisplayMember = source.DisplayMember;
            ValueMember = source.ValueMember;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            ShowHeader = true;
            DropDownRows = 7;
        }

        public override string EditorTypeName { get { return "LookUpEdit"; } }
        public LookUpColumnInfoCollection Columns { get; private set; }
        public bool ShowHeader { get; set; }
        /// <summary>
        /// ShowLines is stored here but never read, so the popup list draws no grid lines. In
        /// DevExpress it shows lines between the popup's rows and columns.
        /// </summary>
        public bool ShowLines { get; set; }
        public int DropDownRows { get; set; }

        /// <summary>
        /// Together with the base Assign, this copies only DataSource, DisplayMember, ValueMember
        /// and the Columns entries, adding the same column objects. PopupWidth, SearchMode,
        /// ShowHeader, ShowLines and DropDownRows keep their own values. The DevExpress Assign
        /// copies all of the item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemLookUpEdit;
            if (source == null)
                return;
            Columns.Clear();
            foreach (var column in source.Columns)
                Columns.Add(column);
        }
    }

}
