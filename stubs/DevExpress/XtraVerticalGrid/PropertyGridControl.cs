// Stands in for the DevExpress WinForms suite (property grids of DevExpress.XtraVerticalGrid).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridOptionsView
    {
        /// <summary>
        /// Stored but never read here. The look of read-only rows is left to the WinForms
        /// PropertyGrid this class inherits, whereas DevExpress uses this option to pick the
        /// read-only appearance.
        /// </summary>
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
    }

    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        /// <summary>
        /// Both do nothing here, unlike DevExpress controls, which hold back layout until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        readonly Dictionary<string, EditorRow> rows = new Dictionary<string, EditorRow>();
        object selectedObject;

        public PropertyGridControl()
        {
            OptionsView = new PropertyGridOptionsView();
            ToolbarVisible = false;
        }

        public PropertyGridOptionsView OptionsView { get; private set; }

        public event CellValueChangedEventHandler CellValueChanged;

        public new object SelectedObject
        {
            get { return selectedObject; }
            set
            {
                selectedObject = value;
                Rebind();
            }
        }

        public BaseRow GetRowByFieldName(string fieldName)
        {
            EditorRow row;
            if (!rows.TryGetValue(fieldName, out row))
            {
                if (selectedObject == null || TypeDescriptor.GetProperties(selectedObject).Find(fieldName, false) == null)
                    return null;
                row = new EditorRow(fieldName, this);
                rows[fieldName] = row;
            }
            return row;
        }

        internal void Rebind()
        {
            base.SelectedObject = selectedObject == null ? null : new FilteredObject(selectedObject, rows);
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            base.OnPropertyValueChanged(e);
            var name = e.ChangedItem?.PropertyDescriptor?.Name;
            EditorRow row = null;
            if (name != null && !rows.TryGetValue(name, out row))
                row = new EditorRow(name, this);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, e.ChangedItem?.Value));
        }

        sealed class FilteredObject : ICustomTypeDescriptor
        {
            readonly object target;
            readonly Dictionary<string, EditorRow> rows;

            public FilteredObject(object target, Dictionary<string, EditorRow> rows)
            {
                this.target = target;
                this.rows = rows;
            }

            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                var list = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(target, attributes))
                {
                    EditorRow row;
                    if (!rows.TryGetValue(property.Name, out row) || row.Visible)
                        list.Add(property);
                }
                return new PropertyDescriptorCollection(list.ToArray());
            }

            public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
            public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(target); }
            public string GetClassName() { return TypeDescriptor.GetClassName(target); }
            public string GetComponentName() { return TypeDescriptor.GetComponentName(target); }
            public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(target); }
            public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(target); }
            public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(target); }
            public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(target, editorBaseType); }
            public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(target, attributes); }
            public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(target); }
            public object GetPropertyOwner(PropertyDescriptor pd) { return target; }
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        readonly PropertyGridControl grid;
        bool visible = true;

        internal BaseRow(string fieldName, PropertyGridControl grid)
        {
            FieldName = fieldName;
            this.grid = grid;
        }

        public string FieldName { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                grid.Rebind();
            }
        }
    }

    public class EditorRow : BaseRow
    {
        internal EditorRow(string fieldName, PropertyGridControl grid) : base(fieldName, grid) { }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value) { Row = row; Value = value; }
        public BaseRow Row { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
