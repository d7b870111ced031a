/*
 * Holds the work-order list for a management screen and builds it from the database, filtered by
 * company, inventory group, status and a start-date window. LoadWorkOrderViews fills a private
 * staging list, and SetWOList then publishes it to the bound WorkOrders collection, so the two
 * must be called in that order. When LoadDetails is set, three more queries with the same filter
 * fetch detail, property and technician rows, which are grouped by WorkOrderId and joined to each
 * work order in memory. Every query step catches and logs its own errors and logs how long it
 * took.
 */
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace POS2_5.ViewModels
{
    public class ManageWorkOrdersViewModel: BaseViewModel
    {
        /// <summary>
        /// Bound list; SetWOList replaces it as a whole rather than editing it, so the setter's
        /// change notification is what refreshes the view.
        /// </summary>
        private ObservableCollection<WorkOrderViewModel> _workOrders;
        private ObservableCollection<GeneralLookupViewModel> _workOrderStatuses;
        private bool _loadDetails;
        /// <summary>
        /// Staging list that LoadWorkOrderViews builds and SetWOList publishes; it stays null until
        /// the first load.
        /// </summary>
        private List<WorkOrderViewModel> _tempWOList;

        public ManageWorkOrdersViewModel()
        {
            this.WorkOrders = new ObservableCollection<WorkOrderViewModel>();
            this.WorkOrderStatuses = new ObservableCollection<GeneralLookupViewModel>();
            // AddClauses filters on each lookup's display text, not its id, so these names must
            // match the stored WorkOrderStatus values; the third argument is true only for OPEN.
            WorkOrderStatuses.Add(new GeneralLookupViewModel(1L, "OPEN", true));
            WorkOrderStatuses.Add(new GeneralLookupViewModel(2L, "COMPLETE", false));
            WorkOrderStatuses.Add(new GeneralLookupViewModel(4L, "VOIDED", false));
        }

        public ObservableCollection<WorkOrderViewModel> WorkOrders 
        {
            get
            {
                return this._workOrders;
            }

            set
            {
                this._workOrders = value;
                this.NotifyPropertyChanged("WorkOrders");
            }
        }

        public ObservableCollection<GeneralLookupViewModel> WorkOrderStatuses 
        {
            get
            {
                return this._workOrderStatuses;
            }

            set
            {
                this._workOrderStatuses = value;
                this.NotifyPropertyChanged("WorkOrderStatuses");
            }
        }

        /// <summary>
        /// Read inside LoadWorkOrderViews, so it must be set before a load to choose between
        /// lite-only and fully detailed view models.
        /// </summary>
        public bool LoadDetails
        {
            get
            {
                return this._loadDetails;
            }
            set
            {
                this._loadDetails = value;
                this.NotifyPropertyChanged("LoadDetails");
            }
        }

        /// <summary>
        /// Wrapping the finished list in a new collection raises one WorkOrders notification
        /// instead of one per added item. Call only after LoadWorkOrderViews, because _tempWOList
        /// is null before the first load.
        /// </summary>
        internal void SetWOList()
        {
            WorkOrders = new ObservableCollection<WorkOrderViewModel>(_tempWOList);
        }

        /// <summary>
        /// Runs the main lite query, optionally the three detail queries, and builds one
        /// WorkOrderViewModel per returned row into _tempWOList. Any exception is caught and
        /// logged, which leaves whatever rows were added before the failure in the staging list.
        /// </summary>
        internal void LoadWorkOrderViews(IEnumerable<GeneralLookupViewModel> statusFilter, DateTime startDate, DateTime endDate)
        {
            System.Diagnostics.Stopwatch loadWOTime = Stopwatch.StartNew();
            try
            {
                // Reset before querying, so a failed load can never leave the previous result in
                // the staging list.
                _tempWOList = new List<WorkOrderViewModel>();
                using (EntityServices.Services.viewWorkOrderLiteService woLiteService = new EntityServices.Services.viewWorkOrderLiteService())
                {
                    System.Diagnostics.Stopwatch watch2 = Stopwatch.StartNew();
                    RdbQuery query = new RdbQuery(typeof(viewWorkOrderLite));
                    // The same clauses are applied to the detail queries, so all four result sets
                    // share one company, group, status and date window.
                    AddClauses(ref query, statusFilter, startDate, endDate);

                    EntityList<viewWorkOrderLite> workOrderList = woLiteService.ToEntityList(GlobalPM.Instance.PersistenceManager, EntityServices.Services.LoggingService.Instance, query, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                    watch2.Stop();
                    EntityServices.Services.LoggingService.Instance.LogTrace("Message", String.Format("WO Get WorkOrders Total Milliseconds: {0}", watch2.Elapsed.TotalMilliseconds), GlobalPM.Instance.LoggingLevel);

                    Dictionary<Int64, List<viewWorkOrderDetailFull>> dictWODetails = new Dictionary<Int64, List<viewWorkOrderDetailFull>>();
                    Dictionary<Int64, List<viewWorkOrderProperty>> dictWOProps = new Dictionary<Int64, List<viewWorkOrderProperty>>();
                    Dictionary<Int64, List<viewWorkOrderTechLite>> dictWOLite = new Dictionary<Int64, List<viewWorkOrderTechLite>>();

                    // Each detail kind is fetched with one query over the whole filter rather than
                    // one per work order, so a detailed load costs four queries whatever the row
                    // count.
                    if (this.LoadDetails)
                    {
                        List<Int64> workOrderIds = workOrderList?.Select(s => s.WorkOrderId).ToList();

                        // Each helper catches its own errors and returns an empty dictionary, so
                        // one failed detail query leaves those lists empty instead of stopping the
                        // load.
                        dictWODetails = GetWorkOrderDetailsDictionary(statusFilter, startDate, endDate);
                        dictWOProps = GetWorkOrderPropertiesDictionary(statusFilter, startDate, endDate);
                        dictWOLite = GetWorkOrderTechniciansDictionary(statusFilter, startDate, endDate);
                    }

                    foreach (viewWorkOrderLite wo in workOrderList?.ToList())
                    {
                        if (this.LoadDetails)
                        {
                            // Work orders with no rows of a kind get an empty list; for example,
                            // if only 7 and 9 have properties, work order 12 receives an empty
                            // property list.
                            List<viewWorkOrderDetailFull> details = dictWODetails.ContainsKey(wo.WorkOrderId) ? dictWODetails[wo.WorkOrderId] : new List<viewWorkOrderDetailFull>();
                            List<viewWorkOrderProperty> properties = dictWOProps.ContainsKey(wo.WorkOrderId) ? dictWOProps[wo.WorkOrderId] : new List<viewWorkOrderProperty>();
                            List<viewWorkOrderTechLite> techs = dictWOLite.ContainsKey(wo.WorkOrderId) ? dictWOLite[wo.WorkOrderId] : new List<viewWorkOrderTechLite>();

                            _tempWOList.Add(new WorkOrderViewModel(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), wo, details, properties, techs, GlobalPM.Instance.ExCoreInfo));
                        }
                        else
                        {
                            _tempWOList.Add(new WorkOrderViewModel(wo));
                        }
                    }
                }
            }
            catch (Exception err)
            {
                EntityServices.Services.LoggingService.Instance.LogException(err, GlobalPM.Instance.ExCoreInfo, true);
            }
            // Reached on success and after a caught exception, so the total time is logged in both
            // cases.
            loadWOTime.Stop();
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", String.Format("LoadWorkOrderViews Total Milliseconds: {0}", loadWOTime.Elapsed.TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
        }

        /// <summary>
        /// Groups the filtered detail rows by WorkOrderId; for example, rows for ids 7, 7 and 9
        /// become {7: two rows, 9: one row}. On error, the empty dictionary created up front is
        /// returned.
        /// </summary>
        private static Dictionary<Int64, List<viewWorkOrderDetailFull>> GetWorkOrderDetailsDictionary(IEnumerable<GeneralLookupViewModel> statusFilter, DateTime startDate, DateTime endDate)
        {
            System.Diagnostics.Stopwatch getDetailsTime = Stopwatch.StartNew();
            Dictionary<Int64, List<viewWorkOrderDetailFull>> result = new Dictionary<Int64, List<viewWorkOrderDetailFull>>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewWorkOrderDetailFull));
                AddClauses(ref query, statusFilter, startDate, endDate);

                EntityList<viewWorkOrderDetailFull> data = GlobalPM.Instance.PersistenceManager.GetEntities<viewWorkOrderDetailFull>(query, GlobalPM.Instance.GetQueryStrategy());
                result = data.GroupBy(g => g.WorkOrderId).ToDictionary(x => x.Key, y => y.ToList());

            }
            catch (Exception err)
            {
                EntityServices.Services.LoggingService.Instance.LogException(err, GlobalPM.Instance.ExCoreInfo);
            }
            getDetailsTime.Stop();
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", String.Format("WO Get Details Total Milliseconds: {0}", getDetailsTime.Elapsed.TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
            return result;
        }

        /// <summary>
        /// Same pattern as the details helper, applied to property rows.
        /// </summary>
        private static Dictionary<Int64, List<viewWorkOrderProperty>> GetWorkOrderPropertiesDictionary(IEnumerable<GeneralLookupViewModel> statusFilter, DateTime startDate, DateTime endDate)
        {
            System.Diagnostics.Stopwatch getPropertiesTime = Stopwatch.StartNew();
            Dictionary<Int64, List<viewWorkOrderProperty>> result = new Dictionary<Int64, List<viewWorkOrderProperty>>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewWorkOrderProperty));
                AddClauses(ref query, statusFilter, startDate, endDate);

                EntityList<viewWorkOrderProperty> data = GlobalPM.Instance.PersistenceManager.GetEntities<viewWorkOrderProperty>(query, GlobalPM.Instance.GetQueryStrategy());
                result = data.GroupBy(g => g.WorkOrderId).ToDictionary(x => x.Key, y => y.ToList());

            }
            catch (Exception err)
            {
                EntityServices.Services.LoggingService.Instance.LogException(err, GlobalPM.Instance.ExCoreInfo);
            }
            getPropertiesTime.Stop();
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", String.Format("WO Get Properties Total Milliseconds: {0}", getPropertiesTime.Elapsed.TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
            return result;
        }

        /// <summary>
        /// Same pattern again, applied to technician rows, with an empty dictionary returned on
        /// error.
        /// </summary>
        private static Dictionary<Int64, List<viewWorkOrderTechLite>> GetWorkOrderTechniciansDictionary(IEnumerable<GeneralLookupViewModel> statusFilter, DateTime startDate, DateTime endDate)
        {
            System.Diagnostics.Stopwatch getTechTime = Stopwatch.StartNew();
            Dictionary<Int64, List<viewWorkOrderTechLite>> result = new Dictionary<Int64, List<viewWorkOrderTechLite>>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewWorkOrderTechLite));
                AddClauses(ref query, statusFilter, startDate, endDate);

                EntityList<viewWorkOrderTechLite> data = GlobalPM.Instance.PersistenceManager.GetEntities<viewWorkOrderTechLite>(query, GlobalPM.Instance.GetQueryStrategy());
                result = data.GroupBy(g => g.WorkOrderId).ToDictionary(x => x.Key, y => y.ToList());
            }
            catch (Exception err)
            {
                EntityServices.Services.LoggingService.Instance.LogException(err, GlobalPM.Instance.ExCoreInfo);
            }
            getTechTime.Stop();
            EntityServices.Services.LoggingService.Instance.LogTrace("Message", String.Format("WO Get Techinicans Total Milliseconds: {0}", getTechTime.Elapsed.TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
            return result;
        }

        /// <summary>
        /// Clauses added together narrow the result: positive WorkOrderId, the current company code
        /// and inventory group, an optional status list, and a start-date range.
        /// </summary>
        private static void AddClauses(ref RdbQuery query,IEnumerable<GeneralLookupViewModel> statusFilter, DateTime startDate, DateTime endDate)
        {
            query.AddClause("WorkOrderId", EntityQueryOp.GT, 0);
            query.AddClause("CompanyCode", EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            query.AddClause("InvGroupId", EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
            // A null or empty filter adds no status clause, so every status is returned; a filter
            // holding OPEN and VOIDED becomes In ["OPEN", "VOIDED"].
            if (statusFilter?.Count() > 0)
                query.AddClause("WorkOrderStatus", EntityQueryOp.In, statusFilter?.Select(i => i.Display).ToList());

            // Both bounds are inclusive, because GE and LE are used.
            query.AddClause("WOStartDate", EntityQueryOp.GE, startDate);
            query.AddClause("WOStartDate", EntityQueryOp.LE, endDate);
        }
    }
}
