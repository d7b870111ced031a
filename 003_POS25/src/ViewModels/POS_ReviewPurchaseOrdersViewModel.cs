using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Core;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace POS2_5.ViewModels
{
    public class POS_ReviewPurchaseOrdersViewModel : BaseViewModel
    {
        private ObservableCollection<PurchaseOrderViewModel> _purchaseOrders;
        private ILoggingService _logger;
        private string _loggingLevel;
        private EntityList<PurchaseOrder> _purchaseOrderEntities;
        private ObservableCollection<GeneralLookupViewModel> _orderStatuses;
        private EntityList<OrderStatus> _orderStatusEntities;
        private EntityList<viewPurchaseOrdersFullDetail> _purchaseOrderViewEntities;
        private EntityList<viewInvGroupDetails> _invGroupViewEntities;
        private EntityList<Workstation> _workstationEntities;
        private EntityList<Employee> _employeeEntites;

        /// <summary>
        /// Collections are created empty here so later Clear and ReplaceRange calls have a target.
        /// The three lookups query at once; if one fails its property is null, and a later
        /// FetchPurchaseOrdersByView then ends in its catch block when it resolves groups.
        /// </summary>
        public POS_ReviewPurchaseOrdersViewModel(ILoggingService logger, string loggingLevel)
        {
            _logger = logger;
            _loggingLevel = loggingLevel;

            PurchaseOrders = new ObservableCollection<PurchaseOrderViewModel>();
            PurchaseOrderEntities = new EntityList<PurchaseOrder>();
            OrderStatusEntities = new EntityList<OrderStatus>();
            PurchaseOrderViewEntities = new EntityList<viewPurchaseOrdersFullDetail>();
            OrderStatuses = new ObservableCollection<GeneralLookupViewModel>();
            InvGroupViewEntities = GetInvGroupsByView(); ;
            WorkstationEntities = GetWorkstations();
            EmployeeEntities = GetEmployeeEntities();
        }

        
        /// <summary>
        /// Loads all employees for the current company code using the global query strategy; on any
        /// exception it logs through the logging singleton and returns null instead of an empty
        /// list.
        /// </summary>
        private EntityList<Employee> GetEmployeeEntities()
        {
            try
            {
                // The service is disposed when the using block exits, after the list has been
                // built and returned.
                using (EmployeeService repo = new EmployeeService())
                {
                    RdbQuery query = new RdbQuery(typeof(Employee));
                    query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);

                    EntityList<Employee> list = repo.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, query, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);

                    return list;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }

        }

        /// <summary>
        /// Same pattern as the employee loader: workstations filtered by company code, with null
        /// returned on failure.
        /// </summary>
        private EntityList<Workstation> GetWorkstations()
        {
            try
            {
                using (WorkstationService repo = new WorkstationService())
                {
                    RdbQuery query = new RdbQuery(typeof(Workstation));
                    query.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);

                    EntityList<Workstation> list = repo.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, query, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);

                    return list;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }

        /// <summary>
        /// Loads inventory group detail rows for the company; they supply the destination, bill-to
        /// and creating groups for each order.
        /// </summary>
        private EntityList<viewInvGroupDetails> GetInvGroupsByView()
        {
            try
            {
                using (viewInvGroupDetailsService repo = new viewInvGroupDetailsService())
                {
                    RdbQuery query = new RdbQuery(typeof(viewInvGroupDetails));
                    query.AddClause(viewInvGroupDetailsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);

                    EntityList<viewInvGroupDetails> list = repo.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, query, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel);

                    return list;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }




        /// <summary>
        /// OrderStatuses is cleared before the query, so a failure leaves the pick list empty or
        /// only partly filled.
        /// </summary>
        public void SetOrderStatuses()
        {
            try
            {
                OrderStatuses.Clear();
                EntityList<OrderStatus> orderStatusEntities = new EntityList<OrderStatus>();
                using (OrderStatusService repo = new OrderStatusService())
                {
                    RdbQuery query = new RdbQuery(typeof(OrderStatus));
                    query.AddClause(OrderStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    // Only active statuses whose name is OPEN or PLANNED are kept. This query uses
                    // QueryStrategy.Normal instead of the global strategy used elsewhere in the
                    // class.
                    query.AddClause(OrderStatusDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    query.AddClause(OrderStatusDataRow.StatusNameEntityColumn, EntityQueryOp.In, new object[]{"OPEN", "PLANNED"});
                    // ReplaceRange swaps the contents of the existing OrderStatusEntities list, so
                    // anything bound to that list object keeps seeing it.
                    OrderStatusEntities.ReplaceRange(repo.ToEntityList(GlobalPM.Instance.PersistenceManager, LoggingService.Instance, query, QueryStrategy.Normal, GlobalPM.Instance.LoggingLevel));
                }

                // Iterates a ToList snapshot. Each status is echoed to the console and then added
                // as a lookup item built from its id and name, with false as the third argument.
                foreach(OrderStatus orderStatus in OrderStatusEntities?.ToList())
                {
                    Console.WriteLine(string.Format("Id:{0} StatusName:{1}", orderStatus.Id, orderStatus.StatusName));
                    this.OrderStatuses.Add(new GeneralLookupViewModel(orderStatus.Id, orderStatus.StatusName, false));
                }
                
            }
            catch (Exception ex)
            {

                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        

        public EntityList<OrderStatus> OrderStatusEntities
        {
            get { return _orderStatusEntities; }
            set
            {
                _orderStatusEntities = value;
                NotifyPropertyChanged("OrderStatusEntities");
            }
        }

        public ObservableCollection<GeneralLookupViewModel> OrderStatuses
        {
            get { return _orderStatuses; }
            set
            {
                _orderStatuses = value;
                NotifyPropertyChanged("OrderStatuses");
            }
        }

        public EntityList<PurchaseOrder> PurchaseOrderEntities
        {
            get { return _purchaseOrderEntities; }
            set
            {
                _purchaseOrderEntities = value;
                NotifyPropertyChanged("PurchaseOrderEntities");
            }
        }

        public EntityList<viewPurchaseOrdersFullDetail> PurchaseOrderViewEntities
        {
            get { return _purchaseOrderViewEntities; }
            set
            {
                _purchaseOrderViewEntities = value;
                NotifyPropertyChanged("PurchaseOrderViewEntities");
            }
        }

        public EntityList<viewInvGroupDetails> InvGroupViewEntities
        {
            get { return _invGroupViewEntities; }
            set
            {
                _invGroupViewEntities = value;
                NotifyPropertyChanged("InvGroupViewEntities");
            }
        }

        public EntityList<Workstation> WorkstationEntities
        {
            get { return _workstationEntities; }
            set
            {
                _workstationEntities = value;
                NotifyPropertyChanged("WorkstationEntities");
            }
        }

        public EntityList<Employee> EmployeeEntities
        {
            get { return _employeeEntites; }
            set
            {
                _employeeEntites = value;
                NotifyPropertyChanged("EmployeeEntities");
            }
        }

        

        public ObservableCollection<PurchaseOrderViewModel> PurchaseOrders
        {
            get { return _purchaseOrders; }
            set
            {
                _purchaseOrders = value;
                NotifyPropertyChanged("PurchaseOrders");
            }
        }

        private PurchaseOrderViewModel _selectedPO;
        public PurchaseOrderViewModel SelectedPO
        {
            get { return _selectedPO;}
            set
            {
                _selectedPO = value;
                NotifyPropertyChanged("SelectedPO");
            }
        }

        
        /// <summary>
        /// ids controls the status filter. Null adds no filter. Two or more ids use In, so {3, 5}
        /// matches either status. Otherwise EQ is used with the first id, so {3} matches status 3
        /// and an empty list compares against 0, the default long.
        /// </summary>
        public void FetchPurchaseOrdersByView(List<long> ids, DateTime startDate, DateTime endDate)
        {
            DateTime start = DateTime.Now;
            try
            {
                // Cleared up front, so a failure partway through leaves only the orders built so
                // far.
                PurchaseOrders.Clear();
                using (viewPurchaseOrderFullDetailService repo = new viewPurchaseOrderFullDetailService())
                {
                    RdbQuery query = new RdbQuery(typeof(viewPurchaseOrdersFullDetail));
                    // Rows are limited to the company, to orders whose destination is this
                    // workstation's inventory group, and to orders that are not drop-shipped.
                    query.AddClause(viewPurchaseOrdersFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
                    query.AddClause(viewPurchaseOrdersFullDetailDataRow.PODestInvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                    query.AddClause(viewPurchaseOrdersFullDetailDataRow.DropShippedEntityColumn, EntityQueryOp.EQ, false);

                    if(ids != null)
                    {
                        if(ids.Count > 1)
                        {
                            query.AddClause(viewPurchaseOrdersFullDetailDataRow.POOrderStatusIdEntityColumn, EntityQueryOp.In, ids);
                        }else
                        {
                            query.AddClause(viewPurchaseOrdersFullDetailDataRow.POOrderStatusIdEntityColumn, EntityQueryOp.EQ, ids.FirstOrDefault());
                        }
                        
                    }

                    PurchaseOrderViewEntities.ReplaceRange(repo.ToEntityList(GlobalPM.Instance.PersistenceManager, _logger, query, GlobalPM.Instance.GetQueryStrategy(), _loggingLevel));
                }

                // The grouping is deferred and is enumerated twice, once for the ids and once to
                // build view models. Both passes see the same groups because
                // PurchaseOrderViewEntities is not changed between them.
                var grps = from i in PurchaseOrderViewEntities
                           group i by i.POId;

                // Times only the linked-transaction lookup; the whole method is timed separately
                // from start.
                Stopwatch stopwatch = Stopwatch.StartNew();
                List<FillRequestSoViewModel> fillRequestSoViewModels = new List<FillRequestSoViewModel>();
                using (viewFillRequestSoService vFillRequestSoService = new viewFillRequestSoService())
                {
                    // Every order id is sent in a single call, so linked transactions are fetched
                    // once per refresh rather than once per order.
                    List<long> purchaseOrderIds = grps.Select(s => s.Key).ToList();
                    fillRequestSoViewModels = vFillRequestSoService.GetLinkedTransactions_passthru(
                                            GlobalPM.Instance.PersistenceManager,
                                            GlobalPM.Instance.CompanyCode,
                                            purchaseOrderIds,
                                            LoggingService.Instance,
                                            GlobalPM.Instance.GetQueryStrategy(),
                                            GlobalPM.Instance.ExCoreInfo);
                }
                stopwatch.Stop();
                LoggingService.Instance.LogTrace("Message", String.Format("PO List Get Linked Transaction Numbers Total Milliseconds: {0}", stopwatch.Elapsed.TotalMilliseconds), GlobalPM.Instance.LoggingLevel);

                foreach (var group in grps)
                {
                    // A group always has at least one row, so first is never null here; its header
                    // columns describe the whole order, and lst carries all of the order's detail
                    // rows.
                    var first = group.FirstOrDefault();
                    List<viewPurchaseOrdersFullDetail> lst = group.ToList();
                    // Linked transaction numbers are matched by order id. Matches are joined with
                    // ", ", so two matches become "A, B", and LinkedTransactionNumbers is left
                    // unset when there are none.
                    List<string> linkedTransactionNumbers = fillRequestSoViewModels.Where(x => x.PurchaseOrderId.Equals(first.POId))
                                                             .Select(i => i.TransactionNumber)
                                                             .ToList();
                    // Ids with no match in the preloaded lookups resolve to null, and those nulls
                    // are passed on to the view model.
                    viewInvGroupDetails dest = InvGroupViewEntities.FirstOrDefault(i => i.InvGroupId.Equals(group.FirstOrDefault()?.PODestInvGroupId));
                    viewInvGroupDetails bill = InvGroupViewEntities.FirstOrDefault(i => i.InvGroupId.Equals(group.FirstOrDefault()?.POBillToInvGroupId));
                    viewInvGroupDetails creating = InvGroupViewEntities.FirstOrDefault(i => i.InvGroupId.Equals(group.FirstOrDefault()?.POCreatingInvGroupId));
                    Workstation creatingWorkstation = WorkstationEntities.FirstOrDefault(i => i.WorkstationId.Equals(group.FirstOrDefault()?.POCreatingWorkstationId));
                    Workstation lockingWorkstation = WorkstationEntities.FirstOrDefault(i => i.WorkstationId.Equals(group.FirstOrDefault()?.POLockingWorkstationId));
                    Employee lockingEmployee = EmployeeEntities.FirstOrDefault(i => i.EmployeeId.Equals(group.FirstOrDefault()?.POLockedBy));
                    PurchaseOrderViewModel p = new PurchaseOrderViewModel(first, lst, dest, bill, creating, creatingWorkstation, lockingEmployee, lockingWorkstation);
                    if (linkedTransactionNumbers.Count > 0)
                    {
                        p.LinkedTransactionNumbers = string.Join(", ", linkedTransactionNumbers);
                    }
                    PurchaseOrders.Add(p);
                }
            }
            catch (Exception ex)
            {

                // Logs through the injected logger, unlike the loaders, which use the logging
                // singleton.
                _logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
            // Runs after the catch block as well. It reports the number of view rows, not orders,
            // and the milliseconds elapsed since the method began.
            LoggingService.Instance.LogTrace("Message", String.Format("FetchPurcaseOrders, Count: {0}, Total Milliseconds: {1}", PurchaseOrderViewEntities.Count, DateTime.Now.Subtract(start).TotalMilliseconds), GlobalPM.Instance.LoggingLevel);
        }
    }
}
