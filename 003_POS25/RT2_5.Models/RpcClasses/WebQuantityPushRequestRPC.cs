/*
 * Queues web quantity push requests by running CreateRequests on the server through
 * InvokeServerMethod. The wrapper passes companyCode and then the request list. CreateRequests
 * reads them back by position and builds one WebQtyPushRequest per distinct InvStoreQtyId. It
 * saves them in one call and returns an RPCResult holding success and a count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.RpcClasses
{
    public static class WebQuantityPushRequestRPC
    {
        /// <summary>Queues one web quantity push request per store quantity row, saved on the server.</summary>
        public static RPCResult WebQtyPushRequests_CreateRPC(PersistenceManager pm, List<WebQtyPushRequestParams> requests, long companyCode)
        {
            // The order companyCode, then requests, must match args[0] and args[1] in
            // CreateRequests.
            return (RPCResult)pm.InvokeServerMethod(CreateRequests, companyCode, requests);
        }

        private static object CreateRequests(PersistenceManager manager, params object[] args)
        {
            var result = new RPCResult();
            // This unboxes directly to long, so args[0] must be a boxed long; a boxed int would
            // throw.
            long companyCode = (long)args[0];
            var requests = (args[1] as IEnumerable<WebQtyPushRequestParams>)?.ToList() ?? new List<WebQtyPushRequestParams>();
            var saveList = new EntityList<Entity>();
            // Only the first request per InvStoreQtyId is kept, so ids 5, 5, 7 give two entities.
            foreach (WebQtyPushRequestParams request in requests.GroupBy(r => r.InvStoreQtyId).Select(g => g.First()))
            {
                saveList.Add(WebQtyPushRequest.Create(manager, companyCode, request.InvGroupId, request.InvStoreQtyId, request.ProductId, null, null));
            }
            // With nothing to save, no save is attempted and the call counts as success.
            if (saveList.Count > 0)
            {
                SaveResult saved = manager.SaveChanges(saveList);
                result.Ok = saved.Ok;
            }
            else
            {
                result.Ok = true;
            }
            result.Log = $"{saveList.Count} web quantity push requests";
            return result;
        }
    }
}
