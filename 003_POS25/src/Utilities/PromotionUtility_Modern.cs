/*
 * Applies store promotions to the lines of a point-of-sale cart by setting each line's discount
 * fields and promotion tags in place. CheckCartForPromotions first clears promotion data left on
 * lines by an earlier run, filters the lines that may be discounted, and refreshes the cached
 * promotion list through GetActivePromotionsForStore_View. It then tries package promotions, or
 * else one whole-receipt promotion, and finally works through tag, price-override, percent/amount
 * and combo promotions in that order. The static fields are shared by every caller: the cached
 * promotions and their load time, the chosen whole-receipt promotion, and the result list that is
 * filled once the background work ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using POS2_5.ViewModels;
using System.Diagnostics;
using EntityServices.ViewModels;
using EntityServices.Services;
using EntityServices.DTO;
using EntityServices;
using RT2_5.Models;
using RT2_5.Models.Utilities;

namespace POS2_5.Utilities
{
    /// <summary>
    /// Holds only static state and static methods, so the promotion cache and the last results are
    /// shared by every caller in the process.
    /// </summary>
    public static class PromotionUtility_Modern
    {
        #region "Promotions"        

        

        /// <summary>
        /// Set only when a whole-receipt promotion is applied. It is reset to null at the start of
        /// each CheckCartForPromotions call, so after the call a null value means no whole-receipt
        /// discount was given.
        /// </summary>
        public static EntityServices.ViewModels.PromotionViewModel WholeReceiptPromotion = null;
        /// <summary>
        /// Emptied at the start of each CheckCartForPromotions call and replaced at its end with a
        /// new list of every cart line, whether or not a promotion touched it.
        /// </summary>
        public static List<ProcessPromotionModernViewModel> CartPromotionResults = new List<ProcessPromotionModernViewModel>();
        /// <summary>
        /// Starts at midnight today. The promotion list is reloaded only once more than one hour
        /// has passed since this time. On a first call at 09:30 the gap is 9.5 hours, so the list
        /// loads.
        /// </summary>
        private static DateTime _lastRetrieveTime = DateTime.Today;
        /// <summary>
        /// Cache of active promotions built by GetActivePromotionsForStore_View and read by
        /// CheckCartForPromotions. Each entry is one promotion, with all of its detail rows
        /// gathered under it.
        /// </summary>
        private static List<EntityServices.ViewModels.PromotionViewModel> _promotionList = new List<EntityServices.ViewModels.PromotionViewModel>();

        /// <summary>
        /// Refreshes the promotion cache at most about once an hour. Errors are logged and not
        /// rethrown, so callers go on with whatever the cache then holds.
        /// </summary>
        private static void GetActivePromotionsForStore_View()
        {
            // Times the whole method, including the skipped case. The finally block reports the
            // elapsed time.
            var sw = Stopwatch.StartNew();
            string logLine = string.Empty;
            try
            {
                // With promotions turned off, the cache is left untouched, and the timing line is
                // still logged.
                if (GlobalPM.Instance.EnablePromotions)
                {
                    // Only pull from db every hour.
                    if (DateTime.Now.Subtract(_lastRetrieveTime).TotalHours > 1)
                    {
                        // The cache is emptied before the query runs. If the query throws, the
                        // list stays empty and _lastRetrieveTime is not moved forward, so the next
                        // call tries again.
                        _promotionList.Clear();

                        // Pull Promotions.
                        using (var service = new viewPromotionFullDetailService())
                        {
                            // Narrows the query to this company and inventory group. It excludes
                            // inactive rows and keeps only rows whose date range covers today.
                            var searchDTO = new viewPromotionFullDetailSearchDTO();
                            searchDTO.CompanyCode = GlobalPM.Instance.CompanyCode;
                            searchDTO.InvGroupId = GlobalPM.Instance.InvGroupId;
                            searchDTO.ExcludeInactive = true;
                            searchDTO.StartBeforeDate = DateTime.Today;
                            searchDTO.EndAfterDate = DateTime.Today;
                            // Each returned row combines a promotion with one of its detail rows,
                            // so a promotion with several details comes back as several rows
                            // sharing the same PkId.
                            var rawList = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                            // Group raw list by Promotion providing only one per unique Id.
                            var grouped = rawList.GroupBy(g => g.PkId);
                            // One PromotionViewModel is built per distinct PkId. This keeps a
                            // promotion with several detail rows from entering the cache more than
                            // once.
                            foreach (var group in grouped)
                            {
                                // The first row of the group supplies the promotion header fields.
                                // The full group is passed as the detail list.
                                var promoItem = group.FirstOrDefault();
                                var detailsList = group.ToList();
                                var p = new PromotionViewModel(promoItem, detailsList);

                                // Fix max apply count of 0.
                                if (p.MaxApplyCount == 0)
                                {
                                    // A stored MaxApplyCount of 0 becomes 99999. The apply-count
                                    // checks in CheckCartForPromotions then see a positive cap on
                                    // every cached promotion.
                                    p.MaxApplyCount = 99999;    // set really high.
                                }

                                _promotionList.Add(p);
                            }
                        }

                        // Stamped only after the whole list is rebuilt. A failure part-way through
                        // therefore leaves the old time, and the next call reloads.
                        _lastRetrieveTime = DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with propagation turned off, so a failed load never
                // reaches CheckCartForPromotions.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, propogateException: false, source: "GetActivePromotionsForStore_View");
            }
            finally
            {
                // Runs on success and on failure alike, so every call writes one timing line at
                // debug level.
                logLine = LogLineUtil.Timing($"GetActivePromotionsForStore", ref sw);
                LoggingService.Instance.LogDebug(logLine, level: GlobalPM.Instance.LoggingLevel);
            }
        }

        /// <summary>
        /// Rewrites the promotion fields of the given cart lines in place, then publishes all of
        /// them in CartPromotionResults. The evaluation runs inside Task.Run, and its exceptions
        /// are logged rather than thrown to the caller.
        /// </summary>
        public static async Task CheckCartForPromotions(List<ProcessPromotionModernViewModel> cartItems)
        {
            // Both results are reset before the background work starts. A caller reading them
            // during the await sees empty results, not the previous cart's.
            WholeReceiptPromotion = null;
            CartPromotionResults.Clear();

            // A return inside this lambda ends only the background work. The assignment to
            // CartPromotionResults after the await still runs.
            await Task.Run(() =>
            {
                var sw = Stopwatch.StartNew();
                if (GlobalPM.Instance.EnablePromotions)
                {
                    try
                    {
                        // Clear previous promotions.
                        var promoItems = cartItems.Where(i => i.PromotionApplied)?.ToList();
                        // Lines still carrying a promotion from an earlier run are reset here.
                        // This must happen before the filters below, or their old DiscountAmount
                        // and DiscountPercent would make them look like manually discounted lines.
                        // They would then be left out of evaluation and would block whole-receipt
                        // promotions.
                        if (promoItems?.Count > 0)
                        {
                            for (int p = 0; p < promoItems.Count; p++)
                            {
                                // Only lines flagged PromotionApplied are reset. Discounts from
                                // coupons or register discounts on other lines are kept.
                                promoItems[p].PromotionGuid = Guid.Empty;
                                promoItems[p].PromotionApplied = false;
                                promoItems[p].PromotionId = 0;
                                promoItems[p].DiscountAmount = 0;
                                promoItems[p].DiscountPercent = 0;
                                promoItems[p].DiscountReason = string.Empty;
                            }
                        }

                        // Filter out non-discountable Inventory.
                        List<ProcessPromotionModernViewModel> toEvaluate = cartItems
                            .Where(i =>
                                !i.IsNonDiscount &&                         // Non-Discountable
                                i.SkuExtended != "DISCOUNT" &&               // Pos Register Discount Item
                                i.SkuExtended != "RESTOCKING-FEE" &&         // Restocking Fee
                                !i.BundleId.HasValue &&                     // POS Bundle.
                                !i.IsArPayment &&
                                !i.IsReturnItem &&
                                !i.IsLabor &&                               // Inventory is Labor.
                                !i.IsGiftCard &&                            // Inventory is Gift Card.
                                !i.CouponApplied &&                         // Coupon            
                                i.DiscountAmount == 0 &&                    // Previous Discount
                                i.DiscountPercent == 0                      // Previous Discount
                            ).ToList();

                        // Do we have any non-discounted line actions?
                        var NonProcessedItemCount = cartItems.Where(c =>
                            (c.SkuExtended == "DISCOUNT" ||
                             c.CouponApplied ||
                             c.DiscountAmount > 0 ||
                             c.DiscountPercent > 0)
                            && !c.IsReturnItem).Count();

                        // Do not process if there are not available lines to process.
                        if (toEvaluate != null && toEvaluate.Count() > 0)
                        {
                            // At this point toEvaluate holds only plain sale lines with no
                            // discount of any kind. NonProcessedItemCount counts non-return lines
                            // that already carry a register DISCOUNT, a coupon or a manual
                            // discount. Any such line rules out a whole-receipt promotion below.
                            var sw2 = Stopwatch.StartNew();
                            // The cache is refreshed only when some line can be discounted. A cart
                            // holding only excluded lines never causes a database read.
                            GetActivePromotionsForStore_View();

                            var logLine2 = "Processing Promotions Results:";
                            // If the cache is empty, for example after a failed load, no promotion
                            // is applied and only the log line is written.
                            if (_promotionList?.Count > 0)
                            {
                                var packagePromotions = _promotionList.Where(i => i.IsPackagePromo);
                                var wholeReceiptPromos = _promotionList.Where(i => i.IsWholeReceiptPromo);
                                // The base for whole-receipt promotions: the total PriceExt of the
                                // lines that may be discounted, not of the whole cart.
                                var totalAmount = toEvaluate.Sum(i => i.PriceExt);

                                #region "Process Bulk Package Promotions"
                                // First pass: collect every package whose required products are
                                // all present in large enough quantities. No lines are claimed
                                // yet.
                                List<PromotionViewModel> packageMatch = new List<PromotionViewModel>();
                                if (packagePromotions.Count() > 0)
                                {
                                    foreach (var package in packagePromotions?.ToList())
                                    {
                                        // A package with no detail rows never sets this to true,
                                        // so it is never matched.
                                        bool foundMatch = false;
                                        foreach (var detail in package.PackageDetails?.ToList())
                                        {
                                            // Quantity is summed across every line for the
                                            // product. Two lines of 1 unit each count as 2 toward
                                            // a QuantityRequired of 2.
                                            var totalOrdered = toEvaluate.Where(w => !w.BundleId.HasValue &&
                                                                                !w.IsArPayment &&
                                                                                !w.IsLabor &&
                                                                                !w.IsGiftCard &&
                                                                                !w.IsReturnItem &&
                                                                                w.ProductId.Equals(detail.ProductId))?.Sum(i => i.Quantity) ?? 0;

                                            // One short product disqualifies the whole package, so
                                            // the loop stops at the first shortfall.
                                            if (totalOrdered < detail.QuantityRequired)
                                            {
                                                foundMatch = false;
                                                break;
                                            }
                                            foundMatch = true;
                                        }

                                        if (foundMatch)
                                        {
                                            packageMatch.Add(package);
                                            continue;
                                        }
                                    }
                                }

                                // Do we have a Package Match?
                                if (packageMatch?.Count() > 0)
                                {
                                    // Second pass: packages claim lines in the order they were
                                    // matched. Earlier packages therefore win when two of them
                                    // need the same product.
                                    foreach (var package in packageMatch?.ToList())
                                    {
                                        // A package is skipped when lines claimed by an earlier
                                        // package leave too few units for it.
                                        if (package.PackageDetails.Any(d => toEvaluate.Where(l => l.ProductId.Equals(d.ProductId) && !l.PromotionApplied).Sum(l => l.Quantity) < d.QuantityRequired))
                                        {
                                            continue;
                                        }

                                        // The loop counter counts lines, not units. One line with
                                        // Quantity 2 fills one slot of a QuantityRequired of 2.
                                        foreach (var detail in package.PackageDetails?.ToList())
                                        {
                                            // Add Promotion to Applied list.
                                            var dis = toEvaluate.Where(i => i.ProductId.Equals(detail.ProductId) && !i.PromotionApplied)?.ToList();
                                            // The first QuantityRequired unclaimed matching lines are tagged
                                            // with the package. PromotionApplied then keeps those
                                            // lines out of every later promotion.
                                            for (int d = 0; d < detail.QuantityRequired && d < dis.Count; d++)
                                            {
                                                dis[d].PromotionGuid = package.PromotionGuid;
                                                dis[d].PromotionApplied = true;
                                                dis[d].PromotionId = package.Id;
                                                dis[d].DiscountReason = package.Name ?? string.Empty;
                                            }
                                        }
                                        // Now Calculate Package Discount Whole Number (None Prorrated).
                                        var packageItems = toEvaluate.Where(i => i.PromotionId == package.Id);
                                        // packageItems is a deferred query, so this Sum, the
                                        // foreach and the later Sum each rerun the PromotionId
                                        // filter over toEvaluate. The total uses unit Price, not
                                        // PriceExt.
                                        decimal currentPrice = packageItems?.Sum(i => i.Price) ?? 0;
                                        decimal difference = currentPrice - package.PackagePrice;
                                        // The share of the package's own price to remove, rounded
                                        // to 2 places. Example: lines at 30 and 20 with
                                        // PackagePrice 40 give difference 10 and percent 0.20, so
                                        // the discounts are 6 and 4. Lines at 30 and 30 give
                                        // 20/60, which rounds to 0.33.
                                        decimal percent = Math.Round(difference / currentPrice, 2);
                                        foreach (var p in packageItems)
                                        {
                                            decimal lineDiscount = p.Price * percent;
                                            p.DiscountAmount = lineDiscount;
                                            p.DiscountPercent = percent;
                                        }
                                        // Because percent was rounded, the lines' PriceExt total
                                        // can miss PackagePrice. The gap is then added to one
                                        // line's DiscountAmount, leaving the other lines as
                                        // computed.
                                        decimal recalcTotal = packageItems?.Sum(i => i.PriceExt) ?? 0;
                                        if (recalcTotal != package.PackagePrice)
                                        {
                                            decimal diff = recalcTotal - package.PackagePrice;
                                            // The line with the highest PriceAfterDiscount absorbs
                                            // the whole rounding gap.
                                            var item = packageItems.OrderByDescending(i => i.PriceAfterDiscount)?.FirstOrDefault();
                                            item.DiscountAmount = item.DiscountAmount + diff;
                                        }
                                    }
                                }
                                // Do we have Whole Receipt promotion match?
                                else if (wholeReceiptPromos.Count() > 0 && NonProcessedItemCount == 0 && totalAmount > 0)
                                {
                                    // Only allow the one with the largest discount to be used.
                                    PromotionViewModel largest = null;
                                    // Starting at 0 means a promotion whose discount works out to
                                    // 0 is never chosen. Ties keep the earlier promotion, because
                                    // the comparison below is strict.
                                    var largestAmount = 0m;

                                    foreach (var whRec in wholeReceiptPromos?.ToList())
                                    {
                                        // A promotion qualifies only when its MinPurchaseAmount is
                                        // at or below the evaluated total.
                                        if (whRec.MinPurchaseAmount <= totalAmount)
                                        {
                                            // found match.
                                            var currentAmount = GetDiscountAmount(whRec.DiscountAmount, whRec.DiscountPercent, totalAmount);
                                            // A MaxDiscountAmount of 0 means no cap. Example:
                                            // total 200 at 10% gives 20, and a cap of 15 lowers it
                                            // to 15. A rival fixed amount of 18 would then win.
                                            if (whRec.MaxDiscountAmount < currentAmount && whRec.MaxDiscountAmount > 0)
                                            {
                                                currentAmount = whRec.MaxDiscountAmount;        // Set to Max Allowable.
                                            }

                                            // The comparison uses the current leader's capped
                                            // amount.
                                            if (currentAmount > largestAmount)
                                            {
                                                // Keeps the best candidate so far. Later promotions
                                                // must beat its capped amount.
                                                largest = whRec;     // Set aside incase we find more.
                                                largestAmount = currentAmount;
                                            }
                                        }
                                    }

                                    if (largest != null)
                                    {
                                        // matchTotal is the receipt total after the discount. The
                                        // percent below therefore works out to finalAmount divided
                                        // by totalAmount.
                                        var finalAmount = largestAmount;
                                        var matchTotal = totalAmount - finalAmount;
                                        // Example: a discount of 18 on a total of 200 gives 0.09.
                                        // A line priced 50 then gets a discount of 4.50.
                                        decimal percent = (totalAmount - matchTotal) / totalAmount;
                                        decimal runningTotal = 0;
                                        // This filter repeats a condition toEvaluate already
                                        // applied, so it selects the same lines in the same order.
                                        var discountable = toEvaluate.Where(x => !x.IsNonDiscount).ToList();
                                        for (int w = 0; w < discountable.Count; w++)
                                        {
                                            var dis = discountable[w];
                                            decimal lineDiscount = dis.Price * percent;
                                            // The per-line discount is truncated to 6 places with
                                            // DecimalTools before it is added to the running
                                            // total.
                                            dis.DiscountAmount = DecimalTools.Truncate(lineDiscount, 6);
                                            // The running total adds DiscountAmountExt rather than
                                            // DiscountAmount. The check below compares that sum
                                            // with the chosen discount.
                                            runningTotal = runningTotal + dis.DiscountAmountExt;
                                            dis.DiscountPercent = percent;
                                            // The reason text is the promotion name with a leading
                                            // space.
                                            dis.DiscountReason = " " + largest.Name;
                                            dis.PromotionApplied = true;
                                            dis.PromotionGuid = largest.PromotionGuid;
                                            dis.PromotionId = largest.Id;
                                        }

                                        // A gap of up to 0.01 is accepted as it stands. Only a
                                        // larger gap is spread across the lines.
                                        var variance = Math.Abs(finalAmount - runningTotal);
                                        if (variance > .01m)
                                        {
                                            var toSpread = finalAmount - runningTotal;
                                            // Spreads the gap one cent per line, in toEvaluate
                                            // order, with the sign of the gap. Example: a running
                                            // total of 17.97 against 18 gives 0.03, so the first
                                            // three lines each gain 0.01. Spreading stops when the
                                            // remainder reaches exactly 0 or the lines run out.
                                            for (int s = 0; s < toEvaluate.Count(); s++)
                                            {
                                                var dis = toEvaluate[s];
                                                decimal add = 0;
                                                if (toSpread > 0)
                                                {
                                                    add = .01m;
                                                }
                                                else if (toSpread < 0)
                                                {
                                                    add = -.01m;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                                // The remainder is reduced before the line is
                                                // updated, so a line that fails in the try block
                                                // still uses up its cent.
                                                toSpread = toSpread - add;

                                                // DiscountPercent is raised by the cent's share of
                                                // the line's unit price. A zero Price makes the
                                                // decimal division throw, and the empty catch then
                                                // leaves that line as it was.
                                                try
                                                {
                                                    var p = add / dis.Price;
                                                    dis.DiscountAmount = dis.DiscountAmount + add;
                                                    dis.DiscountPercent = dis.DiscountPercent + p;
                                                }
                                                catch { }
                                            }

                                        }

                                        if (largest != null)
                                        {
                                            // Publishing the promotion and returning here skips
                                            // every later promotion type and the debug log below.
                                            // Only the timing trace is written on this path.
                                            WholeReceiptPromotion = largest;
                                            LoggingService.Instance.LogTrace("PromotionUtility", LogLineUtil.Timing("CheckCartForPromotions_Modern", ref sw), GlobalPM.Instance.LoggingLevel);
                                            return;
                                        }
                                    }
                                }
                                #endregion

                                // Process Discount Match Promotions.
                                var processedItems = toEvaluate?.ToList();

                                // Find Qualified Promotions (0 discount are placeholders, as are combo promo's as they require further processing).
                                List<PromotionViewModel> promotions = new List<PromotionViewModel>();
                                // Build the processing order. Tag promotions come first, then
                                // price overrides of 0 or more, then normal promotions by
                                // DiscountPercent from highest to lowest, then combo promotions.
                                // Lines claimed by an earlier promotion are skipped by later ones,
                                // so this order sets priority.
                                var tagPromos = _promotionList.Where(i => i.IsPromoTag);
                                var priceOverrides = _promotionList.Where(i => i.IsPriceOverride && i.PriceOverride >= 0)?.ToList();
                                // Promotions with neither a percent nor an amount are left out.
                                // Combo promotions are added after these.
                                var normalPromos = _promotionList.Where(x => !x.IsPriceOverride &&
                                                                           (x.DiscountPercent > 0 || x.DiscountAmount > 0) &&
                                                                           !x.IsComboPromo &&
                                                                           !x.IsWholeReceiptPromo)?.OrderByDescending(i => i.DiscountPercent)?.ToList();

                                promotions.AddRange(tagPromos);
                                promotions.AddRange(priceOverrides);
                                promotions.AddRange(normalPromos);
                                // Except keeps a combo promotion already taken in by an earlier
                                // group from being added a second time.
                                promotions.AddRange(_promotionList.Where(i => i.IsComboPromo).Except(promotions).ToList());

                                // Each promotion draws only from lines not yet flagged
                                // PromotionApplied. Package lines and lines claimed by earlier
                                // promotions in this loop are therefore out of reach.
                                foreach (var promo in promotions?.ToList())
                                {
                                    // Create Local List for testing purposes.
                                    List<ProcessPromotionModernViewModel> items = new List<ProcessPromotionModernViewModel>();
                                    // logLine2 collects a trace of every promotion tried. It is
                                    // written in one debug call after the loop.
                                    logLine2 += $"{Environment.NewLine}Promo: {promo.Name}";

                                    #region "Normal Promotions"

                                    // Normal Promotions.
                                    if (!promo.IsComboPromo)
                                    {
                                        // Filter this by promotion product criteria.
                                        if (promo.IsPromoTag)
                                        {
                                            // Exactly one criterion is used per promotion, in this
                                            // priority order. A promotion matching none of them
                                            // leaves items empty, so the loop below never runs.
                                            items = processedItems.Where(i => (i.PromoTag?.Equals(promo.PromoTag) ?? false) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsPromoTag";
                                        }
                                        else if (promo.IsItemPromo)
                                        {
                                            // Item, department, category, brand and style
                                            // promotions match on one line field each, and only
                                            // among lines not yet claimed.
                                            items = processedItems.Where(i => i.ProductId.Equals(promo.ProductId) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsItemPromo";
                                        }
                                        else if (promo.IsDepartmentPromo)
                                        {
                                            items = processedItems.Where(i => i.DepartmentCode.Equals(promo.DepartmentCode) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsDepartmentPromo";
                                        }
                                        else if (promo.IsCategoryPromo)
                                        {
                                            items = processedItems.Where(i => i.CategoryCode.Equals(promo.CategoryCode) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsCategoryPromo";
                                        }
                                        else if (promo.IsBrandPromo)
                                        {
                                            items = processedItems.Where(i => i.BrandId.Equals(promo.BrandId) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsBrandPromo";
                                        }
                                        else if (promo.IsStylePromo)
                                        {
                                            items = processedItems.Where(i => i.Sku.Equals(promo.StyleSku) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsStylePromo";
                                        }

                                        // Adjust List to continue until exhausted.
                                        int totalRequired = promo.IsPromoTag ? promo.MaxDiscountQuantity : promo.MinPurchaseQuantity + promo.MaxDiscountQuantity;

                                        // totalRequired is not changed inside the loop. It only
                                        // lets the loop run while it is positive or while
                                        // MinPurchaseQuantity is 0.
                                        logLine2 += $"{Environment.NewLine}----TotalRequired: {totalRequired}, Matching Products: {items.Count}";

                                        // Loop apply count.
                                        int applyCount = 0;
                                        // With ExcludeMinPurchaseFromDiscount, more than
                                        // MinPurchaseQuantity lines must remain, since those lines
                                        // are bought at full price. Example: Min 2, Max 1 and
                                        // lines at 50, 40, 30, 20 and 10. The first round keeps 50
                                        // and 40 and discounts 10. The second round stops, because
                                        // 2 lines left is not more than 2.
                                        while ((((totalRequired > 0) || promo.MinPurchaseQuantity == 0) &&         // Check if total items required.
                                               items.Count() > 0) &&                                               // Make sure we still have matching items.
                                              (promo.ExcludeMinPurchaseFromDiscount ? items.Count() > promo.MinPurchaseQuantity : items.Count() >= promo.MinPurchaseQuantity))
                                        {
                                            // Order by Price Descending to encourage customer to purchase.
                                            items = items.OrderByDescending(i => i.Price)?.ToList();

                                            // Must reset List per loop, as Promotion can be applied multiple times.
                                            var required = new List<ProcessPromotionViewModel>();

                                            #region "Get matched of required amount"
                                            // Get matched of required amount. (This portion of the where clause is misleading,
                                            // as items would already return all matching items based on the above code.)
                                            if ((promo.MinPurchaseQuantity >= 0) && promo.ExcludeMinPurchaseFromDiscount)
                                            {
                                                // The most expensive matched lines become the
                                                // full-price purchase. They are tagged with the
                                                // promotion and zero discount so no other promotion
                                                // can claim them.
                                                for (int n = 0; n < promo.MinPurchaseQuantity; n++)
                                                {
                                                    if (items.Count() == 0) break;

                                                    // items was sorted by descending price, so the first
                                                    // line is the most expensive one left.
                                                    var item = items.FirstOrDefault();
                                                    items.Remove(item);

                                                    // Mark Added to return a total for the quantity Checking for;
                                                    item.PromotionApplied = true;
                                                    item.PromotionGuid = promo.PromotionGuid;
                                                    item.DiscountPercent = 0;
                                                    item.DiscountAmount = 0;
                                                    item.DiscountReason = promo.Name ?? string.Empty;
                                                    item.PromotionId = promo.Id;
                                                    required.Add(item);
                                                    logLine2 += $"{Environment.NewLine}--------Required Item Processed. SkuExtended: {item.SkuExtended}";
                                                }
                                            }
                                            #endregion

                                            // Get matched of max discount amount.
                                            var discounted = new List<ProcessPromotionViewModel>();
                                            // A MaxDiscountQuantity of 0 discounts every remaining
                                            // matched line, cheapest first. It stops early when
                                            // applyCount, counted per line here, reaches
                                            // MaxApplyCount.
                                            if (promo.MaxDiscountQuantity == 0)
                                            {
                                                // A tag promotion has no set size to share its
                                                // price across, so it applies nothing here.
                                                if (promo.IsPromoTag)
                                                {
                                                    // This break leaves the whole while loop, so a tag
                                                    // promotion with MaxDiscountQuantity 0 discounts no
                                                    // line.
                                                    break;
                                                }

                                                // The count is taken once up front because items
                                                // shrinks on every pass.
                                                var startCount = items.Count();
                                                for (int i = 0; i < startCount; i++)
                                                {
                                                    // The last line in the descending sort is the
                                                    // cheapest one left, so discounts go to the
                                                    // lowest-priced lines first.
                                                    var dis = items.LastOrDefault();
                                                    if (dis == null) continue;

                                                    items.Remove(dis);

                                                    // Mark Added to return a total for the quantity Checking for;
                                                    dis.PromotionApplied = true;
                                                    dis.PromotionGuid = promo.PromotionGuid;


                                                    if (promo.IsPromoTag)
                                                    {
                                                        var perPrice = promo.PriceOverride / promo.MaxDiscountQuantity;
                                                        var newDiscountAmount = dis.Price - perPrice;
                                                        var newDiscountPercent = Math.Round(newDiscountAmount / dis.Price, 6);
                                                        dis.DiscountAmount = newDiscountAmount;
                                                        dis.DiscountPercent = newDiscountPercent;
                                                    }
                                                    else if (promo.IsPriceOverride)
                                                    {
                                                        var newDiscountAmount = dis.Price - promo.PriceOverride;
                                                        var newDiscountPercent = Math.Round(newDiscountAmount / dis.Price, 6);
                                                        dis.DiscountAmount = newDiscountAmount;
                                                        dis.DiscountPercent = newDiscountPercent;
                                                    }
                                                    else
                                                    {
                                                        var discountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, dis.Price);
                                                        dis.DiscountAmount = discountAmount;
                                                        dis.DiscountPercent = promo.DiscountPercent;
                                                    }

                                                    dis.DiscountReason = promo.Name ?? string.Empty;
                                                    dis.PromotionId = promo.Id;

                                                    logLine2 += $"{Environment.NewLine}--------Discounted Item Processed. SkuExtended: {dis.SkuExtended}";
                                                    discounted.Add(dis);
                                                    applyCount++;
                                                    // Here applyCount counts discounted lines, while the
                                                    // loop below counts whole rounds. This inner break
                                                    // ends only the for loop.
                                                    if ((applyCount >= promo.MaxApplyCount && promo.MaxApplyCount > 0) || items.Count == 0)
                                                    {
                                                        break;      //->
                                                    }
                                                }

                                                // This branch has used up the matched lines, so the
                                                // while loop always ends here.
                                                break;      // unlimited - force quit.
                                            }
                                            else if (promo.IsPromoTag)
                                            {
                                                // A tag promotion applies only when a full set of
                                                // MaxDiscountQuantity lines is left. Otherwise items
                                                // is cleared, and the items.Count check after this
                                                // block ends the while loop.
                                                if (items.Count() >= promo.MaxDiscountQuantity)
                                                {
                                                    // Select the Max Discount quantity required.
                                                    for (int p = 0; p < promo.MaxDiscountQuantity; p++)
                                                    {
                                                        if (items.Count() == 0) break;

                                                        var dis = items.LastOrDefault();
                                                        items.Remove(dis); // this order may be inefficient.

                                                        if (dis == null) continue;

                                                        // Mark Added to return a total for the quantity Checking for;
                                                        dis.PromotionApplied = true;
                                                        dis.PromotionGuid = promo.PromotionGuid;

                                                        if (promo.IsPromoTag)
                                                        {
                                                            // PriceOverride is the price of the whole set,
                                                            // shared evenly. Example: 10 for 2 gives 5 per line.
                                                            // A line priced 8 then gets a discount of 3 and a
                                                            // percent of 0.375.
                                                            var perPrice = promo.PriceOverride / promo.MaxDiscountQuantity;
                                                            var newDiscountAmount = dis.Price - perPrice;
                                                            var newDiscountPercent = Math.Round(newDiscountAmount / dis.Price, 6);
                                                            dis.DiscountAmount = newDiscountAmount;
                                                            dis.DiscountPercent = newDiscountPercent;
                                                        }
                                                        else if (promo.IsPriceOverride)
                                                        {
                                                            var newDiscountAmount = dis.Price - promo.PriceOverride;
                                                            var newDiscountPercent = Math.Round(newDiscountAmount / dis.Price, 6);
                                                            dis.DiscountAmount = newDiscountAmount;
                                                            dis.DiscountPercent = newDiscountPercent;
                                                        }
                                                        else
                                                        {
                                                            var discountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, dis.Price);
                                                            dis.DiscountAmount = discountAmount;
                                                            dis.DiscountPercent = promo.DiscountPercent;
                                                        }

                                                        dis.DiscountReason = promo.Name ?? string.Empty;
                                                        dis.PromotionId = promo.Id;

                                                        logLine2 += $"{Environment.NewLine}--------Discounted Item Processed. SkuExtended: {dis.SkuExtended}";
                                                        discounted.Add(dis);
                                                    }
                                                }
                                                else
                                                {
                                                    // Break from while and clear all items.
                                                    items.Clear();
                                                }
                                            }
                                            else
                                            {
                                                // Select the Max Discount quantity required (take all).
                                                for (int m = 0; m < promo.MaxDiscountQuantity; m++)
                                                {
                                                    if (items.Count() == 0) break;

                                                    // Each pass takes the cheapest line left, so a round
                                                    // discounts up to MaxDiscountQuantity of the
                                                    // lowest-priced lines.
                                                    var dis = items.LastOrDefault();
                                                    items.Remove(dis); // this order may be inefficient.

                                                    if (dis == null) continue;

                                                    // Mark Added to return a total for the quantity Checking for;
                                                    dis.PromotionApplied = true;
                                                    dis.PromotionGuid = promo.PromotionGuid;

                                                    if (promo.IsPromoTag)
                                                    {
                                                        var perPrice = promo.PriceOverride / promo.MaxDiscountQuantity;
                                                        var newDiscountAmount = dis.Price - perPrice;
                                                        var newDiscountPercent = Math.Round(newDiscountAmount / dis.Price, 6);
                                                        dis.DiscountAmount = newDiscountAmount;
                                                        dis.DiscountPercent = newDiscountPercent;
                                                    }
                                                    else if (promo.IsPriceOverride)
                                                    {
                                                        // A price override sets the line's unit price.
                                                        // Example: Price 25 with PriceOverride 19.99 gives a
                                                        // discount of 5.01 and a percent of 0.2004.
                                                        var newDiscountAmount = dis.Price - promo.PriceOverride;
                                                        var newDiscountPercent = Math.Round(newDiscountAmount / dis.Price, 6);
                                                        dis.DiscountAmount = newDiscountAmount;
                                                        dis.DiscountPercent = newDiscountPercent;
                                                    }
                                                    else
                                                    {
                                                        // Plain promotions use GetDiscountAmount. A non-zero
                                                        // fixed DiscountAmount applies per line, whatever
                                                        // the line's price.
                                                        var discountAmount = GetDiscountAmount(promo.DiscountAmount, promo.DiscountPercent, dis.Price);
                                                        dis.DiscountAmount = discountAmount;
                                                        dis.DiscountPercent = promo.DiscountPercent;
                                                    }

                                                    dis.DiscountReason = promo.Name ?? string.Empty;
                                                    dis.PromotionId = promo.Id;

                                                    logLine2 += $"{Environment.NewLine}--------Discounted Item Processed. SkuExtended: {dis.SkuExtended}";
                                                    discounted.Add(dis);
                                                }
                                            }

                                            // One increment per round of purchase plus discount,
                                            // except in the branch for a MaxDiscountQuantity of 0,
                                            // which has already left the loop.
                                            applyCount++;
                                            // Ends after MaxApplyCount rounds or when no matched
                                            // line is left. Otherwise the while condition is
                                            // checked again. Example: with
                                            // ExcludeMinPurchaseFromDiscount off, Min 2 and Max 1
                                            // over three lines, no line is set aside. Two rounds
                                            // each discount one line, and the third stops because
                                            // 1 is less than 2.
                                            if ((applyCount >= promo.MaxApplyCount && promo.MaxApplyCount > 0) || items.Count == 0)
                                            {
                                                break;      // Manual Exit of Loop.
                                            }
                                        }
                                    }
                                    #endregion

                                    #region "Combo Promotions"
                                    // Combo Promotions (line contains "Promo" to differentiate).
                                    else if (promo.IsComboPromo)
                                    {
                                        // Filter the initial match.
                                        if (promo.IsItemPromo)      // make sure using if logic incase we have more promo types in the future.
                                        {
                                            // items is the purchase side of a combo promotion. It
                                            // is chosen by the promotion's main criterion, in the
                                            // same priority order as normal promotions.
                                            items = processedItems.Where(i => i.ProductId.Equals(promo.ProductId) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsItemPromo";
                                        }
                                        else if (promo.IsDepartmentPromo)
                                        {
                                            items = processedItems.Where(i => i.DepartmentCode.Equals(promo.DepartmentCode) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsDepartmentPromo";
                                        }
                                        else if (promo.IsCategoryPromo)
                                        {
                                            items = processedItems.Where(i => i.CategoryCode.Equals(promo.CategoryCode) &&
                                                                              !i.PromotionApplied &&
                                                                              !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsCategoryPromo";
                                        }
                                        else if (promo.IsBrandPromo)
                                        {
                                            items = processedItems.Where(i => i.BrandId.Equals(promo.BrandId) &&
                                                                              !i.PromotionApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsBrandPromo";
                                        }
                                        else if (promo.IsStylePromo)
                                        {
                                            items = processedItems.Where(i => i.Sku.Equals(promo.StyleSku) &&
                                                                              !i.PromotionApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsStylePromo";
                                        }

                                        // Filter the discount match.
                                        List<ProcessPromotionModernViewModel> discounts = new List<ProcessPromotionModernViewModel>();
                                        // discounts is the side that receives the discount. It is
                                        // chosen by the Combo criterion, independently of the
                                        // purchase side.
                                        if (promo.IsComboItemPromo)
                                        {
                                            discounts = processedItems.Where(i => i.ProductId.Equals(promo.ComboProductId) &&
                                                                                  !i.PromotionApplied &&
                                                                                  !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsComboItemPromo";
                                        }
                                        else if (promo.IsComboDepartmentPromo)
                                        {
                                            discounts = processedItems.Where(i => i.DepartmentCode.Equals(promo.ComboDepartmentCode) &&
                                                                                  !i.PromotionApplied &&
                                                                                  !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsComboDepartmentPromo";
                                        }
                                        else if (promo.IsComboCategoryPromo)
                                        {
                                            discounts = processedItems.Where(i => i.CategoryCode.Equals(promo.ComboCategoryCode) &&
                                                                                  !i.PromotionApplied &&
                                                                                  !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsComboCategoryPromo";
                                        }
                                        else if (promo.IsComboBrandPromo)
                                        {
                                            discounts = processedItems.Where(i => i.BrandId.Equals(promo.ComboBrandId) &&
                                                                                  !i.PromotionApplied &&
                                                                                  !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsComboBrandPromo";
                                        }
                                        else if (promo.IsComboStylePromo)
                                        {
                                            discounts = processedItems.Where(i => i.Sku.Equals(promo.ComboStyleSku) &&
                                                                                  !i.PromotionApplied &&
                                                                                  !i.CouponApplied)?.ToList();
                                            logLine2 += $"{Environment.NewLine}----IsComboStylePromo";
                                        }

                                        // The trace records both side sizes, whether or not the
                                        // combo applies.
                                        logLine2 += $"{Environment.NewLine}----MatchingProducts: {items.Count}, DiscountableProducts: {discounts.Count}";

                                        // Make sure we are indeed a match.
                                        if (items.Count > 0 && discounts.Count > 0)
                                        {
                                            // Copied once. Both the start test and the loop
                                            // condition compare them against the shrinking lists.
                                            int minPurchaseQuantity = promo.MinPurchaseQuantity;
                                            int maxDiscountQuantity = promo.MaxDiscountQuantity;

                                            // A combo starts only when one full round is available
                                            // and at least one line is to be discounted.
                                            if (minPurchaseQuantity <= items.Count() &&
                                                maxDiscountQuantity <= discounts.Count() &&
                                                maxDiscountQuantity > 0)
                                            {
                                                // Order Lists.
                                                items = items.OrderByDescending(i => i.Price)?.ToList();
                                                // Both sides are sorted by descending price.
                                                // Purchases take from the front, the dearest lines,
                                                // and discounts take from the back, the cheapest
                                                // lines.
                                                discounts = discounts.OrderByDescending(i => i.Price)?.ToList();

                                                // Define Loop apply count.
                                                int applyCount = 0;
                                                // Each round claims MinPurchaseQuantity purchase
                                                // lines and MaxDiscountQuantity discount lines.
                                                // Rounds repeat while both sides can fill another
                                                // round.
                                                while (minPurchaseQuantity <= items.Count() && maxDiscountQuantity <= discounts.Count())
                                                {
                                                    // Must reset List per loop, as Promotion can be applied multiple times.
                                                    var addItems = new List<ProcessPromotionViewModel>();

                                                    #region "Select the Purchase criteria"
                                                    // Purchase lines are tagged at zero discount, so the
                                                    // promotion claims them without reducing their
                                                    // price.
                                                    for (int z = 0; z < promo.MinPurchaseQuantity; z++)
                                                    {
                                                        var add = items.FirstOrDefault();
                                                        items.Remove(add);

                                                        // Mark Added to return a total for the quantity Checking for;
                                                        add.PromotionApplied = true;
                                                        add.PromotionGuid = promo.PromotionGuid;
                                                        add.DiscountReason = promo.Name ?? string.Empty;
                                                        add.DiscountPercent = 0;
                                                        add.DiscountAmount = 0;
                                                        add.PromotionId = promo.Id;

                                                        addItems.Add(add);
                                                        logLine2 += $"{Environment.NewLine}--------Required Item Processed. SkuExtended: {add.SkuExtended}";
                                                    }
                                                    #endregion

                                                    #region "Select Discounted Criteria"
                                                    var removeItems = new List<ProcessPromotionViewModel>();
                                                    // Example: Min 1, Max 1 at 50% with purchase lines
                                                    // [40] and discount lines [30, 10]. The 40 line is
                                                    // claimed at full price and the 10 line is
                                                    // discounted by 5.
                                                    for (int z = 0; z < promo.MaxDiscountQuantity; z++)
                                                    {
                                                        var rem = discounts.LastOrDefault();
                                                        discounts.Remove(rem);

                                                        // Mark Added to return a total for the quantity Checking for;
                                                        rem.PromotionApplied = true;
                                                        rem.PromotionGuid = promo.PromotionGuid;
                                                        rem.DiscountPercent = promo.DiscountPercent;
                                                        rem.DiscountReason = promo.Name ?? string.Empty;
                                                        rem.PromotionId = promo.Id;

                                                        var discountAmount = GetDiscountAmount(promo.DiscountAmount,
                                                                                               promo.DiscountPercent,
                                                                                               rem.Price);
                                                        // The combo discount is truncated to 6 places, while
                                                        // DiscountPercent is copied from the promotion
                                                        // unchanged.
                                                        rem.DiscountAmount = DecimalTools.Truncate(discountAmount, 6);
                                                        removeItems.Add(rem);
                                                        logLine2 += $"{Environment.NewLine}--------Discounted Item Processed. SkuExtended: {rem.SkuExtended}";
                                                    }
                                                    #endregion

                                                    applyCount++;
                                                    // Ends after MaxApplyCount rounds or when either
                                                    // side runs out, before the while condition is
                                                    // checked again.
                                                    if ((applyCount >= promo.MaxApplyCount && promo.MaxApplyCount > 0) || items.Count == 0 || discounts.Count == 0)
                                                    {
                                                        break;      // Manual Exit of Loop.
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                            logLine2 += LogLineUtil.Timing($"{Environment.NewLine}CheckCartForPromotions", ref sw2);
                            LoggingService.Instance.LogDebug(logLine2, level: GlobalPM.Instance.LoggingLevel);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, propogateException: false, source: "CheckCartForPromotions");
                    }
                }

                LoggingService.Instance.LogTrace("PromotionUtility", LogLineUtil.Timing("CheckCartForPromotions_Modern", ref sw), GlobalPM.Instance.LoggingLevel);
            });

            // Runs on the awaiting caller after the background work finishes, including after a
            // logged exception. It publishes every cart line, so callers can read the updated
            // discount fields from one list.
            CartPromotionResults = cartItems.ToList();
        }

        /// <summary>
        /// Returns one line's discount. A zero fixed amount means percent pricing, where percent is
        /// a fraction: Price 40 at 0.25 gives 10.
        /// </summary>
        private static decimal GetDiscountAmount(decimal discountAmount, decimal discountPercent, decimal price)
        {
            // Use discount percent if discount passed us a 0, otherwise we truncate a whole number for small numbers.
            if (discountAmount == 0)
            {
                // A percent result is returned without rounding or truncation.
                return price * discountPercent;
            }
            // A fixed amount ignores the price and is only passed through DecimalTools.Truncate to
            // 2 places.
            return DecimalTools.Truncate(discountAmount, 2);
        }
        #endregion
    }
}
