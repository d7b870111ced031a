/*
 * Runs the per-line checks a sales screen applies when an item enters the cart, plus a helper that
 * summarises vendors as JSON. Each operation has two overloads with the same logic, one taking
 * simple cart lines and one taking sales-order lines as the existing cart. The age and
 * serial-number checks look across the existing lines, reusing an earlier line's captured data or
 * rejecting a duplicate serial. Otherwise they open a modal prompt and write the result onto the
 * new line. All context, such as company settings, the persistence manager, the cashier and the
 * logging level, comes from the GlobalPM singleton.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.ViewModels;
using System.Collections.Generic;
using RT2_5.Models.Unmapped;
using Newtonsoft.Json;
using System.Diagnostics;
using RT2_5.Models.Interfaces;
using POS2_5.Prompts;
using RT2_5.Models.Utilities;
using System.Collections.ObjectModel;

namespace POS2_5.Utilities
{
    public static class CartItemUtilities
    {
        #region Methods

        /// <summary>
        /// Returns true when the line is not age-restricted or its age is covered, either by an
        /// earlier qualifying line or by the operator confirming the prompt. It returns false on
        /// cancel, or on any exception after showing its message. On success the new line carries
        /// the captured DL number and/or DOB, and AgeValidated is set.
        /// </summary>
        public static bool CheckCartItemAgeRestricted(SimpleCartItemViewModel cartItem, ObservableCollection<SimpleCartItemViewModel> cartItems)
        {
            var watch = new Stopwatch();
            watch.Start();
            try
            {
                if (cartItem.IsAgeRestricted)
                {
                    // A prior line counts only if its minimum age is not lower than the new
                    // line's. An earlier check at 21 covers a new line at 18, but a check at 18
                    // never covers one at 21. If cartItems is null, priors is null and
                    // FirstOrDefault throws, which the catch turns into a false return.
                    var priors = cartItems?.Where(i => i.IsAgeRestricted && !(i.MinAgeRestriction < cartItem.MinAgeRestriction)); // older or the same age needed on new lines
                    // A prior line counts as validated if it holds either a non-blank DL number or
                    // a non-blank DOB; its AgeValidated flag is not consulted.
                    var priorValidated = priors.FirstOrDefault(i => !string.IsNullOrWhiteSpace(i.CapturedDLNumber) || !string.IsNullOrWhiteSpace(i.CapturedDOB));
                    if (priorValidated == null)
                    {
                        // The prompt receives the item description, the minimum age and the
                        // company's DL and DOB requirement flags.
                        using (var ageRestrictionPrompt = new AgeRestrictionPrompt(cartItem.Description, cartItem.MinAgeRestriction, GlobalPM.Instance.CompanyInfo.DLReqOnAgeRestricted, GlobalPM.Instance.CompanyInfo.DOBReqOnAgeRestricted))
                        {
                            if (ageRestrictionPrompt.ShowDialog() == DialogResult.OK)
                            {
                                LoggingService.Instance.LogInfo("Age Restriction Check Completed", GlobalPM.Instance.LoggingLevel);

                                // only saved on the line item
                                cartItem.CapturedDLNumber = ageRestrictionPrompt.DLNumber;
                                // A missing DOB leaves CapturedDOB null, so such a line can vouch
                                // for later lines only through its DL number, per the filter
                                // above.
                                cartItem.CapturedDOB = ageRestrictionPrompt.DOB?.ToString("MM/dd/yyyy");
                                cartItem.AgeValidated = true;    // only need to do this once on the transaction as per our rules 
                            }
                            else
                            {
                                LoggingService.Instance.LogInfo("Age Restriction Check Failed", GlobalPM.Instance.LoggingLevel);
                                cartItem = null;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // No prompt is shown here: the earlier line's identity data is copied, so
                        // this line also carries its own record of the check.
                        cartItem.CapturedDLNumber = priorValidated.CapturedDLNumber;
                        cartItem.CapturedDOB = priorValidated.CapturedDOB;
                        cartItem.AgeValidated = true;    // only need to do this once on the transaction as per our rules 
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // The operator sees the raw exception text, while the caller only sees false, the
                // same result as a declined check.
                XtraMessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                watch.Stop();
                // Runs on every exit, including the early return, so the elapsed time is logged
                // whether the check passes, fails or throws. The log labels are fixed strings.
                LoggingService.Instance.LogInfo("SalesScreen", "btnClockInOut_Click", watch.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }
        }

        /// <summary>
        /// Same logic as the overload above, but the earlier lines searched for a covering age
        /// check are sales-order lines.
        /// </summary>
        public static bool CheckCartItemAgeRestricted(SimpleCartItemViewModel cartItem, ObservableCollection<SoCartItemViewModel> cartItems)
        {
            var watch = new Stopwatch();
            watch.Start();
            try
            {
                if (cartItem.IsAgeRestricted)
                {
                    var priors = cartItems?.Where(i => i.IsAgeRestricted && !(i.MinAgeRestriction < cartItem.MinAgeRestriction)); // older or the same age needed on new lines
                    var priorValidated = priors.FirstOrDefault(i => !string.IsNullOrWhiteSpace(i.CapturedDLNumber) || !string.IsNullOrWhiteSpace(i.CapturedDOB));
                    if (priorValidated == null)
                    {
                        using (var ageRestrictionPrompt = new AgeRestrictionPrompt(cartItem.Description, cartItem.MinAgeRestriction, GlobalPM.Instance.CompanyInfo.DLReqOnAgeRestricted, GlobalPM.Instance.CompanyInfo.DOBReqOnAgeRestricted))
                        {
                            if (ageRestrictionPrompt.ShowDialog() == DialogResult.OK)
                            {
                                LoggingService.Instance.LogInfo("Age Restriction Check Completed", GlobalPM.Instance.LoggingLevel);

                                // only saved on the line item
                                cartItem.CapturedDLNumber = ageRestrictionPrompt.DLNumber;
                                cartItem.CapturedDOB = ageRestrictionPrompt.DOB?.ToString("MM/dd/yyyy");
                                cartItem.AgeValidated = true;    // only need to do this once on the transaction as per our rules 
                            }
                            else
                            {
                                LoggingService.Instance.LogInfo("Age Restriction Check Failed", GlobalPM.Instance.LoggingLevel);
                                cartItem = null;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        cartItem.CapturedDLNumber = priorValidated.CapturedDLNumber;
                        cartItem.CapturedDOB = priorValidated.CapturedDOB;
                        cartItem.AgeValidated = true;    // only need to do this once on the transaction as per our rules 
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                watch.Stop();
                LoggingService.Instance.LogInfo("SalesScreen", "btnClockInOut_Click", watch.ElapsedMilliseconds, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
            }
        }

        /// <summary>
        /// Only lines that enforce serial numbers and lack a non-blank serial are prompted; all
        /// others return true untouched. Cancelling the prompt returns false. Confirming it returns
        /// true even when no usable serial comes back or the serial is already on another cart
        /// line, and in those cases the line stays without a serial.
        /// </summary>
        public static bool CheckCartItemSerialNumber(SimpleCartItemViewModel cartItem, ObservableCollection<SimpleCartItemViewModel> cartItems)
        {
            GlobalPM gpm = GlobalPM.Instance;
            if (cartItem.EnforceSN && string.IsNullOrWhiteSpace(cartItem.SerialNumber?.SerialNumber))
            {
                // Opened in the "Sales" context with the line's id, extended SKU and description.
                using (SelectOrCreateSerialNumber selectOrCreateSerialNumberEntryForm = new SelectOrCreateSerialNumber("Sales", cartItem.Id, cartItem.SkuExtended, cartItem.Description))
                {
                    if (selectOrCreateSerialNumberEntryForm.ShowDialog() == DialogResult.OK)
                    {
                        // A null result, or one flagged IsNullEntity, is treated as no selection
                        // and leaves the line unchanged.
                        if (selectOrCreateSerialNumberEntryForm.ResultingSerialNumber != null && !selectOrCreateSerialNumberEntryForm.ResultingSerialNumber.IsNullEntity)
                        {
                            RT2_5.Models.SerialNumber rsn = selectOrCreateSerialNumberEntryForm.ResultingSerialNumber;
                            //data conflict
                            if (cartItems.FirstOrDefault(i => BoolCompare.IsEqual(i.SerialNumber?.SerialNumber, rsn.SerialNumber)) == null)
                            {
                                cartItem.SerialNumber = rsn;
                                //this will get added to the pm at the TransactionItem Save
                                SerialNumberAudit serialNumberAudit = EntityTools.BuildSerialNumberAudit(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, gpm.CurrentCashier.EmployeeId,
                                        "Allocated To Customers Cart", string.Empty, rsn, LoggingService.Instance, gpm.ExCoreInfo);
                                // The audit is committed in a save of its own holding only that
                                // entity, separate from any save of the cart line that now
                                // references the serial.
                                gpm.PersistenceManager.SaveChanges(new EntityList<Entity>() { serialNumberAudit });
                            }
                            else
                            {
                                //this shouldn't happen
                                XtraMessageBox.Show("this Serial Number is already used in the cart!");
                            }
                        }
                    }
                    else
                    {
                        // Cancel is the only path that returns false; exceptions are not caught.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors the overload above. Only the type of the existing cart lines differs, so the
        /// duplicate check scans sales-order lines.
        /// </summary>
        public static bool CheckCartItemSerialNumber(SimpleCartItemViewModel cartItem, ObservableCollection<SoCartItemViewModel> cartItems)
        {
            GlobalPM gpm = GlobalPM.Instance;
            if (cartItem.EnforceSN && string.IsNullOrWhiteSpace(cartItem.SerialNumber?.SerialNumber))
            {
                using (SelectOrCreateSerialNumber selectOrCreateSerialNumberEntryForm = new SelectOrCreateSerialNumber("Sales", cartItem.Id, cartItem.SkuExtended, cartItem.Description))
                {
                    if (selectOrCreateSerialNumberEntryForm.ShowDialog() == DialogResult.OK)
                    {
                        if (selectOrCreateSerialNumberEntryForm.ResultingSerialNumber != null && !selectOrCreateSerialNumberEntryForm.ResultingSerialNumber.IsNullEntity)
                        {
                            RT2_5.Models.SerialNumber rsn = selectOrCreateSerialNumberEntryForm.ResultingSerialNumber;
                            //data conflict
                            if (cartItems.FirstOrDefault(i => BoolCompare.IsEqual(i.SerialNumber?.SerialNumber, rsn.SerialNumber)) == null)
                            {
                                cartItem.SerialNumber = rsn;
                                //this will get added to the pm at the TransactionItem Save
                                SerialNumberAudit serialNumberAudit = EntityTools.BuildSerialNumberAudit(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, gpm.CurrentCashier.EmployeeId,
                                        "Allocated To Customers Cart", string.Empty, rsn, LoggingService.Instance, gpm.ExCoreInfo);
                                gpm.PersistenceManager.SaveChanges(new EntityList<Entity>() { serialNumberAudit });
                            }
                            else
                            {
                                //this shouldn't happen
                                XtraMessageBox.Show("this Serial Number is already used in the cart!");
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prompts once for whatever is still missing (a variable price, a unit count, or both in
        /// the same dialog) and writes the answers onto newItem. A DISCOUNT line has its amount
        /// clamped to subTotal and then capped by maxPercent, which is a fraction, so 0.25 means
        /// 25%. Cancelling the prompt changes nothing and still returns true; false comes only from
        /// a caught exception.
        /// </summary>
        public static bool CheckUOMAndVarPrice(SimpleCartItemViewModel newItem, InvGroupCategoryTaxRuleViewModel invtc, decimal subTotal, decimal maxPercent )
        {
            var watch = new Stopwatch();
            GlobalPM pm = GlobalPM.Instance;
            watch.Start();
            try
            {
                if (((newItem.IsVariablePrice && !newItem.VariablePriceSet) || (newItem.IsUOM && !newItem.UOMSet)))
                {
                    using (
                        VariablePriceAndUnitPrompt variablePriceAndUnitPrompt = new VariablePriceAndUnitPrompt(newItem.IsVariablePrice, newItem.IsUOM, newItem.WeightUnit,
                            newItem.VarMinPrice, newItem.VarMaxPrice, newItem.SkuExtended, newItem.Description,
                            newItem.SkuExtended == "DISCOUNT"? "Discount": "Price"))
                    {
                        if (variablePriceAndUnitPrompt.ShowDialog() == DialogResult.OK)
                        {
                            if (newItem.IsVariablePrice)
                            {
                                if (newItem.SkuExtended == "DISCOUNT")
                                {
                                    // A 70 discount on a 50 subtotal is cut to 50 before the
                                    // percentage check.
                                    if (variablePriceAndUnitPrompt.VariablePrice > subTotal)
                                        variablePriceAndUnitPrompt.VariablePrice = subTotal;
                                    decimal discountPercent = MathFunctions.AIsWhatPercentOfB(variablePriceAndUnitPrompt.VariablePrice, subTotal, 2);
                                    // maxPercent is multiplied by 100 before the comparison. With
                                    // maxPercent 0.25 the limit is 25, and when it is exceeded on
                                    // a subtotal of 50 the price becomes 0.25 × 50 = 12.50.
                                    if (discountPercent > maxPercent * 100)
                                    {
                                        decimal newDiscount = (maxPercent * subTotal);
                                        newItem.Price = newDiscount;
                                    }
                                    else
                                    {
                                        newItem.Price = variablePriceAndUnitPrompt.VariablePrice;
                                    }
                                    // Any discount line that reaches this branch is marked
                                    // taxable, whatever its previous setting.
                                    newItem.IsTaxable = true;
                                }
                                else
                                {
                                    newItem.Price = variablePriceAndUnitPrompt.VariablePrice;
                                }
                                // The catalog price is overwritten with the entered price, so the
                                // two agree for variable-price lines.
                                newItem.CatalogPrice = newItem.Price;
                                newItem.IsVariablePrice = true;
                                newItem.VariablePriceSet = true;

                            }
                           
                                                       
                            // The unit count is applied independently of the price branch, so a
                            // line that is both variable-price and UOM gets both values from one
                            // dialog.
                            if (newItem.IsUOM)
                            {
                                newItem.UOMQty =variablePriceAndUnitPrompt.UnitCount;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                return false;
            }
            finally
            {
                watch.Stop();
                // Logged from finally, so the timing appears on success, cancel and exception
                // alike.
                LoggingService.Instance.LogInfo("SalesScreen", "CheckUOMAndVarPrice()", watch.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Builds a JSON PrimaryVendorsList: the distinct primary vendor names of all lines,
        /// followed by the names looked up for the distinct positive flash vendor ids of flash
        /// items. Returns an empty string if anything throws, including a null cartItems, whose
        /// null id list makes the Count call fail.
        /// </summary>
        public static string GetPrimaryVendorsJson(List<SimpleCartItemViewModel> cartItems)
        {
            var time = DateTime.Now;
            var json = string.Empty;
            try
            {
                // ToList works on a copy, so the queries below are not affected by later changes
                // to the caller's list.
                List<SimpleCartItemViewModel> cis = cartItems?.ToList();
                PrimaryVendorsList primaryVendorsList = new PrimaryVendorsList();
                // Null vendors become an empty string, so lines without one add a single blank
                // entry after Distinct: vendors A, A and null give [A, ""].
                primaryVendorsList.List = cis?.Select(i => i.PrimaryVendor ?? string.Empty).Distinct().ToList();
                List<long?> vendorIds = cis?.Where(i => i.IsFlashItem).Select(i => i.FlashVendorId).Distinct().ToList();
                var vendorIdsLong = new List<long>();
                for (var y = 0; y < vendorIds.Count(); y++)
                {
                    var vendorId = vendorIds[y];
                    // Null and non-positive flash vendor ids are dropped: distinct ids 7, 0 and
                    // null leave only 7.
                    long vId = vendorId ?? 0;
                    if (vId > 0)
                    {
                        vendorIdsLong.Add(vendorId ?? 0);
                    }
                }
                if (vendorIdsLong != null && vendorIdsLong.Count() > 0)
                {
                    EntityList<viewVendorLookup> fValues = EntityTools.GetViewVendorByIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), vendorIdsLong, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    IEnumerable<string> vendors = fValues.Select(i => i.Name);
                    if (vendors.Count() > 0)
                    {
                        // Looked-up names are appended without another Distinct, so a name already
                        // present as a primary vendor can appear twice.
                        primaryVendorsList.List.AddRange(vendors);
                    }
                }

                json = JsonConvert.SerializeObject(primaryVendorsList);
                LoggingService.Instance.LogDebug(string.Format("GetPrimaryVendorsJson Total Milliseconds: {0}", DateTime.Now.Subtract(time).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                // The exception is logged, and json keeps its empty-string start value.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            return json;
        }

        /// <summary>
        /// Same as the overload above, for sales-order lines.
        /// </summary>
        public static string GetPrimaryVendorsJson(List<SoCartItemViewModel> cartItems)
        {
            var time = DateTime.Now;
            var json = string.Empty;
            try
            {
                List<SoCartItemViewModel> cis = cartItems?.ToList();
                PrimaryVendorsList primaryVendorsList = new PrimaryVendorsList();
                primaryVendorsList.List = cis?.Select(i => i.PrimaryVendor ?? string.Empty).Distinct().ToList();
                List<long?> vendorIds = cis?.Where(i => i.IsFlashItem).Select(i => i.FlashVendorId).Distinct().ToList();
                var vendorIdsLong = new List<long>();
                for (var y = 0; y < vendorIds.Count(); y++)
                {
                    var vendorId = vendorIds[y];
                    long vId = vendorId ?? 0;
                    if (vId > 0)
                    {
                        vendorIdsLong.Add(vendorId ?? 0);
                    }
                }
                if (vendorIdsLong != null && vendorIdsLong.Count() > 0)
                {
                    EntityList<viewVendorLookup> fValues = EntityTools.GetViewVendorByIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), vendorIdsLong, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    IEnumerable<string> vendors = fValues.Select(i => i.Name);
                    if (vendors.Count() > 0)
                    {
                        primaryVendorsList.List.AddRange(vendors);
                    }
                }

                json = JsonConvert.SerializeObject(primaryVendorsList);
                LoggingService.Instance.LogDebug(string.Format("GetPrimaryVendorsJson Total Milliseconds: {0}", DateTime.Now.Subtract(time).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            return json;
        }

        #endregion Methods
    }
}
