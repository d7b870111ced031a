/*
 * Holds the state of a point-of-sale sales screen: cart lines, the selected customer, cashiers,
 * promotions, price levels and running totals, with each setter raising a property-changed
 * notification so bound views refresh. SubTotal, TotalTax and TotalDiscounts are stored, while
 * Total is computed as SubTotal plus TotalTax, and the non-cash totals add a company percentage on
 * top of it. Tax-category rules come from a shared GlobalPM cache that is loaded on first need,
 * and one rule is picked per cart line, with a farm rule preferred for farmer customers. Promotion
 * results are applied back to cart lines by cart-item Guid, and every line's tax rates are then
 * recalculated. Reset clears the per-sale state between transactions.
 */
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace POS2_5.ViewModels
{
	public class SimpleSalesScreenViewModel : BaseViewModel
	{
		/// <summary>
		/// Creates the collections up front so later code can Clear and Add without null checks.
		/// InvGroupCategories, DefaultPriceLevels, OriginalTenders and WholeReceiptPromotion stay
		/// null until they are assigned.
		/// </summary>
		public SimpleSalesScreenViewModel()
		{
			this.CartItems = new ObservableCollection<SimpleCartItemViewModel>();
			this.Cashiers = new ObservableCollection<EmployeeBaseViewModel>();
			this.CouponsAppliedList = new Dictionary<long, CouponCountDetail>();
			this.Promotions = new ObservableCollection<PromotionViewModel>();
			this.TransactionLevelNotes = new TransactionNotes();
			this.TransactionCreated = false;
			this.LineItemCustomerLookup = new List<GeneralLookupViewModel>();
			this.LineItemCustomers = new List<CustomerViewModel>();
			this.CustomerTransactions = new ObservableCollection<TransactionViewModel>();
			this.ProductPriceLevels = new Dictionary<long, List<PriceLevelFormula>>();
		}

		public Customer SelectedCustomer
		{
			get
			{
				return this._selectedCustomer;
			}
			set
			{
				this._selectedCustomer = value;
				base.NotifyPropertyChanged("SelectedCustomer");
			}
		}

		/// <summary>
		/// Reads CashAdvantageEnabled on each get.
		/// </summary>
		public string TotalLabel
		{
			get
			{
				return this.CashAdvantageEnabled ? "Total (Cash)" : "Grand Total";
			}
		}

		/// <summary>
		/// When enabled, adds CashAdvantagePerc percent of Total without rounding; for example,
		/// Total 100.00 at 3.5 gives 103.500. When disabled, it returns Total unchanged.
		/// </summary>
		public decimal TotalNonCash
		{
			get
			{
				return this.CashAdvantageEnabled ? (this.Total + this.Total * (this.CashAdvantagePerc / 100m)) : this.Total;
			}
		}

		/// <summary>
		/// Read from the company info on every get; the value is not cached here.
		/// </summary>
		public decimal CashAdvantagePerc
		{
			get
			{
				return GlobalPM.Instance.CompanyInfo.CashAdvantagePerc;
			}
		}

		public bool CashAdvantageEnabled
		{
			get
			{
				return this._cashAdvantageEnabled;
			}
			set
			{
				this._cashAdvantageEnabled = value;
				base.NotifyPropertyChanged("CashAdvantageEnabled");
			}
		}

		public ObservableCollection<SimpleCartItemViewModel> CartItems
		{
			get
			{
				return this._cartItems;
			}
			set
			{
				this._cartItems = value;
				base.NotifyPropertyChanged("CartItems");
			}
		}

		public List<InvGroupCategoryTaxRuleViewModel> InvGroupCategories
		{
			get
			{
				return this._invGroupCategories;
			}
			set
			{
				this._invGroupCategories = value;
				base.NotifyPropertyChanged("InvGroupCategories");
			}
		}

		public ObservableCollection<EmployeeBaseViewModel> Cashiers
		{
			get
			{
				return this._cashiers;
			}
			set
			{
				this._cashiers = value;
				base.NotifyPropertyChanged("Cashiers");
			}
		}

		public List<GeneralLookupViewModel> LineItemCustomerLookup
		{
			get
			{
				return this._lineItemCustomerLookup;
			}
			set
			{
				this._lineItemCustomerLookup = value;
				base.NotifyPropertyChanged("LineItemCustomerLookup");
			}
		}

		public ObservableCollection<TransactionViewModel> CustomerTransactions
		{
			get
			{
				return this._customerTransactions;
			}
			set
			{
				this._customerTransactions = value;
				base.NotifyPropertyChanged("CustomerTransactions");
			}
		}

		/// <summary>
		/// Returns null when no category code is given or category exemptions are switched off.
		/// Otherwise it filters the global rule cache by category code, loading the cache first if
		/// it is empty. A farm rule is tried only for farmer customers, and the first non-farm rule
		/// is the fallback. Exceptions are logged, and whatever rule was found before the failure,
		/// usually null, is returned.
		/// </summary>
		internal InvGroupCategoryTaxRuleViewModel GetInvGroupTaxCategory(long? categoryCode)
		{
			InvGroupCategoryTaxRuleViewModel result;
			if (categoryCode == null || !GlobalPM.Instance.EnableTaxCatgExemptions)
			{
				result = null;
			}
			else
			{
				InvGroupCategoryTaxRuleViewModel invGroupCategoryTaxRuleViewModel = null;
				try
				{
					// A null or empty cache triggers a load. If the cache is still null after the
					// load, the query below throws, the catch logs it, and the method returns
					// null.
					if ((GlobalPM.Instance.InvGroupCategories?.Count ?? 0) == 0)
					{
						GlobalPM.Instance.GetInvGroupCategoryTaxRules();
					}
					List<InvGroupCategoryTaxRuleViewModel> list = (from i in GlobalPM.Instance.InvGroupCategories
															where i.CategoryCode.Equals(categoryCode)
															select i).ToList<InvGroupCategoryTaxRuleViewModel>();
					// With a null customer or a non-farmer, this step is skipped and the non-farm
					// rule is used.
					if (SelectedCustomer?.IsFarmer ?? false)
					{
						invGroupCategoryTaxRuleViewModel = list.FirstOrDefault((InvGroupCategoryTaxRuleViewModel i) => i.IsFarmRule);
					}
					if (invGroupCategoryTaxRuleViewModel == null)
					{
						invGroupCategoryTaxRuleViewModel = list.FirstOrDefault((InvGroupCategoryTaxRuleViewModel i) => !i.IsFarmRule);
					}
				}
				catch (Exception ex)
				{
					LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
				}
				result = invGroupCategoryTaxRuleViewModel;
			}
			return result;
		}

		public Dictionary<int, PriceLevelFormula> DefaultPriceLevels
		{
			get
			{
				return this._defaultPriceLevels;
			}
			set
			{
				this._defaultPriceLevels = value;
				base.NotifyPropertyChanged("DefaultPriceLevels");
			}
		}

		public Dictionary<long, List<PriceLevelFormula>> ProductPriceLevels
		{
			get
			{
				return this._productPriceLevels;
			}
			set
			{
				this._productPriceLevels = value;
				base.NotifyPropertyChanged("ProductPriceLevels");
			}
		}

		/// <summary>
		/// Set back to 0 by Reset; setting it raises no notification.
		/// </summary>
		public int AddSequenceNum { get; internal set; }

		public decimal SubTotal
		{
			get
			{
				return this._subtotal;
			}
			set
			{
				this._subtotal = value;
				base.NotifyPropertyChanged("SubTotal");
			}
		}

		public decimal SubtotalBeforeDiscounts
		{
			get
			{
				return this._subtotalBeforeDiscounts;
			}
			set
			{
				this._subtotalBeforeDiscounts = value;
				base.NotifyPropertyChanged("SubtotalBeforeDiscounts");
			}
		}

		public decimal TotalTax
		{
			get
			{
				return this._totalTax;
			}
			set
			{
				this._totalTax = value;
				base.NotifyPropertyChanged("TotalTax");
			}
		}

		/// <summary>
		/// Computed on each get. The SubTotal and TotalTax setters notify only their own property
		/// names, not Total.
		/// </summary>
		public decimal Total
		{
			get
			{
				return this.SubTotal + this.TotalTax;
			}
		}

		/// <summary>
		/// Rounds to 2 places and applies the company percentage whether or not
		/// CashAdvantageEnabled is set. For example, Total 19.99 at 3 gives 20.5897, which rounds
		/// to 20.59.
		/// </summary>
		public decimal NonCashTotal
		{
			get
			{
				return Math.Round(this.Total + this.Total * (GlobalPM.Instance.CompanyInfo.CashAdvantagePerc / 100m), 2);
			}
		}

		/// <summary>
		/// Counts transaction-detail records across all cart lines rather than summing a quantity
		/// field; a line with null TransactionDetails counts as 0.
		/// </summary>
		public decimal TotalQty
		{
			get
			{
				return (decimal)this.CartItems.Sum((SimpleCartItemViewModel o) => o.TransactionDetails?.Count ?? 0);
			}
		}

		public decimal TotalDiscounts
		{
			get
			{
				return this._totalDiscounts;
			}
			set
			{
				this._totalDiscounts = value;
				base.NotifyPropertyChanged("TotalDiscounts");
			}
		}

		public bool TransactionCreated
		{
			get
			{
				return this._transactionCreated;
			}
			set
			{
				this._transactionCreated = value;
				base.NotifyPropertyChanged("TransactionCreated");
			}
		}

		public TransactionNotes TransactionLevelNotes { get; set; }

		public EntityList<ReceiptTender> OriginalTenders { get; internal set; }
		public Dictionary<long, CouponCountDetail> CouponsAppliedList { get; internal set; }

		public PromotionViewModel WholeReceiptPromotion { get; internal set; }

		public ObservableCollection<PromotionViewModel> Promotions
		{
			get
			{
				return this._promotions;
			}
			set
			{
				this._promotions = value;
				base.NotifyPropertyChanged("Promotions");
			}
		}

		public List<CustomerViewModel> LineItemCustomers
		{
			get
			{
				return this._lineItemCustomers;
			}
			set
			{
				this._lineItemCustomers = value;
				base.NotifyPropertyChanged("LineItemCustomers");
			}
		}

		/// <summary>
		/// Clears and refills the same list instance instead of replacing it, so the
		/// LineItemCustomerLookup setter's notification is not raised. Each line-item customer
		/// becomes one entry, described by full name, or by company when the name is blank.
		/// Exceptions are logged, which can leave the list partly built.
		/// </summary>
		public void RebuildLineItemCustomerLookup()
		{
			try
			{
				this.LineItemCustomerLookup.Clear();
				if (this.LineItemCustomers != null && this.LineItemCustomers.Count > 0)
				{
					foreach (CustomerViewModel customerViewModel in this.LineItemCustomers)
					{
						string description = !string.IsNullOrWhiteSpace(customerViewModel.FullName) ? customerViewModel.FullName : customerViewModel.CustomerCompany;
						this.LineItemCustomerLookup.Add(new GeneralLookupViewModel(customerViewModel.CustomerCode, description, false));
					}
				}
				// Appended on every rebuild, even when there are no customers, so the lookup
				// always ends with these two entries using codes 1 and 2.
				this.LineItemCustomerLookup.Add(new GeneralLookupViewModel(1L, "Search For Customer", false));
				this.LineItemCustomerLookup.Add(new GeneralLookupViewModel(2L, "Remove Customer", false));
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
			}
		}

		/// <summary>
		/// Clears only per-sale state; Promotions, Cashiers, price levels, stored totals and
		/// CustomerTransactions keep their values. LineItemCustomers is emptied before the rebuild,
		/// so the lookup is left holding just the two action entries.
		/// </summary>
		internal void Reset()
		{
			this.CartItems.Clear();
			this.CouponsAppliedList.Clear();
			this.LineItemCustomers.Clear();
			this.RebuildLineItemCustomerLookup();
			this.SelectedCustomer = null;
			this.TransactionCreated = false;
			this.TransactionLevelNotes = new TransactionNotes();
			this.AddSequenceNum = 0;
		}

		/// <summary>
		/// Groups cart lines by department multiplier and multiplies each group's summed PriceExt
		/// by that multiplier. Each group's product is truncated toward zero before the products
		/// are added. For example, a ×2 group summing 10.75 gives 21.50, truncated to 21, and a ×1
		/// group summing 3.40 gives 3, for 24 in total. Any exception, including an Int32 overflow
		/// in the conversion, returns 0.
		/// </summary>
		public int GetTotalLoyaltyPoints()
		{
			int result = 0;
			try
			{
				IEnumerable<IGrouping<int, SimpleCartItemViewModel>> enumerable = from g in this.CartItems
				group g by g.DeptLoyaltyMultiplier;
				if (enumerable != null && enumerable.Count<IGrouping<int, SimpleCartItemViewModel>>() > 0)
				{
					List<decimal> list = enumerable.Select((IGrouping<int, SimpleCartItemViewModel> s) => (decimal)s.Key * s.Sum((SimpleCartItemViewModel t) => t.PriceExt)).ToList<decimal>();
					result = Convert.ToInt32(list.Sum((decimal s) => Math.Truncate(s)));
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Indexes results by CartItemGuid and keeps only the first result for each Guid. Matched
		/// lines copy from that result, and unmatched lines have their promotion and discount
		/// fields cleared. Every line then has SetTaxRates called with the selected customer, the
		/// current location rate and its category rule. An exception stops the loop partway and is
		/// logged, so earlier lines are updated and later ones are not.
		/// </summary>
		public void UpdateFromProcessPromotionVM(List<ProcessPromotionViewModel> inputList)
		{
			try
			{
				Dictionary<Guid, ProcessPromotionViewModel> dictionary = (from g in inputList
																		  group g by g.CartItemGuid).ToDictionary((IGrouping<Guid, ProcessPromotionViewModel> x) => x.Key, (IGrouping<Guid, ProcessPromotionViewModel> y) => y.FirstOrDefault<ProcessPromotionViewModel>());
				foreach (SimpleCartItemViewModel simpleCartItemViewModel in this.CartItems)
				{
					ProcessPromotionViewModel processPromotion;
					if (dictionary.TryGetValue(simpleCartItemViewModel.CartItemGuid, out processPromotion))
					{
						simpleCartItemViewModel.UpdateFromProcessPromotionVM(processPromotion);
					}
					else
					{
						simpleCartItemViewModel.PromotionApplied = false;
						simpleCartItemViewModel.PromotionGuid = Guid.Empty;
						simpleCartItemViewModel.DiscountPercent = 0m;
						simpleCartItemViewModel.DiscountAmount = 0m;
						simpleCartItemViewModel.DiscountReason = string.Empty;
						simpleCartItemViewModel.PromotionId = new long?(0L);
						simpleCartItemViewModel.PromotionApplied = false;
					}
					InvGroupCategoryTaxRuleViewModel invGroupTaxCategory = this.GetInvGroupTaxCategory(simpleCartItemViewModel?.CategoryCode);
					simpleCartItemViewModel.SetTaxRates(this.SelectedCustomer, GlobalPM.Instance.CurrentLocationTaxRate, invGroupTaxCategory);
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
			}
		}

		/// <summary>
		/// Collects each cart line's promotion inputs into one list in cart order; an empty cart
		/// yields an empty list.
		/// </summary>
		public List<ProcessPromotionModernViewModel> GetProcessPromotionList()
		{
			List<ProcessPromotionModernViewModel> list = new List<ProcessPromotionModernViewModel>();
			foreach (SimpleCartItemViewModel simpleCartItemViewModel in this.CartItems)
			{
				list.AddRange(simpleCartItemViewModel.GetProcessPromotionVMs());
			}
			return list;
		}

		private ObservableCollection<SimpleCartItemViewModel> _cartItems;
		private List<InvGroupCategoryTaxRuleViewModel> _invGroupCategories;
		private Customer _selectedCustomer;
		private Dictionary<int, PriceLevelFormula> _defaultPriceLevels;
		private Dictionary<long, List<PriceLevelFormula>> _productPriceLevels;
		private ObservableCollection<EmployeeBaseViewModel> _cashiers;
		private ObservableCollection<TransactionViewModel> _customerTransactions;
		private decimal _subtotal;
		private decimal _subtotalBeforeDiscounts;
		private decimal _totalTax;
		private decimal _totalDiscounts;
		private bool _transactionCreated;
		private bool _cashAdvantageEnabled = false;
		private ObservableCollection<PromotionViewModel> _promotions;
		private List<GeneralLookupViewModel> _lineItemCustomerLookup = new List<GeneralLookupViewModel>();
		private List<CustomerViewModel> _lineItemCustomers = new List<CustomerViewModel>();
	}
}
