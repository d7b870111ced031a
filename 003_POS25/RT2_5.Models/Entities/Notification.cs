/*
 * Stores a notification row with creator fields, recipient fields, message text and state flags,
 * mapped onto IdeaBlade entity columns by NotificationDataRow. Notification.Create gets a new
 * entity from the PersistenceManager and fills only the creator fields, the creation time and two
 * state flags. It then adds the entity to the manager and passes it to ModelLog.Created. Title,
 * body, priority, the receiving user, workstation and group, the ForSpecific flags and the
 * ReceivingId and TransferId links are left for the caller to set on the returned entity, which
 * the manager already tracks.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>
    /// Abstract base with the column map and accessors, so Notification is the only type that gets
    /// created.
    /// </summary>
    public abstract class NotificationDataRow : Entity
    {
        /// <summary>
        /// Id is the only column with the extra true flag, and every column names
        /// typeof(Notification) as its owner.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Notification), "Id", typeof(long), true);
        public static readonly EntityColumn AutoPrintDocEntityColumn = new EntityColumn(typeof(Notification), "AutoPrintDoc", typeof(bool));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(Notification), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Notification), "CreatedBy", typeof(long));
        public static readonly EntityColumn CreatingInvGroupIdEntityColumn = new EntityColumn(typeof(Notification), "CreatingInvGroupId", typeof(long));
        public static readonly EntityColumn CreatingWorkstationIdEntityColumn = new EntityColumn(typeof(Notification), "CreatingWorkstationId", typeof(long));
        /// <summary>
        /// Three independent boolean flags. The code here does not tie them to ReceivingUserId,
        /// ReceivingWorkstationId or ReceivingInvGroupId, so callers set each flag and its id
        /// themselves.
        /// </summary>
        public static readonly EntityColumn ForSpecificStoreEntityColumn = new EntityColumn(typeof(Notification), "ForSpecificStore", typeof(bool));
        public static readonly EntityColumn ForSpecificUserEntityColumn = new EntityColumn(typeof(Notification), "ForSpecificUser", typeof(bool));
        public static readonly EntityColumn ForSpecificWorkstationEntityColumn = new EntityColumn(typeof(Notification), "ForSpecificWorkstation", typeof(bool));
        public static readonly EntityColumn HasBeenReadEntityColumn = new EntityColumn(typeof(Notification), "HasBeenRead", typeof(bool));
        public static readonly EntityColumn MarkedForDeletionEntityColumn = new EntityColumn(typeof(Notification), "MarkedForDeletion", typeof(bool));
        public static readonly EntityColumn NotificationBodyEntityColumn = new EntityColumn(typeof(Notification), "NotificationBody", typeof(string));
        public static readonly EntityColumn NotificationTitleEntityColumn = new EntityColumn(typeof(Notification), "NotificationTitle", typeof(string));
        public static readonly EntityColumn PriorityEntityColumn = new EntityColumn(typeof(Notification), "Priority", typeof(string));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingId", typeof(long));
        public static readonly EntityColumn ReceivingInvGroupIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingInvGroupId", typeof(long));
        public static readonly EntityColumn ReceivingUserIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingUserId", typeof(long));
        public static readonly EntityColumn ReceivingWorkstationIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingWorkstationId", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(Notification), "TransferId", typeof(long));

        protected NotificationDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Pass-through accessors. CreatedBy, ReceivingId and TransferId are the nullable ones and
        /// are read as long?, while the receiving user, workstation and group ids are plain long.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public bool AutoPrintDoc { get { return GetColumnValue<bool>(AutoPrintDocEntityColumn); } set { SetColumnValue(AutoPrintDocEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long CreatingInvGroupId { get { return GetColumnValue<long>(CreatingInvGroupIdEntityColumn); } set { SetColumnValue(CreatingInvGroupIdEntityColumn, value); } }
        public long CreatingWorkstationId { get { return GetColumnValue<long>(CreatingWorkstationIdEntityColumn); } set { SetColumnValue(CreatingWorkstationIdEntityColumn, value); } }
        public bool ForSpecificStore { get { return GetColumnValue<bool>(ForSpecificStoreEntityColumn); } set { SetColumnValue(ForSpecificStoreEntityColumn, value); } }
        public bool ForSpecificUser { get { return GetColumnValue<bool>(ForSpecificUserEntityColumn); } set { SetColumnValue(ForSpecificUserEntityColumn, value); } }
        public bool ForSpecificWorkstation { get { return GetColumnValue<bool>(ForSpecificWorkstationEntityColumn); } set { SetColumnValue(ForSpecificWorkstationEntityColumn, value); } }
        public bool HasBeenRead { get { return GetColumnValue<bool>(HasBeenReadEntityColumn); } set { SetColumnValue(HasBeenReadEntityColumn, value); } }
        public bool MarkedForDeletion { get { return GetColumnValue<bool>(MarkedForDeletionEntityColumn); } set { SetColumnValue(MarkedForDeletionEntityColumn, value); } }
        public string NotificationBody { get { return GetColumnValue<string>(NotificationBodyEntityColumn); } set { SetColumnValue(NotificationBodyEntityColumn, value); } }
        public string NotificationTitle { get { return GetColumnValue<string>(NotificationTitleEntityColumn); } set { SetColumnValue(NotificationTitleEntityColumn, value); } }
        /// <summary>
        /// Priority is a free string, and no set of allowed values is enforced here.
        /// </summary>
        public string Priority { get { return GetColumnValue<string>(PriorityEntityColumn); } set { SetColumnValue(PriorityEntityColumn, value); } }
        public long? ReceivingId { get { return GetColumnValue<long?>(ReceivingIdEntityColumn); } set { SetColumnValue(ReceivingIdEntityColumn, value); } }
        public long ReceivingInvGroupId { get { return GetColumnValue<long>(ReceivingInvGroupIdEntityColumn); } set { SetColumnValue(ReceivingInvGroupIdEntityColumn, value); } }
        public long ReceivingUserId { get { return GetColumnValue<long>(ReceivingUserIdEntityColumn); } set { SetColumnValue(ReceivingUserIdEntityColumn, value); } }
        public long ReceivingWorkstationId { get { return GetColumnValue<long>(ReceivingWorkstationIdEntityColumn); } set { SetColumnValue(ReceivingWorkstationIdEntityColumn, value); } }
        public long? TransferId { get { return GetColumnValue<long?>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
    }

    public class Notification : NotificationDataRow
    {
        /// <summary>
        /// Protected, so entities come from pm.CreateEntity&lt;Notification&gt;() in Create.
        /// </summary>
        protected Notification(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// employeeId goes into CreatedBy, and the workstation and group ids go into the Creating
        /// columns. None of the Receiving columns are set from these arguments.
        /// </summary>
        public static Notification Create(PersistenceManager pm, long employeeId, long workstationId, long invGroupId, ILoggingService logger, string loggingLevel)
        {
            Notification entity = pm.CreateEntity<Notification>();
            entity.CreatedBy = employeeId;
            entity.CreatingWorkstationId = workstationId;
            entity.CreatingInvGroupId = invGroupId;
            // CreateDate uses local clock time from DateTime.Now.
            entity.CreateDate = DateTime.Now;
            // Both flags are written explicitly as false, so a new notification starts unread and
            // not marked for deletion whatever the entity held when it was created.
            entity.HasBeenRead = false;
            entity.MarkedForDeletion = false;
            // Added before logging, so if ModelLog.Created throws, the entity stays added to pm
            // and is never returned to the caller.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            // The caller gets the tracked entity and fills in the title, body, priority and
            // recipient columns on it.
            return entity;
        }
    }
}
