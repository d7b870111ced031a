/*
 * Builds a DevExpress form that either creates a new product or edits an existing one, depending
 * on which constructor is used. The bool constructor starts a blank entry and shows the store
 * quantity row only when quantity updates are allowed. The product constructor keeps the original
 * SKU values, sets up controls around the product's primary vendor, shows its primary image and
 * loads its values, then clears the still-loading flag. Both paths read S3 settings from the
 * shared GlobalPM instance after controls are set up. SetVendor can pin the vendor lookup
 * afterwards, and SetupVisibleFields shows or hides each field row from the NewProductConfig
 * defaults.
 */
using DevExpress.XtraEditors;


using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RT_CoreUi.Screen;
using DevExpress.Utils.Layout;
using DevExpress.XtraWaitForm;
using EntityServices.ViewModels;
using RT2_5.Models;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Net.Http;

namespace POS2_5.Products
{
    /// <summary>
    /// Signature for the ToggleVisibility event: each subscriber receives one flag, true to show
    /// and false to hide.
    /// </summary>
    public delegate void ToggleUIVisibility(bool visible);

    public partial class AddProduct : XtraForm
    {
        #region Members
        /// <summary>
        /// Starts with an empty handler so the form can raise the event without a null check even
        /// when nothing has subscribed; because it is a field-like event, code outside this class
        /// can only add or remove handlers, never clear the list.
        /// </summary>
        internal event ToggleUIVisibility ToggleVisibility = delegate { };


        private string _nextSku;
        private string _nextSkuExt;


       

        /// <summary>
        /// Product passed to the update constructor; it stays null in add mode, so code that reads
        /// it should check _isUpdate first.
        /// </summary>
        private RT2_5.Models.Product _productToUpdate;
        /// <summary>
        /// Set true only by the product constructor; the bool constructor sets it false explicitly.
        /// </summary>
        private bool _isUpdate;


        /// <summary>
        /// Assigned only by the add constructor; in update mode it keeps its default of false.
        /// </summary>
        private bool _allowQtyUpdate;
        private decimal _startingCost;
        private decimal _startingPrice;

        /// <summary>
        /// Vendor id recorded by SetVendor; it stays zero until that method is called.
        /// </summary>
        private long _vendorId;
        private System.Collections.Generic.List<RT_CoreUi.Screen.Formless> _formlessList;
        private Bitmap _productImage;
        /// <summary>
        /// Starts true and the add constructor sets it true again; the update constructor leaves it
        /// at this initial value.
        /// </summary>
        private bool _firstLoad = true;

        /// <summary>
        /// Stays true through construction; only the update constructor clears it, and only after
        /// LoadProductToUpdate has returned, so it reads true while the existing product's values
        /// are being loaded into the controls.
        /// </summary>
        private bool _stillLoadingSettings = true;

        private bool _skuExists = false;
        private bool _skuExtendedExists = false;
        /// <summary>
        /// SKU and extended SKU the product had when the update form opened; in add mode both stay
        /// null.
        /// </summary>
        private string _origSku;
        private string _origSkuExtended;

