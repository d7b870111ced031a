/*
 * Saves and restores users' grid and pivot report layouts as Layout rows through the
 * PersistenceManager. Grid layouts are the GridView's own layout stream, kept as UTF-8 text in
 * LayoutData. They are found by control name, company and employee through FindGridLayout, which
 * both the load and the save use so that the two agree on which row belongs to the employee. Pivot
 * layouts are a JSON array of PivotFieldLayout, written by SaveLayout_Json and read back by
 * LoadLayout, which matches them to fields by name. Failures are logged through the given logger
 * rather than thrown, except in LoadLayout, which catches only serialization and I/O errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using EntityServices.Models;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Keeps the users' grid and report layouts in Layout rows: a grid's layout is stored per employee under the grid's name
    /// (LayoutData holds the grid's layout XML), a pivot report's layout under the report's name as JSON of its fields.
    /// </summary>
    public static class LayoutsManager
    {
        /// <summary>The cost columns a user without the cost permission must not see.</summary>
        private static bool IsCostColumn(string fieldName)
        {
            // Matches by case-insensitive substring, so "UnitCost", "costprice" and "GrossMargin"
            // all count as cost columns; a null field name never does.
            return fieldName != null && (fieldName.IndexOf("Cost", StringComparison.OrdinalIgnoreCase) >= 0 || fieldName.IndexOf("Margin", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Rows are kept for the caller's company, or for every company when exCoreInfo is null,
        /// because the filter then compares a row's code with itself. The descending sort on a bool
        /// puts the employee's own row first. Without such a row, the first other row for the
        /// control is returned, so a user falls back to another layout of that control. Employee id
        /// 0 is used when no employee is known.
        /// </summary>
        private static Layout FindGridLayout(PersistenceManager pm, string controlName, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var employeeId = exCoreInfo?.Employee?.EmployeeId ?? 0;
            return EntityTools.Query<Layout>(pm, strategy, "ControlName", controlName)
                .Where(l => l.CompanyCode == (exCoreInfo?.CompanyCode ?? l.CompanyCode))
                .OrderByDescending(l => l.EmployeeId == employeeId).FirstOrDefault();
        }

        /// <summary>Applies the saved layout of the grid, then hides the cost columns unless canSeeCost; returns the layout applied (null when none).</summary>
        public static Layout LoadCustomLayout(PersistenceManager pm, GridView view, bool canSeeCost, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Layout layout = null;
            try
            {
                // The lookup uses view.Name, so SaveCustomLayout must be given that same name as
                // controlName for a saved layout to be found again.
                layout = FindGridLayout(pm, view.Name, strategy, exCoreInfo);
                var xml = layout?.Value<string>("LayoutData");
                if (!string.IsNullOrWhiteSpace(xml))
                {
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                        view.RestoreLayoutFromStream(stream);
                }
                // Runs after the restore, so a saved layout that showed a cost column cannot make
                // it visible again for a user without the permission.
                if (!canSeeCost)
                {
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
                    {
                        if (IsCostColumn(column.FieldName))
                            column.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The layout already found is still returned when restoring it threw.
                logger?.LogException(ex, exCoreInfo);
            }
            return layout;
        }

        public static Layout LoadSalesScreenLayout(PersistenceManager pm, GridView view, bool canSeeCost, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            return LoadCustomLayout(pm, view, canSeeCost, strategy, logger, exCoreInfo);
        }

        /// <summary>Saves the grid's current layout as the employee's layout of that grid, and saves it to the store.</summary>
        public static void SaveCustomLayout(PersistenceManager pm, GridView view, string controlName, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                string xml;
                using (var stream = new MemoryStream())
                {
                    view.SaveLayoutToStream(stream);
                    // The view's layout stream is read back as UTF-8 text so it fits the string
                    // LayoutData field and LoadCustomLayout can decode it the same way.
                    xml = Encoding.UTF8.GetString(stream.ToArray());
                }
                var employeeId = exCoreInfo?.Employee?.EmployeeId ?? 0;
                var layout = FindGridLayout(pm, controlName, strategy, exCoreInfo);
                // A new row is made when the row found belongs to another employee, so saving
                // never overwrites the layout the load fell back to.
                if (layout == null || layout.EmployeeId != employeeId)
                {
                    layout = pm.CreateEntity<Layout>();
                    // Without exCoreInfo, the company comes from GlobalPM.Instance and the
                    // employee id is 0.
                    layout.CompanyCode = exCoreInfo?.CompanyCode ?? GlobalPM.Instance.CompanyCode;
                    layout.ControlName = controlName;
                    layout.EmployeeId = employeeId;
                    layout.IsUserLayout = true;
                    pm.AddEntity(layout);
                }
                layout.Assign("LayoutName", controlName);
                layout.Assign("LayoutData", xml);
                pm.SaveChanges(new[] { layout });
                logger?.LogTrace("LayoutsManager", $"Saved layout of {controlName}", exCoreInfo?.LoggingLevel);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }

        public static void SaveSalesScreenLayout(PersistenceManager pm, GridView view, string controlName, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            SaveCustomLayout(pm, view, controlName, strategy, logger, exCoreInfo);
        }

        /// <summary>Lets the user move, hide and size the grid's columns only when the layout may be changed.</summary>
        public static void SetLayoutModifyable(GridView view, bool modifyable)
        {
            view.OptionsCustomization.AllowColumnMoving = modifyable;
            view.OptionsCustomization.AllowColumnResizing = modifyable;
            view.OptionsCustomization.AllowQuickHideColumns = modifyable;
        }

        /// <summary>
        /// The DataContract JSON serializer writes the property names as JSON keys, so renaming one
        /// makes layouts saved earlier lose that value. Area holds the PivotArea enum as its
        /// number.
        /// </summary>
        [DataContract]
        private class PivotFieldLayout
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public int Area { get; set; }
            [DataMember] public int AreaIndex { get; set; }
            [DataMember] public bool Visible { get; set; }
            [DataMember] public int Width { get; set; }
        }

        /// <summary>Applies a saved report layout to the pivot grid (a field the layout does not name is hidden) and returns the layout's name (the report's header).</summary>
        public static string LoadLayout(PivotGridControl pivot, Layout layout, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var json = layout?.Value<string>("LayoutData");
                if (!string.IsNullOrWhiteSpace(json))
                {
                    var serializer = new DataContractJsonSerializer(typeof(PivotFieldLayout[]));
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    {
                        var fields = (PivotFieldLayout[])serializer.ReadObject(stream);
                        // Hiding every field before the saved ones are applied is what leaves a
                        // field missing from the JSON hidden; without this step such fields would
                        // keep their current state.
                        foreach (PivotGridField unnamed in pivot.Fields)
                            unnamed.Visible = false;
                        foreach (var saved in fields)
                        {
                            // The key is the name SaveLayout_Json wrote, which is the field's Name
                            // or, when that is empty, its FieldName. A saved entry that no field
                            // resolves to is skipped.
                            var field = pivot.Fields[saved.Name];
                            if (field == null)
                                continue;
                            field.Area = (PivotArea)saved.Area;
                            field.AreaIndex = saved.AreaIndex;
                            field.Visible = saved.Visible;
                            field.Width = saved.Width;
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is SerializationException || ex is IOException)
            {
                logger?.LogException(ex, exCoreInfo);
            }
            // The name is returned even when the JSON was empty or unreadable; with no layout it
            // is an empty string.
            return layout?.Value<string>("LayoutName") ?? string.Empty;
        }

        /// <summary>Saves the pivot grid's fields (area, order, visibility, width) as JSON into the layout's row.</summary>
        public static void SaveLayout_Json(PersistenceManager pm, PivotGridControl pivot, LayoutViewModel layoutVm, long companyCode, long employeeId, string reportName,
            QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var fields = pivot.Fields.Cast<PivotGridField>().Select(f => new PivotFieldLayout
                {
                    Name = string.IsNullOrEmpty(f.Name) ? f.FieldName : f.Name, Area = (int)f.Area, AreaIndex = f.AreaIndex, Visible = f.Visible, Width = f.Width
                }).ToArray();
                string json;
                using (var stream = new MemoryStream())
                {
                    new DataContractJsonSerializer(typeof(PivotFieldLayout[])).WriteObject(stream, fields);
                    json = Encoding.UTF8.GetString(stream.ToArray());
                }
                var layout = layoutVm?.LayoutEntity;
                // A view model without an entity, or holding the null entity, gets a new row. That
                // row is handed back to the view model so the next save updates it instead of
                // adding another.
                if (layout == null || layout.IsNullEntity)
                {
                    layout = pm.CreateEntity<Layout>();
                    layout.CompanyCode = companyCode;
                    layout.ControlName = reportName;
                    pm.AddEntity(layout);
                    if (layoutVm != null)
                        layoutVm.LayoutEntity = layout;
                }
                // Set on every save, so saving an existing row makes it the given employee's user
                // layout.
                layout.EmployeeId = employeeId;
                layout.IsUserLayout = true;
                // The view model's name wins; reportName is used only when there is no view model
                // or its name is null.
                layout.Assign("LayoutName", layoutVm?.LayoutName ?? reportName);
                layout.Assign("LayoutData", json);
                pm.SaveChanges(new[] { layout });
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }

        /// <summary>Prints the pivot grid with the page header and footer and the options the user chose.</summary>
        public static void PrintGrid(PivotGridControl pivot, PageHeaderFooter headerFooter, PrintableComponentLink link, UserLookAndFeel lookAndFeel, PrintGridOptions options,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                link.Component = pivot;
                link.PageHeaderFooter = headerFooter;
                // With no options, the grid prints in portrait and goes to the preview dialog
                // rather than straight to the printer.
                link.Landscape = options?.Landscape ?? false;
                // Built after the component, header/footer and orientation are set, because the
                // pages are generated from them.
                link.CreateDocument();
                if (options?.ShowPreview ?? true)
                    link.ShowPreviewDialog(lookAndFeel);
                else
                    link.Print();
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }
    }
}
