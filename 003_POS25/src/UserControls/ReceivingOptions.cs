/*
 * Builds the receiving menu panel. Its buttons raise SendMessage with a screen-change value so the
 * host can switch screens, and a separate group receives stock without a purchase order. On Load,
 * the store's vendor assignments are queried by the global InvGroupId and kept in _storeVendors.
 * Their non-null vendors, sorted by name, fill the lookup. Clicking the receive button maps the
 * lookup's chosen VendorId back to the matching assignment and opens a modal receiving form for
 * it, so the lookup must be filled first or the click only shows a prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Enums;
using POS2_5.Receiving;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    /// <summary>
    /// The receiving hub: purchase-order receiving and past receivings are screens of the main
    /// window; receiving without a purchase order opens its own form for the vendor picked here
    /// from the vendors assigned to this store.
    /// </summary>
    public class ReceivingOptions : XtraUserControl
    {
        /// <summary>
        /// Starting with an empty delegate lets every button raise the event without a null check,
        /// even when no host has subscribed.
        /// </summary>
        public event MainMessagePumpEvent SendMessage = (a, b) => { };

        private readonly LookUpEdit lookupVendor;
        /// <summary>
        /// Keeps the assignments rather than just the vendors because the receiving form takes an
        /// InvGroupVendor. It starts empty, so a click before loading, or after a failed load,
        /// finds no match.
        /// </summary>
        private List<InvGroupVendor> _storeVendors = new List<InvGroupVendor>();

        public ReceivingOptions()
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            AddButton(pnlButtons, "RECEIVE PURCHASE ORDER", (s, e) => SendMessage(POS_ScreenChangeEnums.PurchaseOrderList, null));
            AddButton(pnlButtons, "REVIEW RECEIVING", (s, e) => SendMessage(POS_ScreenChangeEnums.ReviewReceiving, null));
            AddButton(pnlButtons, "INVENTORY MANAGEMENT", (s, e) => SendMessage(POS_ScreenChangeEnums.InventoryManagement, null));
            AddButton(pnlButtons, "MAIN MENU", (s, e) => SendMessage(POS_ScreenChangeEnums.MainMenu, null));

            GroupControl grpWithoutPO = new GroupControl { Text = "Receive Without Purchase Order", Size = new System.Drawing.Size(460, 130), Margin = new Padding(10) };
            lookupVendor = new LookUpEdit { Location = new System.Drawing.Point(10, 35), Size = new System.Drawing.Size(440, 28) };
            lookupVendor.Properties.DisplayMember = nameof(Vendor.Name);
            lookupVendor.Properties.ValueMember = nameof(Vendor.VendorId);
            lookupVendor.Properties.NullText = "Select a vendor";
            grpWithoutPO.Controls.Add(lookupVendor);
            SimpleButton btnReceiveWithoutPO = new SimpleButton { Text = "RECEIVE WITHOUT PO", Location = new System.Drawing.Point(10, 75), Size = new System.Drawing.Size(440, 45) };
            btnReceiveWithoutPO.Click += btnReceiveWithoutPO_Click;
            grpWithoutPO.Controls.Add(btnReceiveWithoutPO);
            pnlButtons.Controls.Add(grpWithoutPO);

            Controls.Add(pnlButtons);
            // The vendor query is deferred to the Load event rather than run in the constructor.
            Load += (s, e) => LoadStoreVendors();
        }

        private void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Size = new System.Drawing.Size(220, 80), Margin = new Padding(10) };
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            button.Appearance.Options.UseFont = true;
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// Fills the vendor list from the store's vendor assignments; a failure is logged and
        /// leaves the list empty.
        /// </summary>
        private void LoadStoreVendors()
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(InvGroupVendor));
                query.AddClause(InvGroupVendorDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, GlobalPM.Instance.InvGroupId);
                _storeVendors = GlobalPM.Instance.PersistenceManager.GetEntities<InvGroupVendor>(query, GlobalPM.Instance.GetQueryStrategy()).ToList();
                // Assignments whose Vendor is a null entity are left out of the lookup but stay in
                // _storeVendors. Because VendorId is the value member, EditValue holds the chosen
                // vendor's id, not the entity.
                lookupVendor.Properties.DataSource = _storeVendors.Select(v => v.Vendor).Where(v => !v.IsNullEntity).OrderBy(v => v.Name).ToList();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }
        }

        private void btnReceiveWithoutPO_Click(object sender, EventArgs e)
        {
            // While EditValue is null, every candidate fails the test and storeVendor stays null.
            // Otherwise EditValue is converted to long before comparing, so a selected id such as
            // 42 matches the assignment whose VendorId is 42.
            InvGroupVendor storeVendor = _storeVendors.FirstOrDefault(v => lookupVendor.EditValue != null && v.VendorId.Equals(Convert.ToInt64(lookupVendor.EditValue)));
            if (storeVendor == null)
            {
                XtraMessageBox.Show("Select a vendor first.", "Receive Without Purchase Order");
                return;
            }

            // The using block disposes the form once its modal dialog closes.
            using (CreateReceivingWithoutPO receivingForm = new CreateReceivingWithoutPO(storeVendor))
            {
                receivingForm.ShowDialog(this);
            }
        }
    }
}
