/*
 * Fills the shared paged grid with the company's customers from the persistence manager, using the
 * query strategy passed in. SetAndApplyFilters installs name, phone, e-mail, inactive and
 * page-size filters and reloads through the base ApplyFilters. That call runs LoadRows, which
 * combines those filters with the search box and sorts by last name, then first name. After the
 * load, the one-shot filters are dropped, so later searches use only the search box, the Inactive
 * setting and the page size. Helper methods read the selected row and replace an edited customer
 * in place.
 */
using System.Collections.Generic;
using System.Linq;
using EntityServices.Models;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Enums;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// The company's customers a page at a time, filtered by name, phone, e-mail and the search
    /// box. A double-click asks the host to select the current customer.
    /// </summary>
    public class CustomerPagedListUC : PagedListBase<Customer>
    {
        /// <summary>
        /// The persistence manager and query strategy are fixed at construction and used by every
        /// LoadRows call.
        /// </summary>
        private readonly PersistenceManager _pm;
        private readonly QueryStrategy _queryStrategy;
        private CustomerFilterProperties _filters = new CustomerFilterProperties();

        /// <summary>
        /// Each column spec is a property name and a header joined by '|'; the ARBalance spec
        /// carries an extra third part. ShowARBalance needs the grid columns to exist, so it can
        /// only run after the base constructor has built them.
        /// </summary>
        public CustomerPagedListUC(PersistenceManager pm, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
            : base("CustomerCode|Code", "FirstName|First Name", "LastName|Last Name", "Phone|Phone", "Email|Email", "ARBalance|AR Balance|C")
        {
            _pm = pm;
            _queryStrategy = queryStrategy;
            ShowARBalance(false);
        }

        protected override RT_CoreMessageEnum DoubleClickMessage
        {
            get { return RT_CoreMessageEnum.SelectRecord; }
        }

        protected override string DoubleClickPayload
        {
            get { return "Select Current Customer"; }
        }

        public void SetAndApplyFilters(CustomerFilterProperties filters)
        {
            // A null argument becomes an empty filter set. A PageSize of zero or less leaves the
            // current page size unchanged. The search box is cleared so that only the filters
            // decide this load.
            _filters = filters ?? new CustomerFilterProperties();
            if (_filters.PageSize > 0)
            {
                PageSize = _filters.PageSize;
            }
            SearchText = string.Empty;
            ApplyFilters();
            // The name, phone and e-mail pick the rows of this load only; later searches go by the search box.
            _filters = new CustomerFilterProperties { PageSize = _filters.PageSize, Inactive = _filters.Inactive };
        }

        public void ShowARBalance(bool show)
        {
            Grid.Columns["ARBalance"].Visible = show;
        }

        public Customer GetSelectedCustomerVM()
        {
            return SelectedRow;
        }

        public long GetSelectedCustomerCode()
        {
            // Returns 0 when no row is selected.
            return SelectedRow?.CustomerCode ?? 0;
        }

        public void RefreshCustomerInGrid(Customer customer)
        {
            // Matches on CustomerCode. A customer not found among the loaded rows is inserted at
            // the top of the list instead.
            ReplaceRow(c => c.CustomerCode == customer.CustomerCode, customer);
        }

        protected override IEnumerable<Customer> LoadRows()
        {
            // The trimmed search text is read once, so every row is tested against the same value.
            var search = SearchText;
            // A null Inactive keeps both active and inactive customers. The four field filters
            // must all match. The search needs only one hit: full name, phone or e-mail containing
            // it, or an exact customer code. For example, "smi" finds "Anna Smith", while "42"
            // finds phones containing 42 but only the customer whose code is exactly 42.
            return _pm.GetEntities<Customer>(_queryStrategy)
                .Where(c => _filters.Inactive == null || c.Inactive == _filters.Inactive)
                .Where(c => Matches(c.FirstName, _filters.FirstName) && Matches(c.LastName, _filters.LastName)
                    && Matches(c.Phone, _filters.Phone) && Matches(c.Email, _filters.Email))
                .Where(c => search.Length == 0 || Matches(c.FirstName + " " + c.LastName, search) || Matches(c.Phone, search)
                    || Matches(c.Email, search) || c.CustomerCode.ToString() == search)
                .OrderBy(c => c.LastName).ThenBy(c => c.FirstName);
        }

        private static bool Matches(string value, string filter)
        {
            // A blank filter matches everything, and a null value is treated as empty. Otherwise
            // the test is a case-insensitive substring match on the trimmed filter, so " Ann "
            // matches "JOANNE".
            return string.IsNullOrWhiteSpace(filter) || (value ?? string.Empty).IndexOf(filter.Trim(), System.StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
