/*
 * Truncates a string to at most maxLength characters; null input or a negative maxLength is
 * returned unchanged because the exception is swallowed.
 */
namespace POS2_5.Common.Utils
{
    public class StringUtils
    {
        public static string Trunc(string aInput, int maxLength)
        {
            string rVal = aInput;

            try
            {
                if (aInput.Length > maxLength) rVal = aInput.Substring(0, maxLength);
            }
            catch
            {
                // empty intentionally
            }

            return rVal;
        }
    }
}
