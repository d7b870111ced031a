/*
 * Holds one on/off setting per optional field of the add product screen, each stored per user
 * through the .NET application settings system. Every setting defaults to shown, so a user who has
 * never changed anything gets the full form. All reads and writes go through the shared Default
 * instance. Each property reads and writes the base class's string-keyed store, with the
 * property's own name as the key. Changes last only for the running process until Save is called
 * on that same instance, and are then written to the user's settings file.
 */
using System.Configuration;

namespace POS2_5.Products
{
    /// <summary>
    /// The user's choice of which fields the add product screen shows, edited in its property
    /// grid and kept in the user's settings file.
    /// </summary>
    public sealed class NewProductConfig : ApplicationSettingsBase
    {
        /// <summary>
        /// Built once, when the class is first used, and wrapped by Synchronized so that access
        /// from more than one thread goes through a single lock. Callers, including the property
        /// grid, must use this instance rather than new ones. Values changed on another instance
        /// would be saved or lost apart from these.
        /// </summary>
        public static NewProductConfig Default { get; } = (NewProductConfig)Synchronized(new NewProductConfig());

        /// <summary>
        /// Each setting follows one pattern. UserScopedSetting makes it writable and stored per
        /// user. DefaultSettingValue("True") is parsed to the bool type of the property whenever
        /// the user has no saved value. The indexer key must equal the property name exactly; a
        /// different key throws at run time, because the base class finds its settings by property
        /// name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowAltTax { get { return (bool)this["ShowAltTax"]; } set { this["ShowAltTax"] = value; } }

        /// <summary>
        /// Setting a value through the indexer raises the base class's SettingChanging event, which
        /// can cancel it, and then PropertyChanged. A property grid edit therefore goes through
        /// those events like any code that assigns the value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowApplyRestockingFee { get { return (bool)this["ShowApplyRestockingFee"]; } set { this["ShowApplyRestockingFee"] = value; } }

        /// <summary>
        /// Saved values are matched to settings by name. Renaming a property, and with it its key,
        /// makes existing users fall back to the default for that field.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowBrand { get { return (bool)this["ShowBrand"]; } set { this["ShowBrand"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowCategory { get { return (bool)this["ShowCategory"]; } set { this["ShowCategory"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowColor { get { return (bool)this["ShowColor"]; } set { this["ShowColor"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowCommissionable { get { return (bool)this["ShowCommissionable"]; } set { this["ShowCommissionable"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDepartment { get { return (bool)this["ShowDepartment"]; } set { this["ShowDepartment"] = value; } }

        /// <summary>
        /// ShowDesc2, ShowDesc3 and ShowDesc4 are separate settings. Hiding one leaves the others
        /// as they are.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDesc2 { get { return (bool)this["ShowDesc2"]; } set { this["ShowDesc2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDesc3 { get { return (bool)this["ShowDesc3"]; } set { this["ShowDesc3"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDesc4 { get { return (bool)this["ShowDesc4"]; } set { this["ShowDesc4"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDimensions { get { return (bool)this["ShowDimensions"]; } set { this["ShowDimensions"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowDiscountable { get { return (bool)this["ShowDiscountable"]; } set { this["ShowDiscountable"] = value; } }

        /// <summary>
        /// ShowEnableSN and ShowEnforceSN are independent. Nothing in this class hides one when the
        /// other is turned off, so any such link has to come from the code that reads them.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowEnableSN { get { return (bool)this["ShowEnableSN"]; } set { this["ShowEnableSN"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowEnforceSN { get { return (bool)this["ShowEnforceSN"]; } set { this["ShowEnforceSN"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowIsFood { get { return (bool)this["ShowIsFood"]; } set { this["ShowIsFood"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowIsTobacco { get { return (bool)this["ShowIsTobacco"]; } set { this["ShowIsTobacco"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMAP { get { return (bool)this["ShowMAP"]; } set { this["ShowMAP"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMFGPartNum { get { return (bool)this["ShowMFGPartNum"]; } set { this["ShowMFGPartNum"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMSRP { get { return (bool)this["ShowMSRP"]; } set { this["ShowMSRP"] = value; } }

