/*
 * Two input controls for order screens. ScanVendorUPCTextEdit does nothing until SetUpControl
 * supplies the persistence manager, the form parameters and the vendor. After that, Enter takes
 * the trimmed text, clears the box and raises ScanCompleted with the matches that Find builds from
 * product, vendor and barcode entities. CustomerSearchLookup opens a lookup form built by the
 * factory given to SetUpControl, shows the chosen customer's name and raises CustomerSelected when
 * that form ends with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Enums;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT_CoreUi.Events;
using RT_CoreUi.Models;
using RT_CoreUi.Modals;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// A box for scanning during receiving: Enter looks the text up among the vendor's product
    /// numbers, the SKUs and the barcodes of the company and raises ScanCompleted with the
    /// products it matched.
    /// </summary>
    public class ScanVendorUPCTextEdit : TextEdit
    {
        private PersistenceManager _pm;
        private RtCoreFormParams _params;
        private long _vendorId;

        public ScanVendorUPCTextEdit()
        {
            KeyDown += ScanVendorUPCTextEdit_KeyDown;
        }

        public event EventHandler<ScanCompletedEventArgs> ScanCompleted;

        public void SetUpControl(PersistenceManager pm, RtCoreFormParams formParams, long vendorId)
        {
            _pm = pm;
            _params = formParams;
            _vendorId = vendorId;
        }

        private void ScanVendorUPCTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Enter pass through untouched, and Enter does nothing before
            // SetUpControl has set the manager.
            if (e.KeyCode != Keys.Enter || _pm == null)
            {
                return;
            }

            // Marking the key handled and suppressing it stops the Enter from also being processed
            // as a key press.
            e.Handled = true;
            e.SuppressKeyPress = true;
            var scanned = Text.Trim();
            // The box is cleared before the lookup so the next scan starts empty. A blank or
            // all-space scan raises no event.
            Text = string.Empty;
            if (scanned.Length > 0)
            {
                ScanCompleted?.Invoke(this, new ScanCompletedEventArgs(scanned, Find(scanned)));
            }
        }

        /// <summary>
        /// Returns each matched product's id mapped to whether the product has an active link to
        /// this vendor. A product matches when the text equals, ignoring case, an active vendor
        /// item number of this vendor, one of the product's barcodes, its SKU or its extended SKU.
        /// For example, a barcode hit on product 7 with no active vendor link gives {7: false}, and
        /// no hit gives an empty dictionary.
        /// </summary>
        private Dictionary<long, bool> Find(string scanned)
        {
            var qs = _params.QueryStrategy;
            var tagged = new HashSet<long>(_pm.GetEntities<ProductVendor>(qs)
                .Where(pv => pv.VendorId == _vendorId && !pv.Inactive)
                .Select(pv => pv.ProductId));
            var ids = new HashSet<long>(_pm.GetEntities<ProductVendor>(qs)
                .Where(pv => pv.VendorId == _vendorId && !pv.Inactive && string.Equals(pv.VendorItemNum, scanned, StringComparison.OrdinalIgnoreCase))
                .Select(pv => pv.ProductId));
            ids.UnionWith(_pm.GetEntities<ProductBarcode>(qs).Where(b => string.Equals(b.Barcode, scanned, StringComparison.OrdinalIgnoreCase)).Select(b => b.ProductId));
            ids.UnionWith(_pm.GetEntities<Product>(qs)
                .Where(p => string.Equals(p.Sku, scanned, StringComparison.OrdinalIgnoreCase) || string.Equals(p.SkuExtended, scanned, StringComparison.OrdinalIgnoreCase))
                .Select(p => p.Id));
            // Ids are kept only for products the manager returns, so a barcode or vendor link
            // whose product is not found drops out.
            return _pm.GetEntities<Product>(qs).Where(p => ids.Contains(p.Id)).ToDictionary(p => p.Id, p => tagged.Contains(p.Id));
        }
    }

    /// <summary>
    /// A customer box for the sales order screen: Enter or the button opens the customer lookup,
    /// and CustomerSelected tells the screen how it ended.
    /// </summary>
    public class CustomerSearchLookup : XtraUserControl
    {
        private readonly TextEdit _txtCustomer;
        private Func<CustomerSearchLookupForm> _createLookup;

        public CustomerSearchLookup()
        {
            _txtCustomer = new TextEdit { Dock = DockStyle.Fill };
            _txtCustomer.Properties.ReadOnly = true;
            var btnFind = new SimpleButton { Text = "...", Dock = DockStyle.Right, Width = 36 };
            btnFind.Click += (s, e) => Lookup();
            _txtCustomer.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Lookup();
                }
            };
            Controls.Add(_txtCustomer);
            Controls.Add(btnFind);
            Height = 28;
        }

        /// <summary>The lookup ended: the result and the customer when one was selected.</summary>
        public event Action<CustomerSearchResultEnum, Customer> CustomerSelected;

        /// <summary>Gives the control the lookup form it opens.</summary>
        public void SetUpControl(Func<CustomerSearchLookupForm> createLookup)
        {
            _createLookup = createLookup;
        }

        /// <summary>Shows the customer chosen outside the control.</summary>
        public void SetCustomer(Customer customer)
        {
            // The name is trimmed so that a missing first or last name leaves no stray space: an
            // empty first name with "Lee" shows "Lee".
            _txtCustomer.Text = customer == null ? string.Empty : $"{customer.FirstName} {customer.LastName}".Trim();
        }

        public void ClearLookup()
        {
            _txtCustomer.Text = string.Empty;
        }

        private void Lookup()
        {
            if (_createLookup == null)
            {
                return;
            }

            using (var form = _createLookup())
            {
                // Any result other than OK, such as a cancelled lookup, raises no event and leaves
                // the shown name unchanged. The form is disposed either way.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Only a SelectedCustomer result changes the shown name, but every OK result
                    // is reported together with the form's selected customer.
                    if (form.CustomerSearchResult == CustomerSearchResultEnum.SelectedCustomer)
                    {
                        SetCustomer(form.SelectedCustomer);
                    }
                    CustomerSelected?.Invoke(form.CustomerSearchResult, form.SelectedCustomer);
                }
            }
        }
    }
}
