// Stands in for the DevExpress WinForms suite (columns of DevExpress.XtraGrid).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        int visibleIndex = -1, width = 75;
        string caption;
        ColumnSortOrder sortOrder;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            AppearanceCell = new AppearanceObjectEx();
            AppearanceHeader = new AppearanceObjectEx();
            DisplayFormat = new FormatInfo();
            GroupFormat = new FormatInfo();
            Summary = new GridColumnSummaryItemCollection();
            ImageOptions = new GridColumnImageOptions();
            FilterInfo = new ColumnFilterInfo();
            SortIndex = -1;
            GroupIndex = -1;
        }

        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public bool Visible { get { return visibleIndex >= 0; } set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; } }
        public int VisibleIndex { get { return visibleIndex; } set { if (View != null) View.SetVisibleIndex(this, value); else visibleIndex = value; } }
        internal void SetVisibleIndexCore(int value) { visibleIndex = value; }
        internal void SetWidthCore(int value) { width = value; }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public AppearanceObjectEx AppearanceCell { get; private set; }
        public AppearanceObjectEx AppearanceHeader { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo GroupFormat { get; private set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// Returns ColumnEdit unchanged, so it is null when no editor is assigned. DevExpress
        /// instead falls back to the default editor for the column's data type.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem RealColumnEdit { get { return ColumnEdit; } }
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; if (View != null) View.OnSortChanged(this); } }
        public int SortIndex { get; set; }
        public int GroupIndex { get; set; }
        public FixedStyle Fixed { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType { get; set; }
        public string UnboundExpression { get; set; }
        public GridColumnSummaryItemCollection Summary { get; private set; }
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; } }
        public ColumnFilterInfo FilterInfo { get; set; }
        public GridColumnImageOptions ImageOptions { get; private set; }
        public Type ColumnType { get { return View == null ? typeof(object) : View.GetColumnType(this); } }
        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? SplitName(FieldName) : Caption; }
        public void ClearFilter() { FilterInfo = new ColumnFilterInfo(); View?.RefreshData(); }
        public void BestFit() { View?.BestFitColumn(this); }
        void Changed() { View?.OnLayoutChanged(); }

        static string SplitName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return string.Empty;
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
                    sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }

        public override string ToString() { return GetCaption(); }
    }

    public class GridColumnImageOptions
    {
        public System.Drawing.StringAlignment Alignment { get; set; }
        public System.Drawing.Image Image { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.OnColumnAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnLayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (var c in this)
                c.View = null;
            base.ClearItems();
            view.OnLayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly ColumnView view;
        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { Clear(); AddRange(infos); }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
            item.Column.SortIndex = index;
            item.Column.SortOrder = item.SortOrder;
        }

        protected override void ClearItems()
        {
            foreach (var i in this)
            {
                i.Column.SortIndex = -1;
                i.Column.SortOrder = ColumnSortOrder.None;
            }
            base.ClearItems();
        }
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { FilterString = string.Empty; }
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? string.Empty; }
        public string FilterString { get; private set; }
        public override string ToString() { return FilterString; }
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridSummaryItem
    {
        public GridSummaryItem() { DisplayFormat = string.Empty; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }

        public string GetDisplayText(object value)
        {
            if (string.IsNullOrEmpty(DisplayFormat))
                return Convert.ToString(value);
            return DisplayFormat.Contains("{") ? string.Format(DisplayFormat, value) : string.Format("{0:" + DisplayFormat + "}", value);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i as GridColumnSummaryItem ?? new GridColumnSummaryItem(i.SummaryType, i.FieldName, i.DisplayFormat)); }
    }
}
