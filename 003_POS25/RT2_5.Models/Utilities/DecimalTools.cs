using System;

namespace RT2_5.Models.Utilities
{
    public static class DecimalTools
    {
        /// <summary>Cuts the value to the given number of decimal places (2 unless given) without rounding (1.239 to 2 places is 1.23).</summary>
        public static decimal Truncate(decimal value, int decimals = 2)
        {
            decimal factor = (decimal)Math.Pow(10, decimals);
            return Math.Truncate(value * factor) / factor;
        }
    }
}

namespace RT2_5.Models
{
    public static class DecimalExtensions
    {
        /// <summary>DecimalTools.Truncate as an extension, reachable wherever the models are imported.</summary>
        public static decimal Truncate(this decimal value, int decimals = 2)
        {
            return Utilities.DecimalTools.Truncate(value, decimals);
        }
    }
}
