/*
 * Maps a work order image row, with its ImageUrl, S3Key, SortOrder and notes, and creates new
 * ones. Properties read and write through the static EntityColumn objects. Create builds the
 * entity through the PersistenceManager, fills the work order link and image fields, stamps a
 * local creation time, adds the entity to the manager and logs it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class WorkOrderImageDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderImage), "Id", typeof(long), true);
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(WorkOrderImage), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(WorkOrderImage), "ImageUrl", typeof(string));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(WorkOrderImage), "Notes", typeof(string));
        public static readonly EntityColumn S3KeyEntityColumn = new EntityColumn(typeof(WorkOrderImage), "S3Key", typeof(string));
        /// <summary>
        /// SortOrder is stored as given. Create neither checks for duplicates nor renumbers the
        /// other images of the same work order.
        /// </summary>
        public static readonly EntityColumn SortOrderEntityColumn = new EntityColumn(typeof(WorkOrderImage), "SortOrder", typeof(int));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderImage), "WorkOrderId", typeof(long));

        protected WorkOrderImageDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public DateTime CreateDate { get { return GetColumnValue<DateTime>(CreateDateEntityColumn); } set { SetColumnValue(CreateDateEntityColumn, value); } }
        public string ImageUrl { get { return GetColumnValue<string>(ImageUrlEntityColumn); } set { SetColumnValue(ImageUrlEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public string S3Key { get { return GetColumnValue<string>(S3KeyEntityColumn); } set { SetColumnValue(S3KeyEntityColumn, value); } }
        public int SortOrder { get { return GetColumnValue<int>(SortOrderEntityColumn); } set { SetColumnValue(SortOrderEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
    }

    public class WorkOrderImage : WorkOrderImageDataRow
    {
        protected WorkOrderImage(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Unlike the detail, property and technician factories, this one takes the logging level
        /// as a plain string, so no null-conditional lookup is needed. Notes and Id are not
        /// assigned.
        /// </summary>
        public static WorkOrderImage Create(PersistenceManager pm, long workOrderId, string imageUrl, string s3Key, int sortOrder, ILoggingService logger, string loggingLevel)
        {
            WorkOrderImage entity = pm.CreateEntity<WorkOrderImage>();
            entity.WorkOrderId = workOrderId;
            entity.ImageUrl = imageUrl;
            entity.S3Key = s3Key;
            entity.SortOrder = sortOrder;
            entity.CreateDate = DateTime.Now;
            // AddEntity follows the assignments, so the image enters the manager already linked to
            // its WorkOrderId and stamped with a local, non-UTC CreateDate.
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
