/*
 * Records one price change as an audit row. The abstract row class declares a typed descriptor for
 * each stored column and exposes get/set properties that read and write through those descriptors.
 * The concrete class adds a factory. Create copies every audit value from a
 * PriceChangeAuditPreview, stamps the current local time, hands the new entity to the persistence
 * manager and then logs it. Both constructors are protected and take a DataRowBuilder, so
 * instances are obtained through the persistence manager rather than with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models
{
    /// <summary>
    /// Holds the column layout for PriceChangeAudit. Each descriptor is bound to
    /// typeof(PriceChangeAudit), the concrete subclass, rather than to this abstract class, so the
    /// descriptors describe the entity type that Create actually produces.
    /// </summary>
    public abstract class PriceChangeAuditDataRow : Entity
    {
        /// <summary>
        /// Id is the only descriptor built with the trailing true argument, and Create never
        /// assigns it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn ChangedByEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "ChangedBy", typeof(long));
        public static readonly EntityColumn FieldModifierEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "FieldModifier", typeof(string));
        public static readonly EntityColumn ModifiedFieldEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "ModifiedField", typeof(string));
        public static readonly EntityColumn ModifierFieldValueEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "ModifierFieldValue", typeof(decimal));
        public static readonly EntityColumn OperatorEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "Operator", typeof(string));
        public static readonly EntityColumn PercentUsedEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "PercentUsed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "ProductId", typeof(long));
        public static readonly EntityColumn ResultingFieldValueEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "ResultingFieldValue", typeof(decimal));
        public static readonly EntityColumn RoundedEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "Rounded", typeof(bool));
        public static readonly EntityColumn RoundedToValueEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "RoundedToValue", typeof(decimal));
        public static readonly EntityColumn RoundingDirectionEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "RoundingDirection", typeof(string));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn ValueForFormulaEntityColumn = new EntityColumn(typeof(PriceChangeAudit), "ValueForFormula", typeof(decimal));

        /// <summary>
        /// Protected, so code outside the class hierarchy cannot construct an audit row with new;
        /// Create obtains instances from the persistence manager instead.
        /// </summary>
        protected PriceChangeAuditDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each property is a thin pass-through: the getter reads and the setter writes the column
        /// named by its descriptor, with no validation or conversion in this class. The property
        /// name and the column string are independent, so renaming one does not rename the other.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long ChangedBy { get { return GetColumnValue<long>(ChangedByEntityColumn); } set { SetColumnValue(ChangedByEntityColumn, value); } }
        public string FieldModifier { get { return GetColumnValue<string>(FieldModifierEntityColumn); } set { SetColumnValue(FieldModifierEntityColumn, value); } }
        public string ModifiedField { get { return GetColumnValue<string>(ModifiedFieldEntityColumn); } set { SetColumnValue(ModifiedFieldEntityColumn, value); } }
        public decimal ModifierFieldValue { get { return GetColumnValue<decimal>(ModifierFieldValueEntityColumn); } set { SetColumnValue(ModifierFieldValueEntityColumn, value); } }
        public string Operator { get { return GetColumnValue<string>(OperatorEntityColumn); } set { SetColumnValue(OperatorEntityColumn, value); } }
        public bool PercentUsed { get { return GetColumnValue<bool>(PercentUsedEntityColumn); } set { SetColumnValue(PercentUsedEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public decimal ResultingFieldValue { get { return GetColumnValue<decimal>(ResultingFieldValueEntityColumn); } set { SetColumnValue(ResultingFieldValueEntityColumn, value); } }
        public bool Rounded { get { return GetColumnValue<bool>(RoundedEntityColumn); } set { SetColumnValue(RoundedEntityColumn, value); } }
        public decimal RoundedToValue { get { return GetColumnValue<decimal>(RoundedToValueEntityColumn); } set { SetColumnValue(RoundedToValueEntityColumn, value); } }
        public string RoundingDirection { get { return GetColumnValue<string>(RoundingDirectionEntityColumn); } set { SetColumnValue(RoundingDirectionEntityColumn, value); } }
        /// <summary>
        /// TimeStamp is a non-nullable DateTime that Create fills from the clock, never from the
        /// preview.
        /// </summary>
        public DateTime TimeStamp { get { return GetColumnValue<DateTime>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public decimal ValueForFormula { get { return GetColumnValue<decimal>(ValueForFormulaEntityColumn); } set { SetColumnValue(ValueForFormulaEntityColumn, value); } }
    }

    public class PriceChangeAudit : PriceChangeAuditDataRow
    {
        protected PriceChangeAudit(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Copies the preview's values verbatim, so this method does no price arithmetic and stores
        /// ResultingFieldValue exactly as the preview holds it. If preview is null, the first copy
        /// throws after CreateEntity has already run but before AddEntity, so nothing is added or
        /// logged.
        /// </summary>
        public static PriceChangeAudit Create(PersistenceManager pm, PriceChangeAuditPreview preview, ILoggingService logger, string loggingLevel)
        {
            // The entity is fully populated before AddEntity, so it enters the persistence manager
            // with every audit value already set.
            PriceChangeAudit entity = pm.CreateEntity<PriceChangeAudit>();
            entity.CompanyCode = preview.CompanyCode;
            entity.ProductId = preview.ProductId;
            entity.ChangedBy = preview.ChangedBy;
            entity.ModifiedField = preview.ModifiedField;
            entity.FieldModifier = preview.FieldModifier;
            entity.ModifierFieldValue = preview.ModifierFieldValue;
            entity.PercentUsed = preview.PercentUsed;
            entity.ValueForFormula = preview.ValueForFormula;
            entity.Operator = preview.Operator;
            entity.ResultingFieldValue = preview.ResultingFieldValue;
            entity.Rounded = preview.Rounded;
            entity.RoundedToValue = preview.RoundedToValue;
            entity.RoundingDirection = preview.RoundingDirection;
            // Uses the local clock (DateTime.Now) at the moment of creation, because the preview
            // carries no time of its own into this row.
            entity.TimeStamp = DateTime.Now;
            pm.AddEntity(entity);
            // Logging runs only after AddEntity returns, so if adding throws, no creation is
            // logged; loggingLevel is passed straight through to ModelLog.Created.
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
