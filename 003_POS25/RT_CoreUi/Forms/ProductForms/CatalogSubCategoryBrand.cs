/*
 * Two more single-line catalog dialogs on the shared entry form: one adds a subcategory under a
 * given category, the other adds a brand.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace RT_CoreUi.Forms.ProductForms
{
    /// <summary>Adds a subcategory under a category.</summary>
    public class CreateSubCategory : CatalogEntryForm
    {
        private readonly Category _category;

        public CreateSubCategory(Category category) : base("Add Subcategory to " + category?.Description, "Description")
        {
            _category = category;
            // Uses the category's own manager when there is one, so the subcategory is made in
            // that cache.
            Manager = (category as Entity)?.PersistenceManager ?? Manager;
        }

        public SubCategory ResultingSubCategory { get; private set; }

        protected override Entity CreateEntity(string description)
        {
            ResultingSubCategory = Manager.CreateEntity<SubCategory>();
            ResultingSubCategory.CompanyCode = CompanyCodeOf(Manager);
            // The subcategory points at its parent by category code, not by id, and gets no code
            // of its own here.
            ResultingSubCategory.CategoryCode = _category.CategoryCode;
            ResultingSubCategory.Description = description;
            return ResultingSubCategory;
        }
    }

    /// <summary>Adds a brand.</summary>
    public class CreateBrand : CatalogEntryForm
    {
        public CreateBrand() : base("Add Brand", "Description")
        {
        }

        public Brand ResultingBrand { get; private set; }

        protected override Entity CreateEntity(string description)
        {
            ResultingBrand = Manager.CreateEntity<Brand>();
            // The company code comes from the cached company record, or 0 when none is cached.
            ResultingBrand.CompanyCode = CompanyCodeOf(Manager);
            ResultingBrand.Description = description;
            return ResultingBrand;
        }
    }
}
