/*
 * Recalculates each cart item's earning loyalty points for a present customer and returns a result
 * object. If the customer is null or a null entity, it returns a warning result instead.
 */
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.Utilities
{
    public static class RTLoyaltyUtility
    {
        public static MethodResult<LoyaltyAudit> AddLoyalty(Customer customer, List<CartItemViewModel> cartItems, ILoggingService loggingService, ExCoreInfo exCoreInfo)
        {
            MethodResult<LoyaltyAudit> MR = new MethodResult<LoyaltyAudit>();
            try
            {
                // The customer check runs before any cart item is touched, so a missing customer
                // leaves every item's points unchanged.
                if (customer == null || customer.IsNullEntity)
                {
                    MR.WarningMessage = "Customer Cannot be Empty";
                    MR.Warn = true;
                    return MR;
                }
                // A null cart is treated as empty, so nothing is updated. ToList iterates over a
                // new list rather than the caller's list.
                foreach (var item in cartItems?.ToList() ?? new List<CartItemViewModel>())
                {
                    // Plain assignment means repeated calls recompute each item's points rather
                    // than add to them.
                    item.EarningLoyaltyPoints = item.GetPointsForItem();

                }
            }
            catch (Exception)
            {
                throw;
            }
            return MR;
        }
    }
}
