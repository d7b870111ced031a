/*
 * Builds a day-by-day tax summary for one store over a chosen date range. Run reads the store's
 * completed, unvoided sales whose end date falls in the range. It groups them by end day into rows
 * for the grid and sums those rows into the totals line below it. Any failure is logged and shown,
 * and the previous grid stays.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.Forms.Reports
{
    /// <summary>
    /// The tax collected by the store between two dates, a line a day: the sales completed that
    /// day, their taxable total and the tax on them, with the totals at the foot.
    /// </summary>
    public class TaxCollectedReportForm : XtraForm
    {
        /// <summary>
        /// Only sales with exactly this status are counted.
        /// </summary>
        private const string CompleteStatus = "Complete";
        private readonly PersistenceManager _pm;
        private readonly ExCoreInfo _exCoreInfo;
        private readonly QueryStrategy _queryStrategy;
        private readonly ILoggingService _logger;
        private readonly long _invGroupId;
        private readonly DateTimePicker _from = new DateTimePicker { Location = new Point(60, 10), Width = 120, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker _to = new DateTimePicker { Location = new Point(220, 10), Width = 120, Format = DateTimePickerFormat.Short };
        private readonly DataGridView _grid;
        private readonly LabelControl _lblTotals;

        public TaxCollectedReportForm(PersistenceManager pm, ExCoreInfo exCoreInfo, QueryStrategy queryStrategy, ILoggingService logger,
            string reportName, long invGroupId)
        {
            _pm = pm;
            _exCoreInfo = exCoreInfo;
            _queryStrategy = queryStrategy;
            _logger = logger;
            _invGroupId = invGroupId;
            Ui.Dialog(this, reportName, 720, 480);
            FormBorderStyle = FormBorderStyle.Sizable;
            var top = new Panel { Dock = DockStyle.Top, Height = 44 };
            Controls.Add(top);
            Ui.Label(top, "From", 16, 14);
            Ui.Label(top, "To", 194, 14);
            // From starts on the first of the current month: on the 17th, AddDays(-16) gives the
            // 1st.
            _from.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            top.Controls.Add(_from);
            top.Controls.Add(_to);
            Ui.Button(top, "Run", 352, 4, 80, (s, e) => Run());
            var bar = Ui.ButtonBar(this);
            _lblTotals = Ui.Label(bar, string.Empty, 16, 16);
            CancelButton = Ui.Button(bar, "Close", 604, 8, 100, null, DialogResult.Cancel);
            _grid = Ui.Grid(this, "Day|Day|d", "Sales|Sales", "Taxable|Taxable Sales|C", "Exempt|Exempt Sales|C", "Tax|Tax Collected|C");
            _grid.BringToFront();
        }

        private void Run()
        {
            try
            {
                // The upper bound is midnight after the To day and is excluded, so sales through
                // the whole last day count. A From date after To gives no rows.
                var to = _to.Value.Date.AddDays(1);
                var sales = _pm.GetEntities<Transaction>(_queryStrategy)
                    .Where(t => t.InvGroupId == _invGroupId && t.TransactionStatus == CompleteStatus && !t.IsVoided
                        && t.EndDate.HasValue && t.EndDate.Value >= _from.Value.Date && t.EndDate.Value < to)
                    .ToList();
                var days = sales.GroupBy(t => t.EndDate.Value.Date).OrderBy(g => g.Key)
                    .Select(g => new
                    {
                        Day = g.Key,
                        Sales = g.Count(),
                        Taxable = g.Where(t => !t.IsTaxExempt && !t.OutOfStateTaxExempt).Sum(t => t.Subtotal - t.TotalDiscounts),
                        Exempt = g.Where(t => t.IsTaxExempt || t.OutOfStateTaxExempt).Sum(t => t.Subtotal - t.TotalDiscounts),
                        Tax = g.Sum(t => t.Taxes)
                    })
                    .ToList();
                _grid.DataSource = days;
                // The totals add up the day rows, so they match the grid's columns.
                _lblTotals.Text = $"{days.Sum(d => d.Sales)} sales, taxable {days.Sum(d => d.Taxable):C}, exempt {days.Sum(d => d.Exempt):C}, tax {days.Sum(d => d.Tax):C}";
            }
            catch (Exception ex)
            {
                // The logger may be null; the message is shown either way.
                _logger?.LogException(ex, _exCoreInfo);
                Ui.Warn(ex.Message);
            }
        }
    }
}
