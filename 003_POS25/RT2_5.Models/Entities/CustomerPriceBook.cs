/*
 * Maps a pricing row that carries ProductId, CustomerCode, a fixed CustomerPrice, a
 * PercentOffCatalog and a UsePercentCalc flag. It also offers a factory that builds and registers
 * one. The abstract base declares six column descriptors and pass-through properties. The concrete
 * class adds Create, which asks the PersistenceManager for a new instance, fills five columns from
 * its arguments and then hands the entity to pm with AddEntity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class CustomerPriceBookDataRow : Entity
    {
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "Id", typeof(long), true);
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerPriceEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "CustomerPrice", typeof(decimal));
        public static readonly EntityColumn PercentOffCatalogEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "PercentOffCatalog", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "ProductId", typeof(long));
        /// <summary>
        /// UsePercentCalc sits beside both CustomerPrice and PercentOffCatalog. Create writes all
        /// three whatever the flag's value.
        /// </summary>
        public static readonly EntityColumn UsePercentCalcEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "UsePercentCalc", typeof(bool));

        protected CustomerPriceBookDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public decimal CustomerPrice { get { return GetColumnValue<decimal>(CustomerPriceEntityColumn); } set { SetColumnValue(CustomerPriceEntityColumn, value); } }
        public decimal PercentOffCatalog { get { return GetColumnValue<decimal>(PercentOffCatalogEntityColumn); } set { SetColumnValue(PercentOffCatalogEntityColumn, value); } }
        public long ProductId { get { return GetColumnValue<long>(ProductIdEntityColumn); } set { SetColumnValue(ProductIdEntityColumn, value); } }
        public bool UsePercentCalc { get { return GetColumnValue<bool>(UsePercentCalcEntityColumn); } set { SetColumnValue(UsePercentCalcEntityColumn, value); } }
    }

    public class CustomerPriceBook : CustomerPriceBookDataRow
    {
        protected CustomerPriceBook(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// Steps run in a fixed order: CreateEntity, then the five setters, then AddEntity, so the
        /// entity is fully populated before it is passed to AddEntity. Id is never set here, and no
        /// argument is range-checked. Create(pm, 42, 7, 9.99m, true, 10m) gives ProductId 42,
        /// CustomerCode 7, CustomerPrice 9.99, UsePercentCalc true and PercentOffCatalog 10.
        /// productId and customerCode are both long, so swapping them still compiles.
        /// </summary>
        public static CustomerPriceBook Create(PersistenceManager pm, long productId, long customerCode, decimal customerPrice, bool usePercentCalc, decimal percentOffCatalog)
        {
            CustomerPriceBook entity = pm.CreateEntity<CustomerPriceBook>();
            entity.ProductId = productId;
            entity.CustomerCode = customerCode;
            entity.CustomerPrice = customerPrice;
            entity.UsePercentCalc = usePercentCalc;
            entity.PercentOffCatalog = percentOffCatalog;
            pm.AddEntity(entity);
            return entity;
        }
    }
}
