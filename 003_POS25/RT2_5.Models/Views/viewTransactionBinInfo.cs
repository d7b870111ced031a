/*
 * Typed access to rows of viewTransactionBinInfo, which attach a BinInfo string to a product
 * within a transaction. It follows the same pattern as the other views: EntityColumns keyed on the
 * concrete type, with properties that read and write through them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class viewTransactionBinInfoDataRow : Entity
    {
        public static readonly EntityColumn BinInfoEntityColumn = new EntityColumn(typeof(viewTransactionBinInfo), "BinInfo", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransactionBinInfo), "ProductId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionBinInfo), "TransactionId", typeof(long));

        protected viewTransactionBinInfoDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// BinInfo is a plain string. This class neither parses it nor checks its format.
        /// </summary>
        public string BinInfo { get { return GetColumnValue<string>(BinInfoEntityColumn); } set { SetColumnValue(BinInfoEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        /// <summary>
        /// A row is identified by the pair of TransactionId and ProductId; neither one alone tells
        /// rows apart.
        /// </summary>
        public long TransactionId { get { return GetColumnValue<long>(TransactionIdEntityColumn); } set { SetColumnValue(TransactionIdEntityColumn, value); } }
    }

    public class viewTransactionBinInfo : viewTransactionBinInfoDataRow
    {
        protected viewTransactionBinInfo(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
