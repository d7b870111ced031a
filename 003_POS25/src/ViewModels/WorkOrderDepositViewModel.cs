/*
 * Wraps one work order deposit for display. The constructor copies the deposit's tender, check,
 * note and void fields into plain properties, then loads that deposit's charge rows through the
 * shared persistence manager. Because every construction runs that query, a list of N deposits
 * costs N charge queries.
 */
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace POS2_5.ViewModels
{
    /// <summary>
    /// One deposit taken on a work order, with the card charges recorded for it, as the deposit
    /// grids show it.
    /// </summary>
    public class WorkOrderDepositViewModel : BaseViewModel
    {
        public WorkOrderDepositViewModel(WorkOrderDeposit deposit)
        {
            Id = deposit.Id;
            CustomerCode = deposit.CustomerCode;
            TenderType = deposit.TenderType;
            TenderAmount = deposit.Amount;
            CheckNumber = deposit.CheckNumber;
            Notes = deposit.Notes;
            // CreatedDate takes the deposit's tender timestamp; no separate creation date is read.
            CreatedDate = deposit.TenderTimeStamp;
            Voided = deposit.Voided;
            VoidedBy = deposit.VoidedBy;
            VoidedOn = deposit.VoidedOn;
            // Charges are matched on WorkOrderDepositId equal to this deposit's Id, using the
            // global query strategy, and gathered into a List for the grid's detail level.
            var query = new RdbQuery(typeof(WorkOrderDepositCharge));
            query.AddClause(WorkOrderDepositChargeDataRow.WorkOrderDepositIdEntityColumn, EntityQueryOp.EQ, deposit.Id);
            WorkOrderDepositCharges = GlobalPM.Instance.PersistenceManager.GetEntities<WorkOrderDepositCharge>(query, GlobalPM.Instance.GetQueryStrategy()).ToList();
        }

        public long Id { get; set; }

        public long? CustomerCode { get; set; }

        public string TenderType { get; set; }

        public decimal TenderAmount { get; set; }

        public string CheckNumber { get; set; }

        public string Notes { get; set; }

        public DateTime CreatedDate { get; set; }

        public bool Voided { get; set; }

        public long? VoidedBy { get; set; }

        public DateTime VoidedOn { get; set; }

        public List<WorkOrderDepositCharge> WorkOrderDepositCharges { get; set; }
    }
}
