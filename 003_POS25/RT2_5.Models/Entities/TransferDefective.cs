/*
 * Maps a transfer of defective goods between a source and a destination inventory group. The row
 * is identified by a reference number and stamped with a creation date and creator. An abstract
 * data-row class holds one static EntityColumn per column with typed wrapper properties. The
 * concrete class adds a Create factory that fills every column except Id, adds the row to the
 * persistence manager and logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class TransferDefectiveDataRow : Entity
    {
        /// <summary>
        /// As in the other entities, only Id passes the extra true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDefective), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferDefective), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(TransferDefective), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(TransferDefective), "CreatedBy", typeof(long));
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(TransferDefective), "DestinationInvGroupId", typeof(long));
        public static readonly EntityColumn ReferenceNumberEntityColumn = new EntityColumn(typeof(TransferDefective), "ReferenceNumber", typeof(string));
        public static readonly EntityColumn SourceInvGroupIdEntityColumn = new EntityColumn(typeof(TransferDefective), "SourceInvGroupId", typeof(long));

        protected TransferDefectiveDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        /// <summary>
        /// CreatedBy is nullable, but Create always assigns it from a non-nullable employeeId, so
        /// rows made there never hold null.
        /// </summary>
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long DestinationInvGroupId { get { return GetColumnValue<long>(DestinationInvGroupIdEntityColumn); } set { SetColumnValue(DestinationInvGroupIdEntityColumn, value); } }
        public string ReferenceNumber { get { return GetColumnValue<string>(ReferenceNumberEntityColumn); } set { SetColumnValue(ReferenceNumberEntityColumn, value); } }
        public long SourceInvGroupId { get { return GetColumnValue<long>(SourceInvGroupIdEntityColumn); } set { SetColumnValue(SourceInvGroupIdEntityColumn, value); } }
    }

    public class TransferDefective : TransferDefectiveDataRow
    {
        protected TransferDefective(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// No value is checked: an employeeId of 0, a null or empty referenceNumber, or equal
        /// source and destination groups are all stored as given. The transfer's lines are separate
        /// TransferDefectiveItem rows pointing back through TransferDefectiveId, and this method
        /// creates none of them.
        /// </summary>
        public static TransferDefective Create(PersistenceManager pm, long companyCode, long sourceInvGroupId, long destinationInvGroupId, long employeeId, string referenceNumber, ILoggingService logger, string loggingLevel)
        {
            TransferDefective entity = pm.CreateEntity<TransferDefective>();
            entity.CompanyCode = companyCode;
            entity.SourceInvGroupId = sourceInvGroupId;
            entity.DestinationInvGroupId = destinationInvGroupId;
            entity.CreatedBy = employeeId;
            entity.ReferenceNumber = referenceNumber;
            // Only a creation date is kept; this entity has no modify-date column to stamp.
            entity.CreateDate = DateTime.Now;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
