/*
 * Fills bracketed placeholders in a text, taking customer and transaction values from its own
 * properties and store details from GlobalPM.Instance.
 */
namespace POS2_5.Utilities
{
    public class StringKeywordUtility
    {
        public string CustomerName { get; set; }
        public decimal StoreCredit { get; set; } = 0;
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Each token is replaced everywhere it occurs, case-sensitively. Tokens with no match
        /// here, such as [CustFirstName] or [CustUdf1], stay in the output as written.
        /// </summary>
        public string ReplaceKeywords(string input)
        {
            string output = input;

            output = output.Replace("[CompanyName]", GlobalPM.Instance.CompanyName);
            output = output.Replace("[StoreName]", GlobalPM.Instance.InvGroupName);
            output = output.Replace("[StorePhone]", GlobalPM.Instance.InvGroup.Phone);
            output = output.Replace("[OrderNum]", TransactionNumber);
            output = output.Replace("[CustFullName]", CustomerName);
            output = output.Replace("[StoreAddress1]", GlobalPM.Instance.InvGroup.Address1);
            output = output.Replace("[StoreAddress2]", GlobalPM.Instance.InvGroup.Address2);
            output = output.Replace("[StoreCity]", GlobalPM.Instance.InvGroup.City);
            output = output.Replace("[StoreState]", GlobalPM.Instance.InvGroup.State);
            output = output.Replace("[StoreZip]", GlobalPM.Instance.InvGroup.Zip);
            // With the default of 0, the token becomes "0".
            output = output.Replace("[CustStoreCredit]", StoreCredit.ToString());
            // These three tokens are always blanked.
            output = output.Replace("[CustLastSaleAmt]", "");
            output = output.Replace("[CustLastSaleDate]", "");
            output = output.Replace("[CustLastStore]", "");

            return output;
        }
        
    }
}
