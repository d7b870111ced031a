using System;
using System.Linq;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Reporting
{
    /// <summary>
    /// Builds the Z-out (and X-out) of this workstation: the period from its drawer's last opening count (from the start
    /// of today when it has none) to now, the completed sales of the period, the tenders taken at the workstation by
    /// tender type and the cash the drawer should hold. The department and hourly sales are added when it is printed.
    /// </summary>
    public class ZoutProcessing
    {
        public ZoutViewModel BuildZout()
        {
            var gpm = GlobalPM.Instance;
            var pm = gpm.PersistenceManager;
            var strategy = gpm.GetQueryStrategy();
            long workstationId = gpm.Workstation.WorkstationId;

            var countQuery = new RdbQuery(typeof(CashDrawerCount));
            countQuery.AddClause(CashDrawerCountDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
            countQuery.AddClause(CashDrawerCountDataRow.IsOpeningCountEntityColumn, EntityQueryOp.EQ, true);
            var opening = pm.GetEntities<CashDrawerCount>(countQuery, strategy).OrderByDescending(c => c.CountDate).FirstOrDefault();

            var zout = new ZoutViewModel
            {
                WorkstationId = workstationId,
                WorkstationName = gpm.WorkstationName,
                StartTime = opening?.CountDate ?? DateTime.Today,
                EndTime = DateTime.Now,
                OpeningAmount = opening?.CountAmount ?? 0
            };

            var salesQuery = new RdbQuery(typeof(Transaction));
            salesQuery.AddClause(TransactionDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
            salesQuery.AddClause(TransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
            salesQuery.AddClause(TransactionDataRow.EndDateEntityColumn, EntityQueryOp.Between, zout.StartTime, zout.EndTime);
            var sales = pm.GetEntities<Transaction>(salesQuery, strategy);
            zout.TransactionCount = sales.Count;
            zout.Subtotal = sales.Sum(t => t.Subtotal);
            zout.TotalDiscounts = sales.Sum(t => t.TotalDiscounts);
            zout.Taxes = sales.Sum(t => t.Taxes);
            zout.Total = sales.Sum(t => t.Total);

            var tenderQuery = new RdbQuery(typeof(ReceiptTender));
            tenderQuery.AddClause(ReceiptTenderDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
            tenderQuery.AddClause(ReceiptTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.Between, zout.StartTime, zout.EndTime);
            var tenders = pm.GetEntities<ReceiptTender>(tenderQuery, strategy);
            zout.Tenders = tenders.GroupBy(t => t.TenderType).OrderBy(g => g.Key)
                .Select(g => new ReceiptTenderViewModel { TenderType = g.Key, Amount = g.Sum(t => t.Amount) }).ToList();
            // Change given is saved as a negative CASH tender, so the CASH sum is what stays in the drawer.
            zout.CashTotal = tenders.Where(t => t.TenderType == "CASH").Sum(t => t.Amount);
            return zout;
        }
    }
}
