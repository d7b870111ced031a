// Stands in for the DevExpress WinForms suite (pivot grid of DevExpress.XtraPivotGrid, shown through a DataGridView).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotSortMode { Default, Value, DisplayText, Custom, Key, None }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfMonth, DateWeekOfYear, DateMonth, DateQuarter, DateYear, YearAge, MonthAge, WeekAge, DayAge, Alphabetical, Numeric, Hour, Custom, DateWeekYear, DateMonthYear, DateQuarterYear, DateHour, DateHourMinute, DateHourMinuteSecond, Minute, Second }
    public enum PivotGridBestFitMode { Default, None, FieldValue, FieldHeader, Cell }

    [Flags]
    public enum PivotGridAllowedAreas { None = 0, RowArea = 1, ColumnArea = 2, FilterArea = 4, DataArea = 8, All = 15 }

    public delegate void PivotFieldEventHandler(object sender, PivotFieldEventArgs e);
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);
    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public class PivotFieldEventArgs : EventArgs
    {
        public PivotFieldEventArgs(PivotGridField field) { Field = field; }
        public PivotGridField Field { get; private set; }
    }

    public class PivotGridCustomSummaryEventArgs : EventArgs
    {
        internal PivotGridCustomSummaryEventArgs(PivotGridField dataField, PivotDrillDownDataSource source) { DataField = dataField; Source = source; }
        public PivotGridField DataField { get; private set; }
        PivotDrillDownDataSource Source { get; set; }
        public object CustomValue { get; set; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return Source; }
        public PivotSummaryValue SummaryValue { get { return new PivotSummaryValue(Source, DataField.FieldName); } }
    }

    public class PivotSummaryValue
    {
        readonly List<object> values;
        internal PivotSummaryValue(PivotDrillDownDataSource source, string field) { values = source.Rows.Select(r => r[field]).Where(v => v != null && !(v is DBNull)).ToList(); }
        public object Summary { get { return values.Sum(v => Convert.ToDecimal(v)); } }
        public object Count { get { return values.Count; } }
        public object Min { get { return values.Min(); } }
        public object Max { get { return values.Max(); } }
    }

    public class PivotGridCustomFieldSortEventArgs : EventArgs
    {
        public PivotGridField Field { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public PivotSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; internal set; }
        public bool Allow { get; set; } = true;
    }

    public class EditValueChangedEventArgs : EventArgs
    {
        public object Editor { get; internal set; }
    }

    public class PivotDrillDownDataRow
    {
        readonly PivotGridControl owner;
        internal PivotDrillDownDataRow(PivotGridControl owner, int listSourceRowIndex) { this.owner = owner; ListSourceRowIndex = listSourceRowIndex; }
        public int ListSourceRowIndex { get; private set; }
        public object this[string fieldName] { get { return owner.GetValue(ListSourceRowIndex, fieldName); } }
        public object this[PivotGridField field] { get { return owner.GetFieldValue(ListSourceRowIndex, field); } }
    }

    public class PivotDrillDownDataSource : ReadOnlyCollection<PivotDrillDownDataRow>
    {
        internal PivotDrillDownDataSource(List<PivotDrillDownDataRow> rows) : base(rows) { }
        internal IList<PivotDrillDownDataRow> Rows { get { return Items; } }
        public int RowCount { get { return Count; } }
    }

    public class PivotCellEventArgs : EventArgs
    {
        readonly PivotGridControl owner;
        internal PivotCellEventArgs(PivotGridControl owner, int columnIndex, int rowIndex) { this.owner = owner; ColumnIndex = columnIndex; RowIndex = rowIndex; }
        public int ColumnIndex { get; private set; }
        public int RowIndex { get; private set; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return owner.CreateDrillDownDataSource(ColumnIndex, RowIndex); }
    }

    public class PivotGridFieldOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool AllowDrag { get; set; } = true;
        public bool AllowDragInCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ShowGrandTotal { get; set; } = true;
        public bool ShowTotals { get; set; } = true;
    }

    public class PivotGridFieldAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject CellTotal { get; } = new AppearanceObject();
        public AppearanceObject CellGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
        public AppearanceObject ValueTotal { get; } = new AppearanceObject();
        public AppearanceObject ValueGrandTotal { get; } = new AppearanceObject();
    }

    public class PivotGridField : Component
    {
        PivotArea area;
        int areaIndex = -1, width = 100;
        bool visible = true;

        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; this.area = area; }
        public PivotGridControl PivotGrid { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string UnboundFieldName { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public PivotArea Area { get { return area; } set { area = value; PivotGrid?.OnFieldChanged(this, "area"); } }
        public int AreaIndex { get { return areaIndex; } set { areaIndex = value; PivotGrid?.OnFieldChanged(this, "index"); } }
        public bool Visible { get { return visible; } set { visible = value; PivotGrid?.OnFieldChanged(this, "visible"); } }
        public int Width { get { return width; } set { width = value; PivotGrid?.OnFieldChanged(this, "width"); } }
        public int MinWidth { get; set; } = 20;
        public PivotGridAllowedAreas AllowedAreas { get; set; } = PivotGridAllowedAreas.All;
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        public PivotSummaryDisplayType SummaryDisplayType { get; set; }
        public PivotSortOrder SortOrder { get; set; }
        public PivotSortMode SortMode { get; set; }
        public PivotGroupInterval GroupInterval { get; set; }
        public int TopValueCount { get; set; }
        public bool TopValueShowOthers { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public DevExpress.XtraEditors.Repository.RepositoryItem FieldEdit { get; set; }
        public int ColumnValueLineCount { get; set; } = 1;
        public string HeaderDisplayText { get { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; } }
        public object[] GetUniqueValues() { return PivotGrid == null ? new object[0] : PivotGrid.GetUniqueValues(this); }
        public override string ToString() { return HeaderDisplayText; }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        readonly PivotGridControl owner;
        public PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }
        public PivotGridField this[string name] { get { return this.FirstOrDefault(f => f.Name == name) ?? this.FirstOrDefault(f => f.FieldName == name); } }
        public PivotGridField GetFieldByName(string name) { return this.FirstOrDefault(f => f.Name == name); }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        protected override void InsertItem(int index, PivotGridField item) { base.InsertItem(index, item); item.PivotGrid = owner; owner.OnFieldChanged(item, "add"); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.OnFieldChanged(null, "remove"); }
    }

    public class FormatRuleTotalTypeSettings
    {
        public bool ApplyToCell { get; set; } = true;
        public bool ApplyToTotalCell { get; set; }
        public bool ApplyToGrandTotalCell { get; set; }
    }

    public class PivotGridFormatRule
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public PivotGridField Measure { get; set; }
        public FormatRuleTotalTypeSettings Settings { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
    }

    public class PivotGridFormatRuleCollection : Collection<PivotGridFormatRule>
    {
        public void AddRange(PivotGridFormatRule[] rules) { foreach (var r in rules) Add(r); }
    }

    public class PivotGridAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject ColumnHeaderArea { get; } = new AppearanceObject();
        public AppearanceObject DataHeaderArea { get; } = new AppearanceObject();
        public AppearanceObject FieldHeader { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValueTotal { get; } = new AppearanceObject();
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
        public AppearanceObject HeaderArea { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderArea { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
    }

    public class PivotGridOptionsView
    {
        public bool ShowColumnGrandTotalHeader { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowRowGrandTotalHeader { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowRowTotals { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public int RowTreeOffset { get; set; } = 21;
    }

    public class PivotGridOptionsBehavior
    {
        public bool ApplyBestFitOnFieldDragging { get; set; }
        public PivotGridBestFitMode BestFitMode { get; set; }
        public DevExpress.XtraGrid.Views.Base.EditorShowMode EditorShowMode { get; set; }
    }

    public class PivotGridOptionsDataField
    {
        public int RowHeaderWidth { get; set; } = 100;
        public PivotDataArea Area { get; set; }
    }

    public enum PivotDataArea { None, ColumnArea, RowArea }

    public class PivotGridCells
    {
        readonly PivotGridControl owner;
        internal PivotGridCells(PivotGridControl owner) { this.owner = owner; }
        public Point FocusedCell { get; set; }
        public Rectangle Selection { get; internal set; }
        public PivotCellEventArgs GetFocusedCellInfo() { return new PivotCellEventArgs(owner, FocusedCell.X, FocusedCell.Y); }
        public int RowCount { get; internal set; }
        public int ColumnCount { get; internal set; }
    }

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView grid;
        object dataSource;
        IList list;
        PropertyDescriptorCollection props;
        int init;
        List<object[]> rowKeys = new List<object[]>(), colKeys = new List<object[]>();
        Dictionary<string, List<int>> cellRows = new Dictionary<string, List<int>>();
        List<PivotGridField> rowFields = new List<PivotGridField>(), colFields = new List<PivotGridField>(), dataFields = new List<PivotGridField>();

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            Cells = new PivotGridCells(this);
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Window, SelectionMode = DataGridViewSelectionMode.CellSelect, AutoGenerateColumns = false };
            grid.CurrentCellChanged += (s, e) => { if (grid.CurrentCell != null) Cells.FocusedCell = new Point(Math.Max(0, grid.CurrentCell.ColumnIndex - rowFields.Count), grid.CurrentCell.RowIndex); };
            grid.SelectionChanged += (s, e) =>
            {
                var cells = grid.SelectedCells.Cast<DataGridViewCell>().Where(c => c.ColumnIndex >= rowFields.Count && c.RowIndex < rowKeys.Count).ToList();
                if (cells.Count == 0)
                    Cells.Selection = Rectangle.Empty;
                else
                {
                    int x = cells.Min(c => c.ColumnIndex) - rowFields.Count, y = cells.Min(c => c.RowIndex);
                    Cells.Selection = new Rectangle(x, y, cells.Max(c => c.ColumnIndex) - rowFields.Count - x + 1, cells.Max(c => c.RowIndex) - y + 1);
                }
                CellSelectionChanged?.Invoke(this, EventArgs.Empty);
            };
            grid.CellClick += (s, e) => CellClick?.Invoke(this, e);
            grid.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, e);
            grid.ColumnWidthChanged += (s, e) => { if (init == 0 && e.Column.Tag is PivotGridField f) { f.Width = e.Column.Width; } };
            grid.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs { Menu = new DevExpress.Utils.Menu.DXPopupMenu() }); };
            grid.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(grid);
        }

        public PivotGridFieldCollection Fields { get; private set; }
        public PivotGridFormatRuleCollection FormatRules { get; } = new PivotGridFormatRuleCollection();
        public PivotGridAppearances Appearance { get; } = new PivotGridAppearances();
        public PivotGridAppearances AppearancePrint { get; } = new PivotGridAppearances();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridOptionsBehavior OptionsBehavior { get; } = new PivotGridOptionsBehavior();
        public PivotGridOptionsDataField OptionsDataField { get; } = new PivotGridOptionsDataField();
        public PivotGridCells Cells { get; private set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public string ActiveFilterString { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; RefreshData(); } }
        public string DataMember { get; set; }
        public event PivotFieldEventHandler FieldAreaChanged, FieldAreaIndexChanged, FieldVisibleChanged, FieldWidthChanged;
        public event PivotGridCustomSummaryEventHandler CustomSummary;
        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EditValueChangedEventHandler EditValueChanged;
        public event EventHandler ActiveFilterCriteriaChanged, CellSelectionChanged, GridLayout;
        public event DataGridViewCellEventHandler CellClick, CellDoubleClick;

        public void BeginInit() { init++; }
        public void EndInit() { if (--init <= 0) { init = 0; RefreshData(); } }
        public void BeginUpdate() { init++; }
        public void EndUpdate() { EndInit(); }
        public void BestFit() { grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
        public void BestFit(PivotGridField field) { BestFit(); }
        public void ExpandAll() { }
        public void CollapseAll() { }

        public void FieldsCustomization()
        {
            var box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (var f in Fields)
                box.Items.Add(f, f.Visible);
            box.ItemCheck += (s, e) => ((PivotGridField)box.Items[e.Index]).Visible = e.NewValue == CheckState.Checked;
            var form = new Form { Text = "PivotGrid Field List", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(240, 360), StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(box);
            form.Show(FindForm());
        }

        internal void OnFieldChanged(PivotGridField f, string what)
        {
            if (init > 0)
                return;
            if (f != null)
            {
                var e = new PivotFieldEventArgs(f);
                if (what == "area") FieldAreaChanged?.Invoke(this, e);
                else if (what == "index") FieldAreaIndexChanged?.Invoke(this, e);
                else if (what == "visible") FieldVisibleChanged?.Invoke(this, e);
                else if (what == "width") { FieldWidthChanged?.Invoke(this, e); return; }
            }
            RefreshData();
        }

        internal object GetValue(int index, string fieldName)
        {
            if (list == null || index < 0 || index >= list.Count || string.IsNullOrEmpty(fieldName))
                return null;
            object row = list[index];
            if (row is System.Data.DataRowView drv)
                return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            var pd = props?.Find(fieldName, true) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return pd?.GetValue(row);
        }

        internal object GetFieldValue(int index, PivotGridField f)
        {
            object v = GetValue(index, string.IsNullOrEmpty(f.FieldName) ? f.UnboundFieldName : f.FieldName);
            if (!(v is DateTime d))
                return v;
            switch (f.GroupInterval)
            {
                case PivotGroupInterval.Date: return d.Date;
                case PivotGroupInterval.DateDay: return d.Day;
                case PivotGroupInterval.DateDayOfWeek: return d.DayOfWeek;
                case PivotGroupInterval.DateDayOfYear: return d.DayOfYear;
                case PivotGroupInterval.DateMonth: return d.Month;
                case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
                case PivotGroupInterval.DateYear: return d.Year;
                case PivotGroupInterval.DateWeekOfYear: return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case PivotGroupInterval.DateWeekYear: return d.Year * 100 + CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case PivotGroupInterval.Hour:
                case PivotGroupInterval.DateHour: return d.Hour;
                default: return v;
            }
        }

        internal object[] GetUniqueValues(PivotGridField f) { return Enumerable.Range(0, list?.Count ?? 0).Select(i => GetFieldValue(i, f)).Where(v => v != null && !(v is DBNull)).Distinct().ToArray(); }

        static string Key(object[] a, object[] b) { return string.Join("\u0001", a.Concat(b).Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))); }

        public PivotDrillDownDataSource CreateDrillDownDataSource(int columnIndex, int rowIndex)
        {
            var rk = rowIndex >= 0 && rowIndex < rowKeys.Count ? rowKeys[rowIndex] : null;
            int ci = dataFields.Count == 0 ? columnIndex : columnIndex / Math.Max(1, dataFields.Count);
            var ck = ci >= 0 && ci < colKeys.Count ? colKeys[ci] : null;
            var rows = Enumerable.Range(0, list?.Count ?? 0).Where(i => (rk == null || Matches(i, rowFields, rk)) && (ck == null || Matches(i, colFields, ck))).ToList();
            return new PivotDrillDownDataSource(rows.Select(i => new PivotDrillDownDataRow(this, i)).ToList());
        }

        public PivotDrillDownDataSource CreateDrillDownDataSource() { return new PivotDrillDownDataSource(Enumerable.Range(0, list?.Count ?? 0).Select(i => new PivotDrillDownDataRow(this, i)).ToList()); }

        bool Matches(int i, List<PivotGridField> fields, object[] key)
        {
            for (int k = 0; k < fields.Count && k < key.Length; k++)
                if (!Equals(GetFieldValue(i, fields[k]), key[k]))
                    return false;
            return true;
        }

        List<object[]> Keys(List<PivotGridField> fields)
        {
            var keys = new List<object[]>();
            var seen = new HashSet<string>();
            var firstIndex = new Dictionary<string, int>();
            for (int i = 0; i < (list?.Count ?? 0); i++)
            {
                var k = fields.Select(f => GetFieldValue(i, f)).ToArray();
                string s = Key(k, new object[0]);
                if (seen.Add(s))
                {
                    keys.Add(k);
                    firstIndex[s] = i;
                }
            }
            keys.Sort((a, b) =>
            {
                for (int f = 0; f < fields.Count; f++)
                {
                    var field = fields[f];
                    if (field.SortMode == PivotSortMode.None)
                        continue;
                    int r = 0;
                    bool handled = false;
                    if (field.SortMode == PivotSortMode.Custom && CustomFieldSort != null)
                    {
                        var e = new PivotGridCustomFieldSortEventArgs { Field = field, Value1 = a[f], Value2 = b[f], SortOrder = field.SortOrder, ListSourceRowIndex1 = firstIndex[Key(a, new object[0])], ListSourceRowIndex2 = firstIndex[Key(b, new object[0])] };
                        CustomFieldSort(this, e);
                        handled = e.Handled;
                        r = e.Result;
                    }
                    if (!handled)
                        r = DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(a[f], b[f]);
                    if (field.SortOrder == PivotSortOrder.Descending)
                        r = -r;
                    if (r != 0)
                        return r;
                }
                return 0;
            });
            return keys;
        }

        object Summarize(PivotGridField df, List<int> rows)
        {
            var values = rows.Select(i => GetValue(i, df.FieldName)).Where(v => v != null && !(v is DBNull)).ToList();
            switch (df.SummaryType)
            {
                case PivotSummaryType.Count: return values.Count;
                case PivotSummaryType.CountDistinct: return values.Distinct().Count();
                case PivotSummaryType.Min: return values.Count == 0 ? null : values.Aggregate((x, y) => DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(x, y) <= 0 ? x : y);
                case PivotSummaryType.Max: return values.Count == 0 ? null : values.Aggregate((x, y) => DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(x, y) >= 0 ? x : y);
                case PivotSummaryType.Average: return values.Count == 0 ? (object)null : values.Average(v => Convert.ToDecimal(v));
                case PivotSummaryType.Custom:
                    var e = new PivotGridCustomSummaryEventArgs(df, new PivotDrillDownDataSource(rows.Select(i => new PivotDrillDownDataRow(this, i)).ToList()));
                    CustomSummary?.Invoke(this, e);
                    return e.CustomValue;
                default:
                    try { return values.Sum(v => Convert.ToDecimal(v)); } catch (Exception) { return null; }
            }
        }

        public void RefreshData()
        {
            if (init > 0)
                return;
            list = null;
            props = null;
            if (dataSource != null)
            {
                object l = ListBindingHelper.GetList(dataSource, DataMember ?? string.Empty);
                list = l as IList ?? (l is IEnumerable en ? new ArrayList(en.Cast<object>().ToArray()) : null);
                if (list != null)
                    props = ListBindingHelper.GetListItemProperties(list);
            }
            Func<PivotArea, List<PivotGridField>> area = a => Fields.Where(f => f.Visible && f.Area == a).OrderBy(f => f.AreaIndex < 0 ? int.MaxValue : f.AreaIndex).ToList();
            rowFields = area(PivotArea.RowArea);
            colFields = area(PivotArea.ColumnArea);
            dataFields = area(PivotArea.DataArea);
            rowKeys = Keys(rowFields);
            colKeys = colFields.Count == 0 ? new List<object[]> { new object[0] } : Keys(colFields);
            cellRows.Clear();
            for (int i = 0; i < (list?.Count ?? 0); i++)
            {
                string k = Key(rowFields.Select(f => GetFieldValue(i, f)).ToArray(), colFields.Select(f => GetFieldValue(i, f)).ToArray());
                if (!cellRows.TryGetValue(k, out var l))
                    cellRows[k] = l = new List<int>();
                l.Add(i);
            }
            BuildGrid();
        }

        internal TableData GetTableData()
        {
            var t = new TableData();
            foreach (DataGridViewColumn c in grid.Columns)
            {
                t.Headers.Add(c.HeaderText);
                t.Widths.Add(c.Width);
            }
            foreach (DataGridViewRow r in grid.Rows)
                t.Rows.Add(r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray());
            return t;
        }

        void BuildGrid()
        {
            init++;
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (Appearance.Cell.Options.UseFont)
                grid.DefaultCellStyle.Font = Appearance.Cell.Font;
            if (Appearance.FieldHeader.Options.UseFont)
                grid.ColumnHeadersDefaultCellStyle.Font = Appearance.FieldHeader.Font;
            foreach (var f in rowFields)
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = f.HeaderDisplayText, Tag = f, Width = Math.Max(f.MinWidth, f.Width), SortMode = DataGridViewColumnSortMode.NotSortable });
            bool colTotals = colFields.Count > 0 && OptionsView.ShowRowGrandTotals;
            var cols = colKeys.Select(k => (object[])k).ToList();
            foreach (var ck in cols)
                foreach (var df in dataFields)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = string.Join(" | ", ck.Select((v, i) => colFields[i].ValueFormat.GetDisplayText(v)).Concat(dataFields.Count > 1 || ck.Length == 0 ? new[] { df.HeaderDisplayText } : new string[0])), Tag = df, Width = Math.Max(df.MinWidth, df.Width), SortMode = DataGridViewColumnSortMode.NotSortable, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
            if (colTotals)
                foreach (var df in dataFields)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Grand Total" + (dataFields.Count > 1 ? " | " + df.HeaderDisplayText : string.Empty), Tag = df, SortMode = DataGridViewColumnSortMode.NotSortable, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleRight } });
            if (grid.Columns.Count == 0)
            {
                init--;
                return;
            }
            var rows = rowKeys.ToList();
            foreach (var rk in rows)
                AddRow(rk.Select((v, i) => (object)rowFields[i].ValueFormat.GetDisplayText(v)).ToList(), i => Matches(i, rowFields, rk), false);
            if (OptionsView.ShowColumnGrandTotals && rowFields.Count > 0 && dataFields.Count > 0)
                AddRow(new List<object> { "Grand Total" }.Concat(Enumerable.Repeat((object)string.Empty, rowFields.Count - 1)).ToList(), i => true, true);
            Cells.RowCount = rowKeys.Count;
            Cells.ColumnCount = colKeys.Count * Math.Max(1, dataFields.Count);
            init--;
            GridLayout?.Invoke(this, EventArgs.Empty);
        }

        void AddRow(List<object> cells, Func<int, bool> rowFilter, bool total)
        {
            var all = Enumerable.Range(0, list?.Count ?? 0).Where(rowFilter).ToList();
            foreach (var ck in colKeys)
            {
                var sub = all.Where(i => Matches(i, colFields, ck)).ToList();
                foreach (var df in dataFields)
                    cells.Add(sub.Count == 0 ? string.Empty : (total ? df.GrandTotalCellFormat.IsEmpty ? df.CellFormat : df.GrandTotalCellFormat : df.CellFormat).GetDisplayText(Summarize(df, sub)));
            }
            if (colFields.Count > 0 && OptionsView.ShowRowGrandTotals)
                foreach (var df in dataFields)
                    cells.Add((df.TotalCellFormat.IsEmpty ? df.CellFormat : df.TotalCellFormat).GetDisplayText(Summarize(df, all)));
            int r = grid.Rows.Add(cells.Take(grid.Columns.Count).ToArray());
            if (total)
                grid.Rows[r].DefaultCellStyle.Font = new Font(grid.Font, FontStyle.Bold);
        }
    }
}

