/*
 * Modal dialogs for customer work, each laid out through Ui calls and handing its outcome back
 * through read-only properties. The search filter form packs five trimmed text fields into a
 * CustomerSearchFilterViewModel, and the result form lists the found customers and records the one
 * picked. ArBalanceHistoryForm queries a customer's AR audit entries for a date range. It can
 * delete one entry, taking that entry's effect back off the customer's ARBalance and passing both
 * to one save. The price, percent, freight and discount prompts check their numbers before setting
 * their results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.ViewModels;
using CustomerSearchFilterViewModel = RT_CoreUi.ViewModels.CustomerSearchFilterViewModel;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.Forms
{
    /// <summary>Takes the fields of a customer search; SearchParams holds them.</summary>
    public class CustomerSearchFilterForm : XtraForm
    {
        public CustomerSearchFilterForm()
        {
            Ui.Dialog(this, "Search Customers", 420, 260);
            // Each caption gets a label and a text box on a row 36 pixels below the previous one.
            // The boxes come back in caption order, so fields[0] is First Name and fields[4] is
            // Email.
            var fields = new[] { "First Name", "Last Name", "Phone", "Mobile", "Email" }
                .Select((caption, i) =>
                {
                    Ui.Label(this, caption, 16, 20 + i * 36);
                    return Ui.Text(this, 130, 16 + i * 36, 270);
                })
                .ToArray();
            AcceptButton = Ui.Button(this, "Search", 194, 206, 100, (s, e) =>
            {
                SearchParams = new CustomerSearchFilterViewModel
                {
                    FirstName = fields[0].Text.Trim(),
                    LastName = fields[1].Text.Trim(),
                    Phone = fields[2].Text.Trim(),
                    Mobile = fields[3].Text.Trim(),
                    Email = fields[4].Text.Trim()
                };
            }, DialogResult.OK);
            CancelButton = Ui.Button(this, "Cancel", 304, 206, 100, null, DialogResult.Cancel);
        }

        /// <summary>
        /// Starts as an empty filter so that a caller reading it after Cancel never gets null.
        /// </summary>
        public CustomerSearchFilterViewModel SearchParams { get; private set; } = new CustomerSearchFilterViewModel();

        public void SetLogo(Icon logo)
        {
            Ui.SetLogo(this, logo);
        }
    }

    /// <summary>The customers a search found; SelectedCustomer is the one picked.</summary>
    public class CustomerSearchResultForm : XtraForm
    {
        private readonly DataGridView _grid;

        public CustomerSearchResultForm(List<CustomerBaseViewModel> customers, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Ui.Dialog(this, "Customers Found", 640, 380);
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "CustomerCode|Code", "FirstName|First Name", "LastName|Last Name", "Phone|Phone", "Email|Email");
            _grid.BringToFront();
            _grid.DataSource = customers;
            _grid.CellDoubleClick += (s, e) => Choose();
            AcceptButton = Ui.Button(bar, "Select", 420, 8, 100, (s, e) => Choose());
            CancelButton = Ui.Button(bar, "Cancel", 528, 8, 100, null, DialogResult.Cancel);
        }

        public CustomerBaseViewModel SelectedCustomer { get; private set; }

        private void Choose()
        {
            // Without a current row of the expected type nothing is picked and the dialog stays
            // open. A double-click and the Select button take the same path.
            SelectedCustomer = _grid.CurrentRow?.DataBoundItem as CustomerBaseViewModel;
            if (SelectedCustomer != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// A customer's AR history between two dates: each charge and payment with the balance before
    /// and after. An employee allowed to may delete an entry, which takes its amount back off the
    /// customer's balance; the result is then OK.
    /// </summary>
    public class ArBalanceHistoryForm : XtraForm
    {
        private readonly PersistenceManager _pm;
        private readonly Customer _customer;
        private readonly ILoggingService _logger;
        private readonly QueryStrategy _queryStrategy;
        private readonly ExCoreInfo _exCoreInfo;
        private readonly DataGridView _grid;
        private readonly DateTimePicker _from = new DateTimePicker { Location = new Point(60, 10), Width = 120, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker _to = new DateTimePicker { Location = new Point(220, 10), Width = 120, Format = DateTimePickerFormat.Short };
        private readonly SimpleButton _btnDelete;
        /// <summary>
        /// Set once an entry is deleted, so that Close reports OK and the caller knows the balance
        /// changed.
        /// </summary>
        private bool _changed;

        public ArBalanceHistoryForm(PersistenceManager pm, Customer customer, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            _pm = pm;
            _customer = customer;
            _logger = logger;
            _queryStrategy = queryStrategy;
            _exCoreInfo = exCoreInfo;
            Ui.Dialog(this, "AR Balance History", 720, 420);
            var top = new Panel { Dock = DockStyle.Top, Height = 44 };
            Controls.Add(top);
            Ui.Label(top, "From", 16, 14);
            Ui.Label(top, "To", 194, 14);
            top.Controls.Add(_from);
            top.Controls.Add(_to);
            Ui.Button(top, "Show", 352, 4, 80, (s, e) => LoadAudits());
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "LocalTimeStamp|Date|g", "TransactionId|Transaction", "InitialBalance|Before|C", "ChargeAmount|Charge|C",
                "PaymentAmount|Payment|C", "ResultingBalance|After|C");
            _grid.BringToFront();
            _btnDelete = Ui.Button(bar, "Delete Entry", 16, 8, 120, (s, e) => DeleteAudit());
            _btnDelete.Visible = false;
            Ui.Button(bar, "Close", 604, 8, 100, (s, e) => DialogResult = _changed ? DialogResult.OK : DialogResult.Cancel);
            // Loading waits for Shown, so any dates given through SetDates before the dialog opens
            // are the ones queried.
            Shown += (s, e) => LoadAudits();
        }

        public void SetLogo(Icon icon)
        {
            // A null icon keeps the form's current icon.
            if (icon != null)
            {
                Icon = icon;
            }
        }

        public void SetAllowDeleteAudit(bool allow)
        {
            // Deleting is offered only after the caller allows it, because the button starts
            // hidden.
            _btnDelete.Visible = allow;
        }

        public void SetDates(DateTime from, DateTime to)
        {
            _from.Value = from;
            _to.Value = to;
        }

        private void LoadAudits()
        {
            // The upper bound is midnight after the To day, so entries at any time on that day are
            // included. The From bound is midnight at the start of its day, and the newest entries
            // come first.
            var to = _to.Value.Date.AddDays(1);
            _grid.DataSource = _pm.GetEntities<ArAudit>(_queryStrategy)
                .Where(a => a.CustomerCode == _customer.CustomerCode && a.LocalTimeStamp >= _from.Value.Date && a.LocalTimeStamp < to)
                .OrderByDescending(a => a.LocalTimeStamp)
                .ToList();
        }

        private void DeleteAudit()
        {
            // Nothing happens without a selected ArAudit row or when the user declines the
            // confirmation.
            if (!(_grid.CurrentRow?.DataBoundItem is ArAudit audit) || !Ui.Confirm("Delete this AR entry and take it off the customer's balance?"))
            {
                return;
            }

            try
            {
                // The entry's net effect, charge minus payment, is taken back off the balance. A
                // 50.00 charge lowers it by 50.00, and a 20.00 payment raises it by 20.00.
                _customer.ARBalance -= audit.ChargeAmount - audit.PaymentAmount;
                audit.Delete();
                // The deleted entry and the changed customer are passed to a single save so that
                // the balance and the history are saved in the same call.
                _pm.SaveChanges(new Entity[] { audit, _customer });
                _changed = true;
                LoadAudits();
            }
            catch (Exception ex)
            {
                // On failure the manager's pending changes are rejected before the error is logged
                // and shown, so the in-memory balance change and deletion are not left pending.
                // _changed stays false.
                _pm.RejectChanges();
                _logger?.LogException(ex, _exCoreInfo);
                Ui.Warn("The entry could not be deleted: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// A new price for the selected price book lines: a dollar amount ("$") or a percent off the
    /// catalog price ("%", ReturnValue as a fraction).
    /// </summary>
    public class PriceOrPercentPrompt : XtraForm
    {
        public PriceOrPercentPrompt()
        {
            Ui.Dialog(this, "Set Price", 340, 170);
            var rbPrice = new RadioButton { Text = "Price ($)", Location = new Point(16, 16), Checked = true, AutoSize = true };
            var rbPercent = new RadioButton { Text = "Percent off catalog (%)", Location = new Point(16, 44), AutoSize = true };
            Controls.Add(rbPrice);
            Controls.Add(rbPercent);
            var txtValue = Ui.Text(this, 16, 76, 150);
            AcceptButton = Ui.Button(this, "OK", 114, 116, 100, (s, e) =>
            {
                // Text that is not a number, or is negative, keeps the dialog open with no result
                // set.
                if (!decimal.TryParse(txtValue.Text, out decimal value) || value < 0)
                {
                    Ui.Warn("Enter a number of zero or more.");
                    return;
                }

                ReturnOperator = rbPrice.Checked ? "$" : "%";
                // A percent is returned as a fraction. Entering 15 as a percent gives ReturnValue
                // 0.15 with operator "%", while 15 as a price gives 15 with "$".
                ReturnValue = rbPrice.Checked ? value : value / 100m;
                DialogResult = DialogResult.OK;
            });
            CancelButton = Ui.Button(this, "Cancel", 224, 116, 100, null, DialogResult.Cancel);
        }

        public string ReturnOperator { get; private set; } = "$";

        public decimal ReturnValue { get; private set; }
    }

    /// <summary>The freight and the discount of a receiving document.</summary>
    public class FreightAndDiscountPrompt : XtraForm
    {
        public FreightAndDiscountPrompt(decimal freight, decimal discount)
        {
            // The properties start at the values passed in, so after Cancel they still hold the
            // originals.
            Freight = freight;
            Discount = discount;
            Ui.Dialog(this, "Freight and Discount", 320, 160);
            Ui.Label(this, "Freight", 16, 20);
            var txtFreight = Ui.Text(this, 110, 16, 120);
            // "0.00" shows two decimals, so 12.5 appears as 12.50.
            txtFreight.Text = freight.ToString("0.00");
            Ui.Label(this, "Discount", 16, 56);
            var txtDiscount = Ui.Text(this, 110, 52, 120);
            txtDiscount.Text = discount.ToString("0.00");
            AcceptButton = Ui.Button(this, "OK", 94, 108, 100, (s, e) =>
            {
                // Both numbers must parse and be zero or more. If either fails, neither property
                // changes and the dialog stays open.
                if (!decimal.TryParse(txtFreight.Text, out decimal f) || f < 0 || !decimal.TryParse(txtDiscount.Text, out decimal d) || d < 0)
                {
                    Ui.Warn("Freight and discount must be zero or more.");
                    return;
                }

                Freight = f;
                Discount = d;
                DialogResult = DialogResult.OK;
            });
            CancelButton = Ui.Button(this, "Cancel", 204, 108, 100, null, DialogResult.Cancel);
        }

        public decimal Freight { get; private set; }

        public decimal Discount { get; private set; }
    }

    /// <summary>The freight and the discount of a receiving made without a purchase order.</summary>
    public class FreightAndDiscount : FreightAndDiscountPrompt
    {
        /// <summary>
        /// Adds nothing to FreightAndDiscountPrompt and behaves the same way.
        /// </summary>
        public FreightAndDiscount(decimal freight, decimal discount)
            : base(freight, discount)
        {
        }
    }
}
