/*
 * A screen that shows the store's products with their quantities and last-sold dates. A background
 * worker started on Load fills the view model off the UI thread. When it completes, the progress
 * panel is hidden and the grid is bound to InvStoreQtyProducts on the UI thread. The main-menu
 * button asks the host to switch screens, and SaveEmployeeLayout stores the grid layout on
 * request.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using EntityServices.Services;
using POS2_5.Enums;
using POS2_5.ViewModels;
using System.ComponentModel;
using System.Windows.Forms;

namespace POS2_5.UserControls
{
    /// <summary>
    /// Every product of this store with its quantity and the date it last sold, loaded in the
    /// background when the screen opens.
    /// </summary>
    public class AllProductsInStore : XtraUserControl
    {
        public event MainMessagePumpEvent SendMessage = (a, b) => { };
        public event ToggleUIVisibility ToggleVisibility = (visible) => { };

        /// <summary>
        /// Built while the control is constructed, so GlobalPM.Instance must already be usable at
        /// that point.
        /// </summary>
        private readonly AllProductsInStoreViewModel _vm = new AllProductsInStoreViewModel(LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
        private readonly GridControl gcProducts = new GridControl { Dock = DockStyle.Fill };
        private readonly ProgressPanel progressPanel1 = new ProgressPanel { Dock = DockStyle.Top, Height = 60, Caption = "Loading", Description = "Loading store inventory..." };
        private readonly BackgroundWorker bgwLoadProducts = new BackgroundWorker();
        private readonly GridView gvProducts = new GridView { Name = "gvProducts" };

        public AllProductsInStore()
        {
            gcProducts.MainView = gvProducts;
            gvProducts.Columns.AddVisible("Sku", "SKU");
            gvProducts.Columns.AddVisible("SkuExtended", "SKU Extended");
            gvProducts.Columns.AddVisible("Description", "Description");
            gvProducts.Columns.AddVisible("StoreQuantity", "Quantity");
            gvProducts.Columns.AddVisible("LastSold", "Last Sold");
            gvProducts.OptionsBehavior.Editable = false;

            SimpleButton btnMainMenu = new SimpleButton { Text = "MAIN MENU", Dock = DockStyle.Right, Width = 160 };
            btnMainMenu.Click += (s, e) => SendMessage(POS_ScreenChangeEnums.MainMenu, null);
            PanelControl pnlButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 48 };
            pnlButtons.Controls.Add(btnMainMenu);

            // The add order sets the docking: the Fill grid, added first, takes the space left
            // between the top progress panel and the bottom button bar.
            Controls.Add(gcProducts);
            Controls.Add(progressPanel1);
            Controls.Add(pnlButtons);

            // Runs on a worker thread: product information is gathered first, then the last-sold
            // data.
            bgwLoadProducts.DoWork += (s, e) =>
            {
                _vm.GetProductInfo();
                _vm.GetLastSold();
            };
            // Runs on the UI thread after DoWork ends, whether or not it succeeded, so controls
            // can be touched here.
            bgwLoadProducts.RunWorkerCompleted += (s, e) =>
            {
                progressPanel1.Hide();
                gcProducts.DataSource = _vm.InvStoreQtyProducts;
            };
            // Starts the load each time Load fires. RunWorkerAsync throws if the worker is still
            // busy.
            Load += (s, e) => bgwLoadProducts.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the employee's layout of the products grid; the sales screens call it when they close.
        /// </summary>
        public void SaveEmployeeLayout()
        {
            // The view's Name, gvProducts, is the key the layout is saved under, so renaming the
            // view changes which layout is stored.
            EntityServices.Utilities.LayoutsManager.SaveCustomLayout(GlobalPM.Instance.PersistenceManager, gvProducts, gvProducts.Name, GlobalPM.Instance.GetQueryStrategy(), LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
        }
    }
}
