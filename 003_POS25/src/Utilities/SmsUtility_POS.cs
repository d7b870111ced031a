/*
 * Builds and sends customer text messages about sales orders and work orders, and records an audit
 * entry when the send prompt reports messages sent. Each SendMessage_* entry point composes a
 * default body from company and store data, then passes it through CheckForMessageTemplate, which
 * swaps in a stored active template for that order and message type and fills its bracketed
 * placeholders. The result goes into an SmsSendInfoViewModel that SendMessage_Base shows in a
 * modal prompt. An SmsTextAudit is saved only if the user confirms and the prompt counts at least
 * one message sent. Company, store, persistence and logging context all come from
 * GlobalPM.Instance.
 */
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT_CoreUi.Forms;
using RT_CoreUi.ViewModels;
using System;
using System.Linq;

using System.Windows.Forms;

namespace POS2_5.Utilities
{
    public static class SmsUtility_POS
    {
        /// <summary>
        /// Hands this application's persistence manager, logger, query strategy and core info to
        /// the shared core check and returns its answer unchanged.
        /// </summary>
        public static bool CheckIsConfigured()
        {
            return RT_CoreUi.Utilities.SmsUtility.CheckIsConfigured(
                GlobalPM.Instance.PersistenceManager,
                EntityServices.Services.LoggingService.Instance,
                GlobalPM.Instance.GetQueryStrategy(),
                GlobalPM.Instance.ExCoreInfo);
        }

         /// <summary>
         /// Returns textBody unchanged unless an active template matches the company, order type
         /// and message type; a match replaces the default text entirely. Example: template "Hi
         /// [CustFirstName], order [OrderNum] is ready" with first name Ann and orderNum 1042
         /// yields "Hi Ann, order 1042 is ready".
         /// </summary>
         private static string CheckForMessageTemplate(string textBody, 
                        string orderNum, 
                        RT2_5.Models.Customer customer, 
                        SmsOrderTypeEnum orderTypeEnum, 
                        SmsMessageTypeEnum messageTypeEnum)
        {
            string newBody = textBody;

            // The template service is disposed when the block ends, after the search and
            // substitution are done.
            using (var smsTextSvc = new global::EntityServices.Services.SmsTextTemplateService())
            {
                SmsTextTemplateSearchDTO search = new SmsTextTemplateSearchDTO(GlobalPM.Instance.CompanyCode);
                search.OrderTypeEnum = (int)orderTypeEnum;
                search.MessageTypeEnum = (int)messageTypeEnum;
                search.ExcludeInactive = true;

                EntityList<SmsTextTemplate> list = smsTextSvc.SearchBy(
                    GlobalPM.Instance.PersistenceManager, 
                    search, 
                    EntityServices.Services.LoggingService.Instance, 
                    GlobalPM.Instance.GetQueryStrategy(), 
                    GlobalPM.Instance.LoggingLevel);
                // Several templates can match; only the one the search returns first is used.
                if (list != null && list.Count > 0)
                {
                    SmsTextTemplate data = list.FirstOrDefault();
                    // A null-entity placeholder object is not a real template row, so it falls
                    // back to the default body.
                    if (data != null && !data.IsNullEntity)
                    {
                        newBody = data.TextBody;
                        // Each Replace is case-sensitive and replaces every occurrence of its
                        // token. A token missing from the template changes nothing, and a null
                        // value removes the token, because string.Replace treats a null
                        // replacement as empty.
                        newBody = newBody.Replace("[CompanyName]", GlobalPM.Instance.CompanyName);
                        newBody = newBody.Replace("[StoreName]", GlobalPM.Instance.InvGroupName);
                        newBody = newBody.Replace("[StorePhone]", GlobalPM.Instance.InvGroup.Phone);
                        newBody = newBody.Replace("[OrderNum]", orderNum);
                        newBody = newBody.Replace("[CustFirstName]", customer.FirstName);
                        newBody = newBody.Replace("[CustFullName]", customer.FullName);
                        newBody = newBody.Replace("[CustLastName]", customer.LastName);
                        newBody = newBody.Replace("[StoreAddress1]", GlobalPM.Instance.InvGroup.Address1);
                        newBody = newBody.Replace("[StoreAddress2]", GlobalPM.Instance.InvGroup.Address2);
                        newBody = newBody.Replace("[StoreCity]", GlobalPM.Instance.InvGroup.City);
                        newBody = newBody.Replace("[StoreState]", GlobalPM.Instance.InvGroup.State);
                        newBody = newBody.Replace("[StoreZip]", GlobalPM.Instance.InvGroup.Zip);
                        // Store credit is inserted using its default ToString formatting.
                        newBody = newBody.Replace("[CustStoreCredit]", customer.StoreCredit.ToString());
                        newBody = newBody.Replace("[CustUdf1]", customer.UDF1);
                        newBody = newBody.Replace("[CustUdf2]", customer.UDF2);
                        newBody = newBody.Replace("[CustUdf3]", customer.UDF3);
                        newBody = newBody.Replace("[CustUdf4]", customer.UDF4);
                        newBody = newBody.Replace("[CustUdf5]", customer.UDF5);
                        newBody = newBody.Replace("[CustUdf6]", customer.UDF6);
                        newBody = newBody.Replace("[CustUdf7]", customer.UDF7);
                        newBody = newBody.Replace("[CustUdf8]", customer.UDF8);

                        // These three tokens are recognised but always blanked, so a template that
                        // uses them sends nothing in their place.
                        newBody = newBody.Replace("[CustLastSaleAmt]", "");
                        newBody = newBody.Replace("[CustLastSaleDate]", "");
                        newBody = newBody.Replace("[CustLastStore]", "");
                    }
                }
            }

            return newBody;
        }

