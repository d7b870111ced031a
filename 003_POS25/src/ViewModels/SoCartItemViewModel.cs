/*
 * Extends the simple cart line for special-order and work-order sales by keeping a list of
 * work-order details alongside the line's transaction details. The work-order number, status,
 * header status, technician and live id all come from the first work-order detail, and each falls
 * back to an empty or zero value when there is none. Constructors that build from existing
 * transaction details copy special-order fields from the first detail and store a WorkOrderId
 * snapshot. The status and technician setters write their value into every work-order detail and
 * every transaction detail, which keeps the two record sets aligned. OnSelectedWorkOrder compares
 * that snapshot against WorkOrderIdCompare, which starts at -1 and so does not match the 0 given
 * to lines without work orders.
 */
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.ViewModels
{
	public class SoCartItemViewModel : SimpleCartItemViewModel
	{
		private bool _onWorkOrder;

		private long _workOrderId;

		/// <summary>
		/// Starts as an empty list rather than null, so the derived getters return their empty or
		/// zero defaults until details are loaded.
		/// </summary>
		private List<WorkOrderDetail> _workOrderDetails = new List<WorkOrderDetail>();

		public SoCartItemViewModel(CompanySettings companySettings) : base(companySettings)
		{
		}

		public SoCartItemViewModel(CompanySettings companySettings, viewInvStoreQtyProductDetail vd) : base(companySettings, vd)
		{
		}

		public SoCartItemViewModel(CompanySettings companySettings, procCheckQtyRecordExists vd) : base(companySettings, vd)
		{
		}

		/// <summary>
		/// The details list must hold at least one entry, because the first one is dereferenced
		/// below. WorkOrderId_Set runs while WorkOrderDetails is still the initial empty list, so
		/// WorkOrderId becomes 0. Special-order fields are copied only when the detail is flagged,
		/// but Received is always copied.
		/// </summary>
		public SoCartItemViewModel(CompanySettings companySettings, List<TransactionDetail> details, viewProductCatalog productCatalog, viewInvStoreQty invsqs) : base(companySettings, details, productCatalog, invsqs)
		{
			this.WorkOrderId_Set();
			TransactionDetail transactionDetail = details.FirstOrDefault<TransactionDetail>();
			if (transactionDetail.IsSpecialOrder)
			{
				this.IsSpecialOrder = transactionDetail.IsSpecialOrder;
				this.SpecialFillReqDetailId = transactionDetail.SpecialFillReqDetailId;
				this.SpecialPOId = transactionDetail.SpecialPOId;
			}
			this.Received = transactionDetail.Received;
		}

		/// <summary>
		/// Behaves like the catalog-view constructor, except that it also copies ReceivedOn from
		/// the first transaction detail.
		/// </summary>
		public SoCartItemViewModel(CompanySettings companySettings, List<TransactionDetail> details, procGetProductsByTransactionId productCatalog, viewInvStoreQty invsqs) : base(companySettings, details, productCatalog, invsqs)
		{
			this.WorkOrderId_Set();
			TransactionDetail transactionDetail = details.FirstOrDefault<TransactionDetail>();
			if (transactionDetail.IsSpecialOrder)
			{
				this.IsSpecialOrder = transactionDetail.IsSpecialOrder;
				this.SpecialFillReqDetailId = transactionDetail.SpecialFillReqDetailId;
				this.SpecialPOId = transactionDetail.SpecialPOId;
			}
			this.Received = transactionDetail.Received;
			this.ReceivedOn = transactionDetail.ReceivedOn;
		}

		/// <summary>
		/// The passed list is assigned before WorkOrderId_Set, so WorkOrderId takes the first
		/// detail's WorkOrderId, or 0 for an empty or null list. The caller's list is kept by
		/// reference, not copied.
		/// </summary>
		public SoCartItemViewModel(CompanySettings companySettings, List<TransactionDetail> details, procGetProductsByTransactionId productCatalog, viewInvStoreQty invsqs, List<WorkOrderDetail> workOrderDetails) : base(companySettings, details, productCatalog, invsqs)
		{
			this.WorkOrderDetails = workOrderDetails;
			this.WorkOrderId_Set();
			TransactionDetail transactionDetail = details.FirstOrDefault<TransactionDetail>();
			if (transactionDetail.IsSpecialOrder)
			{
				this.IsSpecialOrder = transactionDetail.IsSpecialOrder;
				this.SpecialFillReqDetailId = transactionDetail.SpecialFillReqDetailId;
				this.SpecialPOId = transactionDetail.SpecialPOId;
			}
			this.Received = transactionDetail.Received;
		}

		public SoCartItemViewModel(CompanySettings companySettings, Product product, FlashItemViewModel flashItem) : base(companySettings, product, flashItem)
		{
		}

		public List<WorkOrderDetail> WorkOrderDetails
		{
			get
			{
				return this._workOrderDetails;
			}
			set
			{
				this._workOrderDetails = value;
				base.NotifyPropertyChanged("WorkOrderDetails");
			}
		}

		public long WorkOrderIdCompare { get; set; } = -1L;

		/// <summary>
		/// Adds nothing beyond the base behaviour.
		/// </summary>
		public override void SetOrUpdateEntityFields()
		{
			base.SetOrUpdateEntityFields();
		}

		internal void LoadWorkOrderDetails()
		{
		}

		/// <summary>
		/// Appends to the current list without refreshing the WorkOrderId snapshot; call
		/// WorkOrderId_Set afterwards if the snapshot must follow.
		/// </summary>
		internal void LoadWorkOrderDetails(WorkOrderDetail workOrderDetail)
		{
			this.WorkOrderDetails.Add(workOrderDetail);
		}

		/// <summary>
		/// Stores a copy of the passed list, unlike the setter and the five-argument constructor,
		/// which keep the caller's list. A null argument makes ToList throw.
		/// </summary>
		internal void LoadWorkOrderDetails(List<WorkOrderDetail> workOrderDetails)
		{
			this.WorkOrderDetails = workOrderDetails.ToList<WorkOrderDetail>();
		}

		/// <summary>
		/// Builds a new line with a fresh Identifier and new lists holding the same detail objects
		/// as the passed lists. The remaining properties are copied from this line, and Tax is
		/// copied as its absolute value. WorkOrderDetails is assigned before WorkOrderStatus and
		/// WoTechnician, so those setters write this line's values into the shared work-order
		/// detail objects and the new TransactionDetails. WorkOrderId and WorkOrderIdCompare are
		/// copied directly rather than re-derived from woDetails.
		/// </summary>
		internal SoCartItemViewModel CopyVMDataAsNewSo(List<TransactionDetail> transactionDetails, List<WorkOrderDetail> woDetails)
		{
			return new SoCartItemViewModel(GlobalPM.Instance.CompanySettings)
			{
				Identifier = Guid.NewGuid(),
				TransactionDetails = new List<TransactionDetail>(transactionDetails),
				WorkOrderDetails = new List<WorkOrderDetail>(woDetails),
				Id = this.Id,
				Description = this.Description,
				Color = this.Color,
				Size1 = this.Size1,
				Size2 = this.Size2,
				IsUOM = this.IsUOM,
				Sku = this.Sku,
				SkuExtended = this.SkuExtended,
				StoreQuantity = this.StoreQuantity,
				ManualPriceChange = this.ManualPriceChange,
				Price = this.Price,
				Tax = Math.Abs(this.Tax),
				UseAltTaxRate = this.UseAltTaxRate,
				IsTobacco = this.IsTobacco,
				IsFood = this.IsFood,
				IsReturnItem = this.IsReturnItem,
				SupplementalTaxReq = this.SupplementalTaxReq,
				TobaccoTaxRate = this.TobaccoTaxRate,
				FoodTaxRate = this.FoodTaxRate,
				AltTaxRate = this.AltTaxRate,
				AppliedTaxRate = this.AppliedTaxRate,
				CountyTaxRate = this.CountyTaxRate,
				CityTaxRate = this.CityTaxRate,
				StateTaxRate = this.StateTaxRate,
				PrimaryVendor = this.PrimaryVendor,
				IsFlashItem = this.IsFlashItem,
				NonCommission = this.NonCommission,
				FlashVendorId = this.FlashVendorId,
				IsAgeRestricted = this.IsAgeRestricted,
				IsVariablePrice = this.IsVariablePrice,
				VarMinPrice = this.VarMinPrice,
				VarMaxPrice = this.VarMaxPrice,
				VariablePriceSet = this.VariablePriceSet,
				Category = this.Category,
				CategoryCode = this.CategoryCode,
				AgeValidated = this.AgeValidated,
				AverageCost = this.AverageCost,
				Barcode = this.Barcode,
				Brand = this.Brand,
				BrandId = this.BrandId,
				CapturedDLNumber = this.CapturedDLNumber,
				CatalogPrice = this.CatalogPrice,
				Department = this.Department,
				DepartmentCode = this.DepartmentCode,
				DeptLoyaltyMultiplier = this.DeptLoyaltyMultiplier,
				DiscountAmount = this.DiscountAmount,
				DiscountPercent = this.DiscountPercent,
				Description2 = this.Description2,
				Description3 = this.Description3,
				Description4 = this.Description4,
				UDF1 = this.UDF1,
				UDF2 = this.UDF2,
				UDF3 = this.UDF3,
				UDF4 = this.UDF4,
				UDF5 = this.UDF5,
				UDF6 = this.UDF6,
				UDF7 = this.UDF7,
				UDF8 = this.UDF8,
				DiscountReason = this.DiscountReason,
				EnableSN = this.EnableSN,
				EnforceSN = this.EnforceSN,
				IsLabor = this.IsLabor,
				IsARPayment = this.IsARPayment,
				CustomerPriceBookUsed = this.CustomerPriceBookUsed,
				IsNonDiscount = this.IsNonDiscount,
				IsNonInventory = this.IsNonInventory,
				IsNonReturnable = this.IsNonReturnable,
				ManagerOverrideId = this.ManagerOverrideId,
				CapturedDOB = this.CapturedDOB,
				IsTaxable = this.IsTaxable,
				LineItemCustomerCode = this.LineItemCustomerCode,
				LineItemCustomerPhone = this.LineItemCustomerPhone,
				LineItemCustomerName = this.LineItemCustomerName,
				Notes = this.Notes,
				MinAgeRestriction = this.MinAgeRestriction,
				PriceLevelUsed = this.PriceLevelUsed,
				PromoTag = this.PromoTag,
				Subcategory = this.Subcategory,
				SpiffAmount = this.SpiffAmount,
				WorkOrderId = this.WorkOrderId,
				WorkOrderStatus = this.WorkOrderStatus,
				WorkOrderIdCompare = this.WorkOrderIdCompare,
				WoTechnician = this.WoTechnician,
				IsSpecialOrder = this.IsSpecialOrder,
				AllowPriceLevels = this.AllowPriceLevels,
				UseStorePrice = this.UseStorePrice,
				StorePrice = this.StorePrice,
				PickedUp = this.PickedUp,
				Received = this.Received,
				ReceivedBy = this.ReceivedBy,
				ReceivedOn = this.ReceivedOn,
				IsGiftCard = this.IsGiftCard,
				CommEmployee = this.CommEmployee,
				InternalNotes = this.InternalNotes,
				LastQuantity = this.LastQuantity,
				OrigPrice = this.OrigPrice,
				OrigTransactionDetailId = this.OrigTransactionDetailId,
				SerialNumber = this.SerialNumber
			};
		}

		/// <summary>
		/// True when at least one work-order detail is loaded; a null list counts as none.
		/// </summary>
		public bool OnWorkOrder
		{
			get
			{
				return this._firstWorkOrderDetail != null;
			}
		}

		/// <summary>
		/// Uses the stored WorkOrderId snapshot, not WorkOrderId_Current, so changes to the detail
		/// list show only after WorkOrderId_Set runs.
		/// </summary>
		public bool OnSelectedWorkOrder
		{
			get
			{
				return this.WorkOrderIdCompare == this.WorkOrderId;
			}
		}

		/// <summary>
		/// Only this first detail feeds the derived getters, while the setters update every detail
		/// in the list.
		/// </summary>
		WorkOrderDetail _firstWorkOrderDetail
		{
			get
			{
				List<WorkOrderDetail> workOrderDetails = this.WorkOrderDetails;
				if (workOrderDetails == null)
				{
					return null;
				}
				return workOrderDetails.FirstOrDefault<WorkOrderDetail>();
			}
		}

		/// <summary>
		/// A plain stored value with no change notification. It is set by WorkOrderId_Set, by the
		/// copy method, or directly.
		/// </summary>
		public long WorkOrderId
		{
			get
			{
				return this._workOrderId;
			}
			set
			{
				this._workOrderId = value;
			}
		}

		/// <summary>
		/// Live value read from the first work-order detail, or 0 when there is none.
		/// </summary>
		public long WorkOrderId_Current
		{
			get
			{
				WorkOrderDetail firstWorkOrderDetail = this._firstWorkOrderDetail;
				if (firstWorkOrderDetail == null)
				{
					return 0L;
				}
				return firstWorkOrderDetail.WorkOrderId;
			}
		}

		/// <summary>
		/// Empty string when there is no detail or the detail has no WorkOrder.
		/// </summary>
		public string WorkOrderNum
		{
			get
			{
				WorkOrderDetail firstWorkOrderDetail = this._firstWorkOrderDetail;
				string result;
				if (firstWorkOrderDetail == null)
				{
					result = null;
				}
				else
				{
					WorkOrder workOrder = firstWorkOrderDetail.WorkOrder;
					result = ((workOrder != null) ? workOrder.WorkOrderNum : null);
				}
				return result ?? string.Empty;
			}
		}

		/// <summary>
		/// The setter does nothing, not even on TransactionDetails, when WorkOrderDetails is null.
		/// Otherwise it writes every work-order detail first and then every transaction detail, so
		/// a null TransactionDetails throws only after the first loop has already run.
		/// </summary>
		public string WorkOrderStatus
		{
			get
			{
				WorkOrderDetail firstWorkOrderDetail = this._firstWorkOrderDetail;
				return ((firstWorkOrderDetail != null) ? firstWorkOrderDetail.Status : null) ?? string.Empty;
			}
			set
			{
				if (this.WorkOrderDetails == null)
				{
					return;
				}
				foreach (WorkOrderDetail workOrderDetail in this.WorkOrderDetails)
				{
					workOrderDetail.Status = value;
				}
				foreach (TransactionDetail transactionDetail in this.TransactionDetails)
				{
					transactionDetail.WorkOrderStatus = value;
				}
			}
		}

		/// <summary>
		/// Reads the status of the parent WorkOrder, which is separate from the detail-level Status
		/// exposed by WorkOrderStatus.
		/// </summary>
		public string WorkOrderStatusHeader
		{
			get
			{
				WorkOrderDetail firstWorkOrderDetail = this._firstWorkOrderDetail;
				string result;
				if (firstWorkOrderDetail == null)
				{
					result = null;
				}
				else
				{
					WorkOrder workOrder = firstWorkOrderDetail.WorkOrder;
					result = ((workOrder != null) ? workOrder.WorkOrderStatus : null);
				}
				return result ?? string.Empty;
			}
		}

		/// <summary>
		/// Uses the same pattern as WorkOrderStatus. The getter reads the first detail's
		/// WorkOrderTechId, and the setter writes it to every work-order detail and transaction
		/// detail, skipping everything when WorkOrderDetails is null.
		/// </summary>
		public long? WoTechnician
		{
			get
			{
				WorkOrderDetail firstWorkOrderDetail = this._firstWorkOrderDetail;
				return (firstWorkOrderDetail != null) ? firstWorkOrderDetail.WorkOrderTechId : null;
			}
			set
			{
				if (this.WorkOrderDetails == null)
				{
					return;
				}
				foreach (WorkOrderDetail workOrderDetail in this.WorkOrderDetails)
				{
					workOrderDetail.WorkOrderTechId = value;
				}
				foreach (TransactionDetail transactionDetail in this.TransactionDetails)
				{
					transactionDetail.WorkOrderTechId = value;
				}
			}
		}

		/// <summary>
		/// Copies the live id into the stored snapshot; the detail-based constructors call it.
		/// </summary>
		public void WorkOrderId_Set()
		{
			this.WorkOrderId = this.WorkOrderId_Current;
		}

		/// <summary>
		/// Rewrites WorkOrderId on the work-order details reached through each transaction detail,
		/// not through this line's WorkOrderDetails list. Transaction details whose list is null or
		/// empty are skipped, and this line's WorkOrderId snapshot is not updated.
		/// </summary>
		public void WorkOrderIf_SetAll(long workOrderId)
		{
			foreach (TransactionDetail transactionDetail in this.TransactionDetails)
			{
				if (transactionDetail.WorkOrderDetails != null && transactionDetail.WorkOrderDetails.Count > 0)
				{
					foreach (WorkOrderDetail workOrderDetail in transactionDetail.WorkOrderDetails)
					{
						workOrderDetail.WorkOrderId = workOrderId;
					}
				}
			}
		}
	}
}
