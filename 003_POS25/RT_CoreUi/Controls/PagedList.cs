/*
 * Provides a generic grid control that loads all matching rows once, then shows them a page at a
 * time. ApplyFilters calls the subclass's LoadRows, keeps the result in _rows and shows page 0;
 * the page buttons and ReplaceRow redraw from that same list without querying again. Grid
 * selection, key and double-click events are forwarded to the host through the RT_CoreMessage
 * event. Column widths, order and visibility are saved to and reloaded from a per-user text file
 * named by the grid's Tag or by the control's type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RT_CoreUi.Enums;
using RT_CoreUi.RT_CoreEvents;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// The shared body of the paged lists: a search box, a grid of one page of rows and the page
    /// buttons. The list subclass supplies the rows that match the search.
    /// </summary>
    public abstract class PagedListBase<T> : XtraUserControl where T : class
    {
        private readonly TextEdit _txtSearch;
        private readonly LabelControl _lblPage;
        /// <summary>
        /// The full result of the last load. Grid.DataSource only ever holds one page of it.
        /// </summary>
        private List<T> _rows = new List<T>();
        private int _page;
        private bool _doubleClickEnabled;

        protected PagedListBase(params string[] columns)
        {
            Grid = Ui.Grid(this, columns);
            var top = new Panel { Dock = DockStyle.Top, Height = 40 };
            Controls.Add(top);
            Ui.Label(top, "Search", 6, 10);
            _txtSearch = Ui.Text(top, 64, 6, 260);
            _txtSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    ApplyFilters();
                }
            };
            Ui.Button(top, "Search", 332, 2, 80, (s, e) => ApplyFilters());
            Ui.Button(top, "<", 420, 2, 40, (s, e) => ShowPage(_page - 1));
            Ui.Button(top, ">", 464, 2, 40, (s, e) => ShowPage(_page + 1));
            _lblPage = Ui.Label(top, string.Empty, 512, 10);
            Grid.SelectionChanged += (s, e) => RaiseMessage(RT_CoreMessageEnum.SelectionChanged);
            Grid.KeyDown += (s, e) => RaiseMessage(RT_CoreMessageEnum.CustomKeyDown, e.KeyCode);
            Grid.CellDoubleClick += (s, e) => GridDoubleClicked(e.RowIndex);
            // Runs last so that the grid columns exist. Tag is still unset at this point, so the
            // file is chosen by type name; SetGridTag loads again under the tag's name.
            LoadColumnLayout();
        }

        public event RT_CoreMessageEvent RT_CoreMessage;

        /// <summary>
        /// Must stay above zero, because ShowPage divides by it to count pages.
        /// </summary>
        public int PageSize { get; set; } = 100;

        protected DataGridView Grid { get; }

        protected string SearchText
        {
            get { return _txtSearch.Text.Trim(); }
            set { _txtSearch.Text = value ?? string.Empty; }
        }

        /// <summary>Runs the search and shows the first page.</summary>
        public void ApplyFilters()
        {
            // ToList takes a snapshot of the rows. Later changes to the data are not seen until
            // ApplyFilters runs again, except for rows put in through ReplaceRow.
            _rows = LoadRows().ToList();
            ShowPage(0);
            RaiseMessage(RT_CoreMessageEnum.LoadComplete);
        }

        public void EnableGridDoubleClick()
        {
            _doubleClickEnabled = true;
        }

        public void SetGridTag(string tag)
        {
            Grid.Tag = tag;
            LoadColumnLayout();
        }

        /// <summary>Keeps the column widths and order of this grid for the user.</summary>
        public void SaveEmployeeLayout()
        {
            // Writes one line per column as Name|Width|DisplayIndex|Visible. This is the exact
            // four-part shape that LoadColumnLayout accepts.
            var lines = Grid.Columns.Cast<DataGridViewColumn>().Select(c => $"{c.Name}|{c.Width}|{c.DisplayIndex}|{c.Visible}");
            Directory.CreateDirectory(Path.GetDirectoryName(LayoutFile));
            File.WriteAllLines(LayoutFile, lines);
        }

        protected abstract IEnumerable<T> LoadRows();

        /// <summary>The message and payload a double-click sends once EnableGridDoubleClick was called.</summary>
        protected abstract RT_CoreMessageEnum DoubleClickMessage { get; }

        protected abstract string DoubleClickPayload { get; }

        protected T SelectedRow
        {
            get { return Grid.CurrentRow?.DataBoundItem as T; }
        }

        protected List<T> VisibleRows
        {
            // An empty list is returned when the grid is bound to something other than a List<T>.
            get { return Grid.DataSource as List<T> ?? new List<T>(); }
        }

        protected void ReplaceRow(Func<T, bool> match, T row)
        {
            var index = _rows.FindIndex(r => match(r));
            if (index >= 0)
            {
                _rows[index] = row;
            }
            else
            {
                _rows.Insert(0, row);
            }
            // Redraws the current page, clamped to the page count, so an inserted row shows only
            // when it falls on that page.
            ShowPage(_page);
        }

        protected void RaiseMessage(RT_CoreMessageEnum message, object payload = null)
        {
            RT_CoreMessage?.Invoke(message, payload);
        }

        private void GridDoubleClicked(int rowIndex)
        {
            // A negative index means a header double-click, which selects no data row.
            if (rowIndex < 0)
            {
                return;
            }

            // The generic DoubleClick message always goes out with the row. The subclass's own
            // message follows only once EnableGridDoubleClick has been called.
            RaiseMessage(RT_CoreMessageEnum.DoubleClick, SelectedRow);
            if (_doubleClickEnabled)
            {
                RaiseMessage(DoubleClickMessage, DoubleClickPayload);
            }
        }

        private void ShowPage(int page)
        {
            // Ceiling division: 250 rows with a PageSize of 100 give 3 pages, and 0 rows still
            // give 1. The requested page is then clamped, so pressing ">" on page 3 stays on page
            // 3, and "<" on page 1 stays on page 1.
            var pages = Math.Max(1, (_rows.Count + PageSize - 1) / PageSize);
            _page = Math.Max(0, Math.Min(page, pages - 1));
            Grid.DataSource = _rows.Skip(_page * PageSize).Take(PageSize).ToList();
            _lblPage.Text = $"Page {_page + 1} of {pages} ({_rows.Count} found)";
        }

        private string LayoutFile
        {
            get
            {
                // A per-user path under local application data, holding one file per Tag, or per
                // type name when the Tag is not a string.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RT_CoreUi", "Layouts",
                    (Grid.Tag as string ?? GetType().Name) + ".txt");
            }
        }

        private void LoadColumnLayout()
        {
            if (!File.Exists(LayoutFile))
            {
                return;
            }

            // Lines without exactly four parts are skipped, as are unknown column names and
            // non-numeric widths or indexes. DisplayIndex is capped at the last column. A column
            // stays visible only when the saved text equals bool.TrueString, the form
            // SaveEmployeeLayout writes.
            foreach (var parts in File.ReadAllLines(LayoutFile).Select(l => l.Split('|')).Where(p => p.Length == 4))
            {
                var column = Grid.Columns[parts[0]];
                if (column != null && int.TryParse(parts[1], out int width) && int.TryParse(parts[2], out int index))
                {
                    column.Width = width;
                    column.DisplayIndex = Math.Min(index, Grid.Columns.Count - 1);
                    column.Visible = parts[3] == bool.TrueString;
                }
            }
        }
    }
}
