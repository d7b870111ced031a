namespace POS2_5.Utilities
{
    using System.Text.RegularExpressions;

    public static class SearchUtil
    {
        /// <summary>
        /// Determines whether the specified partial input is numeric.
        /// </summary>
        /// <param name="partialInput">The partial input.</param>
        public static bool IsNumeric(string partialInput)
        {
            // This is false for digit strings past int range and true for a leading sign or
            // padding spaces.
            return int.TryParse(partialInput, out _);
        }

        /// <summary>
        /// Determines whether [is likely partial email] [the specified partial input].
        /// </summary>
        /// <param name="partialInput">The partial input.</param>
        public static bool IsLikelyPartialEmail(string partialInput)
        {
            // Despite the name, this needs a full address with a dot and two or more letters after
            // the at sign, so "jo@shop" fails.
            Regex regex = new Regex(@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$");
            return regex.IsMatch(partialInput);
        }

        /// <summary>
        /// Determines whether [is likely partial name] [the specified text].
        /// </summary>
        /// <param name="text">The text.</param>
        public static bool IsLikelyPartialName(string text)
        {
            // True if any letter run starts anywhere, so "12 Main" also matches.
            string pattern = @"\b[A-Za-z]+";
            var mdl = new Regex(pattern);
            return mdl.IsMatch(text);
        }

        /// <summary>
        /// Determines whether [is likely partial account number] [the specified text].
        /// </summary>
        /// <param name="text">The text.</param>
        public static bool IsLikelyPartialAccountNumber(string text)
        {
            // Needs sixteen digits in four groups of four, with optional hyphens, e.g.
            // "1234-5678-9012-3456" or "1234567890123456".
            string pattern = @"\b\d{4}-?\d{4}-?\d{4}-?\d{4}\b";
            var mdl = new Regex(pattern);
            return mdl.IsMatch(text);
        }
    }
}
