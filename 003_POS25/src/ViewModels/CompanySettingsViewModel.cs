/*
 * Holds a company's configuration flags, note labels, defaults and return and exchange limits as
 * bindable properties, loaded once from a CompanyInfo in the constructor. Each setter stores its
 * value and passes its own name to NotifyPropertyChanged, even when the value has not changed. The
 * constructor also builds the fixed list of choices offered for NullActionOption. Any exception
 * during loading is logged through the supplied logging service and then swallowed. A caller can
 * therefore receive an instance with only some of its properties filled.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.ObjectModel;

namespace POS2_5.ViewModels
{
	public class CompanySettingsViewModel : BaseViewModel
	{
		/// <summary>
		/// Used by the constructor's exception handler to record failures while the settings are
		/// being copied.
		/// </summary>
		private RT2_5.Models.Interfaces.ILoggingService _logger;
		private string _loggingLevel;


		private bool _barcodeOnReceipt;

		private bool _allowStoreCreditOnARBalance;

		private bool _allowStoreCredit;

		private bool _allowRtLoyalty;

		private bool _allowPOS;

		private bool _allowPI;

		private bool _allowMultiVendor;

		private bool _allowMultiPO;

		private bool _allowHO;

		private bool _webOrderAllowed;

		private bool _showPriceOnPO;

		private string _salesOrderTrailer;

		private bool _saleRequiresCustomer;

		private bool _returnRequiresCustomer;

		private string _motto;

		private bool _enableVouchers;

		private bool _enableTransfers;

		private bool _enableServiceOrders;

		private bool _enableSalesOrders;

		private bool _enableEstimates;

		private bool _enableBi;

		private bool _empRestrictStore;

		private bool _custEmailReq;

		private string _corporateName;

		private bool _companyOnReceipt;

		private string _companyName;

		private long _companyCode;

		private int _defaultMax;

		private int _defaultMin;

		/// <summary>
		/// The constructor does not assign the five price levels, so they stay 0 until they are set
		/// through their properties.
		/// </summary>
		private decimal _priceLevel5;

		private decimal _priceLevel4;

		private decimal _priceLevel3;

		private decimal _priceLevel2;

		private decimal _priceLevel1;

		private bool _requireCustomerOnSO;

		private string _transactionNotes1Label;
		private string _transactionNotes2Label;
		private string _transactionNotes3Label;
		private string _transactionNotes4Label;
		private string _transactionNotesLongLabel;
		private bool _displayProductImages;
		private decimal _defaultCommissionRate;
		/// <summary>
		/// Holds the fixed choices for NullActionOption. The constructor fills it, and it stays
		/// null if the constructor throws before reaching that step.
		/// </summary>
		private ObservableCollection<GeneralLookupViewModel> _nullActionIOptions;

		private bool _pos_ShowProductList;
		private bool _pos_ShowProductLookup;
		private bool _pos_ShowBarcodeSearch;
		private long _nullActionOption;
		private bool _allowPromotionOnSalesOrder;
		private bool _enforceReturnDays;
		private int _eligibleReturnDays;
		private bool _enableExchanges;
		private int _eligibleExchangeDays;

		/// <summary>
		/// Copies CompanyInfo values into the properties one at a time, in the order written. If
		/// any step throws, every later property keeps its default: false for flags, 0 for numbers
		/// and null for strings and the option list. The loggingLevel argument is stored but not
		/// read anywhere in this class.
		/// </summary>
		public CompanySettingsViewModel(CompanyInfo company, RT2_5.Models.Interfaces.ILoggingService logger, string loggingLevel)
		{
			try
			{
				// The logger is assigned before any member of company is read. As a result, the
				// catch block has a logger even when the very first read fails, for example
				// because company is null.
				this._logger = logger;
				this._loggingLevel = loggingLevel;
				CompanyCode = company.CompanyCode;
				CompanyName = company.CompanyName;
				CompanyOnReceipt = company.CompanyOnReceipt;
				CorporateName = company.CorporateName;
				CustEmailReq = company.CustEmailReq;
				EmpRestrictStore = company.EmpRestrictStore;
				EnableBi = company.EnableBi;
				EnableEstimates = company.EnableEstimates;
				EnableSalesOrders = company.EnableSalesOrders;
				EnableServiceOrders = company.EnableServiceOrders;
				EnableTransfers = company.EnableTransfers;
				EnableVouchers = company.EnableVouchers;
				Motto = company.Motto;
				ReturnRequiresCustomer = company.ReturnRequiresCustomer;
				SaleRequiresCustomer = company.SaleRequiresCustomer;
				SalesOrderTrailer = company.SalesOrderTrailer;
				ShowPriceOnPO = company.ShowPriceOnPO;
				WebOrderAllowed = company.WebOrderAllowed;
				AllowHO = company.AllowHO;
				AllowMultiPO = company.AllowMultiPO;
				AllowMultiVendor = company.AllowMultiVendor;
				AllowPI = company.AllowPI;
				AllowPOS = company.AllowPOS;
				AllowRtLoyalty = company.AllowRtLoyalty;
				AllowStoreCredit = company.AllowStoreCredit;
				AllowStoreCreditOnARBalance = company.AllowStoreCreditOnARBalance;
				BarcodeOnReceipt = company.BarcodeOnReceipt;
				// Several model names differ from the property names here: DefaultCompanyMin and
				// DefaultCompanyMax, SOBillToNullAction, the POSShow flags and
				// AllowPromotionsOnSalesOrders. Search the model by these names, not by the
				// view-model names.
				DefaultMin = company.DefaultCompanyMin;
				DefaultMax = company.DefaultCompanyMax;
				RequireCustomerOnSO = company.RequireCustomerOnSO;
				DisplayProductImages = company.DisplayProductImages;
				TransactionNotes1Label = company.TransactionNotes1Label;
				TransactionNotes2Label = company.TransactionNotes2Label;
				TransactionNotes3Label = company.TransactionNotes3Label;
				TransactionNotes4Label = company.TransactionNotes4Label;
				TransactionNotesLongLabel = company.TransactionNotesLongLabel;
				DefaultCommissionRate = company.DefaultCommissionRate;
				// NullActionOption is assigned before the option list exists. A listener reacting
				// to this notification therefore sees NullActionIOptions still null.
				NullActionOption = company.SOBillToNullAction;
				POS_ShowBarcodeSearch = company.POSShowBarcodeSearch;
				POS_ShowProductLookup = company.POSShowProductLookup;
				POS_ShowProductList = company.POSShowProductList;
				AllowPromotionOnSalesOrder = company.AllowPromotionsOnSalesOrders;
				// A new collection is created for each instance. Its entries are added in id order
				// 0, 1, 2 with the labels IGNORE, WARN and BLOCK, and each entry gets false as its
				// third argument.
				NullActionIOptions = new ObservableCollection<GeneralLookupViewModel>();
				NullActionIOptions.Add(new GeneralLookupViewModel(0, "IGNORE", false));
				NullActionIOptions.Add(new GeneralLookupViewModel(1, "WARN", false));
				NullActionIOptions.Add(new GeneralLookupViewModel(2, "BLOCK", false));
				// The model spells the two return fields with "Elligible", while the exchange
				// field uses "Eligible". The properties here use "Eligible" for both.
				EnforceReturnDays = company.EnforceReturnElligibleDays;
				EligibleReturnDays = company.ReturnElligibleDays;
				EligibleExchangeDays = company.ExchangeEligibleDays;
				EnableExchanges = company.EnableExchanges;
			}
			catch (Exception ex)
			{
				// Logs the exception together with GlobalPM.Instance.ExCoreInfo and the flag true,
				// then lets the constructor finish normally. If logger itself was null, this call
				// throws NullReferenceException out of the constructor instead.
				this._logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
			}
		}
		/// <summary>
		/// Each setter in this class stores the value first and then notifies with a hard-coded
		/// name string. Renaming a property without also changing its string means listeners bound
		/// to the new name never receive updates.
		/// </summary>
		public long CompanyCode
		{
			get { return _companyCode; }
			set { _companyCode = value; NotifyPropertyChanged("CompanyCode"); }
		}
		public string CompanyName
		{
			get { return _companyName; }
			set { _companyName = value; NotifyPropertyChanged("CompanyName"); }
		}
		public bool CompanyOnReceipt
		{
			get { return _companyOnReceipt; }
			set { _companyOnReceipt = value; NotifyPropertyChanged("CompanyOnReceipt"); }
		}
		public string CorporateName
		{
			get { return _corporateName; }
			set { _corporateName = value; NotifyPropertyChanged("CorporateName"); }
		}
		public bool CustEmailReq
		{
			get { return _custEmailReq; }
			set { _custEmailReq = value; NotifyPropertyChanged("CustEmailReq"); }
		}
		public bool EmpRestrictStore
		{
			get { return _empRestrictStore; }
			set { _empRestrictStore = value; NotifyPropertyChanged("EmpRestrictStore"); }
		}
		public bool EnableBi
		{
			get { return _enableBi; }
			set { _enableBi = value; NotifyPropertyChanged("EnableBi"); }
		}
		public bool EnableEstimates
		{
			get { return _enableEstimates; }
			set { _enableEstimates = value; NotifyPropertyChanged("EnableEstimates"); }
		}
		public bool EnableSalesOrders
		{
			get { return _enableSalesOrders; }
			set { _enableSalesOrders = value; NotifyPropertyChanged("EnableSalesOrders"); }
		}
		public bool EnableServiceOrders
		{
			get { return _enableServiceOrders; }
			set { _enableServiceOrders = value; NotifyPropertyChanged("EnableServiceOrders"); }
		}
		public bool EnableTransfers
		{
			get { return _enableTransfers; }
			set { _enableTransfers = value; NotifyPropertyChanged("EnableTransfers"); }
		}
		public bool EnableVouchers
		{
			get { return _enableVouchers; }
			set { _enableVouchers = value; NotifyPropertyChanged("EnableVouchers"); }
		}
		public string Motto
		{
			get { return _motto; }
			set { _motto = value; NotifyPropertyChanged("Motto"); }
		}
		public bool ReturnRequiresCustomer
		{
			get { return _returnRequiresCustomer; }
			set { _returnRequiresCustomer = value; NotifyPropertyChanged("ReturnRequiresCustomer"); }
		}
		public bool SaleRequiresCustomer
		{
			get { return _saleRequiresCustomer; }
			set { _saleRequiresCustomer = value; NotifyPropertyChanged("SaleRequiresCustomer"); }
		}
		public string SalesOrderTrailer
		{
			get { return _salesOrderTrailer; }
			set { _salesOrderTrailer = value; NotifyPropertyChanged("SalesOrderTrailer"); }
		}
		public bool ShowPriceOnPO
		{
			get { return _showPriceOnPO; }
			set { _showPriceOnPO = value; NotifyPropertyChanged("ShowPriceOnPO"); }
		}
		public bool WebOrderAllowed
		{
			get { return _webOrderAllowed; }
			set { _webOrderAllowed = value; NotifyPropertyChanged("WebOrderAllowed"); }
		}
		public bool AllowHO
		{
			get { return _allowHO; }
			set { _allowHO = value; NotifyPropertyChanged("AllowHO"); }
		}
		public bool AllowMultiPO
		{
			get { return _allowMultiPO; }
			set { _allowMultiPO = value; NotifyPropertyChanged("AllowMultiPO"); }
		}
		public bool AllowMultiVendor
		{
			get { return _allowMultiVendor; }
			set { _allowMultiVendor = value; NotifyPropertyChanged("AllowMultiVendor"); }
		}
		public bool AllowPI
		{
			get { return _allowPI; }
			set { _allowPI = value; NotifyPropertyChanged("AllowPI"); }
		}
		public bool AllowPOS
		{
			get { return _allowPOS; }
			set { _allowPOS = value; NotifyPropertyChanged("AllowPOS"); }
		}
		public bool AllowRtLoyalty
		{
			get { return _allowRtLoyalty; }
			set { _allowRtLoyalty = value; NotifyPropertyChanged("AllowRtLoyalty"); }
		}
		public bool AllowStoreCredit
		{
			get { return _allowStoreCredit; }
			set { _allowStoreCredit = value; NotifyPropertyChanged("AllowStoreCredit"); }
		}
		public bool AllowStoreCreditOnARBalance
		{
			get { return _allowStoreCreditOnARBalance; }
			set { _allowStoreCreditOnARBalance = value; NotifyPropertyChanged("AllowStoreCreditOnARBalance"); }
		}
		public bool BarcodeOnReceipt
		{
			get { return _barcodeOnReceipt; }
			set { _barcodeOnReceipt = value; NotifyPropertyChanged("BarcodeOnReceipt"); }
		}
		/// <summary>
		/// No check keeps DefaultMin at or below DefaultMax. Any pair of ints is accepted,
		/// including negative values or a minimum larger than the maximum.
		/// </summary>
		public int DefaultMin
		{
			get { return _defaultMin; }
			set { _defaultMin = value; NotifyPropertyChanged("DefaultMin"); }
		}
		public int DefaultMax
		{
			get { return _defaultMax; }
			set { _defaultMax = value; NotifyPropertyChanged("DefaultMax"); }
		}
		/// <summary>
		/// Nothing in this class limits a price level's sign or range. The stored decimal is
		/// exactly what the caller assigns.
		/// </summary>
		public decimal PriceLevel1
		{
			get { return _priceLevel1; }
			set { _priceLevel1 = value; NotifyPropertyChanged("PriceLevel1"); }
		}
		public decimal PriceLevel2
		{
			get { return _priceLevel2; }
			set { _priceLevel2 = value; NotifyPropertyChanged("PriceLevel2"); }
		}
		public decimal PriceLevel3
		{
			get { return _priceLevel3; }
			set { _priceLevel3 = value; NotifyPropertyChanged("PriceLevel3"); }
		}
		public decimal PriceLevel4
		{
			get { return _priceLevel4; }
			set { _priceLevel4 = value; NotifyPropertyChanged("PriceLevel4"); }
		}
		public decimal PriceLevel5
		{
			get { return _priceLevel5; }
			set { _priceLevel5 = value; NotifyPropertyChanged("PriceLevel5"); }
		}
		/// <summary>
		/// The four numbered note labels and the long-note label use the same store-then-notify
		/// pattern in a compact form. A null label is stored as given.
		/// </summary>
		public string TransactionNotes1Label { get => _transactionNotes1Label; set { _transactionNotes1Label = value; NotifyPropertyChanged("TransactionNotes1Label"); } }
		public string TransactionNotes2Label { get => _transactionNotes2Label; set { _transactionNotes2Label = value; NotifyPropertyChanged("TransactionNotes2Label"); } }
		public string TransactionNotes3Label { get => _transactionNotes3Label; set { _transactionNotes3Label = value; NotifyPropertyChanged("TransactionNotes3Label"); } }
		public string TransactionNotes4Label { get => _transactionNotes4Label; set { _transactionNotes4Label = value; NotifyPropertyChanged("TransactionNotes4Label"); } }
		public string TransactionNotesLongLabel { get => _transactionNotesLongLabel; set { _transactionNotesLongLabel = value; NotifyPropertyChanged("TransactionNotesLongLabel"); } }
		/// <summary>
		/// The commission rate is copied unchanged from CompanyInfo, with no range or scale
		/// enforced here.
		/// </summary>
		public decimal DefaultCommissionRate { get => _defaultCommissionRate; set { _defaultCommissionRate = value; NotifyPropertyChanged("DefaultCommissionRate"); } }
		public bool RequireCustomerOnSO
		{
			get { return _requireCustomerOnSO; }
			set { _requireCustomerOnSO = value; NotifyPropertyChanged("RequireCustomerOnSO"); }
		}
		public bool DisplayProductImages
		{
			get { return _displayProductImages; }
			set { _displayProductImages = value; NotifyPropertyChanged("DisplayProductImages"); }
		}
		/// <summary>
		/// The value is a long, and the constructor's options carry ids 0, 1 and 2. Nothing here
		/// ties the stored value to one of those ids, so any long read from the model is kept.
		/// </summary>
		public long NullActionOption { get => _nullActionOption; set { _nullActionOption = value; NotifyPropertyChanged("NullActionOption"); } }
		public bool POS_ShowBarcodeSearch { get => _pos_ShowBarcodeSearch; set { _pos_ShowBarcodeSearch = value; NotifyPropertyChanged("POS_ShowBarcodeSearch"); } }
		public bool POS_ShowProductLookup { get => _pos_ShowProductLookup; set { _pos_ShowProductLookup = value; NotifyPropertyChanged("POS_ShowProductLookup"); } }
		public bool POS_ShowProductList { get => _pos_ShowProductList; set { _pos_ShowProductList = value; NotifyPropertyChanged("POS_ShowProductList"); } }
		public bool AllowPromotionOnSalesOrder { get => _allowPromotionOnSalesOrder; set { _allowPromotionOnSalesOrder = value; NotifyPropertyChanged("AllowPromotionOnSalesOrder"); } }
		/// <summary>
		/// EnforceReturnDays and EligibleReturnDays are independent properties. A day count is kept
		/// even while enforcement is off, and changing one never updates the other.
		/// </summary>
		public bool EnforceReturnDays { get { return _enforceReturnDays; } set { _enforceReturnDays = value; NotifyPropertyChanged("EnforceReturnDays"); } }
		public int EligibleReturnDays { get { return _eligibleReturnDays; } set { _eligibleReturnDays = value; NotifyPropertyChanged("EligibleReturnDays"); } }
		/// <summary>
		/// EnableExchanges and EligibleExchangeDays are also independent. The constructor sets the
		/// day count before the flag, so listeners receive the two notifications in that order.
		/// </summary>
		public bool EnableExchanges { get => _enableExchanges; set { _enableExchanges = value; NotifyPropertyChanged("EnableExchanges"); } }
		public int EligibleExchangeDays { get { return _eligibleExchangeDays; } set { _eligibleExchangeDays = value; NotifyPropertyChanged("EligibleExchangeDays"); } }
		/// <summary>
		/// Replacing the whole collection raises a NullActionIOptions notification. Adding to or
		/// removing from the existing collection raises only the collection's own change events,
		/// not this property's.
		/// </summary>
		public ObservableCollection<GeneralLookupViewModel> NullActionIOptions { get => _nullActionIOptions; set { _nullActionIOptions = value; NotifyPropertyChanged("NullActionIOptions"); } }
	}
}
