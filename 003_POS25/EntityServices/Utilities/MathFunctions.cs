using System;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    public static class MathFunctions
    {
        /// <summary>What percent a is of b, rounded to the given decimals (5 of 50 is 10). A zero b throws.</summary>
        public static decimal AIsWhatPercentOfB(decimal a, decimal b, int decimals)
        {
            return Math.Round(a / b * 100, decimals);
        }

        /// <summary>
        /// The average cost of the stock on hand after a receipt: qtyOnHand at currentCost blended with the received
        /// (qtyAfter - qtyOnHand) at newCost. When it can't be worked out (nothing on hand after) the new cost is kept.
        /// </summary>
        public static decimal WeightedAverageCost(decimal qtyOnHand, decimal currentCost, decimal newCost, decimal qtyAfter, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                return Math.Round((qtyOnHand * currentCost + (qtyAfter - qtyOnHand) * newCost) / qtyAfter, 4);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return newCost;
            }
        }
    }
}