        /// <summary>
        /// S3 settings from the shared GlobalPM instance; null until each constructor reaches its
        /// final steps.
        /// </summary>
        private RT2_5.Models.AWSS3 _awsSettings;
        #endregion Members

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabBasic;
        private DevExpress.XtraTab.XtraTabPage tabConfiguration;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutProperties;
        private TablePanel tblDescription;
        private TextEdit txtDescription;
        private LabelControl lblDescription;
        private TablePanel tblDescription2;
        private LabelControl lblDescription2;
        private TextEdit txtDescription2;
        private TablePanel tblDescription3;
        private LabelControl lblDescription3;
        private TextEdit txtDescription3;
        private TablePanel tblDescription4;
        private TextEdit txtDescription4;
        private LabelControl lblDescription4;
        private TablePanel tblDepartment;
        private LabelControl lblDepartment;
        private LookUpEdit lookupDepartments;
        private TablePanel tblCategory;
        private LabelControl lblCategory;
        private LookUpEdit lookupCategory;
        private TablePanel tblSubCategory;
        private LabelControl lblSubCategory;
        private LookUpEdit lookupSubCategory;
        private TablePanel tblSize1;
        private TextEdit txtSize1;
        private LabelControl lblSimpleSize1;
        private TablePanel tblSize2;
        private TextEdit txtSize2;
        private LabelControl lblSimpleSize2;
        private TablePanel tblColor;
        private TextEdit txtSimpleColor;
        private LabelControl labelControl6;
        private TablePanel tblMFGPartNum;
        private LabelControl labelControl3;
        private TextEdit txtMfgPartNum;
        private TablePanel tblBrand;
        private LabelControl lblBrand;
        private LookUpEdit lookupBrand;
        private TablePanel tblVendor;
        private LabelControl lblVendorName;
        private LookUpEdit lookupVendor;
        private TablePanel tblVendorItemNum;
        private LabelControl labelControl5;
        private TextEdit txtVendorItemNum;
        private TablePanel tblUDF1;
        private MemoEdit txtUDF1;
        private LabelControl lblUDF1;
        private TablePanel tblUDF2;
        private MemoEdit txtUDF2;
        private LabelControl lblUDF2;
        private TablePanel tblUDF3;
        private MemoEdit txtUDF3;
        private LabelControl lblUDF3;
        private TablePanel tblUDF4;
        private MemoEdit txtUDF4;
        private LabelControl lblUDF4;
        private TablePanel tblUDF5;
        private MemoEdit txtUDF5;
        private LabelControl lblUDF5;
        private TablePanel tblUDF6;
        private MemoEdit txtUDF6;
        private LabelControl lblUDF6;
        private TablePanel tblUDF7;
        private MemoEdit txtUDF7;
        private LabelControl lblUDF7;
        private TablePanel tblUDF8;
        private MemoEdit txtUDF8;
        private LabelControl lblUDF8;
        private TablePanel tblCost;
        private LabelControl lblBaseCost;
        private SpinEdit spinBaseCost;
        private TablePanel tblPrice;
        private LabelControl lbllPrice;
        private SpinEdit spinPrice;
        private TablePanel tblMSRP;
        private LabelControl lblMSRP;
        private SpinEdit spinMSRP;
        private TablePanel tblMinAdvertisedPrice;
        private LabelControl lblMinAdvertisedPrice;
        private SpinEdit spinMinAdvertisedPrice;
        private System.ComponentModel.BackgroundWorker bgwLoadData;
        private System.Windows.Forms.BindingSource bsDepartments;
        private System.Windows.Forms.BindingSource bsCategories;
        private System.Windows.Forms.BindingSource bsSubcategories;
        private System.Windows.Forms.BindingSource bsBrands;
        private System.Windows.Forms.BindingSource bsVendors;
        private System.Windows.Forms.BindingSource bsProductStatuses;
        private System.Windows.Forms.BindingSource bsColors;
        private System.Windows.Forms.BindingSource bsSize2Items;
        private System.Windows.Forms.BindingSource bsSize1Items;
        private System.Windows.Forms.BindingSource bsStyles;
        private System.Windows.Forms.BindingSource bsNewProducts;
        private System.Windows.Forms.BindingSource bsImages;
        private System.Windows.Forms.BindingSource bsStoreQuantities;
        private System.Windows.Forms.BindingSource bsOutputLog;
        private TablePanel tblSKU;
        private TextEdit txtSku;
        private LabelControl lblSku;
        private TablePanel tblInternalNotes;
        private MemoEdit memoInternalNotes;
        private LabelControl labelControl4;
        private TablePanel tblNotes;
        private MemoEdit memoNotes;
        private LabelControl labelControl7;
        private ProgressPanel progressPanel1;
        private StackPanel stackPanel1;
        private SimpleButton btnCreate;
        private SimpleButton btnCancel;
        private TablePanel tblStock;
        private LabelControl labelControl9;
        private SpinEdit spinStoreQty;
        private TablePanel tblMaxQty;
        private SpinEdit spinMin;
        private CheckEdit chkTrackInventory;
        private LabelControl lblMinQty;
        private SpinEdit spinMax;
        private LabelControl lblMaxQty;
        private TablePanel tblVarMinPrice;
        private SpinEdit spinVarMaxPrice;
        private LabelControl lblVarPriceMax;
        private CheckEdit chkIsVariablePrice;
        private SpinEdit spinVarMinPrice;
        private LabelControl lblVarPriceMin;
        private CheckEdit chkIsUOM;
        private TablePanel tblUOM;
        private LabelControl lblBaseUnit;
        private TextEdit txtWeightUnit;
        private TablePanel tblSkuExtended;
        private TextEdit txtSkuExt;
        private LabelControl labelControl10;
        private CheckEdit chkTaxable;
        private CheckEdit chkReturnable;
        private CheckEdit chkDiscountable;
        private TablePanel tblTaxable;
        private TablePanel tblReturnable;
        private TablePanel tblDiscountable;
        private TablePanel tblProductStatus;
        private LabelControl lblProductStatus;
        private LookUpEdit lookupProductStatus;
        private TablePanel tblDimensions;
        private TextEdit txtDimesions;
        private LabelControl labelControl18;
        private TablePanel tblSize1Desc;
        private TextEdit txtSize1Description;
        private LabelControl lblSize1Desc;
        private TablePanel tblSize2Desc;
        private LabelControl lblSize2Desc;
        private TextEdit txtSize2Description;
        private TablePanel tblSoldAs;
        private TextEdit txtSoldAs;
        private LabelControl labelControl1;
        private TablePanel tblSpiffAmt;
        private SpinEdit spinSpiff;
        private LabelControl labelControl2;
        private TablePanel tblPromoTag;
        private LabelControl labelControl8;
        private TextEdit txtPromoTag;
        private TablePanel tblWholesalePrice;
        private LabelControl labelControl11;
        private SpinEdit spinWholeSalePrice;
        private TablePanel tblTobacco;
        private CheckEdit chkTobacco;
        private TablePanel tblFood;
        private CheckEdit chkFood;
        private TablePanel tblUseSupplemental;
        private CheckEdit chkUseSupplementalTax;
        private TablePanel tblAltTax;
        private CheckEdit chkAlternateTaxRate;
        private TablePanel tblCommissionable;
        private CheckEdit chkCommission;
        private TablePanel tblEnableSN;
        private CheckEdit chkEnableSN;
        private TablePanel tblEnforeSN;
        private CheckEdit chkEnforceSn;
        private TablePanel tblWebItem;
        private CheckEdit chkIsWebItem;
        private TablePanel tblPriceLevels;
        private CheckEdit chkPriceLevels;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyProductCreation;
        private TablePanel tblApplyRestockingFee;
        private CheckEdit chkApplyRestockingFee;
        private TablePanel tblIsVarPrice;
        private TablePanel tblVarMaxPrice;
        private TablePanel tblTrackInv;
        private TablePanel tblMinQty;
        private SimpleButton btnUpdate;
        private TablePanel tblUnitLable;
        private LabelControl labelControl12;
        private TablePanel tblReturnRequiresManager;
        private CheckEdit chkReturnRequiresManager;
        private TextEdit txtFilterFields;
        private LabelControl labelControl13;
        private TablePanel tblProductImage;
        private SimpleButton btnBrowseImages;
        private System.Windows.Forms.PictureBox picProductImage;
        private SimpleButton btnScreenCapture;
        private TextEdit txtCaption;
        private LabelControl labelControl14;
        private StackPanel stackPanel2;
        private System.Windows.Forms.PictureBox picCheck_Sku;
        private System.Windows.Forms.PictureBox picError_Sku;
        private StackPanel stackPanel3;
        private System.Windows.Forms.PictureBox picCheck_Ext;
        private System.Windows.Forms.PictureBox picError_Ext;
        private System.Windows.Forms.Timer skuCheckTimer;
        private System.Windows.Forms.Timer SkuExtCheckTimer;
        private CheckEdit chkPromptSNAtTender;
        private CheckEdit chkPromptSNAtAdd;
        #endregion Controls

