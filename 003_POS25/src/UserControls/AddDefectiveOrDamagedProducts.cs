/*
 * A fixed-size dialog that records damaged or defective units for this store. On OK it resolves
 * the entered SKU against the company's products, creates one defective item per unit and adds the
 * count to the store quantity record. It then saves all of them in one call. Any exception is
 * logged and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;

namespace POS2_5.UserControls
{
    /// <summary>
    /// Records damaged or defective units of a product at this store: its SKU, how many and why.
    /// OK saves one defective item a unit and raises the store's defective quantity by as many.
    /// </summary>
    public class AddDefectiveOrDamagedProducts : XtraForm
    {
        private readonly TextEdit txtSku;
        private readonly SpinEdit spinQuantity;
        private readonly TextEdit txtReason;

        public AddDefectiveOrDamagedProducts()
        {
            Text = "Add Damaged Or Defective";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 220);
            Font = new Font("Segoe UI", 11F);
            // With two columns, the controls fill row by row: each label beside its editor, and
            // finally OK beside Cancel.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            table.Controls.Add(new LabelControl { Text = "SKU" });
            txtSku = new TextEdit { Dock = DockStyle.Fill };
            table.Controls.Add(txtSku);
            table.Controls.Add(new LabelControl { Text = "Quantity" });
            spinQuantity = new SpinEdit { Dock = DockStyle.Fill, EditValue = 1m };
            table.Controls.Add(spinQuantity);
            table.Controls.Add(new LabelControl { Text = "Reason" });
            txtReason = new TextEdit { Dock = DockStyle.Fill };
            table.Controls.Add(txtReason);
            SimpleButton btnOk = new SimpleButton { Text = "OK", Dock = DockStyle.Fill, Height = 40 };
            btnOk.Click += btnOk_Click;
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Fill, Height = 40, DialogResult = DialogResult.Cancel };
            table.Controls.Add(btnOk);
            table.Controls.Add(btnCancel);
            Controls.Add(table);
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                var gpm = GlobalPM.Instance;
                string sku = txtSku.Text?.Trim();
                var query = new RdbQuery(typeof(Product));
                query.AddClause(ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, gpm.CompanyCode);
                // All of the company's products are loaded and matched in memory. The first
                // product whose Sku or SkuExtended equals the text, ignoring case, is used.
                Product product = gpm.PersistenceManager.GetEntities<Product>(query, gpm.GetQueryStrategy())
                    .FirstOrDefault(p => string.Equals(p.Sku, sku, StringComparison.OrdinalIgnoreCase) || string.Equals(p.SkuExtended, sku, StringComparison.OrdinalIgnoreCase));
                // Convert.ToInt32 rounds a fractional decimal to the nearest even number, so 2.5
                // becomes 2 and 3.5 becomes 4.
                int quantity = Convert.ToInt32(spinQuantity.Value);
                // Both checks run before anything is created, so a rejected entry saves nothing.
                if (product == null || quantity <= 0)
                {
                    XtraMessageBox.Show(product == null ? "No product has that SKU." : "Enter a quantity.");
                    return;
                }
                EntityList<Entity> items = new EntityList<Entity>();
                // One entity per unit: a quantity of 3 yields three defective items, each with the
                // same trimmed reason.
                for (int i = 0; i < quantity; i++)
                    items.Add(DefectiveItem.Create(gpm.PersistenceManager, gpm.Employee.EmployeeId, gpm.InvGroupId, product.Id, txtReason.Text?.Trim(), LoggingService.Instance, gpm.ExCoreInfo));
                // The store quantity record comes from the utility with zero quantities passed in.
                // The count is then added to its DeffectiveQuantity, so 3 units raise it by 3.
                InvStoreQty stock = EntityServices.Utilities.InvStoreQtyUtil.CreateStoreQuantity(gpm.PersistenceManager, gpm.CompanyCode, gpm.InvGroupId, product.Id, product.SkuExtended, 0, 0, LoggingService.Instance, gpm.ExCoreInfo);
                stock.DeffectiveQuantity += quantity;
                items.Add(stock);
                // The items and the stock record share one list, so a single call saves them all.
                gpm.SaveEntitesSafely(items, LoggingService.Instance, gpm.LoggingLevel);
                // Set only after the save call returns. An exception skips it and goes to the
                // catch, which logs it and keeps the dialog open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
