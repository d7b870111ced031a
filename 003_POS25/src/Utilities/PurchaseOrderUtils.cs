/*
 * Loads rows of the purchase order full-detail view whose detail id is in the given list, groups
 * them by purchase order id, and builds one view model per purchase order. Each view model gets
 * its inventory groups and creating workstation, matched against lists that are loaded once per
 * call. The method returns null when no rows match or when an exception is thrown.
 */
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Font = System.Drawing.Font;
using POS2_5.ViewModels;

namespace POS2_5.Utilities
{
    public static class PurchaseOrderUtils
    {
        public static List<PurchaseOrderViewModel> GetPurchaseOrderVMsByTransactionId(PersistenceManager manager, QueryStrategy strategy, List<long> podIds, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var query = new RdbQuery(typeof(viewPurchaseOrdersFullDetail));
                // Each view row is one detail line, so this In clause selects lines by their
                // detail id, not whole orders.
                query.AddClause(viewPurchaseOrdersFullDetailDataRow.PODIdEntityColumn, EntityQueryOp.In, podIds);

                var purchaseOrders = manager.GetEntities<viewPurchaseOrdersFullDetail>(query, strategy);

                // No matching rows gives null rather than an empty list, so callers must check for
                // null.
                if (purchaseOrders == null || purchaseOrders.Count() == 0)
                {
                    return null;
                }

                var purchaseOrderList = new List<PurchaseOrderViewModel>();
                // For example, detail ids 10 and 11 on order 5 and id 12 on order 7 give two
                // groups, and so two view models.
                var groupedPurchaseOrders = purchaseOrders?.ToList()?.GroupBy(o => o.POId);

                var invGroupDetails = EntityTools.GetInvGroupDetails(manager, strategy, logger, exCoreInfo);
                var workstations = EntityTools.GetWorkstations(manager, strategy, logger, exCoreInfo);

                foreach (var pObjects in groupedPurchaseOrders)
                {
                    // A group is never empty, so the first row is always present; it supplies the
                    // header fields for the whole order.
                    var pObject = pObjects.FirstOrDefault();
                    // FirstOrDefault yields null when no inventory group has a matching id, and
                    // that null is passed to the view model.
                    var invGroup = invGroupDetails.FirstOrDefault(inv => inv.InvGroupId.Equals(pObject.POCreatingInvGroupId));
                    var destInvGroup = invGroupDetails.FirstOrDefault(inv => inv.InvGroupId.Equals(pObject.PODestInvGroupId));
                    var billToInvGroup = invGroupDetails.FirstOrDefault(inv => inv.InvGroupId.Equals(pObject.POBillToInvGroupId));
                    var workstation = workstations.FirstOrDefault(ws => ws.WorkstationId.Equals(pObject.POCreatingWorkstationId));
                    // Both the employee and the last workstation argument are always passed as
                    // null here.
                    purchaseOrderList.Add(new PurchaseOrderViewModel(pObject, pObjects.ToList(), destInvGroup, billToInvGroup, invGroup, workstation, (Employee)null, (Workstation)null));
                }

                return purchaseOrderList;
            }
            catch(Exception exception)
            {

                // The exception is logged through the shared LoggingService instance, not the
                // logger parameter, and control then falls through to return null.
                LoggingService.Instance.LogException(exception, exCoreInfo);

            }

            return null;
        }
    }
}
