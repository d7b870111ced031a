using RT2_5.Models;

namespace POS2_5.InformationForms
{
    /// <summary>
    /// Lists the text messages sent about one work order (SetWorkOrder) or one transaction
    /// (SetTransaction), newest first.
    /// </summary>
    public class SmsHistoryForm : SmsAuditReportForm
    {
        public void SetWorkOrder(long workOrderId, string workOrderNum)
        {
            SetKey(SmsTextAuditDataRow.WorkOrderIdEntityColumn, workOrderId);
            Text = "SMS History - Work Order " + workOrderNum;
        }

        public void SetTransaction(long transactionId, string transactionNumber)
        {
            SetKey(SmsTextAuditDataRow.TransactionIdEntityColumn, transactionId);
            Text = "SMS History - Transaction " + transactionNumber;
        }

        protected override bool ListsWithoutKey
        {
            get { return false; }
        }
    }
}
