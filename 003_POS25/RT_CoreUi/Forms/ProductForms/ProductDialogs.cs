/*
 * Dialogs for product lookup, product creation and label printing, plus two helpers they share.
 * Each list dialog turns a list of product ids into rows through ProductLookup, which keeps the
 * caller's id order, and binds those rows to a grid. Dialogs that take input leave only one column
 * editable and commit the open cell edit before reading the rows. Label printing runs from
 * PrintProductLabelsForm into LabelPrinter, which repeats each label by its count and hands the
 * sheet to the report printing. The create-product form saves each product as soon as it is
 * entered and gathers the results for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Models;
using RT_CoreUi.ReportPrintouts;
using RT_CoreUi.ViewModels;

namespace RT_CoreUi.Forms.ProductForms
{
    /// <summary>The program's own icon, for the shared forms it opens.</summary>
    public class ImageUtils
    {
        private Icon _programIcon;

        public static ImageUtils Instance { get; } = new ImageUtils();

        public Icon ProgramIcon
        {
            // The icon is extracted from the running executable on the first read and kept for
            // later reads.
            get { return _programIcon ?? (_programIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath)); }
        }
    }

    /// <summary>A scan matched several products: pick one. ResultingProductId is the choice.</summary>
    public class SelectProductFromListForm : XtraForm
    {
        private readonly DataGridView _grid;

        public SelectProductFromListForm(PersistenceManager pm, RtCoreFormParams formParams, List<long> productIds)
        {
            Ui.Dialog(this, "Select Product", 620, 380);
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "Sku|SKU", "SkuExtended|SKU Ext", "Description|Description", "Price|Price|C");
            // In WinForms docking order the front-most control is laid out last, so the grid gets
            // the room left after the button bar.
            _grid.BringToFront();
            // Rows keep the order of productIds; ids with no matching product are left out.
            _grid.DataSource = ProductLookup.ByIds(pm, formParams, productIds);
            _grid.CellDoubleClick += (s, e) => Choose();
            AcceptButton = Ui.Button(bar, "Select", 400, 8, 100, (s, e) => Choose());
            CancelButton = Ui.Button(bar, "Cancel", 508, 8, 100, null, DialogResult.Cancel);
        }

        public long ResultingProductId { get; private set; }

        private void Choose()
        {
            // Nothing happens when no row is current, so the dialog stays open until a product is
            // picked.
            if (_grid.CurrentRow?.DataBoundItem is Product product)
            {
                ResultingProductId = product.Id;
                DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>Shows new or found products and takes the quantity of each to add.</summary>
    public class DisplayAndSelectProducts : XtraForm
    {
        public DisplayAndSelectProducts(PersistenceManager pm, RtCoreFormParams formParams, List<long> productIds, Icon icon)
        {
            Ui.Dialog(this, "Select Products", 640, 400);
            Icon = icon ?? Icon;
            var bar = Ui.ButtonBar(this);
            var grid = Ui.Grid(this, "Sku|SKU", "Description|Description", "Price|Price|C", "QuantityToAdd|Quantity To Add");
            grid.BringToFront();
            // The grid itself must not be read-only, or no column could be made editable; the loop
            // then locks every column except QuantityToAdd.
            grid.ReadOnly = false;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.ReadOnly = column.Name != nameof(SelectableProductViewModel.QuantityToAdd);
            }
            // Each product becomes a view model that carries its id, so the caller can read the
            // entered quantities back from Products after the dialog returns OK.
            Products = ProductLookup.ByIds(pm, formParams, productIds)
                .Select(p => new SelectableProductViewModel { ProductId = p.Id, Sku = p.Sku, Description = p.Description, Price = p.Price })
                .ToList();
            grid.DataSource = Products;
            // EndEdit commits a quantity that is still being typed before the OK result closes the
            // dialog.
            AcceptButton = Ui.Button(bar, "Add", 420, 8, 100, (s, e) => grid.EndEdit(), DialogResult.OK);
            CancelButton = Ui.Button(bar, "Cancel", 528, 8, 100, null, DialogResult.Cancel);
        }

        public List<SelectableProductViewModel> Products { get; }
    }

    /// <summary>A product's quantities in every store: on hand, on order and held for sales orders.</summary>
    public class OnHandOnOrderDisplay : XtraForm
    {
        public OnHandOnOrderDisplay(PersistenceManager pm, long productId, RtCoreFormParams formParams, Icon icon)
        {
            // The product is looked up only for the caption; when it is not found, the caption
            // ends after the dash.
            var product = pm.GetEntities<Product>(formParams.QueryStrategy).FirstOrDefault(p => p.Id == productId);
            Ui.Dialog(this, "On Hand / On Order - " + product?.Description, 560, 320);
            Icon = icon ?? Icon;
            var bar = Ui.ButtonBar(this);
            var grid = Ui.Grid(this, "Store|Store", "OnHand|On Hand", "OnOrder|On Order", "Allocated|Allocated to SOs");
            grid.BringToFront();
            // Store names are keyed by inventory group id; a quantity row whose group has no entry
            // shows its group id instead.
            var stores = pm.GetEntities<InvGroup>(formParams.QueryStrategy).ToDictionary(g => g.InvGroupId, g => g.DisplayName);
            // There is one row for each store quantity record of the product. ToList gives the
            // grid a list it can bind to, which a bare query is not.
            grid.DataSource = pm.GetEntities<InvStoreQty>(formParams.QueryStrategy)
                .Where(q => q.ProductId == productId)
                .Select(q => new
                {
                    Store = stores.TryGetValue(q.InvGroupId, out string name) ? name : q.InvGroupId.ToString(),
                    OnHand = q.StoreQuantity,
                    OnOrder = q.OnOrderQty,
                    Allocated = q.AllocatedSalesOrderQty
                })
                .ToList();
            CancelButton = Ui.Button(bar, "Close", 448, 8, 100, null, DialogResult.Cancel);
        }
    }

    /// <summary>
    /// Prints shelf labels: one row a product with the number of labels, each label carrying the
    /// store, the description, the SKU and the price.
    /// </summary>
    public class PrintProductLabelsForm : XtraForm
    {
        private readonly List<LabelRow> _rows;
        private readonly string _storeName;
        private readonly DataGridView _grid;
        private readonly RtCoreFormParams _formParams;

        public PrintProductLabelsForm(PersistenceManager pm, RtCoreFormParams formParams, InvGroup invGroup, List<long> productIds, Icon icon)
        {
            Ui.Dialog(this, "Print Product Labels", 620, 400);
            Icon = icon ?? Icon;
            // With no inventory group, every label prints an empty store name.
            _storeName = invGroup?.DisplayName ?? string.Empty;
            var bar = Ui.ButtonBar(this);
            _grid = Ui.Grid(this, "Sku|SKU", "Description|Description", "Price|Price|C", "LabelCount|Labels");
            _grid.BringToFront();
            _grid.ReadOnly = false;
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                column.ReadOnly = column.Name != nameof(LabelRow.LabelCount);
            }
            _formParams = formParams;
            // Each product starts at one label, and only the Labels column can be changed.
            _rows = ProductLookup.ByIds(pm, formParams, productIds).Select(p => new LabelRow(p)).ToList();
            _grid.DataSource = _rows;
            AcceptButton = Ui.Button(bar, "Print", 400, 8, 100, (s, e) => Print());
            CancelButton = Ui.Button(bar, "Close", 508, 8, 100, null, DialogResult.Cancel);
        }

        private void Print()
        {
            // Commits a label count that is still being edited, so the printed counts match the
            // grid.
            _grid.EndEdit();
            // Only a run that produced labels closes the dialog. When every count is zero or less,
            // the printer warns and the form stays open for new counts.
            if (LabelPrinter.Print(_rows.Select(r => new LabelPrinter.Label(_storeName, r.Description, r.Sku, r.Price, r.LabelCount)), _formParams.LoggingService, _formParams.ExCoreInfo))
            {
                DialogResult = DialogResult.OK;
            }
        }

        private class LabelRow
        {
            internal LabelRow(Product product)
            {
                Sku = product.Sku;
                Description = product.Description;
                Price = product.Price;
            }

            public string Sku { get; }

            public string Description { get; }

            public decimal Price { get; }

            /// <summary>
            /// Starts at one, so a product prints a single label unless the count is changed.
            /// </summary>
            public int LabelCount { get; set; } = 1;
        }
    }

    /// <summary>
    /// Creates products: a SKU, extension, description, price and cost each, for the vendor when
    /// one is given; the store's quantity row starts at the company's default min and max.
    /// </summary>
    public class CreateProductWizardForm : XtraForm
    {
        private readonly PersistenceManager _pm;
        private readonly RtCoreFormParams _params;
        private readonly long? _vendorId;
        private readonly TextEdit _txtSku;
        private readonly TextEdit _txtSkuExt;
        private readonly TextEdit _txtDescription;
        private readonly TextEdit _txtPrice;
        private readonly TextEdit _txtCost;
        /// <summary>
        /// Lists each product made while the form is open, as its extension and description.
        /// </summary>
        private readonly ListBox _created = new ListBox { Location = new Point(16, 210), Size = new Size(448, 90), IntegralHeight = false };

        public CreateProductWizardForm(PersistenceManager pm, RtCoreFormParams formParams, long? vendorId = null)
        {
            _pm = pm;
            _params = formParams;
            _vendorId = vendorId;
            Ui.Dialog(this, "Create Product", 480, 360);
            Ui.Label(this, "SKU", 16, 20);
            _txtSku = Ui.Text(this, 130, 16, 200);
            Ui.Label(this, "SKU Extended", 16, 54);
            _txtSkuExt = Ui.Text(this, 130, 50, 200);
            Ui.Label(this, "Description", 16, 88);
            _txtDescription = Ui.Text(this, 130, 84, 334);
            Ui.Label(this, "Price", 16, 122);
            _txtPrice = Ui.Text(this, 130, 118, 120);
            Ui.Label(this, "Cost", 16, 156);
            _txtCost = Ui.Text(this, 130, 152, 120);
            Ui.Label(this, "Created:", 16, 188);
            Controls.Add(_created);
            AcceptButton = Ui.Button(this, "Add Product", 240, 312, 110, (s, e) => Create());
            // Done is not the accept button; it returns OK when at least one product was saved and
            // Cancel otherwise.
            Ui.Button(this, "Done", 360, 312, 104, (s, e) => DialogResult = NewProductIds.Count > 0 ? DialogResult.OK : DialogResult.Cancel);
        }

        /// <summary>
        /// Ids of every product saved while the form was open, in order of creation.
        /// </summary>
        public List<long> NewProductIds { get; } = new List<long>();

        /// <summary>The vendor records made for the new products when a vendor was given.</summary>
        public List<ProductVendor> ResultingProductVendors { get; } = new List<ProductVendor>();

        /// <summary>
        /// Holds the plain SKU of the most recent product only.
        /// </summary>
        public string ResultingSku { get; private set; }

        private void Create()
        {
            var sku = _txtSku.Text.Trim();
            // A blank extension falls back to the SKU, so SKU ABC with no extension is stored with
            // extension ABC.
            var skuExt = string.IsNullOrWhiteSpace(_txtSkuExt.Text) ? sku : _txtSkuExt.Text.Trim();
            if (sku.Length == 0 || string.IsNullOrWhiteSpace(_txtDescription.Text))
            {
                Ui.Warn("A SKU and a description are needed.");
                return;
            }

            // The single bar evaluates both parses, so cost is parsed even when price fails;
            // either failure stops the create.
            if (!decimal.TryParse(_txtPrice.Text, out decimal price) | !decimal.TryParse(_txtCost.Text, out decimal cost))
            {
                Ui.Warn("Price and cost must be numbers.");
                return;
            }

            // The extension must be unique, ignoring case, among the products the query strategy
            // returns: abc clashes with ABC.
            if (_pm.GetEntities<Product>(_params.QueryStrategy).Any(p => string.Equals(p.SkuExtended, skuExt, StringComparison.OrdinalIgnoreCase)))
            {
                Ui.Warn($"A product with SKU extended {skuExt} already exists.");
                return;
            }

            var info = _params.ExCoreInfo;
            var product = Product.Create(_pm, _txtDescription.Text.Trim(), sku, skuExt, info.Company.CompanyCode, info.Employee.EmployeeId, false, 0);
            product.Price = price;
            product.AverageCost = cost;
            product.LastCost = cost;
            // The store quantity row for the current inventory group starts from the default min
            // and max in the form parameters. It is linked by the new product's id and extension.
            var storeQty = InvStoreQty.Create(_pm, info.Company.CompanyCode, _params.InvGroupId, product.Id, skuExt, 0, 0, 0, _params.DefaultMin, _params.DefaultMax);
            // The product, the store quantity and, when present, the vendor record are saved
            // together in one call.
            var saved = new List<Entity> { product, storeQty };
            ProductVendor productVendor = null;
            if (_vendorId.HasValue)
            {
                // A given vendor becomes the primary vendor and gets a vendor record that carries
                // the entered cost.
                product.PrimaryVendorId = _vendorId.Value;
                productVendor = ProductVendor.Create(_pm, info.Company.CompanyCode, product.Id, _vendorId.Value, string.Empty, _params.LoggingService, _params.LoggingLevel);
                productVendor.Cost = cost;
                saved.Add(productVendor);
            }

            try
            {
                _pm.SaveChanges(saved);
            }
            catch (Exception ex)
            {
                // A failed save rolls back the manager's pending changes, logs, warns and returns.
                // The typed values stay in place so they can be corrected.
                _pm.RejectChanges();
                _params.LoggingService?.LogException(ex, info);
                Ui.Warn("The product could not be saved: " + ex.Message);
                return;
            }

            // Results are recorded only after a successful save.
            NewProductIds.Add(product.Id);
            if (productVendor != null)
            {
                ResultingProductVendors.Add(productVendor);
            }
            ResultingSku = sku;
            _created.Items.Add($"{skuExt}  {product.Description}");
            // Clearing the fields and refocusing the SKU box readies the form for the next
            // product.
            foreach (var edit in new[] { _txtSku, _txtSkuExt, _txtDescription, _txtPrice, _txtCost })
            {
                edit.Text = string.Empty;
            }
            _txtSku.Focus();
        }
    }

    /// <summary>
    /// Prints shelf labels through the report printing of the other printouts (a PDF where no
    /// printer is set up), 2.6 by 1 inch labels, each carrying the store, the description, the SKU
    /// and the price.
    /// </summary>
    internal static class LabelPrinter
    {
        internal static bool Print(IEnumerable<Label> labels, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Each label is repeated Count times, and a negative count is taken as zero: A with 2,
            // B with 0 and C with -1 give the sheet A, A.
            var sheet = labels.SelectMany(l => Enumerable.Repeat(l, Math.Max(0, l.Count))).ToList();
            if (sheet.Count == 0)
            {
                Ui.Warn("No labels to print.");
                return false;
            }

            // The report is disposed once the print call returns.
            using (var report = new ProductLabelPrintout { DataSource = sheet })
            {
                PrinterTools.PrintReport(report, null, logger, exCoreInfo);
            }
            // True means the sheet was not empty and was handed to the printing call.
            return true;
        }

        /// <summary>
        /// One label's text and the number of copies to print.
        /// </summary>
        internal class Label
        {
            internal Label(string store, string description, string sku, decimal price, int count)
            {
                Store = store;
                Description = description;
                Sku = sku;
                Price = price;
                Count = count;
            }

            public string Store { get; }

            public string Description { get; }

            public string Sku { get; }

            public decimal Price { get; }

            public int Count { get; }
        }
    }

    /// <summary>The products of the given ids, in the order of the ids.</summary>
    internal static class ProductLookup
    {
        internal static List<Product> ByIds(PersistenceManager pm, RtCoreFormParams formParams, List<long> productIds)
        {
            // Matching products are gathered into a dictionary by id, then read back in the order
            // of productIds. Ids 7, 3 and 9 with no product 9 give products 7 and 3, and an id
            // listed twice yields its product twice.
            var products = pm.GetEntities<Product>(formParams.QueryStrategy).Where(p => productIds.Contains(p.Id)).ToDictionary(p => p.Id);
            return productIds.Where(products.ContainsKey).Select(id => products[id]).ToList();
        }
    }
}
