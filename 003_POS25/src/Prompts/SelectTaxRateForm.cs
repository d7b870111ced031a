/*
 * Queries the tax rates of the current company and lists them sorted by state, then zip code. A
 * wrapper supplies each item's display text, and the chosen rate is returned only when one is
 * selected.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Lists the company's tax rates; OK returns the one chosen in TaxRate.
    /// </summary>
    public class SelectTaxRateForm : XtraForm
    {
        private readonly ListBox _rates;

        public SelectTaxRateForm()
        {
            Text = "Select Tax Rate";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 420);
            _rates = new ListBox { Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft };
            var btnOk = new SimpleButton { Text = "OK", Size = new Size(100, 36) };
            var btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(100, 36) };
            btnOk.Click += (sender, e) =>
            {
                TaxRate = (_rates.SelectedItem as TaxRateItem)?.Rate;
                // OK with no selection leaves the dialog open and TaxRate null.
                if (TaxRate != null)
                {
                    DialogResult = DialogResult.OK;
                }
            };
            btnCancel.Click += (sender, e) => DialogResult = DialogResult.Cancel;
            // Double-clicking a rate goes through the same OK logic.
            _rates.DoubleClick += (sender, e) => btnOk.PerformClick();
            // The panel lays out right to left, so Cancel, added first, is the rightmost button.
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(_rates);
            Controls.Add(buttons);

            var query = new RdbQuery(typeof(TaxRate));
            query.AddClause(TaxRateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            var rates = GlobalPM.Instance.PersistenceManager.GetEntities<TaxRate>(query, GlobalPM.Instance.GetQueryStrategy());
            foreach (var rate in rates.OrderBy(r => r.State).ThenBy(r => r.ZipCode))
            {
                _rates.Items.Add(new TaxRateItem(rate));
            }
        }

        public TaxRate TaxRate { get; private set; }

        /// <summary>
        /// Wraps a rate so the list box, which shows each item's ToString, displays the state, zip
        /// code and combined rate.
        /// </summary>
        private class TaxRateItem
        {
            public TaxRateItem(TaxRate rate)
            {
                Rate = rate;
            }

            public TaxRate Rate { get; }

            public override string ToString()
            {
                // P3 shows the rate as a percentage with three decimals, so a combined rate of
                // 0.0825 appears as 8.250 with the culture's percent sign.
                return $"{Rate.State} {Rate.ZipCode}  {Rate.EstimatedCombinedRate:P3}";
            }
        }
    }
}
