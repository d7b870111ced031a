/*
 * Loads the current store's available serials for the product into a list and resolves the result
 * on OK. Text typed in wins over a list selection, and a typed serial that is not found is created
 * on the spot. The list and the typed lookup follow different filters, so a serial hidden from the
 * list can still be reached by typing it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace POS2_5.Prompts
{
    /// <summary>
    /// Picks the serial number of the unit being sold: one of the store's unsold, sound serials of
    /// the product, or a serial typed in, which is found or recorded for the product in this store.
    /// OK with neither leaves ResultingSerialNumber null.
    /// </summary>
    public class SelectOrCreateSerialNumber : XtraForm
    {
        private readonly long _productId;
        private readonly ListBoxControl lbSerialNumbers = new ListBoxControl { Dock = DockStyle.Fill, DisplayMember = "SerialNumber" };
        private readonly TextEdit txtSerialNumber = new TextEdit { Dock = DockStyle.Bottom };

        public SelectOrCreateSerialNumber(string source, long productId, string skuExtended, string description)
        {
            _productId = productId;
            Text = source + " - Serial Number";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 360);

            var gpm = GlobalPM.Instance;
            // Only serials of this product that belong to the workstation's store and are neither
            // sold nor defective are offered, sorted by serial number.
            lbSerialNumbers.DataSource = gpm.PersistenceManager.GetEntities<SerialNumber>(QueryStrategy.DataSourceThenCache)
                .Where(s => s.ProductId == productId && s.InvGroupId == gpm.InvGroupId && !s.IsSold && !s.IsDefective)
                .OrderBy(s => s.SerialNumber).ToList();
            // Clears the default first-row selection, so OK with nothing typed and nothing clicked
            // gives null rather than the first serial.
            lbSerialNumbers.SelectedIndex = -1;

            var label = new LabelControl { Text = $"{skuExtended} - {description}{Environment.NewLine}Select a serial number or enter a new one:", Dock = DockStyle.Top, Padding = new Padding(8) };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(new SimpleButton { Text = "Cancel", Size = new Size(100, 36), DialogResult = DialogResult.Cancel });
            var btnOk = new SimpleButton { Text = "OK", Size = new Size(100, 36) };
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnOk);
            Controls.Add(lbSerialNumbers);
            Controls.Add(label);
            Controls.Add(txtSerialNumber);
            Controls.Add(buttons);
        }

        public SerialNumber ResultingSerialNumber { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var gpm = GlobalPM.Instance;
            // Trimming makes a whitespace-only entry count as empty, which falls back to the list
            // selection.
            var typed = txtSerialNumber.Text?.Trim();
            if (!string.IsNullOrEmpty(typed))
            {
                // Matches any serial of the product, ignoring case, in any store and whether sold
                // or defective; a new serial for this store is created only when none matches.
                ResultingSerialNumber = gpm.PersistenceManager.GetEntities<SerialNumber>(QueryStrategy.DataSourceThenCache)
                    .FirstOrDefault(s => s.ProductId == _productId && string.Equals(s.SerialNumber, typed, StringComparison.OrdinalIgnoreCase))
                    ?? SerialNumber.Create(gpm.PersistenceManager, gpm.CompanyCode, _productId, gpm.InvGroupId, typed, LoggingService.Instance, gpm.LoggingLevel);
            }
            else
            {
                // The cast gives null when nothing is selected.
                ResultingSerialNumber = lbSerialNumbers.SelectedItem as SerialNumber;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
