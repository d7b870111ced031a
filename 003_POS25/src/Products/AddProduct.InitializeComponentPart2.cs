/*
 * Builds the AddProduct property rows from Description 2 down to Size 2. Each row is a one-row
 * TablePanel with a bold caption in column 0 and an editor docked into column 1.
 * InitializeComponentPart2 calls SetupPropertyTable for the panel and caption, then SetupEditor or
 * SetupLookup for the editor, passing one index for the row. That index becomes the editor's
 * TabIndex, and 100 more than it becomes the panel's. Lookups are bound through BindingSources
 * typed with their view models.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace POS2_5.Products
{
    public partial class AddProduct : XtraForm
    {
        /// <summary>
        /// Lays out the property tables from Description 2 to Size 2 Description: the caption in
        /// column 0, the editor in column 1, and the lookups over their binding sources.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.lblDescription2.Name = "lblDescription2";
            this.tblDescription2.SetRow(this.lblDescription2, 0);
            this.lblDescription2.Size = new System.Drawing.Size(88, 26);
            this.lblDescription2.TabIndex = 100;
            this.lblDescription2.Text = "Description 2";
            SetupEditor(this.tblDescription2, this.txtDescription2, nameof(txtDescription2), 5);

            SetupPropertyTable(this.tblDescription3, nameof(tblDescription3), "Description3", this.lblDescription3, nameof(lblDescription3), "Description 3", 6);
            SetupEditor(this.tblDescription3, this.txtDescription3, nameof(txtDescription3), 6);
            SetupPropertyTable(this.tblDescription4, nameof(tblDescription4), "Description4", this.lblDescription4, nameof(lblDescription4), "Description 4", 7);
            SetupEditor(this.tblDescription4, this.txtDescription4, nameof(txtDescription4), 7);

            SetupPropertyTable(this.tblDepartment, nameof(tblDepartment), "Department", this.lblDepartment, nameof(lblDepartment), "Department *", 8);
            SetupLookup(this.tblDepartment, this.lookupDepartments, nameof(lookupDepartments), this.bsDepartments, typeof(EntityServices.ViewModels.DepartmentViewModel), "Description", "DepartmentCode", 8, true);
            SetupPropertyTable(this.tblCategory, nameof(tblCategory), "Category", this.lblCategory, nameof(lblCategory), "Category", 9);
            SetupLookup(this.tblCategory, this.lookupCategory, nameof(lookupCategory), this.bsCategories, typeof(EntityServices.ViewModels.CategoryViewModel), "Description", "CategoryCode", 9, true);
            SetupPropertyTable(this.tblSubCategory, nameof(tblSubCategory), "SubCategory", this.lblSubCategory, nameof(lblSubCategory), "Sub Category", 10);
            SetupLookup(this.tblSubCategory, this.lookupSubCategory, nameof(lookupSubCategory), this.bsSubcategories, typeof(EntityServices.ViewModels.SubCategoryViewModel), "Description", "Id", 10, true);
            SetupPropertyTable(this.tblBrand, nameof(tblBrand), "Brand", this.lblBrand, nameof(lblBrand), "Brand", 11);
            SetupLookup(this.tblBrand, this.lookupBrand, nameof(lookupBrand), this.bsBrands, typeof(EntityServices.ViewModels.BrandViewModel), "Description", "BrandCode", 11, true);
            SetupPropertyTable(this.tblVendor, nameof(tblVendor), "Vendor", this.lblVendorName, nameof(lblVendorName), "Vendor", 12);
            SetupLookup(this.tblVendor, this.lookupVendor, nameof(lookupVendor), this.bsVendors, typeof(EntityServices.ViewModels.VendorViewModel), "VendorName", "Id", 12, true);
            SetupPropertyTable(this.tblVendorItemNum, nameof(tblVendorItemNum), "VendorItemNum", this.labelControl5, nameof(labelControl5), "Vendor Item #", 13);
            SetupEditor(this.tblVendorItemNum, this.txtVendorItemNum, nameof(txtVendorItemNum), 13);
            SetupPropertyTable(this.tblMFGPartNum, nameof(tblMFGPartNum), "MFGPartNum", this.labelControl3, nameof(labelControl3), "MFG Part #", 14);
            SetupEditor(this.tblMFGPartNum, this.txtMfgPartNum, nameof(txtMfgPartNum), 14);
            SetupPropertyTable(this.tblProductStatus, nameof(tblProductStatus), "ProductStatus", this.lblProductStatus, nameof(lblProductStatus), "Status", 15);
            SetupLookup(this.tblProductStatus, this.lookupProductStatus, nameof(lookupProductStatus), this.bsProductStatuses, typeof(EntityServices.ViewModels.ProductStatusViewModel), "DisplayName", "Id", 15, false);

            SetupPropertyTable(this.tblSize1Desc, nameof(tblSize1Desc), "Size1Desc", this.lblSize1Desc, nameof(lblSize1Desc), "Size 1 Desc", 16);
            SetupEditor(this.tblSize1Desc, this.txtSize1Description, nameof(txtSize1Description), 16);
            SetupPropertyTable(this.tblSize1, nameof(tblSize1), "Size1", this.lblSimpleSize1, nameof(lblSimpleSize1), "Size 1", 17);
            SetupEditor(this.tblSize1, this.txtSize1, nameof(txtSize1), 17);
            SetupPropertyTable(this.tblSize2Desc, nameof(tblSize2Desc), "Size2Desc", this.lblSize2Desc, nameof(lblSize2Desc), "Size 2 Desc", 18);
            SetupEditor(this.tblSize2Desc, this.txtSize2Description, nameof(txtSize2Description), 18);

            // tblSize2: Part3 adds its caption and sets the rest.
            this.tblSize2.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Absolute, 5F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 55F)});
            this.tblSize2.Controls.Add(this.txtSize2);
        }

        private static void SetupPropertyTable(TablePanel table, string tableName, string tag, LabelControl label, string labelName, string caption, int tabIndex)
        {
            table.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Absolute, 5F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 55F)});
            table.Controls.Add(label);
            table.Margin = new Padding(1);
            table.Name = tableName;
            table.Rows.AddRange(new TablePanelRow[] { new TablePanelRow(TablePanelEntityStyle.AutoSize, 26F) });
            table.Size = new System.Drawing.Size(282, 40);
            // The panel takes 100 plus the row index while its editor takes the plain index. For
            // Department, row 8 gives panel 108 and editor 8.
            table.TabIndex = 100 + tabIndex;
            table.Tag = tag;

            label.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            label.Appearance.Options.UseFont = true;
            // Captions always take column 0 of row 0, leaving column 1 for the editor that
            // SetupEditor adds.
            table.SetColumn(label, 0);
            table.SetRow(label, 0);
            label.Location = new System.Drawing.Point(1, 7);
            label.Margin = new Padding(1);
            label.MinimumSize = new System.Drawing.Size(88, 26);
            label.Name = labelName;
            label.Size = new System.Drawing.Size(88, 26);
            label.TabIndex = 100;
            label.Text = caption;
        }

        /// <summary>
        /// Also used directly for plain text rows. SetupLookup calls it first so that lookups get
        /// the same placement, font and tab order.
        /// </summary>
        private static void SetupEditor(TablePanel table, BaseEdit editor, string editorName, int tabIndex)
        {
            table.Controls.Add(editor);
            table.SetColumn(editor, 1);
            table.SetRow(editor, 0);
            // Fill docking lets the editor take the whole relative column, whatever its Size.
            editor.Dock = DockStyle.Fill;
            editor.Location = new System.Drawing.Point(91, 1);
            editor.Margin = new Padding(1);
            editor.Name = editorName;
            editor.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            editor.Properties.Appearance.Options.UseFont = true;
            editor.Size = new System.Drawing.Size(190, 36);
            editor.TabIndex = tabIndex;
        }

        private static void SetupLookup(TablePanel table, LookUpEdit lookup, string lookupName, BindingSource source, System.Type itemType, string displayMember, string valueMember, int tabIndex, bool addAndClear)
        {
            SetupEditor(table, lookup, lookupName, tabIndex);
            // With a Type as DataSource, the BindingSource exposes that view model's columns
            // before any rows are loaded. The display and value member names can then resolve at
            // design time.
            source.DataSource = itemType;
            // The Combo button is always first. Only Product Status passes false, so it is the one
            // lookup left with the drop-down button alone.
            lookup.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            // Plus opens the add dialog and Delete clears the choice (the ButtonClick handlers in AddProduct.Lookups.cs).
            if (addAndClear)
            {
                lookup.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus));
                lookup.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            }
            lookup.Properties.DataSource = source;
            lookup.Properties.DisplayMember = displayMember;
            lookup.Properties.ValueMember = valueMember;
            // An empty NullText shows a blank box while nothing is chosen.
            lookup.Properties.NullText = string.Empty;
            lookup.Properties.ShowHeader = false;
        }
    }
}
