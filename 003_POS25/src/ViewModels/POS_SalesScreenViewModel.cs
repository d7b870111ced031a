/*
 * Keeps the point-of-sale cart's totals in step with its items and loads held transactions back
 * into the cart. RecalculateTotals derives every total from CartItems and the transaction's
 * receipt tenders, and Reset clears the screen state before calling it, so the totals drop to
 * zero. RecoverHeldTransaction fetches the detail rows, products, store quantities and, when
 * enabled, spiffs and commissions, then builds one cart item for each detail whose product is
 * found. Shared state lives on the base view model and on the GlobalPM singleton, which supplies
 * the persistence manager, query strategy and feature flags.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using RT2_5.Models.Utilities;
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EntityServices.Services;
using EntityServices.ViewModels;
using EntityServices.Utilities;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Menu;
using RT2_5.Models.Interfaces;
using RT2_5.Models;

namespace POS2_5.ViewModels
{
    public class POS_SalesScreenViewModel : SalesScreenBaseViewModel
    {
        private bool _isCustomerCompanyMode;
        private long? _customerCompanyId;
        private bool _isCompanyRepresentative;

        public POS_SalesScreenViewModel(ILoggingService logger, string loggingLevel) : base(logger, loggingLevel) { }

        /// <summary>
        /// Any exception is caught and logged, so a failure part way through keeps the totals
        /// assigned before it and leaves the rest at their old values; a null CartItems returns at
        /// once and changes nothing.
        /// </summary>
        public void RecalculateTotals()
        {
            try
            {
                if (CartItems == null) return;

                decimal totalDiscount = 0m;
                decimal extTax = 0m;
				// PriceExt is summed as is, while tax and discount are per-unit values multiplied
				// by quantity here; an item with Tax 0.25 and Quantity 4 adds 1.00 of tax. A
				// return row carries its tax negative already, so its units count as they are.
				var subt = CartItems.Sum(i => i.PriceExt);
                extTax = CartItems.Sum(i => i.Tax * Math.Abs(i.Quantity));
                totalDiscount = CartItems.Sum(i => i.DiscountAmount * i.Quantity);
                
                // Only SubTotal, CartItemsTax and Total are rounded to two places, and Total adds
                // the already rounded figures, e.g. 10.004 and 0.826 become 10.00 and 0.83 for a
                // Total of 10.83.
                SubTotal = Math.Round(subt, 2);
                // This figure multiplies the list Price by quantity and is left unrounded.
                SubtotalBeforeDiscounts = CartItems.Sum(i => i.Price * i.Quantity);
                CartItemsTax = Math.Round(extTax, 2);
                TotalTax = CartItemsTax;

                Total = Math.Round((SubTotal + TotalTax), 2);
                // The discount sum is negated, so TotalDiscounts is negative, e.g. 0.50 per unit
                // on 3 units gives -1.50; it goes through DecimalTools.Truncate at two places
                // rather than Math.Round.
                TotalDiscounts = RT2_5.Models.Utilities.DecimalTools.Truncate((0m - totalDiscount), 2);
                // Deposits and the cash advantage total fall back to 0 when there is no
                // transaction or it has no tenders.
                TotalDeposits = Transaction?.ReceiptTenders?.Sum(i => i.Amount) ?? 0;
                CashAdvantageAmount = Transaction?.ReceiptTenders?.Sum(i => i.CashAdvantageAmt) ?? 0;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, GlobalPM.Instance.ExCoreInfo, true, "RecalculateTotals");
            }
        }

        /// <summary>
        /// Returns the screen to a new Sales transaction with type id 1; CartItems,
        /// CouponsAppliedList and ReturnTransactions must already exist, since they are cleared,
        /// not replaced.
        /// </summary>
        internal void Reset()
        {
            SelectedCustomer = null;
            SelectedSearchItem = null;
            Transaction = null;
            TransactionCreated = false;
            TransactionType = "Sales";
            TransactionTypeId = 1L;
            CartItems.Clear();
            CouponsAppliedList.Clear();
            ShowProcessPromos = true;
            OutOfStateTaxExemption = false;
            AddSequenceNum = 0;
            ReturnTransactions.Clear();
            // Totals are recalculated only after the cart and transaction are cleared, so they
            // come out zero before the lookups are saved.
            RecalculateTotals();
            GlobalPM.Instance.SaveChanges(SaveStrategy.SalesScreenLookupsAndInvGroup);
        }

        /// <summary>
        /// Loads the held transaction's detail rows by its id and passes them to the overload that
        /// rebuilds the cart.
        /// </summary>
        internal void RecoverHeldTransaction(Transaction transaction)
        {
            var tdeets = EntityTools.GetTransactionDetailsTransactionById(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), transaction.Id, Logger, GlobalPM.Instance.ExCoreInfo);
            RecoverHeldTransaction(transaction, tdeets);
        }

        /// <summary>
        /// Restores the header fields, then rebuilds CartItems from transactionDetails; only the
        /// tax totals are set and RecalculateTotals is not called, so the other totals keep their
        /// earlier values here.
        /// </summary>
        internal void RecoverHeldTransaction(Transaction transaction, EntityList<TransactionDetail> transactionDetails)
        {
            AddSequenceNum = 0;
            Transaction = transaction;
            OutOfStateTaxExemption = transaction.OutOfStateTaxExempt;
            SelectedCustomer = transaction.Customer;
            TransactionNumber = transaction.TransactionNumber;
            TransactionType = transaction.TransactionType.Display;
            TransactionTypeId = transaction.TransactionTypeId;
            TransactionCreated = true;

            // Tax is the plain sum over the transaction's own TransactionDetails navigation, not
            // over the passed list, and is not multiplied by quantity as in RecalculateTotals.
            CartItemsTax = transaction.TransactionDetails?.Sum(i => i.Tax) ?? 0;
            TotalTax = CartItemsTax;
            CartItems.Clear();

            var globalPM = GlobalPM.Instance;
            // Distinct product ids let products and store quantities be fetched in one query each
            // rather than one per detail row.
            var productIds = transactionDetails?.Select(i => i.ProductId).Distinct().ToList();
            var viewProducts = EntityTools.GetViewProductsByIds(GlobalPM.Instance.PersistenceManager, productIds, GlobalPM.Instance.GetQueryStrategy(), EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
            var viewInvStore = EntityTools.GetViewInvStoreQtyByProductIds(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), productIds, GlobalPM.Instance.InvGroupId, EntityServices.Services.LoggingService.Instance, LoggingLevel);

            // Both lists stay empty when their feature flag is off; when it is on, each is read in
            // a single query that reaches the rows through their TransactionDetail by transaction
            // id, and the rows are split per detail in the loop below.
            var transactionDetailSpiffs = new EntityList<TransactionDetailSpiff>();
            var transactionCommissions = new EntityList<TransactionCommission>();
            if (GlobalPM.Instance.EnableSpiffs)
            {
                using (var spiffService = new TransactionDetailSpiffService())
                {
                    var spiffQuery = new RdbQuery(typeof(TransactionDetailSpiff));
                    RdbSubquery spiffSubquery = spiffQuery.AddSubquery(EntityRelations.TransactionDetail_TransactionDetailSpiff);
                    spiffSubquery.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transaction.Id);
                    transactionDetailSpiffs.AddRange(spiffService.ToEntityList(globalPM.PersistenceManager, EntityServices.Services.LoggingService.Instance, spiffQuery, globalPM.GetQueryStrategy(), globalPM.ExCoreInfo.LoggingLevel));
                }
            }
            if (GlobalPM.Instance.EnableCommissions)
            {
                using (var commissionService = new TransactionCommissionService())
                {
                    var commissionQuery = new RdbQuery(typeof(TransactionCommission));
                    RdbSubquery commissionSubquery = commissionQuery.AddSubquery(EntityRelations.TransactionDetail_TransactionCommission);
                    commissionSubquery.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transaction.Id);
                    transactionCommissions.AddRange(commissionService.ToEntityList(globalPM.PersistenceManager, EntityServices.Services.LoggingService.Instance, commissionQuery, globalPM.GetQueryStrategy(), globalPM.ExCoreInfo.LoggingLevel));
                }
            }

            // A null transactionDetails makes the loop run zero times and leaves the cart empty.
            foreach (var item in transactionDetails?.ToList() ?? Enumerable.Empty<TransactionDetail>().ToList())
            {
                var commissions = new List<TransactionCommission>();
                if (GlobalPM.Instance.EnableCommissions)
                    commissions = transactionCommissions?.Where(i => i.TransactionDetailId.Equals(item.Id))?.ToList();

                var spiffs = new List<TransactionDetailSpiff>();
                if (GlobalPM.Instance.EnableSpiffs)
                    spiffs = transactionDetailSpiffs?.Where(i => i.TransactionDetailId.Equals(item.Id))?.ToList();
                var taxCatg = GetTaxCatg(item.Product?.Category?.CategoryCode);
                
                // A detail whose product is absent from viewProducts, or is a null entity, is
                // skipped and never reaches the cart; a missing store quantity row leaves iInv
                // null, and it is passed on as is.
                var iProd = viewProducts.FirstOrDefault(i => i.Id.Equals(item.ProductId));
                var iInv = viewInvStore.FirstOrDefault(i => i.ProductId.Equals(item.ProductId));

                if (iProd != null && !iProd.IsNullEntity)
                {
                    // AddSequenceNum advances only for items actually added, so three added items
                    // get 0, 1 and 2 even when a skipped detail lies between them.
                    var cartItem = new CartItemViewModel(AddSequenceNum++, OutOfStateTaxExemption, item, iProd, iInv, commissions, spiffs, EntityServices.Services.LoggingService.Instance, GlobalPM.Instance.CompanyInfo, taxCatg, DefaultPriceLevels, GetPriceLevelForProduct(iProd.Id), transaction.Customer, false);

                    // A non-blank stored serial text is replaced by the serial number looked up
                    // for that product.
                    if (!string.IsNullOrWhiteSpace(item.SerialNumber))
                    {
                        cartItem.SerialNumber = EntityServices.Utilities.EntityTools.GetSerialNumber(globalPM.PersistenceManager, globalPM.GetQueryStrategy(), item.SerialNumber, item.ProductId, EntityServices.Services.LoggingService.Instance, globalPM.ExCoreInfo);
                    }

                    CartItems.Add(cartItem);
                }
            }
        }

        /// <summary>
        /// Gives every field of the pivot grid the same sort mode, chosen by the workstation's
        /// SalesScreenCustomSort flag; errors are logged, not rethrown.
        /// </summary>
        private void SetSortMethodology( PivotGridControl pivotCartItems)
        {
            try
            {
                PivotGridFieldCollection fields = pivotCartItems.Fields;
                bool custom = GlobalPM.Instance.Workstation.SalesScreenCustomSort;
                foreach (PivotGridField field in fields)
                {
                    field.SortMode = (custom) ? PivotSortMode.Default : PivotSortMode.Custom;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        private void ConfirmTaxRate()
        {
            try
            {
                //this will check the location's "tax rate link"
                //if none is linked, it will assign one
                //this removes dependency on client to get stuck on
                //"Error: Tax Rate not defined" message
                if (GlobalPM.Instance.CurrentLocationTaxRate == null || GlobalPM.Instance.CurrentLocationTaxRate.IsNullEntity)
                {
                    //search for tax rate of location
                    //based on state and zip
                    long companyCode = GlobalPM.Instance.CompanyCode;
                    // Company code, inventory group state and zip must all match, and the result
                    // is stored on GlobalPM for later reads; an exception is logged and leaves the
                    // rate unchanged.
                    RdbQuery taxRatesByDefaultRateQry = new RdbQuery(typeof(TaxRate));
                    taxRatesByDefaultRateQry.AddClause(TaxRateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    taxRatesByDefaultRateQry.AddClause(TaxRateDataRow.StateEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroup.State);
                    taxRatesByDefaultRateQry.AddClause(TaxRateDataRow.ZipCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroup.Zip);
                    GlobalPM.Instance.CurrentLocationTaxRate = GlobalPM.Instance.PersistenceManager.GetEntity<TaxRate>(taxRatesByDefaultRateQry, GlobalPM.Instance.GetQueryStrategy());
                }
                //else do nothing, this check is designed for a specific edge condition
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
        }
    }
}
