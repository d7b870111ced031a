/*
 * Stores a free-text comment row tied to a company, inventory group, workstation and employee,
 * with optional links to a transaction, transfer or work order and a creation time. The abstract
 * data-row class declares the column descriptors and the properties that read and write them on
 * the row. The concrete Comment adds Create, which makes the entity through the persistence
 * manager, fills in the four ids and the creation time, adds it and logs it; the text and the
 * other links are set by the caller afterwards.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract; descriptors name typeof(Comment), the concrete type every row of this shape
    /// becomes.
    /// </summary>
    public abstract class CommentDataRow : Entity
    {
        /// <summary>
        /// The only descriptor with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Comment), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Comment), "CompanyCode", typeof(long));
        /// <summary>
        /// The descriptor's field name differs from the property name, but the string "Comment" is
        /// what matches the stored column.
        /// </summary>
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(Comment), "Comment", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(Comment), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Comment), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Comment), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(Comment), "TransactionId", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(Comment), "TransferId", typeof(long));
        /// <summary>
        /// Declared long like the other id columns, yet its property reads long?, so only this link
        /// may come back empty.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(Comment), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Comment), "WorkstationId", typeof(long));

        /// <summary>
        /// Protected, so entities are made through the persistence manager rather than new.
        /// </summary>
        protected CommentDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// This property must live on CommentDataRow: C# forbids a member named like its enclosing
        /// type, so moving it into the class Comment would not compile, while inheriting it there
        /// is allowed.
        /// </summary>
        public string Comment { get { return GetColumnValue<string>(CommentEntityColumn); } set { SetColumnValue(CommentEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
        public long TransferId { get { return GetColumnValue<long>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        /// <summary>
        /// Read as long? over a long column; TransactionId and TransferId next to it are plain
        /// long.
        /// </summary>
        public long? WorkOrderId { get { return GetColumnValue<long?>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    /// <summary>
    /// Concrete entity type; its only addition to the data-row class is the Create factory.
    /// </summary>
    public class Comment : CommentDataRow
    {
        protected Comment(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Takes the four ids that every comment carries; Comment text, TransactionId, TransferId
        /// and WorkOrderId are not parameters and stay for the caller to set on the result.
        /// </summary>
        public static Comment Create(PersistenceManager pm, long companyCode, long invGroupId, long workstationId, long employeeId, ILoggingService logger, string loggingLevel)
        {
            Comment entity = pm.CreateEntity<Comment>();
            // All ids are assigned before AddEntity, so the entity is added already linked to its
            // company, group, workstation and employee.
            entity.CompanyCode = companyCode;
            entity.InvGroupId = invGroupId;
            entity.WorkstationId = workstationId;
            entity.EmployeeId = employeeId;
            // Local clock time from DateTime.Now, read once per call.
            entity.CreateDate = DateTime.Now;
            // Adds the filled-in entity to the manager; nothing further is written to it in this
            // method.
            pm.AddEntity(entity);
            // Logged only after the add, so the log receives the entity with its ids and date in
            // place.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
