/*
 * Holds the data behind a work order dashboard: technician and status filter options, fixed date
 * options, and technician workload rows. The constructor builds the fixed status and date options,
 * with OPEN preselected. LoadTechnicians fills Technicians from active employees, and
 * LoadTechnicianWorkOrders queries the workload view filtered by the chosen technicians and
 * statuses, then replaces TechnicianWorkOrders. Both loaders read through the shared GlobalPM
 * persistence manager and log exceptions instead of rethrowing them. WorkOrders is created empty
 * and is not filled here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.ViewModels;
using RT2_5.Models;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Services;

namespace POS2_5.ViewModels
{
    public class WorkOrderDashboardViewModel : BaseViewModel
    {
        public WorkOrderDashboardViewModel()
        {
            this.TechnicianWorkOrders = new ObservableCollection<TechnicianWorkLoadViewModel>();
            this.Technicians = new ObservableCollection<GeneralLookupViewModel>();
            this.WorkOrders = new ObservableCollection<WorkOrderViewModel>();

            this.WorkOrderStatuses = new ObservableCollection<GeneralLookupViewModel>();
            // Statuses filter the workload view by their Display text, so OPEN, COMPLETE and
            // VOIDED must match the stored status values; the Id numbers play no part in that
            // filter.
            this.WorkOrderStatuses.Add(new GeneralLookupViewModel(1, "OPEN", false) { Selected = true });
            this.WorkOrderStatuses.Add(new GeneralLookupViewModel(2, "COMPLETE", false));
            this.WorkOrderStatuses.Add(new GeneralLookupViewModel(3, "VOIDED", false));

            // Nothing in this class reads the three date options.
            this.DateOptions = new ObservableCollection<GeneralLookupViewModel>();
            this.DateOptions.Add(new GeneralLookupViewModel(1, "DueDate", false));
            this.DateOptions.Add(new GeneralLookupViewModel(2, "StartDate", false));
            this.DateOptions.Add(new GeneralLookupViewModel(3, "EndDate", false));
        }

        public ObservableCollection<GeneralLookupViewModel> Technicians { get; private set; }

        public ObservableCollection<GeneralLookupViewModel> DateOptions { get; private set; }

        public ObservableCollection<TechnicianWorkLoadViewModel> TechnicianWorkOrders { get; set; }

        public ObservableCollection<GeneralLookupViewModel> WorkOrderStatuses { get; set; }

        public ObservableCollection<WorkOrderViewModel> WorkOrders { get; set; }


        public void LoadTechnicians()
        {
            try
            {
                // Clearing first makes repeated calls replace the list instead of appending
                // duplicates.
                Technicians.Clear();

                RdbQuery q = new RdbQuery(typeof(RT2_5.Models.Employee));
                // Only employees whose Inactive column equals false are listed; each option keeps
                // EmployeeId as its Id and UserName as its display text.
                q.AddClause(EmployeeDataRow.InactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, false);
                var tex = GlobalPM.Instance.PersistenceManager.GetEntities<Employee>(q, GlobalPM.Instance.GetQueryStrategy());
                var results = tex != null ? tex.ToList() : null;
                foreach (var option in results)
                {
                    Technicians.Add(new GeneralLookupViewModel(option.EmployeeId, option.UserName, false));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }


        /// <summary>
        /// Both lists must be non-null. An empty list adds no clause for its column. For example,
        /// two technicians and no statuses returns rows of every status for those two technicians.
        /// </summary>
        internal void LoadTechnicianWorkOrders(List<GeneralLookupViewModel> filterTechList, List<GeneralLookupViewModel> _filterStatusList)
        {
            try
            {
                RdbQuery twl_q = new RdbQuery(typeof(RT2_5.Models.viewTechnicianWorkLoad));
                if (filterTechList.Count > 0)
                {
                    twl_q.AddClause(viewTechnicianWorkLoadDataRow.TechnicianIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, filterTechList.Select(i => i.Id).ToList());
                }
                if (_filterStatusList.Count() > 0)
                {
                    twl_q.AddClause(viewTechnicianWorkLoadDataRow.WorkOrderStatusEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, _filterStatusList.Select(i => i.Display).ToList());
                }
                var entities = GlobalPM.Instance.PersistenceManager.GetEntities<viewTechnicianWorkLoad>(twl_q, GlobalPM.Instance.GetQueryStrategy());
                // The old rows are cleared only after the query runs, so if GetEntities throws,
                // the previous rows stay in place.
                TechnicianWorkOrders.Clear();
                foreach (viewTechnicianWorkLoad item in entities != null ? entities.ToList() : null)
                {
                    TechnicianWorkOrders.Add(new TechnicianWorkLoadViewModel(item));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