        /// <summary>
        /// Shows the send prompt for an already built message and, after a confirmed send, saves
        /// one audit entry for that prompt.
        /// </summary>
        public static void SendMessage_Base(SmsSendInfoViewModel smsInfo)
        {

            using (SmsSendMessagePrompt frm = new SmsSendMessagePrompt(
                GlobalPM.Instance.PersistenceManager,
                smsInfo,
                EntityServices.Services.LoggingService.Instance,
                GlobalPM.Instance.ExCoreInfo))
            {
                frm.SetLogo(POS2_5.Properties.Resources.Logo_Tray);
                // Any dialog result other than OK skips the audit.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The prompt can close with OK without sending anything, and a CountSent of
                    // zero leaves no audit entry.
                    if (frm.CountSent > 0)
                    {
                        SmsTextAudit auditEntry = SmsTextAudit.Create(
                            GlobalPM.Instance.PersistenceManager,
                            GlobalPM.Instance.CompanyCode,
                            EntityServices.Services.LoggingService.Instance,
                            GlobalPM.Instance.LoggingLevel);

                        // Whether TransactionId or WorkOrderId carries a value depends on which
                        // entry point built smsInfo.
                        auditEntry.EmployeeId = smsInfo.EmployeeId;
                        auditEntry.CustomerCode = smsInfo.CustomerCode;
                        auditEntry.WorkstationId = smsInfo.WorkstationId;
                        auditEntry.TransactionId = smsInfo.TransactionId;
                        auditEntry.WorkOrderId = smsInfo.WorkOrderId;

                        // Body and phone are read from smsInfo as they stand after the dialog
                        // closes.
                        auditEntry.TextBody = smsInfo.TextBody;
                        auditEntry.ToPhone = smsInfo.ToPhone;

                        // The save helper takes an entity list, so the single audit entry is
                        // wrapped in one.
                        EntityList<Entity> list = new EntityList<Entity>();

                        list.Add(auditEntry);

                        GlobalPM.Instance.SaveEntitesSafely(list, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a fixed body with no template lookup and no transaction or work order link.
        /// </summary>
        public static void SendMessage_Test(string toPhone, long customerCode)
        {
            string textBody = "This is a test message sent through Twilio";

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customerCode, GlobalPM.Instance.ExCoreInfo);

            SendMessage_Base(smsInfo);
        }


        /// <summary>
        /// The default body is used only when no template matches. It has the company name (empty
        /// when null), then the order line and the store name, each on its own line. Example: null
        /// company name, order 42, store Main gives an empty first line, then "Sales Order: 42 is
        /// ready for pickup.", then "Location: Main".
        /// </summary>
        public static void SendMessage_SalesOrderReadyForPickup(string toPhone, string orderNumber, Customer customer, long transactionId)
        {
            string textBody = GlobalPM.Instance.CompanyName ?? "";
            textBody += Environment.NewLine + "Sales Order: " + orderNumber + " is ready for pickup.";
            textBody += Environment.NewLine + "Location: " + GlobalPM.Instance.InvGroupName;

            textBody = CheckForMessageTemplate(textBody, orderNumber, customer, SmsOrderTypeEnum.SalesOrder, SmsMessageTypeEnum.ReadyForPickup);

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customer.CustomerCode, GlobalPM.Instance.ExCoreInfo);
            // Sales order messages link the audit to the transaction rather than to a work order.
            smsInfo.TransactionId = transactionId;

            SendMessage_Base(smsInfo);
        }
        
        /// <summary>
        /// Looks up templates under the ReadyForDelivery message type, with a default body that
        /// speaks of shipment.
        /// </summary>
        public static void SendMessage_SalesOrderReadyToShip(string toPhone, string orderNumber, Customer customer, long transactionId)
        {
            string textBody = GlobalPM.Instance.CompanyName ?? "";
            textBody += Environment.NewLine + "Sales Order: " + orderNumber + " is getting ready for shipment.";
            textBody += Environment.NewLine + "Location: " + GlobalPM.Instance.InvGroupName;

            textBody = CheckForMessageTemplate(textBody, orderNumber, customer, SmsOrderTypeEnum.SalesOrder, SmsMessageTypeEnum.ReadyForDelivery);

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customer.CustomerCode, GlobalPM.Instance.ExCoreInfo);
            smsInfo.TransactionId = transactionId;

            SendMessage_Base(smsInfo);
        }

        /// <summary>
        /// The default body asks the customer to call and includes the store phone. Templates are
        /// looked up under ContactStore.
        /// </summary>
        public static void SendMessage_SalesOrderNeedContact(string toPhone, string orderNumber, Customer customer, long transactionId)
        {
            string textBody = GlobalPM.Instance.CompanyName ?? "";
            textBody += Environment.NewLine + "We need to contact you concerning order " + orderNumber + ".";
            textBody += Environment.NewLine + "Call store " + GlobalPM.Instance.InvGroupName + " at " + GlobalPM.Instance.InvGroup.Phone;

            textBody = CheckForMessageTemplate(textBody, orderNumber, customer, SmsOrderTypeEnum.SalesOrder, SmsMessageTypeEnum.ContactStore);

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customer.CustomerCode, GlobalPM.Instance.ExCoreInfo);
            smsInfo.TransactionId = transactionId;

            SendMessage_Base(smsInfo);
        }
        
