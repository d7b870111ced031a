/*
 * Turns a point-of-sale cart line view model into persistence entities and keeps them in step with
 * it. CreateTransactionDetail builds a new TransactionDetail plus its commission and spiff child
 * rows and stores the detail back on the cart item. UpdateTransactionDetail later reads that
 * stored detail, copies the current cart values onto it and reconciles its children against
 * dictionaries of already loaded rows. Both methods return the touched entities in a MethodResult
 * list for the caller to persist. DeleteTransactionDetail removes a detail with its commissions,
 * spiffs and work order details, children ahead of the parent.
 */
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace POS2_5.Utilities
{
	internal static class TransactionDetailUtils
	{
		/// <summary>
		/// Returns the new detail first in ResultList, followed by one entity per created
		/// commission and spiff. Any exception is logged and swallowed, so the caller may get a
		/// partial or empty list rather than an error.
		/// </summary>
		public static MethodResult<Entity> CreateTransactionDetail(Transaction transaction, CartItemViewModel item)
		{
			MethodResult<Entity> result = new()
			{
				ResultList = []
			};
			TimeSpan taxRateMap = new();
			TimeSpan propertiesCloned = new();
			TimeSpan commissionsCloned = new();
			try
			{
				LoggingService.Instance.LogInfo($"Creating Transaction Detail for Transaction RowState: {transaction.RowState}", GlobalPM.Instance.LoggingLevel);

				var t1 = DateTime.Now;
				var global = GlobalPM.Instance;
				// The factory receives the seven tax components, and a missing TaxRate turns each
				// one into zero. The same rates are also copied onto the detail's own rate fields
				// further down.
				TransactionDetail x = TransactionDetail.Create(global.PersistenceManager,
															   global.CompanyCode,
															   global.InvGroupId,
															   transaction.Id,
															   item.TaxRate?.StateRate ?? decimal.Zero,
															   item.TaxRate?.EstimatedCountyRate ?? decimal.Zero,
															   item.TaxRate?.EstimatedCityRate ?? decimal.Zero,
															   item.TaxRate?.EstimatedSpecialRate ?? decimal.Zero,
															   item.TaxRate?.FoodTax ?? decimal.Zero,
															   item.TaxRate?.TobaccoTax ?? decimal.Zero,
															   item.TaxRate?.SupplementalTax ?? decimal.Zero,
															   LoggingService.Instance,
															   GlobalPM.Instance.LoggingLevel);

				taxRateMap = taxRateMap.Add(DateTime.Now.Subtract(t1));
				var t2 = DateTime.Now;


				x.ProductId = item.ProductId;
				// Prices are stored as absolute values, so a negative return price of -12.50 is
				// kept as 12.50.
				x.OrigPrice = Math.Abs(item.Price);
				// Unit-of-measure items carry their amount in UOMQty and leave Quantity at 0.
				// Other items take an integer Quantity and a zero UOMQty.
				x.Quantity = item.IsUOM ? 0 : (int)item.Quantity;
				x.UOMQty = item.IsUOM ? item.Quantity : decimal.Zero;

				// A zero id from the view model means none and is saved as null rather than 0.
				if (item.PromotionId == 0)
					x.PromotionId = null;
				else
					x.PromotionId = item.PromotionId;

				if (item.CouponId == 0)
					x.CouponId = null;
				else
					x.CouponId = item.CouponId;

				x.BundleId = item.BundleId;
				x.BundleGUID = item.BundleGUID;
				x.CapturedDOB = item.CapturedDOB;
				x.CapturedDL = item.CapturedDLNumber;
				x.UnitPrice = Math.Abs(item.PriceAfterDiscount);
				x.UOMUsed = item.IsUOM;

				if (item.IsUOM)
				{
					x.UOMQty = item.Quantity;
					x.Quantity = 0;
				}
				else
				{
					// This overwrites the value set by the earlier cast. Convert.ToInt32 rounds to
					// nearest with ties to even, so 2.6 becomes 3 here where the cast gave 2, and
					// 2.5 becomes 2.
					x.Quantity = Convert.ToInt32(item.Quantity);
					x.UOMQty = decimal.Zero;
				}

				x.DiscountAmount = item.DiscountAmount;
				x.DiscPerc = item.DiscountPercent;

				propertiesCloned = propertiesCloned.Add(DateTime.Now.Subtract(t2));
				var t3 = DateTime.Now;


				x.DiscountAmount = item.DiscountAmount;
				x.DiscountReason = item.DiscountReason ?? string.Empty;
				x.VariablePriceUsed = item.IsVariablePrice;

				x.TotalLineItemPrice = item.PriceExt;

				x.RecordedTaxRate = item.AppliedTaxRate;
				// Null when there is no tax rate or its Id is 0 or negative.
				x.TaxRateId = item.TaxRate?.Id > 0 ? item.TaxRate?.Id : null;
				x.Tax = item.Tax;

				x.StateTaxRate = item.TaxRate?.StateRate ?? decimal.Zero;
				x.CityTaxRate = item.TaxRate?.EstimatedCityRate ?? decimal.Zero;
				x.CountyTaxRate = item.TaxRate?.EstimatedCountyRate ?? decimal.Zero;
				x.SpecialTaxRate = item.TaxRate?.EstimatedSpecialRate ?? decimal.Zero;
				x.FoodTaxRate = item.TaxRate?.FoodTax ?? decimal.Zero;
				x.TobaccoTaxRate = item.TaxRate?.TobaccoTax ?? decimal.Zero;
				x.SupplementalTaxRate = item.TaxRate?.SupplementalTax ?? decimal.Zero;
				x.WholesaleTaxRate = item.TaxRate?.WholesaleTaxRate ?? decimal.Zero;

				x.IsGiftItem = false;
				x.IsPriceLevelUsed = item.PriceLevelUsed;

				x.Notes = string.IsNullOrWhiteSpace(item.Notes) ? string.Empty : item.Notes;

				x.IsArPayment = item.IsArPayment;
				x.IsLabor = item.IsLabor;
				commissionsCloned = commissionsCloned.Add(DateTime.Now.Subtract(t3));
				var t4 = DateTime.Now;


				x.PrimaryVendor = item.PrimaryVendor;
				x.IsSpecialOrder = item.IsSpecialOrder;
				x.SpiffAmount = item.SpiffAmount;
				x.IsReturned = item.IsReturnItem;
				x.OrigTransactionDetailId = item.OrigTransactionDetailId;
				x.LineItemCustomerCode = item.LineItemCustomerCode;

				// A null-entity serial number is skipped, so SerialNumber keeps whatever the
				// factory set.
				if (item.SerialNumber != null && !item.SerialNumber.IsNullEntity)
				{
					x.SerialNumber = item.SerialNumber?.SerialNumber;
				}

				x.IsReturned = item.IsReturnItem;
				x.OrigTransactionDetailId = item.OrigTransactionDetailId;

				if (item.IsReturnItem)
				{
					// If item being returned, add appropriate attributes
					x.ReturnTypeId = item.ReturnTypeId;
					x.ReturnReason = item.ReturnReason;
				}

				// Flash items get the full flash field copy. Gift cards only get their description
				// stored as FlashDescription.
				if (item.IsFlashItem)
				{
					SetFlashDetails(item, x);
				}
				else if (item.IsGiftCard)
				{
					x.FlashDescription = item.Description;
				}

				// The cart item is flagged new only while its transaction has not yet been saved.
				item.IsNew = transaction.RowState == DataRowState.Added;

				if (item.IsVariablePrice)
				{
					// Variable-price items replace the absolute OrigPrice from above with the
					// signed entered price.
					x.OrigPrice = item.Price;
				}

				x.Cost = item.AverageCost;
				x.WorkstationId = GlobalPM.Instance.Workstation.WorkstationId;

				// UpdateTransactionDetail and removal code reach the entity through this link, so
				// it must be set before this method returns.
				item.TransactionDetail = x;

				result.ResultList.Add(x);

				LoggingService.Instance.LogInfo($"TransactionDetail:{x}", GlobalPM.Instance.ExCoreInfo.LoggingLevel);

				var cList = item.Commissions?.ToList();
				if (cList?.Count > 0)
				{
					// Commissions marked DeleteMe get no row. Each created row hangs off the new
					// detail's Id and records the logged-in employee alongside the commissioned
					// employee.
					foreach (var cvm in cList.Where(i => !i.DeleteMe).ToList())
					{
						var comm = TransactionCommission.Create(GlobalPM.Instance.PersistenceManager,
																GlobalPM.Instance.CompanyCode,
																GlobalPM.Instance.Employee.EmployeeId,
																x.Id,
																cvm.CommissionAmount,
																cvm.CommissionRate,
																cvm.EmployeeId,
																cvm.SplitPercent,
																cvm.UnitPrice,
																LoggingService.Instance,
																GlobalPM.Instance.LoggingLevel);
						cvm.IsNew = false;
						result.ResultList.Add(comm);
					}
				}

				var sList = item.Spiffs?.ToList();
				if (sList?.Count() > 0)
				{
					// Every spiff gets a row, with no DeleteMe check.
					foreach (var cvm in sList?.ToList() ?? [])
					{
						var spiff = TransactionDetailSpiff.Create(GlobalPM.Instance.PersistenceManager,
																  GlobalPM.Instance.CompanyCode,
																  x.Id,
																  cvm.EmployeeId,
																  cvm.SpiffAmount,
																  LoggingService.Instance,
																  GlobalPM.Instance.LoggingLevel);
						cvm.IsNew = false;
						result.ResultList.Add(spiff);
					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
			}

			return result;
		}	

		/// <summary>
		/// Does nothing and returns an empty list when the cart item has no linked detail or it is
		/// a null entity. Commission view models are matched to existing rows by Id through
		/// commDictionary, and spiffs through spiffDictionary.
		/// </summary>
		public static MethodResult<Entity> UpdateTransactionDetail(Transaction transaction, CartItemViewModel cartItem, Dictionary<long, TransactionCommission> commDictionary, Dictionary<long, TransactionDetailSpiff> spiffDictionary)
		{
			MethodResult<Entity> result = new MethodResult<Entity> { ResultList = [] };

			try
			{
				GlobalPM global = GlobalPM.Instance;
				TransactionDetail x = cartItem.TransactionDetail;

				if (x != null && !x.IsNullEntity)
				{
					// Return lines only have their notes updated. Prices, tax and children stay as
					// first recorded.
					if (cartItem.IsReturnItem)
					{
						x.Notes = cartItem.Notes ?? string.Empty;
						result.ResultList.Add(x);
					}
					else
					{
						var t0 = System.DateTime.Now;
						// Base
						x.Quantity = cartItem.IsUOM ? 0 : (int)cartItem.Quantity;
						x.UOMQty = cartItem.IsUOM ? cartItem.Quantity : decimal.Zero;
						x.UOMUsed = cartItem.IsUOM;
						x.VariablePriceUsed = cartItem.IsVariablePrice;

						if (cartItem.IsVariablePrice)
						{
							x.OrigPrice = cartItem.Price;
						}

						x.Cost = cartItem.AverageCost;


						var t1 = System.DateTime.Now;
						// Totals
						x.BundleId = cartItem.BundleId;
						x.BundleGUID = cartItem.BundleGUID;
						x.DiscountAmount = cartItem.DiscountAmount;
						x.DiscountReason = cartItem.DiscountReason ?? string.Empty;
						x.DiscPerc = cartItem.DiscountPercent;
						x.Notes = cartItem.Notes ?? string.Empty;
						x.UnitPrice = Math.Abs(cartItem.PriceAfterDiscount);
						x.TotalLineItemPrice = cartItem.PriceExt;
						x.SerialNumber = cartItem.SerialNumber?.SerialNumber;
						x.LineItemCustomerCode = cartItem.LineItemCustomerCode;
						x.IsSpecialOrder = cartItem.IsSpecialOrder;

						if (cartItem.SerialNumber != null && !cartItem.SerialNumber.IsNullEntity)
						{
							x.SerialNumber = cartItem.SerialNumber?.SerialNumber;
						}


						// The test uses the stored entity's flag, and SetFlashDetails also checks
						// the cart item. Flash fields are therefore refreshed only when both say
						// flash.
						if (x.IsFlashItem)
						{
							SetFlashDetails(cartItem, x);
						}

						// Unlike creation, any tax rate Id is stored here, including 0. A missing
						// TaxRate gives null.
						x.TaxRateId = cartItem.TaxRate?.Id;
						x.Tax = cartItem.Tax;

						x.StateTaxRate = cartItem.TaxRate?.StateRate ?? decimal.Zero;
						x.CityTaxRate = cartItem.TaxRate?.EstimatedCityRate ?? decimal.Zero;
						x.CountyTaxRate = cartItem.TaxRate?.EstimatedCountyRate ?? decimal.Zero;
						x.SpecialTaxRate = cartItem.TaxRate?.EstimatedSpecialRate ?? decimal.Zero;
						x.FoodTaxRate = cartItem.TaxRate?.FoodTax ?? decimal.Zero;
						x.TobaccoTaxRate = cartItem.TaxRate?.TobaccoTax ?? decimal.Zero;
						x.SupplementalTaxRate = cartItem.TaxRate?.SupplementalTax ?? decimal.Zero;
						x.WholesaleTaxRate = cartItem.TaxRate?.WholesaleTaxRate ?? decimal.Zero;

						if (cartItem.CouponId != 0)
						{
							x.CouponId = cartItem.CouponId;
						}
						else
						{
							x.CouponId = null;
						}

						// Update collection
						if (!result.ResultList.Contains(x))
						{
							result.ResultList.Add(x);
						}

						var t = DateTime.Now;

						var cList = cartItem.Commissions?.ToList();
						foreach (var i in cList ?? [])
						{
							// An existing row is moved onto this detail if it points elsewhere.
							// Its amounts are overwritten, and it is added to the result only
							// once.
							if (commDictionary.TryGetValue(i.Id, out var otc))
							{
								if (otc.TransactionDetailId != x.Id)
								{
									otc.TransactionDetailId = x.Id;
								}

								otc.SplitPercentage = i.SplitPercent;
								otc.UnitPrice = i.UnitPrice;
								otc.CommissionAmount = i.CommissionAmount;
								otc.CommissionRate = i.CommissionRate;
								i.IsNew = false;

								if (!result.ResultList.Contains(otc))
								{
									result.ResultList.Add(otc);
								}
							}
							else if (!i.DeleteMe)
							{
								var comm = TransactionCommission.Create(global.PersistenceManager, global.CompanyCode, global.Employee.EmployeeId, x.Id, i.CommissionAmount, i.CommissionRate, i.EmployeeId, i.SplitPercent, i.UnitPrice, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
								result.ResultList.Add(comm);
								i.IsNew = false;
								LoggingService.Instance.LogInfo($"Commission Added. Employee:{comm.CommissionEmployee} CommissionAmount:{comm.CommissionAmount:C}", GlobalPM.Instance.LoggingLevel);
							}
						}

						var t2 = DateTime.Now;

						#region Spiffs
						// With spiffs disabled, spiff view models are ignored entirely and no
						// spiff rows are created or updated.
						if (GlobalPM.Instance.EnableSpiffs)
						{
							var sList = cartItem.Spiffs?.ToList();
							foreach (var i in sList ?? [])
							{
								// Check if this is an existing spiff
								if (i.Id > 0)
								{
									if (spiffDictionary.TryGetValue(i.Id, out var ospiff))
									{
										ospiff.SpiffAmount = i.SpiffAmount;
										i.IsNew = false;
									}

									// Only spiffs whose row state became Modified go back to the
									// caller, so an unchanged amount produces no entry.
									if (ospiff?.RowState == DataRowState.Modified)
									{
										result.ResultList.Add(ospiff);
									}
								}
								else
								{
									// Ids of zero or below are new spiffs, created under the
									// detail's current Id.
									var det = TransactionDetailSpiff.Create(GlobalPM.Instance.PersistenceManager,
															 GlobalPM.Instance.CompanyCode,
															 x.Id,
															 i.EmployeeId,
															 i.SpiffAmount,
															 LoggingService.Instance,
															 GlobalPM.Instance.LoggingLevel);
									result.ResultList.Add(det);
									i.IsNew = false;
									LoggingService.Instance.LogInfo($"Spiff Added. Employee:{det.Employee.UserName} SpiffAmount:{det.SpiffAmount:C}", GlobalPM.Instance.LoggingLevel);
								}
							}
						}
						#endregion
						var t5 = System.DateTime.Now;
					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
			}

			return result;
		}


		/// <summary>
		/// Copies the cart item's flash barcode, department, description, price after discount,
		/// size, color, vendor and flags onto the detail. It does nothing when the cart item is not
		/// a flash item.
		/// </summary>
		private static void SetFlashDetails(CartItemViewModel item, TransactionDetail x)
		{
			if (item.IsFlashItem)
			{
				x.FlashBarcode = item.Barcode;
				x.FlashDepartment = item.Department;
				x.FlashDescription = item.Description;
				x.IsFlashItem = true;
				x.FlashPrice = item.PriceAfterDiscount;
				x.FlashIsNonCommission = item.NonCommission;
				x.FlashIsNonReturnable = item.IsNonReturnable;
				x.FlashSize1 = item.Size1;
				x.FlashSize2 = item.Size2;
				x.FlashColor = item.Color;
				x.FlashVendorId = item.FlashVendorId;
				x.FlashIsTaxable = item.IsTaxable;
			}
		}

		/// <summary>
		/// A null or null-entity detail is ignored. Otherwise all three child collections are
		/// gathered and the detail is added last, so DeleteEntities deletes the children before
		/// their parent.
		/// </summary>
		public static void DeleteTransactionDetail(TransactionDetail transactionDetail)
		{
			var entitiesToDelete = new EntityList<Entity>();

			if (transactionDetail != null && !transactionDetail.IsNullEntity)
			{
				if (transactionDetail.TransactionCommissions?.Count > 0)
				{
					// ToList takes a separate list, so later deletes work from these captured
					// children rather than from the navigation collection.
					var tcList = transactionDetail.TransactionCommissions.ToList();
					if (tcList?.Count > 0)
					{
						entitiesToDelete.AddRange(tcList);
					}
				}


				if (transactionDetail.TransactionDetailSpiffs?.Count > 0)
				{
					var tsList = transactionDetail.TransactionDetailSpiffs.ToList();
					if (tsList?.Count > 0)
					{
						entitiesToDelete.AddRange(tsList);
					}
				}

				if (transactionDetail.WorkOrderDetails?.Count > 0)
				{
					var wdList = transactionDetail.WorkOrderDetails.ToList();
					if (wdList?.Count > 0)
					{
						entitiesToDelete.AddRange(wdList);
					}
				}

				entitiesToDelete.Add(transactionDetail);
				DeleteEntities(entitiesToDelete);
			}
		}

		/// <summary>
		/// Takes the count up front and calls Delete on the entry at index 0 that many times. It
		/// steps through the list in order only when each Delete removes that entity from the list.
		/// An empty list deletes nothing.
		/// </summary>
		public static void DeleteEntities(EntityList<Entity> entitiesToDelete)
		{
			var count = entitiesToDelete.Count;
			for (int i = 0; i < count; i++)
			{
				entitiesToDelete[0].Delete();
			}
		}
	}
}
