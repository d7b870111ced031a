/*
 * Applies store promotions to a cart by writing promotion and discount fields directly onto the
 * sale line objects passed in. CheckCartForPromotions clears earlier promotion marks, picks the
 * lines that may take a promotion, and reloads active promotions into the shared _promotionList
 * through GetActivePromotionsForStore_View. Package promotions are tried first. Only when none
 * fits are whole receipt promotions tried, and a chosen whole receipt promotion ends processing.
 * Otherwise tag, price override, percent or amount, and combo promotions run in a fixed order,
 * each claiming only lines that earlier ones left unmarked, and the outcome is left in the static
 * fields WholeReceiptPromotion and CartPromotionResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using POS2_5.ViewModels;
using EntityServices.Services;
using EntityServices.ViewModels;
using EntityServices.DTO;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Utilities;
using System.Threading.Tasks;
using EntityServices;
using System.Diagnostics;

namespace POS2_5.Utilities
{
    /// <summary>
    /// All state here is static, so every caller shares the loaded promotions and the last results.
    /// Each call to CheckCartForPromotions resets WholeReceiptPromotion and CartPromotionResults
    /// and then replaces what an earlier call left in them.
    /// </summary>
    public static class PromotionUtility
    {
        /// <summary>
        /// Reloads _promotionList with the promotions active today for the current company code and
        /// inventory group. When promotions are disabled nothing is queried, the list is left as it
        /// was, and only the timing is logged.
        /// </summary>
        private static void GetActivePromotionsForStore_View()
        {
            var sw = Stopwatch.StartNew();

            string dLog = string.Empty;
            if (GlobalPM.Instance.EnablePromotions)
            {
                try
                {
                    // Clearing first keeps promotions from earlier loads from piling up. If the
                    // query throws, the list is left empty or holds only the groups added before
                    // the failure.
                    _promotionList.Clear();

                    using (var service = new EntityServices.Services.viewPromotionFullDetailService())
                    {
                        var dto = new viewPromotionFullDetailSearchDTO();
                        dto.CompanyCode = GlobalPM.Instance.CompanyCode;
                        dto.InvGroupId = GlobalPM.Instance.InvGroupId;
                        dto.ExcludeInactive = true;
                        // Today's date is passed as both the start bound and the end bound,
                        // together with ExcludeInactive, so the search asks for active promotions
                        // that are running today.
                        dto.StartBeforeDate = DateTime.Today;
                        dto.EndAfterDate = DateTime.Today;

                        var list = service.SearchBy(GlobalPM.Instance.PersistenceManager, dto, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                        // The view can return several rows with the same PkId. Grouping folds
                        // them, so each promotion is built once, from the first row of its group
                        // plus every row in that group.
                        var groupedList = list.GroupBy(i => i.PkId);

                        foreach (var item in groupedList)
                        {
                            var first = item.FirstOrDefault();
                            var items = item.ToList();
                            var promo = new PromotionViewModel(first, items);
                            // A MaxApplyCount of 0 becomes 99999. The later loops stop when
                            // MaxApplyCount is reached, so such a promotion applies as many times
                            // as the cart allows.
                            if (promo.MaxApplyCount == 0)
                            {
                                promo.MaxApplyCount = 99999;
                            }

                            _promotionList.Add(promo);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failed load is only logged. The caller then goes on with whatever
                    // _promotionList holds at that point.
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }
                finally
                {

                }
            }

            // The timing covers the whole method, including the disabled case, and is written at
            // debug level.
            var dLog1 = LogLineUtil.Timing("GetActivePromotionsForStore", ref sw);
            LoggingService.Instance.LogDebug(dLog1, GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Set only when a whole receipt promotion is chosen. CheckCartForPromotions nulls it at
        /// the start of every call, so it never carries over from an earlier cart.
        /// </summary>
        public static EntityServices.ViewModels.PromotionViewModel WholeReceiptPromotion = null;

        /// <summary>
        /// Cleared when a check starts and replaced once the background work ends, so a reader
        /// between those two points sees an empty list.
        /// </summary>
        public static List<ProcessPromotionViewModel> CartPromotionResults = new List<ProcessPromotionViewModel>();

        /// <summary>
        /// Marks promotions on cartItems in place: every change is made to the line objects the
        /// caller passed. The work runs on a thread pool thread through Task.Run. The static
        /// results are reset before that work and set after it, so the returned task has to finish
        /// before WholeReceiptPromotion or CartPromotionResults is read.
        /// </summary>
        public static async Task CheckCartForPromotions(List<ProcessPromotionViewModel> cartItems)
        {
            WholeReceiptPromotion = null;
            CartPromotionResults.Clear();
            await Task.Run(() =>
            {
                var sw = Stopwatch.StartNew();

                // When promotions are disabled, no line is touched, including marks left by a
                // previous check. CartPromotionResults then simply becomes a copy of cartItems.
                if (GlobalPM.Instance.EnablePromotions)
                {
                    try
                    {
                        //Reset Promos in Cart
                        var currentPromos = cartItems.Where(i => i.PromotionApplied).ToList();
                        // Lines that carried a promotion get every promotion and discount field
                        // zeroed. This has to come before the eligibility filter below, which
                        // requires DiscountAmount and DiscountPercent of 0. Without the reset, a
                        // line promoted on an earlier check could never take a promotion again.
                        if (currentPromos?.Count > 0)
                        {
                            for (int i = 0; i < currentPromos.Count(); i++)
                            {
                                currentPromos[i].PromotionGuid = Guid.Empty;
                                currentPromos[i].PromotionApplied = false;
                                currentPromos[i].PromotionId = 0;
                                currentPromos[i].DiscountAmount = 0;
                                currentPromos[i].DiscountPercent = 0;
                                currentPromos[i].DiscountReason = string.Empty;
                            }
                        }

                        // Only plain sale lines may take a promotion. Non-discount, bundle, AR
                        // payment, return, labor, gift card and coupon lines are left out, as are
                        // lines whose SkuExtended is "DISCOUNT" and lines that already carry a
                        // discount. For example, a line with a manual 10 percent off keeps it and
                        // gets no promotion. Every later step works from this list or a copy of
                        // it, so lines left out here are never changed.
                        var eligibleCartItems = cartItems.Where(i => !i.IsNonDiscount
                                                                    && i.SkuExtended != "DISCOUNT"
                                                                    && !i.BundleId.HasValue
                                                                    && !i.IsArPayment
                                                                    && !i.IsReturnItem
                                                                    && !i.IsLabor
                                                                    && !i.IsGiftCard
                                                                    && !i.CouponApplied
                                                                    && i.DiscountAmount == 0
                                                                    && i.DiscountPercent == 0).ToList();

                        var eligibleCartItemCount = cartItems.Where(ri => !ri.IsReturnItem).Count(c => (c.SkuExtended == "DISCOUNT" || c.CouponApplied || c.DiscountAmount > 0 || c.DiscountPercent > 0));


                        // With no eligible line, promotions are not loaded at all and only the
                        // reset above has taken effect.
                        if (eligibleCartItems != null && eligibleCartItems?.Count > 0)
                        {
                            //Fetch Promotions
                            var swPromotions = Stopwatch.StartNew();
                            // Promotions are reloaded on every check, so changes to the stored
                            // promotions show up on the next check without any other refresh.
                            GetActivePromotionsForStore_View();
                            if (_promotionList?.Count > 0)
                            {
                                // These are deferred LINQ queries over _promotionList. Each Count,
                                // ToList or foreach below runs them again against the freshly
                                // loaded list.
                                var packagePromotions = _promotionList.Where(i => i.IsPackagePromo);
                                var wholeReceiptPromotions = _promotionList.Where(i => i.IsWholeReceiptPromo);
                                // cartTotal sums PriceExt over the eligible lines. It is the base
                                // for the whole receipt minimum purchase check and for every whole
                                // receipt discount calculation below.
                                var cartTotal = eligibleCartItems.Where(w => !w.IsArPayment && !w.IsNonDiscount).Sum(i => i.PriceExt);

                                var comboPromotions = _promotionList.Where(i => i.IsComboPromo);
                                var otherPromotions = _promotionList.Where(i => !i.IsComboPromo && i.IsItemPromo);

                                var packagePromotionResults = new List<PromotionViewModel>();

                                // A package qualifies when, for each of its details, the eligible
                                // lines with that ProductId together hold at least
                                // QuantityRequired units by Quantity. For example, a detail
                                // needing 2 units is met by one line with Quantity 2 or by two
                                // lines with Quantity 1. A package with no details never
                                // qualifies, because hasEnoughItems starts false.
                                if (packagePromotions.Count() > 0)
                                {
                                    var packagePromotionMatches = new List<CartItemViewModel>();
                                    foreach (var pp in packagePromotions.ToList())
                                    {
                                        bool hasEnoughItems = false;
                                        foreach (var detail in pp.PackageDetails.ToList())
                                        {
                                            var matches = eligibleCartItems.Where(w => !w.BundleId.HasValue && !w.IsArPayment && !w.IsLabor && !w.IsGiftCard && !w.IsReturnItem).Where(i => i.ProductId.Equals(detail.ProductId)).ToList();
                                            var qty = matches.Sum(i => i.Quantity);
                                            // The first detail that falls short ends the check for
                                            // this package. The flag is only true when the last
                                            // detail checked was met.
                                            if (qty < detail.QuantityRequired)
                                            {
                                                hasEnoughItems = false;
                                                break;
                                            }
                                            else
                                            {
                                                hasEnoughItems = true;
                                            }
                                        }

                                        if (hasEnoughItems)
                                        {
                                            packagePromotionResults.Add(pp);
                                        }
                                    }
                                }

                                // Qualifying packages are applied in load order. When any package
                                // qualified, whole receipt promotions are skipped entirely because
                                // they sit in the else branch, although item promotions still run
                                // afterwards on the lines the packages left unmarked.
                                if (packagePromotionResults != null && packagePromotionResults.Count() > 0)
                                {
                                    foreach (var pp in packagePromotionResults.ToList())
                                    {
                                        // A package is skipped when lines claimed by an earlier
                                        // package leave too few units for it.
                                        if (pp.PackageDetails.Any(d => eligibleCartItems.Where(l => l.ProductId.Equals(d.ProductId) && !l.PromotionApplied).Sum(l => l.Quantity) < d.QuantityRequired))
                                        {
                                            continue;
                                        }

                                        foreach (var detail in pp.PackageDetails.ToList())
                                        {
                                            // The first QuantityRequired unclaimed matching lines
                                            // are marked, one line per required unit, in cart order.
                                            var detailMatches = eligibleCartItems.Where(l => l.ProductId.Equals(detail.ProductId) && !l.PromotionApplied).ToList();
                                            for (int i = 0; i < detail.QuantityRequired && i < detailMatches.Count; i++)
                                            {
                                                detailMatches[i].PromotionGuid = pp.PromotionGuid;
                                                detailMatches[i].PromotionApplied = true;
                                                detailMatches[i].PromotionId = pp.Id;
                                                // Setting PromotionApplied is what keeps these lines
                                                // away from later packages and from every item and
                                                // combo promotion, since all of them filter on it.
                                                detailMatches[i].DiscountReason = (pp.Name ?? string.Empty);
                                            }
                                        }

                                        //Post Discounting After Promo Package has been Applied
                                        var itemsDiscounted = eligibleCartItems.Where(i => i.PromotionId == pp.Id);
                                        // itemsDiscounted is a deferred query on PromotionId, so
                                        // it finds the lines just marked with this package's Id.
                                        // packageTotal adds the unit Price of each of those lines,
                                        // and no Quantity is involved.
                                        var packageTotal = itemsDiscounted != null ? itemsDiscounted.Sum(i => i.Price) : 0;
                                        var packageDiscountAmount = packageTotal - pp.PackagePrice;
                                        // The package discount is spread as one shared fraction of
                                        // Price. For example, lines priced 30 and 20 with a
                                        // PackagePrice of 40 give a packageTotal of 50, a discount
                                        // of 10 and a percentageChange of 0.2, so the lines get
                                        // DiscountAmount 6 and 4.
                                        decimal percentageChange = packageDiscountAmount / packageTotal;
                                        // Rounding to two places can leave the total slightly off.
                                        // With three lines at 30 and a PackagePrice of 80, 10/90
                                        // rounds to 0.11 and the discounts add to 9.90 rather than
                                        // 10. The round-off step below settles gaps like this.
                                        percentageChange = Math.Round(percentageChange, 2);

                                        foreach (var ri in itemsDiscounted)
                                        {
                                            // DiscountPercent stores the fraction itself, 0.2 in
                                            // the example above, and DiscountAmount is Price times
                                            // that fraction with no further rounding.
                                            var newDiscountAmount = ri.Price * (percentageChange);
                                            ri.DiscountAmount = newDiscountAmount;
                                            ri.DiscountPercent = percentageChange;
                                        }

                                        //Round Off -/+ to adjust for Discount
                                        var pkgTtl = itemsDiscounted.Sum(i => i.PriceExt);
                                        // The PriceExt sum over the marked lines is compared with
                                        // PackagePrice. Any difference is added in one piece to
                                        // the DiscountAmount of the line with the highest
                                        // PriceAfterDiscount: a positive difference raises that
                                        // line's discount and a negative one lowers it.
                                        if (pkgTtl != pp.PackagePrice)
                                        {
                                            var differenceRndOff = pkgTtl - pp.PackagePrice;
                                            var top = itemsDiscounted.OrderByDescending(i => i.PriceAfterDiscount).FirstOrDefault();
                                            top.DiscountAmount = top.DiscountAmount + differenceRndOff;
                                        }
                                    }
                                }
                                else if (wholeReceiptPromotions.Count() > 0)
                                {
                                    //Whole Receipt Promotions
                                    PromotionViewModel selectedWholeReceiptPromotion = null;
                                    // Among promotions whose MinPurchaseAmount is at most
                                    // cartTotal, the one with the largest capped discount on
                                    // cartTotal wins. On a tie, the promotion met first stays
                                    // selected, because only a strictly larger amount replaces it.
                                    decimal currentWholeReceiptDiscountAmount = 0;
                                    foreach (var promo in wholeReceiptPromotions.ToList())
                                    {
                                        // The minimum is inclusive, so a MinPurchaseAmount of 100
                                        // is met by a cartTotal of exactly 100.
                                        if (promo.MinPurchaseAmount <= cartTotal)
                                        {
                                            decimal newDiscountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, cartTotal);

                                            // Max Discount Check.
                                            if (promo.MaxDiscountAmount < newDiscountAmount
                                                && promo.MaxDiscountAmount > 0)
                                            {
                                                // A MaxDiscountAmount of 0 or less means no cap. For
                                                // example, a cartTotal of 200 at 10 percent gives
                                                // 20, which a cap of 15 cuts to 15.
                                                newDiscountAmount = promo.MaxDiscountAmount;
                                            }

                                            // The current best is recalculated from the selected
                                            // promotion's raw amount or percent against the cart
                                            // total, then limited by its cap.
                                            currentWholeReceiptDiscountAmount = GetDiscountAmount(selectedWholeReceiptPromotion?.DiscountAmount ?? 0,
                                                                                                  selectedWholeReceiptPromotion?.DiscountPercent ?? 0,
                                                                                                  cartTotal);
                                            if (selectedWholeReceiptPromotion != null
                                                && selectedWholeReceiptPromotion.MaxDiscountAmount < currentWholeReceiptDiscountAmount
                                                && selectedWholeReceiptPromotion.MaxDiscountAmount > 0)
                                            {
                                                currentWholeReceiptDiscountAmount = selectedWholeReceiptPromotion.MaxDiscountAmount;
                                            }

                                            // Continuing the example, a second promotion of a flat
                                            // 12 gives 12. That is not more than the 15 already
                                            // selected, so the 10 percent promotion stays.
                                            if (newDiscountAmount > currentWholeReceiptDiscountAmount)
                                            {
                                                selectedWholeReceiptPromotion = promo;
                                            }
                                        }
                                    }

                                    //Calculate and Process Discounts
                                    if (selectedWholeReceiptPromotion != null)
                                    {
                                        // The applied discount is calculated again from the
                                        // promotion's amount or percent against the cart total,
                                        // with the cap used during selection.
                                        decimal totalDiscountAmount = GetDiscountAmount(selectedWholeReceiptPromotion.DiscountAmount, selectedWholeReceiptPromotion.DiscountPercent, cartTotal);
                                        if (selectedWholeReceiptPromotion.MaxDiscountAmount < totalDiscountAmount
                                            && selectedWholeReceiptPromotion.MaxDiscountAmount > 0)
                                        {
                                            totalDiscountAmount = selectedWholeReceiptPromotion.MaxDiscountAmount;
                                        }

                                        // percentageOff expresses the discount as a share of
                                        // cartTotal. For example, 15 off 200 gives 0.075.
                                        var discountedTotal = cartTotal - totalDiscountAmount;
                                        var percentageOff = ((cartTotal - discountedTotal) / cartTotal);

                                        var totalApplied = 0.0m;
                                        // Every eligible line gets the same share of its own
                                        // Price, passed through DecimalTools.Truncate with 2
                                        // places, and is marked with the chosen promotion.
                                        // totalApplied adds the same truncated values, so any part
                                        // cut off shows up as the difference handled below.
                                        for (var i = 0; i < eligibleCartItems.Count; i++)
                                        {
                                            var cItem = eligibleCartItems[i];
                                            if (!cItem.IsArPayment)
                                            {
                                                var discountAmount = cItem.Price * (percentageOff);
                                                cItem.DiscountAmount = DecimalTools.Truncate(discountAmount, 2);
                                                totalApplied += DecimalTools.Truncate(discountAmount, 2);
                                                cItem.DiscountPercent = percentageOff;
                                                cItem.DiscountReason = " " + selectedWholeReceiptPromotion.Name;
                                                cItem.PromotionApplied = true;
                                                cItem.PromotionGuid = selectedWholeReceiptPromotion.PromotionGuid;
                                                cItem.PromotionId = selectedWholeReceiptPromotion.Id;
                                            }
                                        }

                                        //Fix a Divide back to original CartTotal
                                        if (totalDiscountAmount != totalApplied)
                                        {
                                            // difference is the part of totalDiscountAmount that
                                            // the per-line amounts missed, or overshot when it is
                                            // negative. One cent moves per line in cart order
                                            // until difference reaches zero, and DiscountPercent
                                            // moves by that cent over the line's Price. Each line
                                            // takes at most one cent. For example, a difference of
                                            // 0.01 adds a cent to the first line, and the next
                                            // pass finds 0 and stops.
                                            var difference = totalDiscountAmount - totalApplied;
                                            for (var i = 0; i < eligibleCartItems.Count; i++)
                                            {
                                                var cItem = eligibleCartItems[i];
                                                var pchgAmt = 0.0m;
                                                if (difference > 0)
                                                {
                                                    pchgAmt = 0.01m;
                                                }
                                                else if (difference < 0) {
                                                    pchgAmt = -0.01m;
                                                } else
                                                {
                                                    break;
                                                }

                                                difference = difference - pchgAmt;

                                                try
                                                {
                                                    // If Price is 0 this division throws before either
                                                    // field changes. The empty catch then moves on to
                                                    // the next line, with the cent already counted off
                                                    // difference.
                                                    var pchg = pchgAmt / cItem.Price;
                                                    cItem.DiscountAmount = cItem.DiscountAmount + pchgAmt;
                                                    cItem.DiscountPercent = cItem.DiscountPercent + pchg;
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }

                                        if (selectedWholeReceiptPromotion != null)
                                        {
                                            WholeReceiptPromotion = selectedWholeReceiptPromotion;
                                            // Jumping to SKIP_OTHER ends the check. Tag, price
                                            // override, percent and combo promotions are not run,
                                            // and the promotion debug log below is not written;
                                            // only the trace timing is.
                                            goto SKIP_OTHER;
                                        }
                                    }
                                }

                                //Post Processing                    
                                var processedCartItems = eligibleCartItems?.ToList(); ;

                                //Organize Promotions by Tag -> Price Override -> Discount Percent
                                var processedPromotions = new List<PromotionViewModel>();
                                // The item level order is: tag promotions, then price overrides
                                // with a PriceOverride of 0 or more, then percent or amount
                                // promotions from the highest DiscountPercent down, then combos
                                // not already listed. processedCartItems holds the same line
                                // objects as eligibleCartItems, and every promotion skips marked
                                // lines, so an earlier promotion in this order takes a shared line
                                // first.
                                var tags = _promotionList.Where(i => i.IsPromoTag);
                                var priceOverides = _promotionList.Where(i => i.IsPriceOverride && i.PriceOverride >= 0)?.ToList();
                                var normalDiscounting = _promotionList.ToList().Where(x => !x.IsPriceOverride && (x.DiscountPercent > 0 || x.DiscountAmount > 0) && !x.IsComboPromo && !x.IsWholeReceiptPromo).OrderByDescending(i => i.DiscountPercent).ToList();
                                processedPromotions.AddRange(tags);    
                                processedPromotions.AddRange(priceOverides);
                                processedPromotions.AddRange(normalDiscounting);
                                processedPromotions.AddRange(comboPromotions.Except(processedPromotions).ToList());
                                //Process Discounts
                                var processString = "Processing Promotions Results:";
                                var Results = new List<CartItemViewModel>();
                                // Each promotion builds its own candidate list from the lines
                                // still unmarked. The non-combo path then takes groups of lines
                                // from that list, and the combo path pairs required lines with
                                // reward lines. processString collects a trace of every line
                                // marked, written at debug level after all promotions have run.
                                foreach (var promo in processedPromotions.ToList())
                                {
                                    List<ProcessPromotionViewModel> discountables = new List<ProcessPromotionViewModel>();
                                    processString += System.Environment.NewLine + "Promo: " + promo.Name;
                                    if (!promo.IsComboPromo)
                                    {
                                        // Only the first matching kind applies, checked in this
                                        // order: tag, item, department, category, brand, style. A
                                        // promotion of none of these kinds keeps an empty list and
                                        // marks nothing.
                                        if (promo.IsPromoTag)
                                        {
                                            discountables = processedCartItems.Where(i => i.PromoTag?.Equals(promo.PromoTag) == true && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsPromoTag";
                                        }
                                        else if (promo.IsItemPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.ProductId.Equals(promo.ProductId) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsItemPromo";
                                        }
                                        else if (promo.IsDepartmentPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.DepartmentCode.Equals(promo.DepartmentCode) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsDepartmentPromo";
                                        }
                                        else if (promo.IsCategoryPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.CategoryCode.Equals(promo.CategoryCode) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsCategoryPromo";
                                        }
                                        else if (promo.IsBrandPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.BrandId.Equals(promo.BrandId) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsBrandPromo";
                                        }
                                        else if (promo.IsStylePromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.Sku.Equals(promo.StyleSku) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsStylePromo";
                                        }

                                        //if promo tag qty is equal to MaxDiscountquanity
                                        var totalRequired = (promo.IsPromoTag ? promo.MaxDiscountQuantity : promo.MinPurchaseQuantity + promo.MaxDiscountQuantity);

                                        processString += $"{System.Environment.NewLine}----TotalRequired: {totalRequired}, Matching Products: {discountables.Count}";

                                        //If MinPurch and MaxDiscountQty are 0, Run the Discount for ALL Items.
                                        var ApplicationCount = 0;
                                        // The loop runs while there are candidates and enough of
                                        // them: more than MinPurchaseQuantity when the required
                                        // lines are set aside undiscounted, otherwise at least
                                        // MinPurchaseQuantity. With MinPurchaseQuantity 0 it runs
                                        // even when totalRequired is 0. For example, buy 2 get 1
                                        // with three candidates and ExcludeMinPurchaseFromDiscount
                                        // set passes because 3 > 2.
                                        while (
                                            ((totalRequired > 0 || promo.MinPurchaseQuantity == 0) && discountables.Count() > 0) &&
                                            (promo.ExcludeMinPurchaseFromDiscount ? discountables.Count() > promo.MinPurchaseQuantity : discountables.Count() >= promo.MinPurchaseQuantity)
                                        )
                                        {
                                            //// 1. Sort by most expensive to least expensive
                                            discountables = discountables.OrderByDescending(i => i.Price).ToList();

                                            //3. Removed applied discountables
                                            var discountedItems = new List<ProcessPromotionViewModel>();
                                            // After the sort by Price descending, the
                                            // MinPurchaseQuantity most expensive candidates are
                                            // claimed at zero discount as the purchase that earns
                                            // the reward; in buy 2 get 1 the two dearest lines go
                                            // here. Without ExcludeMinPurchaseFromDiscount nothing
                                            // is set aside, and MinPurchaseQuantity only limits
                                            // how many candidates must exist.
                                            if (promo.MinPurchaseQuantity >= 0 && promo.ExcludeMinPurchaseFromDiscount)
                                            {
                                                for (var i = 0; i < promo.MinPurchaseQuantity; i++)
                                                {
                                                    if (discountables.Count == 0)
                                                    {
                                                        break;
                                                    }

                                                    var item = discountables.FirstOrDefault();
                                                    discountables.Remove(item);

                                                    item.PromotionApplied = true;
                                                    item.PromotionGuid = promo.PromotionGuid;
                                                    item.DiscountPercent = 0;
                                                    item.DiscountAmount = 0;
                                                    item.DiscountReason = promo.Name ?? string.Empty;
                                                    item.PromotionId = promo.Id;

                                                    discountedItems.Add(item);
                                                    processString += System.Environment.NewLine + "--------Required Item Processed. SkuExtended: " + item.SkuExtended;
                                                }
                                            }

                                            // 3. Apply Discounts
                                            var discountapplied = new List<ProcessPromotionViewModel>();
                                            // A MaxDiscountQuantity of 0 means there is no group
                                            // size. Every remaining candidate is discounted,
                                            // cheapest first, and the while loop ends after this
                                            // pass. In this branch ApplicationCount counts lines,
                                            // so MaxApplyCount limits lines, whereas in the
                                            // grouped branch it limits groups.
                                            if (promo.MaxDiscountQuantity == 0)
                                            {
                                                // A tag promotion has no group size to divide its
                                                // price across, so it applies nothing here.
                                                if (promo.IsPromoTag)
                                                {
                                                    break;
                                                }

                                                // -All and Apply Discounts
                                                var discountableItems = discountables.Count;
                                                // The count is taken before the loop because each
                                                // pass removes a line from discountables, so the
                                                // bound stays at the starting number of candidates.
                                                for (int i = 0; i < discountableItems; i++)
                                                {
                                                    var discountable = discountables.LastOrDefault();
                                                    if (discountable == null) { continue; }
                                                    discountables.Remove(discountable);

                                                    discountable.PromotionApplied = true;
                                                    discountable.PromotionGuid = promo.PromotionGuid;

                                                    if (promo.IsPromoTag)
                                                    {
                                                        decimal discountAmountPerItem = promo.PriceOverride / promo.MaxDiscountQuantity;
                                                        decimal discountAmount = discountable.Price - discountAmountPerItem;
                                                        decimal discountPercent = Math.Round((discountAmount / discountable.Price), 6);

                                                        discountable.DiscountAmount = discountAmount;
                                                        discountable.DiscountPercent = discountPercent;

                                                    }
                                                    else if (promo.IsPriceOverride)
                                                    {
                                                        // A price override discounts the gap between Price
                                                        // and PriceOverride. For example, a Price of 25 with
                                                        // an override of 20 gives DiscountAmount 5 and
                                                        // DiscountPercent 0.2, rounded to six places.
                                                        decimal discountAmount = discountable.Price - promo.PriceOverride;
                                                        decimal discountPercent = Math.Round((discountAmount / discountable.Price), 6);

                                                        discountable.DiscountAmount = discountAmount;
                                                        discountable.DiscountPercent = discountPercent;
                                                    }
                                                    else
                                                    {
                                                        // Percent or amount promotions use GetDiscountAmount
                                                        // on the line's Price. The line keeps the
                                                        // promotion's DiscountPercent even when a flat
                                                        // amount was applied instead.
                                                        decimal newDiscountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, discountable.Price);
                                                        discountable.DiscountAmount = newDiscountAmount;
                                                        discountable.DiscountPercent = promo.DiscountPercent;
                                                    }

                                                    discountable.DiscountReason = promo.Name ?? string.Empty;
                                                    discountable.PromotionId = promo.Id;
                                                    processString += System.Environment.NewLine + "--------Discounted Item Processed. SkuExtended: " + discountable.SkuExtended;

                                                    discountapplied.Add(discountable);
                                                    ApplicationCount += 1;
                                                    // The loop stops once MaxApplyCount is reached or
                                                    // candidates run out. The break after the loop then
                                                    // leaves the while loop as well.
                                                    if ((ApplicationCount >= promo.MaxApplyCount && promo.MaxApplyCount > 0) || discountables.Count == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                if (promo.IsPromoTag)
                                                {
                                                    // A tag group is all or nothing: fewer candidates
                                                    // than MaxDiscountQuantity ends the promotion and
                                                    // leaves those lines unmarked.
                                                    if (discountables.Count < promo.MaxDiscountQuantity)
                                                    {
                                                        //NOP to be DISCOUNTED for Tag Promo
                                                        break;
                                                    }

                                                    // Each tag group takes MaxDiscountQuantity lines
                                                    // from the cheapest end of the sorted candidates.
                                                    for (var i = 0; i < promo.MaxDiscountQuantity; i++)
                                                    {
                                                        if (discountables.Count == 0)
                                                        {
                                                            break;
                                                        }

                                                        var discountable = discountables.LastOrDefault();
                                                        discountables.Remove(discountable);
                                                        if (discountable == null) { continue; }

                                                        discountable.PromotionApplied = true;
                                                        discountable.PromotionGuid = promo.PromotionGuid;

                                                        if (promo.IsPromoTag)
                                                        {
                                                            // A tag group is sold together for PriceOverride,
                                                            // with each line priced at an equal share. For
                                                            // example, 3 for 30 with lines at 12, 11 and 10
                                                            // gives a share of 10 and discounts of 2, 1 and 0.
                                                            decimal discountAmountPerItem = promo.PriceOverride / promo.MaxDiscountQuantity;
                                                            decimal discountAmount = discountable.Price - discountAmountPerItem;
                                                            decimal discountPercent = Math.Round((discountAmount / discountable.Price), 6);

                                                            discountable.DiscountAmount = discountAmount;
                                                            discountable.DiscountPercent = discountPercent;

                                                        }
                                                        else if (promo.IsPriceOverride)
                                                        {
                                                            decimal discountAmount = discountable.Price - promo.PriceOverride;
                                                            decimal discountPercent = Math.Round((discountAmount / discountable.Price), 6);

                                                            discountable.DiscountAmount = discountAmount;
                                                            discountable.DiscountPercent = discountPercent;
                                                        }
                                                        else
                                                        {
                                                            decimal newDiscountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, discountable.Price);
                                                            discountable.DiscountAmount = newDiscountAmount;
                                                            discountable.DiscountPercent = promo.DiscountPercent;
                                                        }

                                                        discountable.DiscountReason = promo.Name ?? string.Empty;
                                                        discountable.PromotionId = promo.Id;
                                                        processString += System.Environment.NewLine + "--------Discounted Item Processed. SkuExtended: " + discountable.SkuExtended;

                                                        discountapplied.Add(discountable);
                                                    }
                                                }
                                                else
                                                {
                                                    // Apply discounts to MaxDiscountQuantity
                                                    for (var i = 0; i < promo.MaxDiscountQuantity; i++)
                                                    {
                                                        if (discountables.Count == 0)
                                                        {
                                                            break;
                                                        }

                                                        // Discount lesser price items first.
                                                        var discountable = discountables.LastOrDefault();
                                                        discountables.Remove(discountable);

                                                        if (discountable == null) { continue; }

                                                        discountable.PromotionApplied = true;
                                                        discountable.PromotionGuid = promo.PromotionGuid;

                                                        if (promo.IsPromoTag)
                                                        {
                                                            decimal discountAmountPerItem = promo.PriceOverride / promo.MaxDiscountQuantity;
                                                            decimal discountAmount = discountable.Price - discountAmountPerItem;
                                                            decimal discountPercent = Math.Round((discountAmount / discountable.Price), 6);

                                                            discountable.DiscountAmount = discountAmount;
                                                            discountable.DiscountPercent = discountPercent;

                                                        }
                                                        else if (promo.IsPriceOverride)
                                                        {
                                                            // With a group size set, a price override prices up
                                                            // to MaxDiscountQuantity lines per group, each at
                                                            // PriceOverride, again from the cheapest end.
                                                            decimal discountAmount = discountable.Price - promo.PriceOverride;
                                                            decimal discountPercent = Math.Round((discountAmount / discountable.Price), 6);

                                                            discountable.DiscountAmount = discountAmount;
                                                            discountable.DiscountPercent = discountPercent;
                                                        }
                                                        else
                                                        {
                                                            decimal newDiscountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, discountable.Price);
                                                            discountable.DiscountAmount = newDiscountAmount;
                                                            discountable.DiscountPercent = promo.DiscountPercent;
                                                        }

                                                        discountable.DiscountReason = promo.Name ?? string.Empty;
                                                        discountable.PromotionId = promo.Id;
                                                        processString += System.Environment.NewLine + "--------Discounted Item Processed. SkuExtended: " + discountable.SkuExtended;

                                                        discountapplied.Add(discountable);
                                                    }
                                                }

                                                // Here ApplicationCount grows once per group, so
                                                // MaxApplyCount limits how many groups apply. In buy
                                                // 2 get 1 with six candidates, a MaxApplyCount of 1
                                                // stops after the first three lines, while the 99999
                                                // default lets a second group of three follow.
                                                ApplicationCount += 1;
                                                if ((ApplicationCount >= promo.MaxApplyCount && promo.MaxApplyCount > 0) || discountables.Count == 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                    else if (promo.IsComboPromo)
                                    {
                                        // In a combo, discountables holds the lines that trigger
                                        // the promotion and comboDiscountables holds the lines
                                        // that receive the discount, chosen by the Combo fields.
                                        // Either list stays empty when none of its kind flags is
                                        // set, and then nothing is marked.
                                        List<ProcessPromotionViewModel> comboDiscountables = new List<ProcessPromotionViewModel>();

                                        if (promo.IsItemPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.ProductId.Equals(promo.ProductId) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsItemPromo";
                                        }
                                        else if (promo.IsDepartmentPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.DepartmentCode.Equals(promo.DepartmentCode) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsDepartmentPromo";
                                        }
                                        else if (promo.IsCategoryPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.CategoryCode.Equals(promo.CategoryCode) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsCategoryPromo";
                                        }
                                        else if (promo.IsBrandPromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.BrandId.Equals(promo.BrandId) && !i.PromotionApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsBrandPromo";
                                        }
                                        else if (promo.IsStylePromo)
                                        {
                                            discountables = processedCartItems.Where(i => i.Sku.Equals(promo.StyleSku) && !i.PromotionApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsStylePromo";
                                        }

                                        if (promo.IsComboItemPromo)
                                        {
                                            comboDiscountables = processedCartItems.Where(i => i.ProductId.Equals(promo.ComboProductId) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsComboItemPromo";
                                        }
                                        else if (promo.IsComboDepartmentPromo)
                                        {
                                            comboDiscountables = processedCartItems.Where(i => i.DepartmentCode.Equals(promo.ComboDepartmentCode) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsComboDepartmentPromo";
                                        }
                                        else if (promo.IsComboCategoryPromo)
                                        {
                                            comboDiscountables = processedCartItems.Where(i => i.CategoryCode.Equals(promo.ComboCategoryCode) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsComboCategoryPromo";
                                        }
                                        else if (promo.IsComboBrandPromo)
                                        {
                                            comboDiscountables = processedCartItems.Where(i => i.BrandId.Equals(promo.ComboBrandId) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsComboBrandPromo";
                                        }
                                        else if (promo.IsComboStylePromo)
                                        {
                                            comboDiscountables = processedCartItems.Where(i => i.Sku.Equals(promo.ComboStyleSku) && !i.PromotionApplied && !i.CouponApplied)?.ToList();
                                            processString += System.Environment.NewLine + "----IsComboStylePromo";
                                        }

                                        processString += $"{System.Environment.NewLine}----MatchingProducts: {discountables.Count}, DiscountableProducts: {comboDiscountables.Count}";

                                        if (discountables.Count > 0 && comboDiscountables.Count > 0)
                                        {
                                            var requiredCount = promo.MinPurchaseQuantity;
                                            var discountableCount = promo.MaxDiscountQuantity;

                                            // A combo runs only when there are at least
                                            // MinPurchaseQuantity trigger lines, at least
                                            // MaxDiscountQuantity reward lines, and
                                            // MaxDiscountQuantity is above 0. When that fails, the
                                            // trigger lines are not marked either.
                                            if (requiredCount <= discountables.Count() && discountableCount <= comboDiscountables.Count && discountableCount > 0)
                                            {
                                                // 1. Sort by most expensive to least expensive
                                                discountables = discountables.OrderByDescending(i => i.Price).ToList();
                                                comboDiscountables = comboDiscountables.OrderByDescending(i => i.Price).ToList();

                                                //While MaxApplyCount and there are still Requried Items Higher or Equals to MinPurchQty and Discountable are Available in Buy 1 Get 2/3 type of Promotions
                                                var ApplicationCount = 0;
                                                // Each pass claims the MinPurchaseQuantity most
                                                // expensive trigger lines at zero discount and the
                                                // MaxDiscountQuantity cheapest reward lines at the
                                                // promotion's discount. For example, buy a shirt,
                                                // get a tie at DiscountPercent 0.5: the dearest
                                                // shirt is claimed, and the cheapest tie at 19.99
                                                // yields 9.995 before DecimalTools.Truncate with 2
                                                // places.
                                                while (requiredCount <= discountables.Count() && discountableCount <= comboDiscountables.Count)
                                                {
                                                    List<ProcessPromotionViewModel>
                                                        requiredItems = new List<ProcessPromotionViewModel>();

                                                    //1. Mark total requirement
                                                    for (int i = 0; i < promo.MinPurchaseQuantity; i++)
                                                    {
                                                        var item = discountables.FirstOrDefault();
                                                        discountables.Remove(item);

                                                        item.PromotionApplied = true;
                                                        item.PromotionGuid = promo.PromotionGuid;
                                                        item.DiscountReason = promo.Name ?? string.Empty;
                                                        item.DiscountPercent = 0;
                                                        item.DiscountAmount = 0;
                                                        item.PromotionId = promo.Id;
                                                        requiredItems.Add(item);

                                                        processString += System.Environment.NewLine + "--------Required Item Processed. SkuExtended: " + item.SkuExtended;
                                                    }

                                                    //2. Mark discountable count with applied Promotion
                                                    var markedForDiscount = new List<ProcessPromotionViewModel>();
                                                    for (int i = 0; i < promo.MaxDiscountQuantity; i++)
                                                    {
                                                        ProcessPromotionViewModel itemDiscount = comboDiscountables.LastOrDefault();
                                                        comboDiscountables.Remove(itemDiscount);

                                                        itemDiscount.PromotionApplied = true;
                                                        itemDiscount.PromotionGuid = promo.PromotionGuid;
                                                        itemDiscount.DiscountPercent = promo.DiscountPercent;
                                                        itemDiscount.DiscountReason = promo.Name ?? string.Empty;
                                                        itemDiscount.PromotionId = promo.Id;

                                                        decimal newDiscountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, itemDiscount.Price);
                                                        // Unlike the non-combo paths, the combo discount
                                                        // amount is passed through DecimalTools.Truncate
                                                        // before it is stored.
                                                        itemDiscount.DiscountAmount = DecimalTools.Truncate(newDiscountAmount, 2);
                                                        markedForDiscount.Add(itemDiscount);

                                                        processString += System.Environment.NewLine + "--------Discounted Item Processed. SkuExtended: " + itemDiscount.SkuExtended;
                                                    }

                                                    ApplicationCount += 1;
                                                    // The pass ends when MaxApplyCount is reached or
                                                    // either list is empty. Otherwise the while
                                                    // condition checks both counts again before claiming
                                                    // the next pair.
                                                    if ((ApplicationCount >= promo.MaxApplyCount && promo.MaxApplyCount > 0) || discountables.Count == 0 || comboDiscountables.Count == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                // The timing from swPromotions covers loading and applying
                                // promotions. It is appended to the trace, and both are logged
                                // together at debug level.
                                processString += LogLineUtil.Timing($"{System.Environment.NewLine}{nameof(CheckCartForPromotions)}", ref swPromotions);
                                LoggingService.Instance.LogDebug(processString, GlobalPM.Instance.LoggingLevel);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception is only logged. Lines changed before it keep their marks,
                        // and CartPromotionResults is still set from cartItems afterwards.
                        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    }
                }
                // The whole receipt path jumps here, so the trace timing is written on every path
                // through the task, including when promotions are disabled.
                SKIP_OTHER:

                LoggingService.Instance.LogTrace(nameof(PromotionUtility), LogLineUtil.Timing(nameof(CheckCartForPromotions), ref sw), GlobalPM.Instance.LoggingLevel);


            });

            // ToList makes a new list that holds the same line objects. Later changes to a line
            // show in it, but adding lines to or removing lines from cartItems does not.
            CartPromotionResults = cartItems.ToList();
        }

        /// <summary>
        /// A nonzero discountAmount wins and is passed through DecimalTools.Truncate with 2 places,
        /// whatever the price. Otherwise the result is price times discountPercent with no
        /// rounding. For example, an amount of 0 and a percent of 0.15 on a price of 40 give 6.
        /// </summary>
        private static decimal GetDiscountAmount(decimal discountAmount, decimal discountPercent, decimal price)
        {
            if (discountAmount == 0)
            {
                return price * discountPercent;
            }
            else
            {
                return DecimalTools.Truncate(discountAmount, 2);
            }
        }

        /// <summary>
        /// Filled only by GetActivePromotionsForStore_View and read by CheckCartForPromotions. It
        /// keeps the last load between calls.
        /// </summary>
        private static List<PromotionViewModel> _promotionList = new List<PromotionViewModel>();
    }

}
