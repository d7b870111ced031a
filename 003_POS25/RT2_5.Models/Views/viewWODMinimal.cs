/*
 * Gives typed access to a flattened work-order view whose rows join work-order columns (id,
 * number, status, start and due dates, notes, customer name, company, email and phone) with one
 * detail line's product, pricing, quantity, technician and line-item customer columns. Each column
 * has a static EntityColumn on the abstract base bound to viewWODMinimal, and each property reads
 * or writes it through GetColumnValue or SetColumnValue. A renamed view column therefore needs
 * both the descriptor string and the property updated, and the concrete class contributes only a
 * protected constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewWODMinimalDataRow : Entity
    {
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Color", typeof(string));
        /// <summary>
        /// CustomerCode and LineItemCustomerCode are both long codes; the row carries two sets of
        /// customer details side by side, WO-prefixed and LineItem-prefixed, and nothing here
        /// requires them to match.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewWODMinimal), "CustomerCode", typeof(long));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Department", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Description", typeof(string));
        /// <summary>
        /// DiscountAmount, Price, UnitPrice and Quantity are all decimal, but only Price and
        /// Quantity are exposed as nullable; arithmetic across them needs null handling, e.g.
        /// UnitPrice 12.00 times (Quantity ?? 0) gives 0.00 when Quantity is null.
        /// </summary>
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(viewWODMinimal), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn LineItemCustomerEntityColumn = new EntityColumn(typeof(viewWODMinimal), "LineItemCustomer", typeof(string));
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewWODMinimal), "LineItemCustomerCode", typeof(long));
        /// <summary>
        /// LineItem email and phone are plain strings; this class applies no format check to them.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerEmailEntityColumn = new EntityColumn(typeof(viewWODMinimal), "LineItemCustomerEmail", typeof(string));
        public static readonly EntityColumn LineItemCustomerPhoneEntityColumn = new EntityColumn(typeof(viewWODMinimal), "LineItemCustomerPhone", typeof(string));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Notes", typeof(string));
        /// <summary>
        /// Registered as decimal but read as decimal?; nothing here computes Price from UnitPrice,
        /// Quantity or DiscountAmount, so a stored Price can differ from UnitPrice * Quantity -
        /// DiscountAmount, and any such total must be calculated by the caller.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Price", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewWODMinimal), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Quantity", typeof(decimal));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewWODMinimal), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewWODMinimal), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewWODMinimal), "SkuExtended", typeof(string));
        public static readonly EntityColumn TechnicianEntityColumn = new EntityColumn(typeof(viewWODMinimal), "Technician", typeof(string));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewWODMinimal), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn WOCustomerCompanyEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WOCustomerCompany", typeof(string));
        public static readonly EntityColumn WOCustomerEmailEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WOCustomerEmail", typeof(string));
        public static readonly EntityColumn WOCustomerNameEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WOCustomerName", typeof(string));
        public static readonly EntityColumn WOCustomerPhoneEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WOCustomerPhone", typeof(string));
        /// <summary>
        /// These four dates are non-nullable DateTime, unlike the nullable dates in the other
        /// views, so the properties cannot represent a missing date.
        /// </summary>
        public static readonly EntityColumn WODCreateDateEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WODCreateDate", typeof(DateTime));
        public static readonly EntityColumn WODModifyDateEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WODModifyDate", typeof(DateTime));
        /// <summary>
        /// WODStatus and WorkOrderStatus are separate strings, so the two status columns can differ
        /// on the same row; neither is derived from the other.
        /// </summary>
        public static readonly EntityColumn WODStatusEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WODStatus", typeof(string));
        public static readonly EntityColumn WODueDateEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WODueDate", typeof(DateTime));
        /// <summary>
        /// WONotes and Notes are separate columns; writing one leaves the other unchanged.
        /// </summary>
        public static readonly EntityColumn WONotesEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WONotes", typeof(string));
        /// <summary>
        /// WorkOrderId is the long key and WorkOrderNum a string, so filtering by number compares
        /// text and "007" and "7" are distinct values.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WorkOrderNum", typeof(string));
        public static readonly EntityColumn WorkOrderStatusEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WorkOrderStatus", typeof(string));
        public static readonly EntityColumn WOStartDateEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WOStartDate", typeof(DateTime));

        /// <summary>
        /// Protected and only forwards the builder to the Entity base, so rows are created by the
        /// data layer's row-building path and outside code cannot call new.
        /// </summary>
        protected viewWODMinimalDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// All properties are pass-throughs to the Entity base with no validation in this class, so
        /// a string setter accepts null as readily as any text.
        /// </summary>
        public string Color { get { return GetColumnValue<string>(ColorEntityColumn); } set { SetColumnValue(ColorEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public string Department { get { return GetColumnValue<string>(DepartmentEntityColumn); } set { SetColumnValue(DepartmentEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public decimal DiscountAmount { get { return GetColumnValue<decimal>(DiscountAmountEntityColumn); } set { SetColumnValue(DiscountAmountEntityColumn, value); } }
        public string LineItemCustomer { get { return GetColumnValue<string>(LineItemCustomerEntityColumn); } set { SetColumnValue(LineItemCustomerEntityColumn, value); } }
        public long LineItemCustomerCode { get { return GetColumnValue<long>(LineItemCustomerCodeEntityColumn); } set { SetColumnValue(LineItemCustomerCodeEntityColumn, value); } }
        public string LineItemCustomerEmail { get { return GetColumnValue<string>(LineItemCustomerEmailEntityColumn); } set { SetColumnValue(LineItemCustomerEmailEntityColumn, value); } }
        public string LineItemCustomerPhone { get { return GetColumnValue<string>(LineItemCustomerPhoneEntityColumn); } set { SetColumnValue(LineItemCustomerPhoneEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal? Price { get { return GetColumnValue<decimal?>(PriceEntityColumn); } set { SetColumnValue(PriceEntityColumn, value); } }
        public string PrimaryVendor { get { return GetColumnValue<string>(PrimaryVendorEntityColumn); } set { SetColumnValue(PrimaryVendorEntityColumn, value); } }
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string Size1 { get { return GetColumnValue<string>(Size1EntityColumn); } set { SetColumnValue(Size1EntityColumn, value); } }
        public string Size2 { get { return GetColumnValue<string>(Size2EntityColumn); } set { SetColumnValue(Size2EntityColumn, value); } }
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string SkuExtended { get { return GetColumnValue<string>(SkuExtendedEntityColumn); } set { SetColumnValue(SkuExtendedEntityColumn, value); } }
        public string Technician { get { return GetColumnValue<string>(TechnicianEntityColumn); } set { SetColumnValue(TechnicianEntityColumn, value); } }
        public decimal UnitPrice { get { return GetColumnValue<decimal>(UnitPriceEntityColumn); } set { SetColumnValue(UnitPriceEntityColumn, value); } }
        public string WOCustomerCompany { get { return GetColumnValue<string>(WOCustomerCompanyEntityColumn); } set { SetColumnValue(WOCustomerCompanyEntityColumn, value); } }
        public string WOCustomerEmail { get { return GetColumnValue<string>(WOCustomerEmailEntityColumn); } set { SetColumnValue(WOCustomerEmailEntityColumn, value); } }
        public string WOCustomerName { get { return GetColumnValue<string>(WOCustomerNameEntityColumn); } set { SetColumnValue(WOCustomerNameEntityColumn, value); } }
        public string WOCustomerPhone { get { return GetColumnValue<string>(WOCustomerPhoneEntityColumn); } set { SetColumnValue(WOCustomerPhoneEntityColumn, value); } }
        public DateTime WODCreateDate { get { return GetColumnValue<DateTime>(WODCreateDateEntityColumn); } set { SetColumnValue(WODCreateDateEntityColumn, value); } }
        public DateTime WODModifyDate { get { return GetColumnValue<DateTime>(WODModifyDateEntityColumn); } set { SetColumnValue(WODModifyDateEntityColumn, value); } }
        public string WODStatus { get { return GetColumnValue<string>(WODStatusEntityColumn); } set { SetColumnValue(WODStatusEntityColumn, value); } }
        public DateTime WODueDate { get { return GetColumnValue<DateTime>(WODueDateEntityColumn); } set { SetColumnValue(WODueDateEntityColumn, value); } }
        public string WONotes { get { return GetColumnValue<string>(WONotesEntityColumn); } set { SetColumnValue(WONotesEntityColumn, value); } }
        public long WorkOrderId { get { return GetColumnValue<long>(WorkOrderIdEntityColumn); } set { SetColumnValue(WorkOrderIdEntityColumn, value); } }
        public string WorkOrderNum { get { return GetColumnValue<string>(WorkOrderNumEntityColumn); } set { SetColumnValue(WorkOrderNumEntityColumn, value); } }
        public string WorkOrderStatus { get { return GetColumnValue<string>(WorkOrderStatusEntityColumn); } set { SetColumnValue(WorkOrderStatusEntityColumn, value); } }
        public DateTime WOStartDate { get { return GetColumnValue<DateTime>(WOStartDateEntityColumn); } set { SetColumnValue(WOStartDateEntityColumn, value); } }
    }

    /// <summary>
    /// Adds no members; the descriptors above name this type, not the abstract base, as their
    /// owner.
    /// </summary>
    public class viewWODMinimal : viewWODMinimalDataRow
    {
        protected viewWODMinimal(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