        /// <summary>
        /// ShowNotes and ShowNotesInternal are stored apart and can be shown or hidden in any mix.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowNotes { get { return (bool)this["ShowNotes"]; } set { this["ShowNotes"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowNotesInternal { get { return (bool)this["ShowNotesInternal"]; } set { this["ShowNotesInternal"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowPriceLevels { get { return (bool)this["ShowPriceLevels"]; } set { this["ShowPriceLevels"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowProductImage { get { return (bool)this["ShowProductImage"]; } set { this["ShowProductImage"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowProductStatus { get { return (bool)this["ShowProductStatus"]; } set { this["ShowProductStatus"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowProductType { get { return (bool)this["ShowProductType"]; } set { this["ShowProductType"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowPromoTag { get { return (bool)this["ShowPromoTag"]; } set { this["ShowPromoTag"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowReturnRequiresManager { get { return (bool)this["ShowReturnRequiresManager"]; } set { this["ShowReturnRequiresManager"] = value; } }

        /// <summary>
        /// Each size setting and its description setting (Size1 and Size1Desc, Size2 and Size2Desc)
        /// is its own toggle with its own saved value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSize1 { get { return (bool)this["ShowSize1"]; } set { this["ShowSize1"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSize1Desc { get { return (bool)this["ShowSize1Desc"]; } set { this["ShowSize1Desc"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSize2 { get { return (bool)this["ShowSize2"]; } set { this["ShowSize2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSize2Desc { get { return (bool)this["ShowSize2Desc"]; } set { this["ShowSize2Desc"] = value; } }

        /// <summary>
        /// ShowSku and ShowSkuExtended do not depend on each other here. Hiding ShowSku does not
        /// hide the extended field.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSku { get { return (bool)this["ShowSku"]; } set { this["ShowSku"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSkuExtended { get { return (bool)this["ShowSkuExtended"]; } set { this["ShowSkuExtended"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSoldAs { get { return (bool)this["ShowSoldAs"]; } set { this["ShowSoldAs"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSubCategory { get { return (bool)this["ShowSubCategory"]; } set { this["ShowSubCategory"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSupplementalTax { get { return (bool)this["ShowSupplementalTax"]; } set { this["ShowSupplementalTax"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowTaxable { get { return (bool)this["ShowTaxable"]; } set { this["ShowTaxable"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowTrackInventory { get { return (bool)this["ShowTrackInventory"]; } set { this["ShowTrackInventory"] = value; } }

        /// <summary>
        /// The eight ShowUDF settings follow the same pattern with keys ShowUDF1 to ShowUDF8. A
        /// ninth needs a new property whose key matches its name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF1 { get { return (bool)this["ShowUDF1"]; } set { this["ShowUDF1"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF2 { get { return (bool)this["ShowUDF2"]; } set { this["ShowUDF2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF3 { get { return (bool)this["ShowUDF3"]; } set { this["ShowUDF3"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF4 { get { return (bool)this["ShowUDF4"]; } set { this["ShowUDF4"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF5 { get { return (bool)this["ShowUDF5"]; } set { this["ShowUDF5"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF6 { get { return (bool)this["ShowUDF6"]; } set { this["ShowUDF6"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF7 { get { return (bool)this["ShowUDF7"]; } set { this["ShowUDF7"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUDF8 { get { return (bool)this["ShowUDF8"]; } set { this["ShowUDF8"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUOM { get { return (bool)this["ShowUOM"]; } set { this["ShowUOM"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUnitLabel { get { return (bool)this["ShowUnitLabel"]; } set { this["ShowUnitLabel"] = value; } }

        /// <summary>
        /// ShowVarMaxPrice, ShowVarMinPrice and ShowVariablePrice are three separate settings.
        /// Turning off ShowVariablePrice leaves the min and max toggles at whatever they hold.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowVarMaxPrice { get { return (bool)this["ShowVarMaxPrice"]; } set { this["ShowVarMaxPrice"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowVarMinPrice { get { return (bool)this["ShowVarMinPrice"]; } set { this["ShowVarMinPrice"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowVariablePrice { get { return (bool)this["ShowVariablePrice"]; } set { this["ShowVariablePrice"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowVendor { get { return (bool)this["ShowVendor"]; } set { this["ShowVendor"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowVendorItemNum { get { return (bool)this["ShowVendorItemNum"]; } set { this["ShowVendorItemNum"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowWebItem { get { return (bool)this["ShowWebItem"]; } set { this["ShowWebItem"] = value; } }

        /// <summary>
        /// A new field toggle should copy this pattern with a default of True. Existing users have
        /// no saved value for it, so they then see the new field until they hide it.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowWholesalePrice { get { return (bool)this["ShowWholesalePrice"]; } set { this["ShowWholesalePrice"] = value; } }
    }
}
