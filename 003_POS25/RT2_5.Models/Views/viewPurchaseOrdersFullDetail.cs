/*
 * Typed entity for a row of viewPurchaseOrdersFullDetail, the widest of these view rows, with
 * twenty-nine column descriptors prefixed PO, POD and Product, plus CompanyCode and DropShipped.
 * Each column has a static EntityColumn naming the concrete type, the view column name and its CLR
 * type. Each property reads through GetColumnValue and writes through SetColumnValue, so every
 * value lives in the row and the class holds no fields. The abstract base carries all descriptors
 * and accessors. The concrete subclass only passes along the DataRowBuilder supplied when a row is
 * materialized.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewPurchaseOrdersFullDetailDataRow : Entity
    {
        /// <summary>
        /// These descriptors are static readonly, built once when the type initializes and shared
        /// by every row. The quoted name must match the view's column exactly, because the property
        /// name plays no part in the lookup.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// DropShipped is a plain bool, so its property can only return true or false.
        /// </summary>
        public static readonly EntityColumn DropShippedEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "DropShipped", typeof(bool));
        public static readonly EntityColumn POBillToInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POBillToInvGroupId", typeof(long));
        public static readonly EntityColumn POCreatingInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POCreatingInvGroupId", typeof(long));
        /// <summary>
        /// The creating group id, destination group id and creating workstation id are separate
        /// long columns, and setting one does not touch the others.
        /// </summary>
        public static readonly EntityColumn POCreatingWorkstationIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POCreatingWorkstationId", typeof(long));
        public static readonly EntityColumn PODestInvGroupIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODestInvGroupId", typeof(long));
        /// <summary>
        /// PODId and POId are read from separate columns, so each row carries both values side by
        /// side.
        /// </summary>
        public static readonly EntityColumn PODIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODId", typeof(long));
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POId", typeof(long));
        /// <summary>
        /// POLockedBy is declared as long here, but its property below is long?, so a row may
        /// report no value for it.
        /// </summary>
        public static readonly EntityColumn POLockedByEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POLockedBy", typeof(long));
        public static readonly EntityColumn POLockingWorkstationIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POLockingWorkstationId", typeof(long));
        public static readonly EntityColumn POOrderStatusIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POOrderStatusId", typeof(long));
        /// <summary>
        /// The POD-prefixed columns that follow mix strings, decimals and a long id. Their
        /// quantities and cost are decimal rather than integer.
        /// </summary>
        public static readonly EntityColumn PODDescriptionEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODDescription", typeof(string));
        /// <summary>
        /// PODOrderQuantity is decimal, so fractional amounts such as 1.5 are kept exactly.
        /// </summary>
        public static readonly EntityColumn PODOrderQuantityEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODOrderQuantity", typeof(decimal));
        public static readonly EntityColumn PODProductVendorIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODProductVendorId", typeof(long));
        public static readonly EntityColumn PODQuantityReceivedEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODQuantityReceived", typeof(decimal));
        /// <summary>
        /// Because PODUnitCost is decimal, multiplying a quantity of 12 by a cost of 2.50 yields
        /// exactly 30.00, with no binary rounding.
        /// </summary>
        public static readonly EntityColumn PODUnitCostEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODUnitCost", typeof(decimal));
        public static readonly EntityColumn PODVendorItemNumEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PODVendorItemNum", typeof(string));
        public static readonly EntityColumn ProductColorEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductColor", typeof(string));
        /// <summary>
        /// ProductEnableSN and ProductEnforceSN are independent bool columns, and this class does
        /// not tie one to the other.
        /// </summary>
        public static readonly EntityColumn ProductEnableSNEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductEnableSN", typeof(bool));
        public static readonly EntityColumn ProductEnforceSNEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductEnforceSN", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn ProductIsUOMEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductIsUOM", typeof(bool));
        /// <summary>
        /// ProductPrice is decimal, like PODUnitCost, so the two can be compared or combined
        /// without conversion.
        /// </summary>
        public static readonly EntityColumn ProductPriceEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductPrice", typeof(decimal));
        /// <summary>
        /// ProductSize1 and ProductSize2 are two separate string columns that are read and written
        /// independently.
        /// </summary>
        public static readonly EntityColumn ProductSize1EntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductSize1", typeof(string));
        public static readonly EntityColumn ProductSize2EntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductSize2", typeof(string));
        /// <summary>
        /// ProductSku and ProductSkuExtended come from different column names, and no code here
        /// derives one from the other.
        /// </summary>
        public static readonly EntityColumn ProductSkuEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductSku", typeof(string));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductSkuExtended", typeof(string));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PurchaseOrderId", typeof(long));
        /// <summary>
        /// ProductUomBaseProductId is declared as long but surfaced as long?, so callers must
        /// handle a missing value.
        /// </summary>
        public static readonly EntityColumn ProductUomBaseProductIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductUomBaseProductId", typeof(long));

        /// <summary>
        /// The constructor is protected, so outside code cannot create a row with new. The
        /// DataRowBuilder is handed in by the ADO.NET table that creates the row and is passed
        /// straight to Entity.
        /// </summary>
        protected viewPurchaseOrdersFullDetailDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Getters return the row's current value for the column and setters store straight into
        /// the row, so an edit is seen by anything else holding the same entity.
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public bool DropShipped { get { return GetColumnValue<bool>(DropShippedEntityColumn); } set { SetColumnValue(DropShippedEntityColumn, value); } }
        public long POBillToInvGroupId { get { return GetColumnValue<long>(POBillToInvGroupIdEntityColumn); } set { SetColumnValue(POBillToInvGroupIdEntityColumn, value); } }
        public long POCreatingInvGroupId { get { return GetColumnValue<long>(POCreatingInvGroupIdEntityColumn); } set { SetColumnValue(POCreatingInvGroupIdEntityColumn, value); } }
        public long POCreatingWorkstationId { get { return GetColumnValue<long>(POCreatingWorkstationIdEntityColumn); } set { SetColumnValue(POCreatingWorkstationIdEntityColumn, value); } }
        public long PODestInvGroupId { get { return GetColumnValue<long>(PODestInvGroupIdEntityColumn); } set { SetColumnValue(PODestInvGroupIdEntityColumn, value); } }
        public long PODId { get { return GetColumnValue<long>(PODIdEntityColumn); } set { SetColumnValue(PODIdEntityColumn, value); } }
        public long POId { get { return GetColumnValue<long>(POIdEntityColumn); } set { SetColumnValue(POIdEntityColumn, value); } }
        /// <summary>
        /// POLockedBy is a nullable long, so test HasValue before using the value as an id.
        /// </summary>
        public long? POLockedBy { get { return GetColumnValue<long?>(POLockedByEntityColumn); } set { SetColumnValue(POLockedByEntityColumn, value); } }
        /// <summary>
        /// POLockingWorkstationId follows the same nullable pattern as POLockedBy. The two are
        /// separate columns and can differ.
        /// </summary>
        public long? POLockingWorkstationId { get { return GetColumnValue<long?>(POLockingWorkstationIdEntityColumn); } set { SetColumnValue(POLockingWorkstationIdEntityColumn, value); } }
        /// <summary>
        /// POOrderStatusId is a raw long, and this class maps no names or meanings onto it.
        /// </summary>
        public long POOrderStatusId { get { return GetColumnValue<long>(POOrderStatusIdEntityColumn); } set { SetColumnValue(POOrderStatusIdEntityColumn, value); } }
        public string PODDescription { get { return GetColumnValue<string>(PODDescriptionEntityColumn); } set { SetColumnValue(PODDescriptionEntityColumn, value); } }
        /// <summary>
        /// This quantity is decimal: 0.1 added ten times totals exactly 1.0.
        /// </summary>
        public decimal PODOrderQuantity { get { return GetColumnValue<decimal>(PODOrderQuantityEntityColumn); } set { SetColumnValue(PODOrderQuantityEntityColumn, value); } }
        public long PODProductVendorId { get { return GetColumnValue<long>(PODProductVendorIdEntityColumn); } set { SetColumnValue(PODProductVendorIdEntityColumn, value); } }
        /// <summary>
        /// PODQuantityReceived is stored separately from PODOrderQuantity, and nothing here keeps
        /// it at or below the ordered amount.
        /// </summary>
        public decimal PODQuantityReceived { get { return GetColumnValue<decimal>(PODQuantityReceivedEntityColumn); } set { SetColumnValue(PODQuantityReceivedEntityColumn, value); } }
        public decimal PODUnitCost { get { return GetColumnValue<decimal>(PODUnitCostEntityColumn); } set { SetColumnValue(PODUnitCostEntityColumn, value); } }
        public string PODVendorItemNum { get { return GetColumnValue<string>(PODVendorItemNumEntityColumn); } set { SetColumnValue(PODVendorItemNumEntityColumn, value); } }
        public string ProductColor { get { return GetColumnValue<string>(ProductColorEntityColumn); } set { SetColumnValue(ProductColorEntityColumn, value); } }
        public bool ProductEnableSN { get { return GetColumnValue<bool>(ProductEnableSNEntityColumn); } set { SetColumnValue(ProductEnableSNEntityColumn, value); } }
        public bool ProductEnforceSN { get { return GetColumnValue<bool>(ProductEnforceSNEntityColumn); } set { SetColumnValue(ProductEnforceSNEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        /// <summary>
        /// ProductIsUOM is a plain bool while ProductUomBaseProductId is nullable, so the flag and
        /// the id are read independently.
        /// </summary>
        public bool ProductIsUOM { get { return GetColumnValue<bool>(ProductIsUOMEntityColumn); } set { SetColumnValue(ProductIsUOMEntityColumn, value); } }
        public decimal ProductPrice { get { return GetColumnValue<decimal>(ProductPriceEntityColumn); } set { SetColumnValue(ProductPriceEntityColumn, value); } }
        public string ProductSize1 { get { return GetColumnValue<string>(ProductSize1EntityColumn); } set { SetColumnValue(ProductSize1EntityColumn, value); } }
        public string ProductSize2 { get { return GetColumnValue<string>(ProductSize2EntityColumn); } set { SetColumnValue(ProductSize2EntityColumn, value); } }
        public string ProductSku { get { return GetColumnValue<string>(ProductSkuEntityColumn); } set { SetColumnValue(ProductSkuEntityColumn, value); } }
        public string ProductSkuExtended { get { return GetColumnValue<string>(ProductSkuExtendedEntityColumn); } set { SetColumnValue(ProductSkuExtendedEntityColumn, value); } }
        /// <summary>
        /// This property returns long?, so a null must be checked before the id is used in a
        /// lookup.
        /// </summary>
        public long? ProductUomBaseProductId { get { return GetColumnValue<long?>(ProductUomBaseProductIdEntityColumn); } set { SetColumnValue(ProductUomBaseProductIdEntityColumn, value); } }
    }

    /// <summary>
    /// This concrete class is the type named in every descriptor above, so column lookups are keyed
    /// to it rather than to the abstract base.
    /// </summary>
    public class viewPurchaseOrdersFullDetail : viewPurchaseOrdersFullDetailDataRow
    {
        /// <summary>
        /// The constructor adds nothing beyond forwarding the builder, so construction behaves
        /// entirely as Entity's does.
        /// </summary>
        protected viewPurchaseOrdersFullDetail(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