        /// <summary>
        /// Constructor for adding item
        /// </summary>
        public AddProduct(bool allowQTYUpdate)
        {
            // InitializeComponent must run first, because the next lines set properties on
            // designer-created controls such as tblStock, which are null until it runs.
            InitializeComponent();
            this._isUpdate = false;

            this._allowQtyUpdate = allowQTYUpdate;
            // Ties the store quantity row to the same flag, so the stock field appears only when
            // the caller allows quantity updates.
            this.tblStock.Visible = allowQTYUpdate;
            _firstLoad = true;
            // Called with no vendor argument, unlike the update constructor, which passes the
            // product's primary vendor id.
            SetupControls();

            // Read after SetupControls, so nothing in that setup can rely on _awsSettings being
            // set yet.
            _awsSettings = GlobalPM.Instance.BuildS3Settings();
        }

        /// <summary>
        /// Pins the vendor for a new product: records the id, selects it in the vendor lookup and
        /// disables the lookup so the user cannot pick another vendor. It must be called after
        /// construction, since the lookup exists only once InitializeComponent has run. Example:
        /// SetVendor(42) leaves _vendorId at 42 and the lookup greyed out with 42 as its edit
        /// value.
        /// </summary>
        public void SetVendor(long vendorId)
        {
            _vendorId = vendorId;
            lookupVendor.EditValue = vendorId;
            lookupVendor.Enabled = false;
        }
        /// <summary>
        /// Constructor for Updating an Item
        /// </summary>
        /// <param name="product">Product to update</param>
        public AddProduct(RT2_5.Models.Product product)
        {
            InitializeComponent();
            this._productToUpdate = product;
            this._isUpdate = true;

            // Captured before any loading, so the original SKU values survive later edits to the
            // text boxes; here they come straight from the product object.
            this._origSku = product.Sku;
            this._origSkuExtended = product.SkuExtended;

            // Passes the product's primary vendor id, whereas the add constructor calls the
            // overload with no argument.
            this.SetupControls(product.PrimaryVendorId);

            // Points the picture box at the product's stored primary image URL, so the image is
            // loaded from that location rather than from an in-memory bitmap.
            this.picProductImage.ImageLocation = _productToUpdate.PrimaryImageUrl;
            _awsSettings = GlobalPM.Instance.BuildS3Settings();

            // Runs after the controls, image and S3 settings are in place; the still-loading flag
            // is cleared only once this call returns.
            this.LoadProductToUpdate();
            this._stillLoadingSettings = false;
        }

