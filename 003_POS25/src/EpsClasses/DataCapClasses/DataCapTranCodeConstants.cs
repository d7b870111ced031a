/*
 * Gathers the tran-code strings for sales, returns, balance and value operations and their
 * matching voids, so every caller uses one spelling of each code.
 */
namespace POS2_5.EpsClasses.DataCapClasses
{
    /// <summary>
    /// Because these are const, each value is copied into calling assemblies at compile time.
    /// Changing one therefore needs those callers rebuilt as well.
    /// </summary>
    public class DataCapTranCodeConstants
    {
        public const string ADD = "Add";
        public const string BALANCE = "Balance";
        public const string CANCEL = "Cancel";
        public const string CASH_OUT = "CashOut";
        public const string GET_PREPAID_STRIPE = "GetPrePaidStripe";
        public const string ISSUE = "Issue";
        public const string NO_NSF_SALE = "NoNSFSale";
        public const string RELOAD = "Reload";
        public const string RETURN = "Return";
        public const string SALE = "Sale";
        public const string SUBTRACT = "Subtract";
        public const string VOID_ADD = "VoidAdd";
        public const string VOID_ISSUE = "VoidIssue";
        public const string VOID_RELOAD = "VoidReload";
        public const string VOID_RETURN = "VoidReturn";
        public const string VOID_RETURN_BY_RECORD_NO = "VoidReturnByRecordNo";
        public const string VOID_SALE = "VoidSale";
        public const string VOID_SALE_BY_RECORD_NO = "VoidSaleByRecordNo";
        public const string VOID_SUBTRACT = "VoidSubtract";
    }
}
