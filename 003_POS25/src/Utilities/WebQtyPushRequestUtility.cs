/*
 * Queues web quantity push requests for store quantity records, skipping any record that already
 * has a pending request. The constructor loads the unprocessed requests for the current company
 * and inventory group once. HandleRequest then checks a given store quantity against that snapshot
 * and, if no match is found, creates a new request entity in NewEntities. Both steps do nothing
 * unless the company allows web orders.
 */
using System.Collections.Generic;
using EntityServices.ViewModels;
using EntityServices.DTO;
using EntityServices.Services;
using RT2_5.Models;
using IdeaBlade.Persistence;
using static System.Net.Mime.MediaTypeNames;
using System.Security.Policy;

namespace POS2_5.Utilities
{
    public class WebQtyPushRequestUtility
    {
        /// <summary>
        /// Holds the request entities created by HandleRequest; nothing in this class saves them.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity> NewEntities;
        /// <summary>
        /// Pending requests loaded at construction, used only for the duplicate check.
        /// </summary>
        List<EntityServices.ViewModels.WebQtyPushRequestViewModel> _pushRequests;
        public WebQtyPushRequestUtility ()
        {
            NewEntities = new IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity>();
            
            _pushRequests = new List<WebQtyPushRequestViewModel>();

            if (GlobalPM.Instance.CompanyInfo.WebOrderAllowed)
            {
                using (WebQtyPushRequestService service = new WebQtyPushRequestService())
                {
                    WebQtyPushRequestSearchDTO searchDTO = new WebQtyPushRequestSearchDTO(GlobalPM.Instance.CompanyCode);

                    searchDTO.InvGroupId = GlobalPM.Instance.InvGroupId;
                    // Only unprocessed requests count as pending, so a record whose earlier
                    // request was already processed gets a new one.
                    searchDTO.IsProcessed = false;

                    EntityList<WebQtyPushRequest> requests = service.SearchBy(GlobalPM.Instance.PersistenceManager, searchDTO, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);

                    foreach (WebQtyPushRequest request in requests)
                    {
                        _pushRequests.Add(new WebQtyPushRequestViewModel(request));
                    }
                }
            }
        }

        public void HandleRequest (InvStoreQty storeQty)
        {
            if (GlobalPM.Instance.CompanyInfo.WebOrderAllowed)
            {
                // A match needs the product, inventory group and store quantity id all to be
                // equal.
                WebQtyPushRequestViewModel model = _pushRequests.Find(x => (x.ProductId == storeQty.ProductId && x.InvGroupId == storeQty.InvGroupId && x.InvStoreQtyId == storeQty.Id));

                if (model == null)
                {
                    WebQtyPushRequest request = WebQtyPushRequest.Create(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode, storeQty.InvGroupId, storeQty.Id, storeQty.ProductId, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
                    NewEntities.Add(request);
                }
            }
        }
    }
}