        /// <summary>
        /// Work order messages set WorkOrderId instead of TransactionId, and templates are looked
        /// up under the WorkOrder order type.
        /// </summary>
        public static void SendMessage_WorkOrderReadyForPickup(string toPhone, string orderNumber, Customer customer, long workOrderId)
        {
            string textBody = GlobalPM.Instance.CompanyName ?? "";
            textBody += Environment.NewLine + "Work Order: " + orderNumber + " is ready for pickup.";
            textBody += Environment.NewLine + "Location: " + GlobalPM.Instance.InvGroupName;

            textBody = CheckForMessageTemplate(textBody, orderNumber, customer, SmsOrderTypeEnum.WorkOrder, SmsMessageTypeEnum.ReadyForPickup);

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customer.CustomerCode, GlobalPM.Instance.ExCoreInfo);
            smsInfo.WorkOrderId = workOrderId;

            SendMessage_Base(smsInfo);
        }
      
        /// <summary>
        /// Uses the Complete message type, which none of the sales order senders use.
        /// </summary>
        public static void SendMessage_WorkOrderComplete(string toPhone, string orderNumber, Customer customer, long workOrderId)
        {
            string textBody = GlobalPM.Instance.CompanyName ?? "";
            textBody += Environment.NewLine + "Work Order: " + orderNumber + " is completed!";
            textBody += Environment.NewLine + "Location: " + GlobalPM.Instance.InvGroupName;

            textBody = CheckForMessageTemplate(textBody, orderNumber, customer, SmsOrderTypeEnum.WorkOrder, SmsMessageTypeEnum.Complete);

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customer.CustomerCode, GlobalPM.Instance.ExCoreInfo);
            smsInfo.WorkOrderId = workOrderId;

            SendMessage_Base(smsInfo);
        }

        /// <summary>
        /// Same contact wording as the sales order version, but it names a Work Order and uses the
        /// WorkOrder template type.
        /// </summary>
        public static void SendMessage_WorkOrderNeedContact(string toPhone, string orderNumber, Customer customer, long workOrderId)
        {
            string textBody = GlobalPM.Instance.CompanyName ?? "";
            textBody += Environment.NewLine + "We need to contact you concerning Work Order " + orderNumber + ".";
            textBody += Environment.NewLine + "Call store " + GlobalPM.Instance.InvGroupName + " at " + GlobalPM.Instance.InvGroup.Phone;

            textBody = CheckForMessageTemplate(textBody, orderNumber, customer, SmsOrderTypeEnum.WorkOrder, SmsMessageTypeEnum.ContactStore);

            SmsSendInfoViewModel smsInfo = new SmsSendInfoViewModel(toPhone, textBody, customer.CustomerCode, GlobalPM.Instance.ExCoreInfo);
            smsInfo.WorkOrderId = workOrderId;

            SendMessage_Base(smsInfo);
        }
    }
}
