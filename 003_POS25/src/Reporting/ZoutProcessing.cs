using System;
using System.Linq;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Reporting
{
    /// <summary>
    /// Builds the Z-out (and X-out) of this workstation: the period from its drawer's last count (from the start of today
    /// when it has none) to now, the completed sales of the period, the tenders taken at the workstation by tender type,
    /// the till adjustments paid in and out, and the cash the drawer should hold. An opening count starts the period with
    /// its amount; the closing count that RunZout leaves starts it with an empty drawer. The department and hourly
    /// sales are added when it is printed.
    /// </summary>
    public class ZoutProcessing
    {
        public ZoutViewModel BuildZout()
        {
            return BuildZout(GlobalPM.Instance.Workstation.WorkstationId, GlobalPM.Instance.WorkstationName);
        }

        /// <summary>The X-out: the Z-out's figures as they stand, closing nothing.</summary>
        public ZoutViewModel BuildXout()
        {
            var xout = BuildZout();
            xout.Title = "X-Out";
            return xout;
        }

        /// <summary>The store X-out: every workstation of the store, each over its own drawer's period, added up.</summary>
        public ZoutViewModel BuildXoutStore()
        {
            var gpm = GlobalPM.Instance;
            var query = new RdbQuery(typeof(Workstation));
            query.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, gpm.InvGroupId);
            var parts = gpm.PersistenceManager.GetEntities<Workstation>(query, gpm.GetQueryStrategy()).Select(w => BuildZout(w.WorkstationId, w.WorkstationName)).ToList();
            return new ZoutViewModel
            {
                Title = "X-Out",
                WorkstationName = gpm.InvGroupName,
                StartTime = parts.Min(p => p.StartTime),
                EndTime = parts.Max(p => p.EndTime),
                OpeningAmount = parts.Sum(p => p.OpeningAmount),
                TransactionCount = parts.Sum(p => p.TransactionCount),
                Subtotal = parts.Sum(p => p.Subtotal),
                TotalDiscounts = parts.Sum(p => p.TotalDiscounts),
                Taxes = parts.Sum(p => p.Taxes),
                Total = parts.Sum(p => p.Total),
                Tenders = parts.SelectMany(p => p.Tenders).GroupBy(t => t.TenderType).OrderBy(g => g.Key)
                    .Select(g => new ReceiptTenderViewModel { TenderType = g.Key, Amount = g.Sum(t => t.Amount) }).ToList(),
                CashTotal = parts.Sum(p => p.CashTotal),
                PaidIn = parts.Sum(p => p.PaidIn),
                PaidOut = parts.Sum(p => p.PaidOut)
            };
        }

        /// <summary>
        /// The Z-out: the figures of BuildZout, then the drawer's period is closed by a closing count of the cash it
        /// should hold, so the next sale asks for an opening count and the next Z-out starts from here.
        /// </summary>
        public ZoutViewModel RunZout()
        {
            var gpm = GlobalPM.Instance;
            var zout = BuildZout();
            var count = CashDrawerCount.Create(gpm.PersistenceManager, gpm.CompanyCode, LoggingService.Instance, gpm.LoggingLevel);
            count.WorkstationId = gpm.Workstation.WorkstationId;
            count.InvGroupId = gpm.InvGroupId;
            count.EmployeeId = gpm.Employee.EmployeeId;
            count.CountDate = zout.EndTime;
            count.CountAmount = zout.ExpectedCash;
            count.IsOpeningCount = false;
            var result = gpm.SaveEntitesSafely(new EntityList<Entity> { count }, LoggingService.Instance, gpm.LoggingLevel);
            if (result.SaveResult == null || !result.SaveResult.Ok)
                throw new InvalidOperationException("The drawer's closing count was not saved.");
            return zout;
        }

        private ZoutViewModel BuildZout(long workstationId, string workstationName)
        {
            var gpm = GlobalPM.Instance;
            var pm = gpm.PersistenceManager;
            var strategy = gpm.GetQueryStrategy();

            var countQuery = new RdbQuery(typeof(CashDrawerCount));
            countQuery.AddClause(CashDrawerCountDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
            var last = pm.GetEntities<CashDrawerCount>(countQuery, strategy).OrderByDescending(c => c.CountDate).FirstOrDefault();

            var zout = new ZoutViewModel
            {
                Title = "Z-Out",
                WorkstationId = workstationId,
                WorkstationName = workstationName,
                StartTime = last?.CountDate ?? DateTime.Today,
                EndTime = DateTime.Now,
                OpeningAmount = last != null && last.IsOpeningCount ? last.CountAmount : 0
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

            // The till adjustments of the period (Paid In, Paid Out) are drawer audit rows of the workstation.
            var adjustQuery = new RdbQuery(typeof(CashDrawerAudit));
            adjustQuery.AddClause(CashDrawerAuditDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
            adjustQuery.AddClause(CashDrawerAuditDataRow.TimeStampEntityColumn, EntityQueryOp.Between, zout.StartTime, zout.EndTime);
            var adjustments = pm.GetEntities<CashDrawerAudit>(adjustQuery, strategy);
            zout.PaidIn = adjustments.Where(a => a.TillAdjustType == Modern_TillAdjustTypePrompt.PaidIn).Sum(a => a.Amount);
            zout.PaidOut = adjustments.Where(a => a.TillAdjustType == Modern_TillAdjustTypePrompt.PaidOut).Sum(a => a.Amount);
            return zout;
        }
    }
}