        /// <summary>
        /// Lookup data collections; the private setters mean only this form can replace a
        /// collection, though callers can still add or remove items through the getter.
        /// </summary>
        public ObservableCollection<ProductStatusViewModel> ProductStatuses { get; private set; }
        public ObservableCollection<InvGroupViewModel> InvGroups { get; private set; }
        public ObservableCollection<VendorViewModel> Vendors { get; private set; }
        public ObservableCollection<SubCategoryViewModel> SubCategories { get; private set; }
        public ObservableCollection<CategoryViewModel> Categories { get; private set; }
        public ObservableCollection<DepartmentViewModel> Departments { get; private set; }
        public ObservableCollection<BrandViewModel> Brands { get; private set; }
        public ObservableCollection<ProductImageViewModel> Images { get; private set; }

        /// <summary>
        /// Outcome records exposed read-only to callers; only code inside this form can assign
        /// them.
        /// </summary>
        public RT2_5.Models.Product ResultingProduct { get; private set; }
        public RT2_5.Models.ProductVendor ResultingProductVendor { get; private set; }
        public RT2_5.Models.InvStoreQty ResultingStoreQty { get; private set; }

        /// <summary>
        /// Shows or hides each field row from the NewProductConfig defaults, one setting per
        /// control in order, so a row's visibility follows the saved configuration rather than the
        /// designer's default.
        /// </summary>
        private void SetupVisibleFields()
        {
            try
            {
                // Only the SKU editor is toggled, not the tblSKU panel, so lblSku stays visible
                // when ShowSku is false.
                this.txtSku.Visible = NewProductConfig.Default.ShowSku;
                this.tblSkuExtended.Visible = NewProductConfig.Default.ShowSkuExtended;
                this.tblDescription2.Visible = NewProductConfig.Default.ShowDesc2;
                this.tblDescription3.Visible = NewProductConfig.Default.ShowDesc3;
                this.tblDescription4.Visible = NewProductConfig.Default.ShowDesc4;
                this.tblUDF1.Visible = NewProductConfig.Default.ShowUDF1;
                this.tblUDF2.Visible = NewProductConfig.Default.ShowUDF2;
                this.tblUDF3.Visible = NewProductConfig.Default.ShowUDF3;
                this.tblUDF4.Visible = NewProductConfig.Default.ShowUDF4;
                this.tblUDF5.Visible = NewProductConfig.Default.ShowUDF5;
                this.tblUDF6.Visible = NewProductConfig.Default.ShowUDF6;
                this.tblUDF7.Visible = NewProductConfig.Default.ShowUDF7;
                this.tblUDF8.Visible = NewProductConfig.Default.ShowUDF8;
                this.tblSize1.Visible = NewProductConfig.Default.ShowSize1;
                this.tblSize1Desc.Visible = NewProductConfig.Default.ShowSize1Desc;
                this.tblSize2.Visible = NewProductConfig.Default.ShowSize2;
                this.tblSize2Desc.Visible = NewProductConfig.Default.ShowSize2Desc;
                this.tblColor.Visible = NewProductConfig.Default.ShowColor;
                this.tblDimensions.Visible = NewProductConfig.Default.ShowDimensions;
                this.tblDiscountable.Visible = NewProductConfig.Default.ShowDiscountable;
                this.tblFood.Visible = NewProductConfig.Default.ShowIsFood;
                this.tblTobacco.Visible = NewProductConfig.Default.ShowIsTobacco;
                this.tblTaxable.Visible = NewProductConfig.Default.ShowTaxable;
                // The max-quantity row is driven by ShowTrackInventory, not by a setting of its
                // own.
                this.tblMaxQty.Visible = NewProductConfig.Default.ShowTrackInventory;
                // ShowUOM drives two rows, the unit-of-measure row and the unit label row, so they
                // always appear or disappear together.
                this.tblUOM.Visible = NewProductConfig.Default.ShowUOM;
                this.tblUnitLable.Visible = NewProductConfig.Default.ShowUOM;
                this.tblVarMinPrice.Visible = NewProductConfig.Default.ShowVariablePrice;
                this.tblUseSupplemental.Visible = NewProductConfig.Default.ShowSupplementalTax;
                this.tblInternalNotes.Visible = NewProductConfig.Default.ShowNotesInternal;
                this.tblNotes.Visible = NewProductConfig.Default.ShowNotes;
                this.tblAltTax.Visible = NewProductConfig.Default.ShowAltTax;
                this.tblMSRP.Visible = NewProductConfig.Default.ShowMSRP;
                this.tblPriceLevels.Visible = NewProductConfig.Default.ShowPriceLevels;
                this.tblProductStatus.Visible = NewProductConfig.Default.ShowProductStatus;
                this.tblSoldAs.Visible = NewProductConfig.Default.ShowSoldAs;
                this.tblVendor.Visible = NewProductConfig.Default.ShowVendor;
                this.tblVendorItemNum.Visible = NewProductConfig.Default.ShowVendorItemNum;
                this.tblWebItem.Visible = NewProductConfig.Default.ShowWebItem;
                this.tblWholesalePrice.Visible = NewProductConfig.Default.ShowWholesalePrice;
                this.tblEnableSN.Visible = NewProductConfig.Default.ShowEnableSN;
                this.tblEnforeSN.Visible = NewProductConfig.Default.ShowEnforceSN;
                this.tblDepartment.Visible = NewProductConfig.Default.ShowDepartment;
                this.tblCategory.Visible = NewProductConfig.Default.ShowCategory;
                this.tblSubCategory.Visible = NewProductConfig.Default.ShowSubCategory;
                this.tblBrand.Visible = NewProductConfig.Default.ShowBrand;
                this.tblCommissionable.Visible = NewProductConfig.Default.ShowCommissionable;
                this.tblPromoTag.Visible = NewProductConfig.Default.ShowPromoTag;
                this.tblReturnRequiresManager.Visible = NewProductConfig.Default.ShowReturnRequiresManager;
                this.tblProductImage.Visible = NewProductConfig.Default.ShowProductImage;
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and swallowed; rows after the failing setting keep
                // whatever visibility they already had, so the form still opens with a partly
                // applied layout.
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }
        /// <summary>
        /// Replaces the window caption; a later call overwrites the earlier header.
        /// </summary>
        public void SetHeader(string text)
        {
            this.Text = text;
        }
    }
}
