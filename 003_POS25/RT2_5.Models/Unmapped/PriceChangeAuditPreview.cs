/*
 * Describes a price change before it happens, for PriceChangeAudit.Create. Each step (modifier,
 * operator, result, rounding) is its own settable field, and nothing here computes
 * ResultingFieldValue from the others.
 */
namespace RT2_5.Models.Unmapped
{
    /// <summary>A price change as shown before it is made (field, formula, rounding, result), for PriceChangeAudit.Create.</summary>
    public class PriceChangeAuditPreview
    {
        public long CompanyCode { get; set; }

        public long ProductId { get; set; }

        public long ChangedBy { get; set; }

        public string ModifiedField { get; set; }

        public string FieldModifier { get; set; }

        public decimal ModifierFieldValue { get; set; }

        public bool PercentUsed { get; set; }

        public decimal ValueForFormula { get; set; }

        public string Operator { get; set; }

        public decimal ResultingFieldValue { get; set; }

        public bool Rounded { get; set; }

        /// <summary>
        /// These values stay as set even when Rounded is false.
        /// </summary>
        public decimal RoundedToValue { get; set; }

        public string RoundingDirection { get; set; }
    }
}
