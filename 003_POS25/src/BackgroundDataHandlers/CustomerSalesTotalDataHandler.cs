/*
 * Loads one customer's sales-history totals into a static field for other code to read. GetData
 * clears DataItem, fetches the record by customer code through the service, and wraps it in a view
 * model only when one came back and is not a null entity. Any exception is logged. QueryInProgress
 * is then cleared whether or not the load succeeded.
 */
using System;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace POS2_5.BackgroundDataHandlers
{
    public class CustomerSalesTotalDataHandler
    {
        public static viewCustomerSalesHistoryTotalsViewModel DataItem;
        public static bool QueryInProgress;

        public static void GetData(long customerCode)
        {
            // Clearing first means a missing record or a failed query leaves DataItem null, not
            // holding the previous customer's totals.
            DataItem = null;

            try
            {
                using (viewCustomerSalesHistoryTotalService svc = new viewCustomerSalesHistoryTotalService())
                {
                    DateTime dateTimeStart = DateTime.Now;

                    var item = svc.GetById(GlobalPM.Instance.PersistenceManager,
                                           customerCode,
                                           LoggingService.Instance,
                                           GlobalPM.Instance.GetQueryStrategy(),
                                           GlobalPM.Instance.LoggingLevel);

                    DateTime dateTimeEnd = DateTime.Now;

                    if (item != null && !item.IsNullEntity)
                    {
                        DataItem = new viewCustomerSalesHistoryTotalsViewModel(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }

            QueryInProgress = false;
        }
    }
}
