/*
 * Formats an AddressViewModel into one multi-line label, and clears the label when the address is
 * null.
 */
using DevExpress.XtraEditors;
using EntityServices.ViewModels;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.UserControls.Widgets
{
    /// <summary>
    /// Shows one address as plain lines: recipient and company, street, city, state and zip.
    /// </summary>
    public class AddressDisplayWidget : XtraUserControl
    {
        private readonly LabelControl lblAddress = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };

        public AddressDisplayWidget()
        {
            lblAddress.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            lblAddress.Appearance.Options.UseFont = true;
            Controls.Add(lblAddress);
        }

        public void SetAddress(AddressViewModel address)
        {
            if (address == null)
            {
                ResetControl();
                return;
            }
            // Blank parts are dropped. The city line is trimmed of spaces and commas so missing
            // pieces leave no stray separators: with no city, ", S 12345" becomes "S 12345", and
            // with city, state and zip all empty, ", " becomes empty and is dropped.
            lblAddress.Text = string.Join("\r\n", new[]
            {
                address.RecipientName,
                address.CustomerCompanyName,
                address.Address1,
                address.Address2,
                $"{address.City}, {address.State} {address.Zip}".Trim(' ', ',')
            }.Where(l => !string.IsNullOrWhiteSpace(l)));
        }

        public void ResetControl()
        {
            lblAddress.Text = string.Empty;
        }
    }
}
