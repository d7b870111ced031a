/*
 * Carries one outgoing text message: the phone number, the body, the customer, and the employee
 * and workstation that send it. The two ids come from the given ExCoreInfo, and the transaction
 * and work order links are optional and are set by the caller afterwards.
 */
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.ViewModels
{
    /// <summary>A text to send to a customer and the records it belongs to.</summary>
    public class SmsSendInfoViewModel
    {
        public SmsSendInfoViewModel(string toPhone, string textBody, long customerCode, ExCoreInfo exCoreInfo)
        {
            ToPhone = toPhone;
            TextBody = textBody;
            CustomerCode = customerCode;
            // If exCoreInfo, its Employee or its EmployeeId is null, the result is 0. So a message
            // built without session info still gets ids, with 0 for both employee and workstation.
            EmployeeId = exCoreInfo?.Employee?.EmployeeId ?? 0;
            WorkstationId = exCoreInfo?.Workstation?.WorkstationId ?? 0;
        }

        public string ToPhone { get; set; }

        public string TextBody { get; set; }

        public long CustomerCode { get; set; }

        public long EmployeeId { get; set; }

        public long WorkstationId { get; set; }

        /// <summary>
        /// The constructor sets neither this nor WorkOrderId, so both stay null unless the caller
        /// assigns them.
        /// </summary>
        public long? TransactionId { get; set; }

        public long? WorkOrderId { get; set; }
    }
}
