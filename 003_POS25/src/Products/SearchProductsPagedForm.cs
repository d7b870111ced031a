/*
 * Wraps the paged product list control in a dialog that builds up a set of products chosen one at
 * a time. Add, a double-click in the grid, or a "Select Current Product" message from the control
 * each call AddSelected. AddSelected takes the control's current product and appends it to
 * SelectedProducts unless that product ID is already there. It then updates the count label. Done
 * closes with OK and Cancel closes with Cancel. Neither clears the list, so the caller reads
 * SelectedProducts only after OK.
 */
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.ViewModels;
using RT_CoreUi.Enums;
using RT_CoreUi.Forms.ProductForms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace POS2_5.Products
{
    /// <summary>
    /// The paged product catalog as a picker: Add (or a double-click) puts the current product on
    /// the list, Done hands the list back.
    /// </summary>
    public class SearchProductsPagedForm : XtraForm
    {
        private readonly ProductPagedListUC _uc;
        /// <summary>
        /// Shows how many products are in SelectedProducts. Only AddSelected updates it, so it
        /// starts at "0 selected".
        /// </summary>
        private readonly LabelControl lblSelectedCount = new LabelControl { Dock = DockStyle.Left, Text = "0 selected" };

        public List<ProductViewModel> SelectedProducts { get; } = new List<ProductViewModel>();

        public SearchProductsPagedForm()
        {
            Text = "Search Products";
            _uc = new ProductPagedListUC(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo,
                                         GlobalPM.Instance.CompanyLabel, false, GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST"));
            _uc.Dock = DockStyle.Fill;
            _uc.EnableGridDoubleClick();
            _uc.RT_CoreMessage += (messageEnum, payload) =>
            {
                // Only this exact string payload adds a product. Other messages and non-string
                // payloads pass through with no effect.
                if (payload as string == "Select Current Product")
                {
                    AddSelected();
                }
            };

            SimpleButton btnAdd = new SimpleButton { Text = "Add", Dock = DockStyle.Right, Width = 140 };
            SimpleButton btnDone = new SimpleButton { Text = "Done", Dock = DockStyle.Right, Width = 140, DialogResult = DialogResult.OK };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Right, Width = 140, DialogResult = DialogResult.Cancel };
            btnAdd.Click += (s, e) => AddSelected();
            PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 48 };
            // The three buttons dock right in order of index, so Cancel takes the far right, then
            // Done, then Add. The label stays at the left.
            pnlButtons.Controls.AddRange(new Control[] { lblSelectedCount, btnAdd, btnDone, btnCancel });
            CancelButton = btnCancel;

            // The fill control is added before the bottom panel. Docking then sizes the panel's
            // strip first and lets the grid fill what remains.
            Controls.Add(_uc);
            Controls.Add(pnlButtons);
        }

        private void AddSelected()
        {
            ProductViewModel product = _uc.GetSelected();
            // A null product, when nothing is focused, is ignored. A product whose ProductId is
            // already listed is skipped, so adding the same row twice leaves the count unchanged.
            if (product != null && !SelectedProducts.Exists(p => p.ProductId == product.ProductId))
            {
                SelectedProducts.Add(product);
                lblSelectedCount.Text = SelectedProducts.Count + " selected";
            }
        }
    }
}
