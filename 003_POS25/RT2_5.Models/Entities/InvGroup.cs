/*
 * Maps one inventory group row: its key and company, a postal address and phone, several display
 * names, and a set of boolean switches for tenders, cash drawer, receipt printing, discount
 * display, tax and transfers. Every value is read and written through a static EntityColumn
 * descriptor on the abstract base, so the properties hold no state of their own. The concrete
 * InvGroup is the type those descriptors name, and the one InvGroupVendor.InvGroup resolves
 * through its InvGroupId column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class InvGroupDataRow : Entity
    {
        /// <summary>
        /// InvGroupId is the column with the trailing true argument. The InvGroupId columns on the
        /// other entities in these files hold values of this same long type, but only
        /// InvGroupVendor declares a GetParent link back to this row.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroup), "InvGroupId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvGroup), "CompanyCode", typeof(long));
        /// <summary>
        /// Address1, Address2, City, State, Zip and Phone are free strings with no format check
        /// here, so whatever is assigned is stored as is.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(InvGroup), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(InvGroup), "Address2", typeof(string));
        /// <summary>
        /// The Allow flags are independent. Nothing in these classes requires at least one to be
        /// true, so a group with all five false can be represented.
        /// </summary>
        public static readonly EntityColumn AllowCashEntityColumn = new EntityColumn(typeof(InvGroup), "AllowCash", typeof(bool));
        public static readonly EntityColumn AllowCheckEntityColumn = new EntityColumn(typeof(InvGroup), "AllowCheck", typeof(bool));
        public static readonly EntityColumn AllowCreditEntityColumn = new EntityColumn(typeof(InvGroup), "AllowCredit", typeof(bool));
        public static readonly EntityColumn AllowGiftCardEntityColumn = new EntityColumn(typeof(InvGroup), "AllowGiftCard", typeof(bool));
        public static readonly EntityColumn AllowStoreCreditEntityColumn = new EntityColumn(typeof(InvGroup), "AllowStoreCredit", typeof(bool));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(InvGroup), "City", typeof(string));
        /// <summary>
        /// ConsolidateReceiptItems, PrintCustAddressOnReceipt and the two Hide discount flags are
        /// stored options only, and no receipt logic in these classes reads them.
        /// </summary>
        public static readonly EntityColumn ConsolidateReceiptItemsEntityColumn = new EntityColumn(typeof(InvGroup), "ConsolidateReceiptItems", typeof(bool));
        /// <summary>
        /// DisplayName, RecDisplayName, InvGroupName and StoreAbvName are four separate strings.
        /// None is derived from another, so editing one leaves the rest unchanged.
        /// </summary>
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), "DisplayName", typeof(string));
        /// <summary>
        /// FullTenderAutoComplete and ProductListQuickSelect are plain booleans with no behavior
        /// attached in this file.
        /// </summary>
        public static readonly EntityColumn FullTenderAutoCompleteEntityColumn = new EntityColumn(typeof(InvGroup), "FullTenderAutoComplete", typeof(bool));
        public static readonly EntityColumn HideLineDiscountEntityColumn = new EntityColumn(typeof(InvGroup), "HideLineDiscount", typeof(bool));
        public static readonly EntityColumn HideTotalDiscountEntityColumn = new EntityColumn(typeof(InvGroup), "HideTotalDiscount", typeof(bool));
        public static readonly EntityColumn InvGroupNameEntityColumn = new EntityColumn(typeof(InvGroup), "InvGroupName", typeof(string));
        /// <summary>
        /// IsLaborTaxable and TaxAfterDiscount are stored switches, and neither is applied to any
        /// amount in this file.
        /// </summary>
        public static readonly EntityColumn IsLaborTaxableEntityColumn = new EntityColumn(typeof(InvGroup), "IsLaborTaxable", typeof(bool));
        /// <summary>
        /// The OpenDrawerFor flags are not tied to the matching Allow flags: OpenDrawerForCredit
        /// may be true while AllowCredit is false, because no check between them exists here.
        /// </summary>
        public static readonly EntityColumn OpenDrawerForCheckEntityColumn = new EntityColumn(typeof(InvGroup), "OpenDrawerForCheck", typeof(bool));
        public static readonly EntityColumn OpenDrawerForCreditEntityColumn = new EntityColumn(typeof(InvGroup), "OpenDrawerForCredit", typeof(bool));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(InvGroup), "Phone", typeof(string));
        public static readonly EntityColumn PrintCustAddressOnReceiptEntityColumn = new EntityColumn(typeof(InvGroup), "PrintCustAddressOnReceipt", typeof(bool));
        public static readonly EntityColumn ProductListQuickSelectEntityColumn = new EntityColumn(typeof(InvGroup), "ProductListQuickSelect", typeof(bool));
        public static readonly EntityColumn RecDisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), "RecDisplayName", typeof(string));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(InvGroup), "State", typeof(string));
        public static readonly EntityColumn StoreAbvNameEntityColumn = new EntityColumn(typeof(InvGroup), "StoreAbvName", typeof(string));
        public static readonly EntityColumn TaxAfterDiscountEntityColumn = new EntityColumn(typeof(InvGroup), "TaxAfterDiscount", typeof(bool));
        /// <summary>
        /// TransferVerifyQty is stored only, and no transfer quantity is compared against it in
        /// these classes.
        /// </summary>
        public static readonly EntityColumn TransferVerifyQtyEntityColumn = new EntityColumn(typeof(InvGroup), "TransferVerifyQty", typeof(bool));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(InvGroup), "Zip", typeof(string));

        /// <summary>
        /// This class sets no defaults, so every property, including the flags, starts from
        /// whatever the framework's row creation supplies.
        /// </summary>
        protected InvGroupDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Each accessor reads through GetColumnValue with the same CLR type its descriptor
        /// declares. Changing a descriptor's type without changing the matching generic argument
        /// would put the two out of step.
        /// </summary>
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Address1 { get { return GetColumnValue<string>(Address1EntityColumn); } set { SetColumnValue(Address1EntityColumn, value); } }
        public string Address2 { get { return GetColumnValue<string>(Address2EntityColumn); } set { SetColumnValue(Address2EntityColumn, value); } }
        public bool AllowCash { get { return GetColumnValue<bool>(AllowCashEntityColumn); } set { SetColumnValue(AllowCashEntityColumn, value); } }
        public bool AllowCheck { get { return GetColumnValue<bool>(AllowCheckEntityColumn); } set { SetColumnValue(AllowCheckEntityColumn, value); } }
        public bool AllowCredit { get { return GetColumnValue<bool>(AllowCreditEntityColumn); } set { SetColumnValue(AllowCreditEntityColumn, value); } }
        public bool AllowGiftCard { get { return GetColumnValue<bool>(AllowGiftCardEntityColumn); } set { SetColumnValue(AllowGiftCardEntityColumn, value); } }
        public bool AllowStoreCredit { get { return GetColumnValue<bool>(AllowStoreCreditEntityColumn); } set { SetColumnValue(AllowStoreCreditEntityColumn, value); } }
        public string City { get { return GetColumnValue<string>(CityEntityColumn); } set { SetColumnValue(CityEntityColumn, value); } }
        public bool ConsolidateReceiptItems { get { return GetColumnValue<bool>(ConsolidateReceiptItemsEntityColumn); } set { SetColumnValue(ConsolidateReceiptItemsEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        public bool FullTenderAutoComplete { get { return GetColumnValue<bool>(FullTenderAutoCompleteEntityColumn); } set { SetColumnValue(FullTenderAutoCompleteEntityColumn, value); } }
        public bool HideLineDiscount { get { return GetColumnValue<bool>(HideLineDiscountEntityColumn); } set { SetColumnValue(HideLineDiscountEntityColumn, value); } }
        public bool HideTotalDiscount { get { return GetColumnValue<bool>(HideTotalDiscountEntityColumn); } set { SetColumnValue(HideTotalDiscountEntityColumn, value); } }
        public string InvGroupName { get { return GetColumnValue<string>(InvGroupNameEntityColumn); } set { SetColumnValue(InvGroupNameEntityColumn, value); } }
        public bool IsLaborTaxable { get { return GetColumnValue<bool>(IsLaborTaxableEntityColumn); } set { SetColumnValue(IsLaborTaxableEntityColumn, value); } }
        public bool OpenDrawerForCheck { get { return GetColumnValue<bool>(OpenDrawerForCheckEntityColumn); } set { SetColumnValue(OpenDrawerForCheckEntityColumn, value); } }
        public bool OpenDrawerForCredit { get { return GetColumnValue<bool>(OpenDrawerForCreditEntityColumn); } set { SetColumnValue(OpenDrawerForCreditEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public bool PrintCustAddressOnReceipt { get { return GetColumnValue<bool>(PrintCustAddressOnReceiptEntityColumn); } set { SetColumnValue(PrintCustAddressOnReceiptEntityColumn, value); } }
        public bool ProductListQuickSelect { get { return GetColumnValue<bool>(ProductListQuickSelectEntityColumn); } set { SetColumnValue(ProductListQuickSelectEntityColumn, value); } }
        public string RecDisplayName { get { return GetColumnValue<string>(RecDisplayNameEntityColumn); } set { SetColumnValue(RecDisplayNameEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        public string StoreAbvName { get { return GetColumnValue<string>(StoreAbvNameEntityColumn); } set { SetColumnValue(StoreAbvNameEntityColumn, value); } }
        public bool TaxAfterDiscount { get { return GetColumnValue<bool>(TaxAfterDiscountEntityColumn); } set { SetColumnValue(TaxAfterDiscountEntityColumn, value); } }
        public bool TransferVerifyQty { get { return GetColumnValue<bool>(TransferVerifyQtyEntityColumn); } set { SetColumnValue(TransferVerifyQtyEntityColumn, value); } }
        public string Zip { get { return GetColumnValue<string>(ZipEntityColumn); } set { SetColumnValue(ZipEntityColumn, value); } }
    }

    public class InvGroup : InvGroupDataRow
    {
        /// <summary>
        /// The constructor is protected and takes a System.Data DataRowBuilder, so InvGroup rows
        /// are produced by the framework's row creation and not by new. Navigation such as
        /// InvGroupVendor.InvGroup hands back these framework-made instances.
        /// </summary>
        protected InvGroup(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
