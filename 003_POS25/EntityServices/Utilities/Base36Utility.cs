/*
 * Converts a long to base-36 text using the digits 0-9 then A-Z, most significant digit first.
 */
namespace EntityServices.Utilities
{
    public static class Base36Utility
    {
        private const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>The number in base 36 (36 is "10"); a negative number keeps its sign.</summary>
        public static string Encode(long value)
        {
            var negative = value < 0;
            // Negating value + 1 cannot overflow, so long.MinValue works: its magnitude
            // 9223372036854775808 is reached by adding 1 after the cast to ulong. Example: -37
            // gives 37, digits 1 and 1, so "-11". Zero still yields "0" because the do-loop runs
            // once.
            var rest = negative ? (ulong)(-(value + 1)) + 1 : (ulong)value;
            var text = string.Empty;
            do
            {
                text = Digits[(int)(rest % 36)] + text;
                rest /= 36;
            }
            while (rest > 0);
            return negative ? "-" + text : text;
        }
    }
}
