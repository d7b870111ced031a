/*
 * Maps a row that assigns a printer layout to a workstation to typed properties, along with the
 * printer name, display name, cash drawer code and an enabled flag. The abstract base holds the
 * column descriptors and the get/set accessors, and the concrete class adds a factory and lookups
 * of parent rows. Create makes the entity through a PersistenceManager, stamps the company,
 * workstation and modifier, adds the entity and logs it. PrinterLayout and the two name properties
 * then read parent rows through the PrinterLayoutId and WorkstationId columns.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class WorkstationPrinterLayoutDataRow : Entity
    {
        /// <summary>
        /// Every descriptor is registered against the concrete WorkstationPrinterLayout type rather
        /// than this base, and Id is the only column built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "CompanyCode", typeof(long));
        public static readonly EntityColumn CashDrawerCodeEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "CashDrawerCode", typeof(string));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "DisplayName", typeof(string));
        public static readonly EntityColumn IsEnabledEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "IsEnabled", typeof(bool));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "ModifiedBy", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn PrinterLayoutIdEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "PrinterLayoutId", typeof(long));
        public static readonly EntityColumn PrinterNameEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "PrinterName", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(WorkstationPrinterLayout), "WorkstationId", typeof(long));

        /// <summary>
        /// The constructor is protected, so rows come from the persistence layer's builder, as in
        /// Create, and never from new.
        /// </summary>
        protected WorkstationPrinterLayoutDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property reads and writes through its static descriptor rather than a field, so the
        /// state lives in the row's column storage.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string CashDrawerCode { get { return GetColumnValue<string>(CashDrawerCodeEntityColumn); } set { SetColumnValue(CashDrawerCodeEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        public bool IsEnabled { get { return GetColumnValue<bool>(IsEnabledEntityColumn); } set { SetColumnValue(IsEnabledEntityColumn, value); } }
        public long? ModifiedBy { get { return GetColumnValue<long?>(ModifiedByEntityColumn); } set { SetColumnValue(ModifiedByEntityColumn, value); } }
        public DateTime ModifyDate { get { return GetColumnValue<DateTime>(ModifyDateEntityColumn); } set { SetColumnValue(ModifyDateEntityColumn, value); } }
        public long PrinterLayoutId { get { return GetColumnValue<long>(PrinterLayoutIdEntityColumn); } set { SetColumnValue(PrinterLayoutIdEntityColumn, value); } }
        public string PrinterName { get { return GetColumnValue<string>(PrinterNameEntityColumn); } set { SetColumnValue(PrinterNameEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class WorkstationPrinterLayout : WorkstationPrinterLayoutDataRow
    {
        protected WorkstationPrinterLayout(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// PrinterLayoutId, PrinterName, DisplayName, CashDrawerCode and IsEnabled are not set here
        /// and are left to the caller, and ModifyDate takes local time from DateTime.Now. The
        /// fields are filled before AddEntity and logging comes last, so the log sees the stamped
        /// values.
        /// </summary>
        public static WorkstationPrinterLayout Create(PersistenceManager pm, long companyCode, long workstationId, long employeeId, ILoggingService logger, string loggingLevel)
        {
            WorkstationPrinterLayout entity = pm.CreateEntity<WorkstationPrinterLayout>();
            entity.CompanyCode = companyCode;
            entity.WorkstationId = workstationId;
            entity.ModifiedBy = employeeId;
            entity.ModifyDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }

        /// <summary>
        /// Resolves the parent through PrinterLayoutId, which is the child column of the
        /// PrinterLayout_WorkstationPrinterLayout relation.
        /// </summary>
        public PrinterLayout PrinterLayout { get { return GetParent<PrinterLayout>(PrinterLayoutIdEntityColumn); } }

        /// <summary>
        /// Reads Name with no null check, so it depends on PrinterLayout finding a parent for the
        /// current PrinterLayoutId.
        /// </summary>
        public string PrinterLayoutName { get { return PrinterLayout.Name; } }

        /// <summary>
        /// Works like PrinterLayoutName but goes through WorkstationId; GetParent is called on
        /// every read and the result is not kept.
        /// </summary>
        public string WorkstationName { get { return GetParent<Workstation>(WorkstationIdEntityColumn).WorkstationName; } }
    }
}
