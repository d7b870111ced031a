using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RT2_5.Models.Unmapped
{
    /// <summary>
    /// A copy of a transaction's rows (column name to value) that can be serialized and kept in an audit, so the
    /// sale can be rebuilt by hand when its save is lost.
    /// </summary>
    public class RecoverableTransaction
    {
        public RecoverableTransaction(Transaction transaction, List<TransactionDetail> transactionDetails, List<ReceiptTender> receiptTenders = null, Customer customer = null)
        {
            Transaction = Values(transaction);
            TransactionDetails = transactionDetails?.Select(Values).ToList() ?? new List<Dictionary<string, object>>();
            ReceiptTenders = receiptTenders?.Select(Values).ToList() ?? new List<Dictionary<string, object>>();
            Customer = Values(customer);
        }

        public Dictionary<string, object> Transaction { get; }

        public List<Dictionary<string, object>> TransactionDetails { get; }

        public List<Dictionary<string, object>> ReceiptTenders { get; }

        public Dictionary<string, object> Customer { get; }

        private static Dictionary<string, object> Values(DataRow row)
        {
            if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
            {
                return null;
            }
            return row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c] is System.DBNull ? null : row[c]);
        }
    }
}
