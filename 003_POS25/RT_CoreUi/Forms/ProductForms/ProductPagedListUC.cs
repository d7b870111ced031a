/*
 * A paged grid of the company's products, filtered by one search text and ordered by SKU and then
 * by SKU extension. The paging base calls LoadRows to build the rows. It uses the double-click
 * message and payload to tell the host to take the current product. SetSortMode sets whether each
 * key sorts naturally, and SetAndApplyFilters sets the search text and reapplies; the sort flags
 * are read at the next load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid;
using EntityServices.Models;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Controls;
using RT_CoreUi.Enums;

namespace RT_CoreUi.Forms.ProductForms
{
    /// <summary>
    /// The company's products a page at a time, found by SKU, extension or description. Cost
    /// columns show only to employees who may see cost. A double-click asks the host to take the
    /// current product.
    /// </summary>
    public class ProductPagedListUC : PagedListBase<ProductViewModel>
    {
        private readonly PersistenceManager _pm;
        private readonly QueryStrategy _queryStrategy;
        private ProductsFilterProperties _filters = new ProductsFilterProperties();
        private bool _naturalSortSku;
        private bool _naturalSortSkuExt;

        public ProductPagedListUC(PersistenceManager pm, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo,
            CompanyLabel companyLabel, bool canUpdateAverageCost, bool canSeeCost)
            : base("Sku|SKU", "SkuExtended|SKU Ext", "Description|Description", "Price|Price|C", "AverageCost|Avg Cost|C")
        {
            _pm = pm;
            _queryStrategy = queryStrategy;
            // The average cost column is hidden from employees who may not see cost.
            Grid.Columns["AverageCost"].Visible = canSeeCost;
        }

        protected override RT_CoreMessageEnum DoubleClickMessage
        {
            get { return RT_CoreMessageEnum.POSScreenChange; }
        }

        protected override string DoubleClickPayload
        {
            get { return "Select Current Product"; }
        }

        /// <summary>A Custom sort mode sorts the column naturally (A2 before A10).</summary>
        public void SetSortMode(ColumnSortMode sku, ColumnSortMode skuExtended)
        {
            // Only Custom turns natural sorting on; any other mode sorts by plain string order.
            // The new mode applies at the next load.
            _naturalSortSku = sku == ColumnSortMode.Custom;
            _naturalSortSkuExt = skuExtended == ColumnSortMode.Custom;
        }

        public void SetAndApplyFilters(ProductsFilterProperties filters)
        {
            // A null filter resets to a fresh one; only its SKU is used, as the search text.
            _filters = filters ?? new ProductsFilterProperties();
            SearchText = _filters.Sku;
            ApplyFilters();
        }

        public ProductViewModel GetSelected()
        {
            return SelectedRow;
        }

        public List<ProductViewModel> GetVisibleVms()
        {
            return VisibleRows;
        }

        public void UpdateProductInGrid(ProductViewModel product)
        {
            ReplaceRow(p => p.ProductId == product.ProductId, product);
        }

        protected override IEnumerable<ProductViewModel> LoadRows()
        {
            var search = SearchText;
            // An empty search keeps every product. Otherwise a product matches on an exact SKU or
            // extension, ignoring case, or on a description that contains the text.
            var products = _pm.GetEntities<Product>(_queryStrategy)
                .Where(p => search.Length == 0
                    || string.Equals(p.Sku, search, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(p.SkuExtended, search, StringComparison.OrdinalIgnoreCase)
                    || (p.Description ?? string.Empty).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
            var ordered = _naturalSortSku ? products.OrderBy(p => NaturalKey(p.Sku)) : products.OrderBy(p => p.Sku);
            ordered = _naturalSortSkuExt ? ordered.ThenBy(p => NaturalKey(p.SkuExtended)) : ordered.ThenBy(p => p.SkuExtended);
            // The query is returned unevaluated, so products are read and wrapped only when the
            // base enumerates it.
            return ordered.Select(p => new ProductViewModel(p));
        }

        private static string NaturalKey(string value)
        {
            // Each run of digits is left-padded to 12 places, so A2 becomes A000000000002 and A10
            // becomes A000000000010, which sorts A2 first. Runs longer than 12 digits are kept
            // whole.
            return Regex.Replace(value ?? string.Empty, @"\d+", m => m.Value.PadLeft(12, '0'));
        }
    }
}
