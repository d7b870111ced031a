/*
 * Loads one purchase order by the id given at construction and exposes it as PurchaseOrderVM.
 * FetchPOData first gets every full-detail row for that order. It then uses the first row's ids to
 * query the related inventory groups and the creating workstation, and builds the view model from
 * all of these.
 */
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.ViewModels
{
    public class ViewPOViewModel : BaseViewModel
    {
        private PurchaseOrderViewModel _purchaseOrderVM;
        /// <summary>
        /// Fixed at construction; every FetchPOData call searches for this one purchase order.
        /// </summary>
        private Int64 _po_id;
        private ILoggingService _logger;
        private string _loggingLevel;


        public ViewPOViewModel(Int64 po_id, ILoggingService logger, string loggingLevel)
        {
            _po_id = po_id;
            _logger = logger;
            _loggingLevel = loggingLevel;
        }

        public PurchaseOrderViewModel PurchaseOrderVM
        {
            get { return _purchaseOrderVM; }
            set { _purchaseOrderVM = value; NotifyPropertyChanged("PurchaseOrderVM"); }
        }

        /// <summary>
        /// When the search returns no rows, nothing is assigned and PurchaseOrderVM keeps its
        /// previous value, which is null if no fetch has succeeded yet.
        /// </summary>
        public void FetchPOData()
        {
            using (viewPurchaseOrderFullDetailService _viewPOsDetailService = new viewPurchaseOrderFullDetailService())
            {
                viewPurchaseOrderFullDetailSearchDTO viewPOFullDetailSearch = new viewPurchaseOrderFullDetailSearchDTO(_po_id);

                EntityList<viewPurchaseOrdersFullDetail> viewPO = _viewPOsDetailService.SearchBy(GlobalPM.Instance.PersistenceManager, viewPOFullDetailSearch, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                if (viewPO.Count > 0)
                {
                    // The first row supplies the header ids, while the full row list is passed on
                    // to the view model as its lines.
                    viewPurchaseOrdersFullDetail first = viewPO.FirstOrDefault();
                    EntityList<viewInvGroupDetails> tempInvGroupDetailsEL = new EntityList<viewInvGroupDetails>();
                    using (viewInvGroupDetailsService invGroupService = new viewInvGroupDetailsService())
                    {
                        // All three groups are fetched with one In query; if the destination and
                        // bill-to groups share an id, the list holds it twice and the query
                        // returns it once, and both lookups below match that same row.
                        List<Int64> invGroupIDs = new List<Int64> { first.PODestInvGroupId, first.POCreatingInvGroupId, first.POBillToInvGroupId };

                        RdbQuery invQuery = new RdbQuery(typeof(viewInvGroupDetails)); // you've got to know the root type of the query at this point
                        invQuery.AddClause(viewInvGroupDetailsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                        invQuery.AddClause(viewInvGroupDetailsDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIDs);

                        tempInvGroupDetailsEL = invGroupService.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, invQuery, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);
                    }
                    EntityList<Workstation> tempWsEL = new EntityList<Workstation>();
                    using (WorkstationService wsService = new WorkstationService())
                    {
                        RdbQuery wsQuery = new RdbQuery(typeof(Workstation)); // you've got to know the root type of the query at this point
                        wsQuery.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                        wsQuery.AddClause(WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, first.POCreatingWorkstationId);

                        tempWsEL = wsService.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, wsQuery, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);
                    }

                    // An id with no matching row yields null, which is passed to the view model
                    // unchanged.
                    viewInvGroupDetails destInvGroup = tempInvGroupDetailsEL.FirstOrDefault(i => i.InvGroupId.Equals(first.PODestInvGroupId));
                    viewInvGroupDetails billToInvGroup = tempInvGroupDetailsEL.FirstOrDefault(i => i.InvGroupId.Equals(first.POBillToInvGroupId));
                    viewInvGroupDetails creatingInvGroup = tempInvGroupDetailsEL.FirstOrDefault(i => i.InvGroupId.Equals(first.POCreatingInvGroupId));
                    Workstation creatingWS = tempWsEL.FirstOrDefault(i => i.WorkstationId.Equals(first.POCreatingWorkstationId));

                    // The last two arguments are passed as typed nulls, so this view model
                    // supplies no Employee and no second Workstation.
                    PurchaseOrderVM = new PurchaseOrderViewModel(first, viewPO.ToList(), destInvGroup, billToInvGroup, creatingInvGroup, creatingWS, (Employee)null, (Workstation)null);

                }
            }
        }
    }
}
