// Stands in for the DevExpress WinForms suite (grid look-up editors of DevExpress.XtraEditors).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    public class SearchLookUpEdit : LookUpEditBase
    {
        GridControl popupGrid;
        TextBox findBox;

        public SearchLookUpEdit()
        {
            if (Properties.Buttons.Count == 0)
                Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSearchLookUpEdit();
        }

        protected override Control CreatePopupControl()
        {
            var view = Properties.PopupView;
            var panel = new Panel { Size = Properties.PopupFormSize.IsEmpty ? new Size(Math.Max(Width, 400), 300) : Properties.PopupFormSize };
            findBox = new TextBox { Dock = DockStyle.Top, Font = Font };
            popupGrid = new GridControl { Dock = DockStyle.Fill };
            popupGrid.MainView = view;
            popupGrid.DataSource = Properties.DataSource;
            panel.Controls.Add(popupGrid);
            panel.Controls.Add(findBox);
            findBox.TextChanged += (s, e) => view.ApplyFindFilter(findBox.Text);
            findBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    ClosePopup();
                else if (e.KeyCode == Keys.Escape)
                    CancelPopup();
                else if (e.KeyCode == Keys.Down && view.RowCount > 0)
                {
                    view.FocusedRowHandle = Math.Min(view.RowCount - 1, Math.Max(0, view.FocusedRowHandle + 1));
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up && view.RowCount > 0)
                {
                    view.FocusedRowHandle = Math.Max(0, view.FocusedRowHandle - 1);
                    e.Handled = true;
                }
            };
            view.DoubleClick -= OnViewDoubleClick;
            view.KeyDown -= OnViewKeyDown;
            view.DoubleClick += OnViewDoubleClick;
            view.KeyDown += OnViewKeyDown;
            return panel;
        }

        protected override void OnPopupShown(Control popup)
        {
            var view = Properties.PopupView;
            int index = Properties.GetIndexByKeyValue(EditValue);
            if (index >= 0)
            {
                for (int handle = 0; handle < view.RowCount; handle++)
                {
                    if (view.GetDataSourceRowIndex(handle) == index)
                    {
                        view.FocusedRowHandle = handle;
                        break;
                    }
                }
            }
            findBox.Focus();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || IsPopupOpen || char.IsControl(e.KeyChar) || Properties.ReadOnly)
                return;
            e.Handled = true;
            ShowPopup();
            if (findBox != null)
            {
                findBox.Text = e.KeyChar.ToString();
                findBox.SelectionStart = findBox.Text.Length;
            }
        }

        /// <summary>
        /// Only a double-click or Enter in the view commits the focused row in this stub. In
        /// DevExpress's SearchLookUpEdit, a single click on a row also selects it and closes the
        /// popup.
        /// </summary>
        void OnViewDoubleClick(object sender, EventArgs e)
        {
            if (IsPopupOpen)
                ClosePopup();
        }

        void OnViewKeyDown(object sender, KeyEventArgs e)
        {
            if (!IsPopupOpen)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                ClosePopup();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
                CancelPopup();
        }

        protected override object GetPopupValue()
        {
            var view = Properties.PopupView;
            object row = view.GetFocusedRow();
            return row == null ? EditValue : ListSourceHelper.GetValue(row, Properties.ValueMember);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        GridView popupView = new GridView();

        public override string EditorTypeName { get { return "SearchLookUpEdit"; } }

        public GridView PopupView
        {
            get { return popupView; }
            set { popupView = value ?? new GridView(); }
        }

        public GridView View { get { return popupView; } }

    }
}
