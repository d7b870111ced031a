/*
 * Small modal dialogs that each add one catalog record from a single typed line. The base form
 * builds the description box and the Save and Cancel buttons. Save trims and checks the text, asks
 * the subclass for a new entity through CreateEntity, adds it to Manager, saves only that entity
 * and closes with OK. Subclasses set Manager in their constructors, which run after the base
 * constructor. They keep the created entity in a Resulting property for the caller to read once
 * the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT_CoreUi.Models;

namespace RT_CoreUi.Forms.ProductForms
{
    /// <summary>
    /// The shape of the small catalog dialogs: a code and a description, saved as a new entity of
    /// the catalog (department, category, subcategory, vendor, brand).
    /// </summary>
    public abstract class CatalogEntryForm : XtraForm
    {
        private readonly TextEdit _txtDescription;

        protected CatalogEntryForm(string caption, string descriptionCaption)
        {
            Ui.Dialog(this, caption, 420, 140);
            Ui.Label(this, descriptionCaption, 16, 20);
            _txtDescription = Ui.Text(this, 130, 16, 274);
            AcceptButton = Ui.Button(this, "Save", 194, 90, 100, (s, e) => Save());
            CancelButton = Ui.Button(this, "Cancel", 304, 90, 100, null, DialogResult.Cancel);
        }

        /// <summary>
        /// Every create, add, save and reject in Save goes through this manager. Subclasses replace
        /// the default before the form is shown.
        /// </summary>
        protected PersistenceManager Manager { get; set; } = PersistenceManager.DefaultManager;

        /// <summary>Makes the entity from the description; the save follows.</summary>
        protected abstract Entity CreateEntity(string description);

        private void Save()
        {
            var description = _txtDescription.Text.Trim();
            // An empty or whitespace-only entry warns and leaves the dialog open.
            if (description.Length == 0)
            {
                Ui.Warn("Enter a description.");
                return;
            }

            try
            {
                var entity = CreateEntity(description);
                // A null entity ends the save quietly, with the dialog still open.
                if (entity == null)
                {
                    return;
                }

                Manager.AddEntity(entity);
                // Only the new entity is passed to the save, so other pending changes in the
                // manager are not saved with it.
                Manager.SaveChanges(new[] { entity });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the manager's pending changes are rolled back, and the dialog stays
                // open for another try.
                Manager.RejectChanges();
                Ui.Warn("It could not be saved: " + ex.Message);
            }
        }

        protected static long CompanyCodeOf(PersistenceManager pm)
        {
            // Reads only the cache and takes the first company record; with none cached the code
            // is 0.
            return pm.GetEntities<CompanyInfo>(QueryStrategy.CacheOnly).FirstOrDefault()?.CompanyCode ?? 0;
        }

        /// <summary>The next free code: one above the highest in use.</summary>
        protected static long NextCode(IEnumerable<long?> codes)
        {
            // An empty sequence, or one holding only nulls, gives 1; for codes 3, null and 7 the
            // result is 8.
            return (codes.Max() ?? 0) + 1;
        }
    }

    public class AddOrUpdateDepartment : CatalogEntryForm
    {
        public AddOrUpdateDepartment(PersistenceManager pm, RtCoreFormParams formParams) : base("Add Department", "Description")
        {
            Manager = pm;
        }

        public Department ResultingDepartment { get; private set; }

        protected override Entity CreateEntity(string description)
        {
            ResultingDepartment = Manager.CreateEntity<Department>();
            ResultingDepartment.CompanyCode = CompanyCodeOf(Manager);
            // The codes are read from the data source and then the cache, so departments not yet
            // fetched are counted too.
            ResultingDepartment.DepartmentCode = NextCode(Manager.GetEntities<Department>(QueryStrategy.DataSourceThenCache).Select(d => d.DepartmentCode));
            ResultingDepartment.Description = description;
            return ResultingDepartment;
        }
    }

    public class AddOrUpdateCategory : CatalogEntryForm
    {
        private readonly Department _department;

        public AddOrUpdateCategory(Department department) : base("Add Category to " + department?.Description, "Description")
        {
            _department = department;
            // Uses the department's own manager when it is an entity, so the category is made in
            // that cache; otherwise the default stays.
            Manager = (department as Entity)?.PersistenceManager ?? Manager;
        }

        public Category ResultingCategory { get; private set; }

        protected override Entity CreateEntity(string description)
        {
            ResultingCategory = Manager.CreateEntity<Category>();
            ResultingCategory.DepartmentId = _department.Id;
            // The next code is one above the highest across all categories, not only those of this
            // department.
            ResultingCategory.CategoryCode = NextCode(Manager.GetEntities<Category>(QueryStrategy.DataSourceThenCache).Select(c => c.CategoryCode));
            ResultingCategory.Description = description;
            return ResultingCategory;
        }
    }

    public class CreateVendor : CatalogEntryForm
    {
        public CreateVendor() : base("Add Vendor", "Name")
        {
        }

        public Vendor ResultingVendor { get; private set; }

        protected override Entity CreateEntity(string description)
        {
            ResultingVendor = Manager.CreateEntity<Vendor>();
            ResultingVendor.Name = description;
            return ResultingVendor;
        }
    }
}
