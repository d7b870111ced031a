/*
 * Lists and creates deposits for one work order, whose id is captured at construction. GetDeposits
 * reloads WorkOrderDeposits from storage. CreateWorkOrderDeposit builds a negative deposit record,
 * a refund, against that same work order.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class ManageDepositsViewModel : BaseViewModel
    {

        private ObservableCollection<WorkOrderDepositViewModel> _workOrderDeposits;
        private long _workOrderId;

        public ManageDepositsViewModel(WorkOrder workOrder)
        {            
            // Only the id is kept; the WorkOrder property below is not set from this argument. A
            // null work order throws here.
            _workOrderId = workOrder.Id;
            WorkOrderDeposits = new ObservableCollection< WorkOrderDepositViewModel>();
        }
                
        public WorkOrder WorkOrder { get; set; }
                
        internal void GetDeposits()
        {
            // Clearing first means each call replaces the list instead of adding to it, so
            // repeated calls leave no duplicates.
            WorkOrderDeposits.Clear();

            EntityList<WorkOrderDeposit> deposits = EntityTools.GetWorkOrderDeposits(GlobalPM.Instance.PersistenceManager, this._workOrderId, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            foreach (var deposit in deposits?.ToList())
            {
                WorkOrderDeposits.Add(new WorkOrderDepositViewModel(deposit));
            }

        }

        public ObservableCollection<WorkOrderDepositViewModel> WorkOrderDeposits
        {
            get { return _workOrderDeposits; }
            set { _workOrderDeposits = value; NotifyPropertyChanged("WorkOrderDeposits"); }
        }

        /// <summary>
        /// Negates the amount so a refund is stored as a negative deposit. A refundAmount of 25.00
        /// becomes -25.00 under the given tender type, stamped with the current time and a fixed
        /// note. On any exception it logs through the logger passed in and returns null, so callers
        /// must check the result.
        /// </summary>
        internal WorkOrderDeposit CreateWorkOrderDeposit(TenderType type, decimal refundAmount, long? customerCode,  RT2_5.Models.Interfaces.ILoggingService logger     , string loggingLevel)
        {
            try
            {
                WorkOrderDeposit workOrderDeposit = WorkOrderDeposit.Create(
                    GlobalPM.Instance.PersistenceManager,
                    customerCode,
                    GlobalPM.Instance.Workstation.WorkstationId,
                    this._workOrderId,
                    type.TenderType, decimal.Zero - refundAmount,
                    logger,
                    GlobalPM.Instance.ExCoreInfo);

                workOrderDeposit.TenderTimeStamp = DateTime.Now;                 
                workOrderDeposit.Notes = "Refunding Deposit";
                workOrderDeposit.CheckNumber = string.Empty;
                workOrderDeposit.CustomerCode = customerCode;
                return workOrderDeposit;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                return null;
            }
        }
    }
}
