/*
 * A customer lookup dialog. Find filters active customers by text in the full name, phone or
 * e-mail and shows up to 200 of them. All three exits close with DialogResult.OK and record why in
 * CustomerSearchResult: a chosen customer (also in SelectedCustomer), a request to add a new
 * customer, or a request to start the full search. The caller must therefore read
 * CustomerSearchResult rather than rely on the DialogResult alone; only Cancel returns
 * DialogResult.Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.Modals
{
    /// <summary>
    /// Finds a customer by name, phone or e-mail. Select returns the customer; the host may also
    /// be asked to add a new customer or to open its full search.
    /// </summary>
    public class CustomerSearchLookupForm : XtraForm
    {
        private readonly PersistenceManager _pm;
        private readonly QueryStrategy _queryStrategy;
        private readonly TextEdit _txtSearch;
        private readonly DataGridView _grid;

        public CustomerSearchLookupForm(PersistenceManager pm, CompanyLabel companyLabel, CompanySettings companySettings,
            QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            _pm = pm;
            _queryStrategy = queryStrategy;
            Ui.Dialog(this, "Customer Lookup", 640, 420);
            var top = new Panel { Dock = DockStyle.Top, Height = 44 };
            Controls.Add(top);
            _txtSearch = Ui.Text(top, 16, 10, 300);
            Ui.Button(top, "Find", 324, 6, 80, (s, e) => Find());
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "CustomerCode|Code", "FirstName|First Name", "LastName|Last Name", "Phone|Phone", "Email|Email");
            _grid.BringToFront();
            _grid.CellDoubleClick += (s, e) => Choose();
            Ui.Button(bar, "Add New", 16, 8, 100, (s, e) => End(CustomerSearchResultEnum.AddedNew));
            Ui.Button(bar, "Full Search", 124, 8, 110, (s, e) => End(CustomerSearchResultEnum.StartSearch));
            Ui.Button(bar, "Select", 420, 8, 100, (s, e) => Choose());
            CancelButton = Ui.Button(bar, "Cancel", 528, 8, 100, null, DialogResult.Cancel);
            // No accept button, so Enter in the search box runs Find through the KeyDown handler
            // below instead of closing the dialog.
            AcceptButton = null;
            _txtSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Find();
                }
            };
        }

        public CustomerSearchResultEnum CustomerSearchResult { get; private set; }

        public Customer SelectedCustomer { get; private set; }

        private void Find()
        {
            // An empty or all-space search leaves the last results in the grid.
            var text = _txtSearch.Text.Trim();
            if (text.Length == 0)
            {
                return;
            }

            // The name is matched as "First Last" and case is ignored, so "ann sm" finds Ann
            // Smith. The phone match is a plain Contains on the stored text, a null phone or
            // e-mail counts as empty, and the results are sorted by last name, then first name,
            // and cut at 200.
            _grid.DataSource = _pm.GetEntities<Customer>(_queryStrategy)
                .Where(c => !c.Inactive && ((c.FirstName + " " + c.LastName).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                    || (c.Phone ?? string.Empty).Contains(text) || (c.Email ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0))
                .OrderBy(c => c.LastName).ThenBy(c => c.FirstName)
                .Take(200)
                .ToList();
        }

        private void Choose()
        {
            // Used by both the Select button and a double-click; with no current row nothing
            // happens and the dialog stays open.
            SelectedCustomer = _grid.CurrentRow?.DataBoundItem as Customer;
            if (SelectedCustomer != null)
            {
                End(CustomerSearchResultEnum.SelectedCustomer);
            }
        }

        private void End(CustomerSearchResultEnum result)
        {
            CustomerSearchResult = result;
            DialogResult = DialogResult.OK;
        }
    }
}
