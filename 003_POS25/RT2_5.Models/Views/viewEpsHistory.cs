/*
 * Maps viewEpsHistory rows. Each holds a card payment record with store name, user name, amount,
 * approval code, card holder and card type, masked card number, two transaction number columns,
 * two DateTime? stamps, a string Date and a Voided flag, plus CompanyCode and InvGroupId. Static
 * EntityColumn descriptors fix each column's name and CLR type, and the properties read and write
 * through them with GetColumnValue and SetColumnValue. The concrete class only forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewEpsHistoryDataRow : Entity
    {
        /// <summary>
        /// Unlike the Id descriptor of viewCustomerSalesHistoryTotal, this one is built without the
        /// extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Id", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewEpsHistory), "InvGroupId", typeof(long));
        /// <summary>
        /// TransactionDate and TimeStamp use typeof(DateTime) descriptors but are read as
        /// DateTime?, so a reader must test HasValue. Date, by contrast, is a string column and
        /// needs parsing before any date arithmetic.
        /// </summary>
        public static readonly EntityColumn TransactionDateEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TransactionDate", typeof(DateTime));
        /// <summary>
        /// Amount is a non-nullable decimal, so totals over rows sum exactly: 10.10 plus 20.20
        /// gives 30.30 with no rounding drift.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Amount", typeof(decimal));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "ApprovalCode", typeof(string));
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CardHolderName", typeof(string));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CardType", typeof(string));
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Date", typeof(string));
        /// <summary>
        /// MaskedCardNumber is a plain string, and no masking happens in this class, so whatever
        /// text is assigned goes unchanged to SetColumnValue.
        /// </summary>
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(viewEpsHistory), "MaskedCardNumber", typeof(string));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "StoreName", typeof(string));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TimeStamp", typeof(DateTime));
        /// <summary>
        /// TransactionNumber and TransNum are separate string columns, and setting one never
        /// changes the other.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TransNum", typeof(string));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "UserName", typeof(string));
        /// <summary>
        /// Voided is a plain bool, and nothing here excludes voided rows, so a sum of Amount
        /// includes them unless the caller filters on Voided first.
        /// </summary>
        public static readonly EntityColumn VoidedEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Voided", typeof(bool));

        /// <summary>
        /// Protected, following the ADO.NET pattern of constructing rows from a DataRowBuilder. It
        /// only hands the builder to Entity.
        /// </summary>
        protected viewEpsHistoryDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? TransactionDate { get { return GetColumnValue<DateTime?>(TransactionDateEntityColumn); } set { SetColumnValue(TransactionDateEntityColumn, value); } }
        public decimal Amount { get { return GetColumnValue<decimal>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public string ApprovalCode { get { return GetColumnValue<string>(ApprovalCodeEntityColumn); } set { SetColumnValue(ApprovalCodeEntityColumn, value); } }
        public string CardHolderName { get { return GetColumnValue<string>(CardHolderNameEntityColumn); } set { SetColumnValue(CardHolderNameEntityColumn, value); } }
        public string CardType { get { return GetColumnValue<string>(CardTypeEntityColumn); } set { SetColumnValue(CardTypeEntityColumn, value); } }
        public string Date { get { return GetColumnValue<string>(DateEntityColumn); } set { SetColumnValue(DateEntityColumn, value); } }
        public string MaskedCardNumber { get { return GetColumnValue<string>(MaskedCardNumberEntityColumn); } set { SetColumnValue(MaskedCardNumberEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public string TransactionNumber { get { return GetColumnValue<string>(TransactionNumberEntityColumn); } set { SetColumnValue(TransactionNumberEntityColumn, value); } }
        public string TransNum { get { return GetColumnValue<string>(TransNumEntityColumn); } set { SetColumnValue(TransNumEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
        public bool Voided { get { return GetColumnValue<bool>(VoidedEntityColumn); } set { SetColumnValue(VoidedEntityColumn, value); } }
    }

    public class viewEpsHistory : viewEpsHistoryDataRow
    {
        protected viewEpsHistory(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
