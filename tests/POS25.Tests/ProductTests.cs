/*
 * Drives the product catalog, the product form, the quantity adjustment form and label printing as
 * a clerk would, then checks what reached the database. Each test logs in through
 * TestSession.OpenMain, sends the inventory-management screen change to the main form and clicks
 * buttons on the hub docked in the panel it returns. Forms opened by a click are driven by
 * TestSession.Answer callbacks registered before that click. Message boxes are answered by a
 * temporary XtraMessageBox.Showing handler that is removed in finally, so it cannot reach later
 * tests. Controls are reached by their private field names, so renaming a form's field breaks
 * these tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using POS2_5;
using POS2_5.Enums;
using POS2_5.Products;
using POS2_5.UserControls;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Forms.ProductForms;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class ProductTests
    {
        // The catalog's Add button opens the new-product form; a product saved there with its
        // sku, description, department and price is in the store and on the catalog.
        [Fact]
        public void AProductAddedFromTheCatalogIsInTheStore()
        {
            // C# evaluates arguments left to right, so LogIn assigns dock before dock is passed as
            // OpenCatalog's second argument.
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            string asked = null;
            TestSession.Answer<AddProduct>(form =>
            {
                // The form fills its lookups on bgwLoadData, so no value is chosen until that
                // worker has finished.
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                TestSession.Field<TextEdit>(form, "txtSku").Text = "9100";
                TestSession.Field<TextEdit>(form, "txtSkuExt").Text = "9100-OS";
                TestSession.Field<TextEdit>(form, "txtDescription").Text = "Wool Beanie";
                // A lookup's EditValue takes the key of a listed row: 300 is the department code
                // the stored product is checked for below, and 1 is a vendor key.
                TestSession.Field<LookUpEdit>(form, "lookupDepartments").EditValue = 300L;
                TestSession.Field<LookUpEdit>(form, "lookupVendor").EditValue = 1L;
                TestSession.Field<SpinEdit>(form, "spinPrice").EditValue = 19.99m;
                TestSession.Field<SpinEdit>(form, "spinStoreQty").EditValue = 5m;
                // Create shows the "Product Created!" message, which the Showing handler below
                // answers; that handler is already in place because this callback runs only when
                // the catalog click opens the form.
                Click(form, "btnCreate");
            });
            // Records the message text and answers OK, so no message box waits for a user.
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { asked = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                Click(catalog, "btnAddNewProduct");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Equal("Product Created!", asked);
            // Single both asserts that exactly one product has this sku and fetches it.
            Product saved = Stored<Product>(ProductDataRow.SkuEntityColumn, "9100").Single();
            Assert.Equal("Wool Beanie", saved.Description);
            Assert.Equal(300L, saved.DepartmentCode);
            Assert.Equal(19.99m, saved.Price);
            // The quantity typed on the form is stored as an InvStoreQty row keyed by the
            // product's id, not on the product itself.
            Assert.Equal(5, Stored<InvStoreQty>(InvStoreQtyDataRow.ProductIdEntityColumn, saved.Id).Single().StoreQuantity);
            ViewProductsCatalogViewModel shown = TestSession.Field<ViewProductsCatalogViewModel>(catalog, "_vm");
            // The catalog's view model lists the new product, so the catalog reloaded after the
            // form closed.
            Assert.Contains(shown.ProductCatalog, p => p.ProductId == saved.Id);
        }

        // A SKU already in use is refused when the new product is created: nothing is saved.
        [Fact]
        public void ASkuAlreadyInUseIsRefused()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            string asked = null;
            TestSession.Answer<AddProduct>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                TextEdit sku = TestSession.Field<TextEdit>(form, "txtSku");
                sku.Text = "1001";
                // The form checks the sku on Leave; the protected OnLeave is invoked through
                // reflection because focus is not moved here.
                typeof(Control).GetMethod("OnLeave", TestSession.Private).Invoke(sku, new object[] { EventArgs.Empty });
                // The check runs on skuCheckTimer, so Create is clicked only once the timer has
                // stopped and the duplicate is known.
                WaitFor(() => !TestSession.Field<Timer>(form, "skuCheckTimer").Enabled);
                TestSession.Field<TextEdit>(form, "txtDescription").Text = "Wool Beanie";
                TestSession.Field<LookUpEdit>(form, "lookupDepartments").EditValue = 300L;
                TestSession.Field<LookUpEdit>(form, "lookupVendor").EditValue = 1L;
                Click(form, "btnCreate");
                // Create is refused and its message captured; Cancel then closes the form, so the
                // modal call returns.
                Click(form, "btnCancel");
            });
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { asked = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                Click(catalog, "btnAddNewProduct");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Contains("Sku is already in use", asked);
            // The check is by description because sku 1001 already has a row, so a search by sku
            // would find the existing product.
            Assert.Empty(Stored<Product>(ProductDataRow.DescriptionEntityColumn, "Wool Beanie"));
        }

        // The catalog's Update button opens the product; a new price saved there is the stored
        // product's price, and the change is audited; the catalog row shows it and the MSRP.
        [Fact]
        public void APriceUpdatedFromTheCatalogIsStored()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            // Update opens the focused product, so product 4's row is focused first.
            Focus(catalog, 4L);
            string told = null;
            TestSession.Answer<AddProduct>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                TestSession.Field<SpinEdit>(form, "spinPrice").EditValue = 29.99m;
                Click(form, "btnUpdate");
            });
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { told = e.Text; e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                Click(catalog, "btnUpdateProduct");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Assert.Contains("updated successfully", told);
            Assert.Equal(29.99m, Stored<Product>(ProductDataRow.IdEntityColumn, 4L).Single().Price);
            // Single asserts that the price change left exactly one audit row, and that row holds
            // the new price.
            PriceChangeAudit audit = Stored<PriceChangeAudit>(PriceChangeAuditDataRow.ProductIdEntityColumn, 4L).Single();
            Assert.Equal(29.99m, audit.ResultingFieldValue);
            ProductViewModel row = TestSession.Field<ViewProductsCatalogViewModel>(catalog, "_vm").ProductCatalog.Single(p => p.ProductId == 4L);
            // The form left the MSRP unchanged, so the row shows the new 29.99 price beside the
            // earlier 34.99 MSRP.
            Assert.Equal(new[] { 29.99m, 34.99m }, new[] { row.CatalogPrice, row.MSRP });
            Assert.Equal("Prairie Apparel Co", row.PrimaryVendor);
        }

        // A new base cost saved from the catalog with no stock added leaves the average cost of
        // the stock on hand as it was; the last cost takes the new one.
        [Fact]
        public void ACostUpdatedWithoutNewStockKeepsTheAverageCost()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            Focus(catalog, 4L);
            TestSession.Answer<AddProduct>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                TestSession.Field<SpinEdit>(form, "spinBaseCost").EditValue = 18m;
                Click(form, "btnUpdate");
            });
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = DialogResult.OK;
            XtraMessageBox.Showing += answer;
            try
            {
                Click(catalog, "btnUpdateProduct");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            Product saved = Stored<Product>(ProductDataRow.IdEntityColumn, 4L).Single();
            // The average stays at its earlier 15 even though the new base cost is 18, because no
            // stock came in at that cost; the last cost takes the new 18.
            Assert.Equal(new[] { 15m, 18m }, new[] { saved.AverageCost, saved.LastCost });
        }

        // The product screen's pickers name the product's department, category (among its
        // department's), vendor and status.
        [Fact]
        public void TheProductsPickersNameItsChoices()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            Focus(catalog, 1L);
            string[] shown = null;
            TestSession.Answer<AddProduct>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                // Each lookup's Text is read rather than its EditValue, so the names shown are
                // checked, not the codes behind them.
                shown = new[] { "lookupDepartments", "lookupCategory", "lookupVendor", "lookupProductStatus" }.Select(n => TestSession.Field<LookUpEdit>(form, n).Text).ToArray();
                // Closing the form ends the modal without saving anything.
                form.Close();
            });
            Click(catalog, "btnUpdateProduct");

            Assert.Equal(new[] { "Apparel", "Tops", "Prairie Apparel Co", "Active" }, shown);
        }

        // The product screen's "+" on Sub Category adds one under the product's category: it is
        // the picker's choice, and the update saves it on the product.
        [Fact]
        public void ASubcategoryAddedFromTheProductIsSelectedAndSaved()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            Focus(catalog, 1L);
            string shown = null;
            TestSession.Answer<AddProduct>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                LookUpEdit picker = TestSession.Field<LookUpEdit>(form, "lookupSubCategory");
                // This nested Answer is registered inside the product form's callback, before the
                // plus click that opens CreateSubCategory.
                TestSession.Answer<RT_CoreUi.Forms.ProductForms.CreateSubCategory>(add =>
                {
                    // The dialog is expected to have exactly one text box; Single fails if it
                    // gains another.
                    add.Controls.OfType<TextEdit>().Single().Text = "Tank Tops";
                    Click(add, "Save");
                });
                // Finds the picker's only editor button of kind Plus and clicks it, which opens
                // the dialog answered above.
                picker.PerformClick(picker.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus));
                // This is read just after the dialog closes, so it shows whether the picker now
                // holds the new subcategory.
                shown = picker.Text;
                Click(form, "btnUpdate");
            });
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = DialogResult.OK;
            XtraMessageBox.Showing += answer;
            try
            {
                Click(catalog, "btnUpdateProduct");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            SubCategory added = Stored<SubCategory>(SubCategoryDataRow.DescriptionEntityColumn, "Tank Tops").Single();
            // 101 is the code of product 1's category, so the subcategory was added under that
            // category.
            Assert.Equal(101L, added.CategoryCode);
            Assert.Equal("Tank Tops", shown);
            // The product's SubCategoryCode holds the new subcategory's Id, so the update saved
            // the picker's choice.
            Assert.Equal(added.Id, Stored<Product>(ProductDataRow.IdEntityColumn, 1L).Single().SubCategoryCode);
        }

        // The catalog's Company Quantities lists the product once a store, with its name and quantity.
        [Fact]
        public void CompanyQuantitiesListTheProductAtEachStore()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            Focus(catalog, 1L);
            List<InvStoreQtyProductViewModel> listed = null;
            TestSession.Answer<POS2_5.InformationForms.ProductStoreQuantities>(form =>
            {
                // The grid's DataSource is cast to the view-model sequence and copied by ToList
                // before the form is closed.
                listed = ((IEnumerable<InvStoreQtyProductViewModel>)form.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource).ToList();
                form.Close();
            });
            Click(catalog, "btnViewCompanyQuantitiesGrid");

            // Each store is joined as "name quantity" and sorted, so the grid's row order does not
            // matter.
            Assert.Equal(new[] { "Main Street Store 12", "River Road Store 0" }, listed.Select(q => q.StoreName + " " + q.StoreQuantity).OrderBy(s => s));
        }

        // The hub's Adjust Quantities: a product counted at 15 where the store held 12 is stored at
        // 15, with an audit of the 3 added.
        [Fact]
        public void ACountedQuantityReplacesTheStoreQuantityAndIsAudited()
        {
            POSMain main = LogIn(out Panel dock);
            // Switches the main form to the inventory hub, which is docked in the panel and
            // searched there below.
            TestSession.Send(main, POS_ScreenChangeEnums.InventoryManagement);
            DialogResult closed = DialogResult.None;
            TestSession.Answer<QuantityAdjustmentForm>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                GridView grid = TestSession.Field<GridView>(form, "gvStoreQtys");
                var rows = TestSession.Field<List<SelectCartItemViewModel>>(form, "_storeQtys");
                // GetRowHandle maps product 1's index in the bound list to the grid's row handle,
                // which can differ from that index; the value is set through the grid, as an edit
                // in the cell would set it.
                grid.SetRowCellValue(grid.GetRowHandle(rows.FindIndex(r => r.ProductId == 1L)), TestSession.Field<GridColumn>(form, "colSelectedQuantity"), 15m);
                Click(form, "btnNext");
                Click(form, "btnFinish");
                // DialogResult is read after Finish, so OK shows that the form closed through
                // Finish.
                closed = form.DialogResult;
            });
            Click(dock.Controls.OfType<InventoryManagementOptions>().Single(), "ADJUST QUANTITIES");

            Assert.Equal(DialogResult.OK, closed);
            // The product has a quantity row for each store, so the row with InvGroupId 1 is
            // picked.
            Assert.Equal(15, Stored<InvStoreQty>(InvStoreQtyDataRow.ProductIdEntityColumn, 1L).Single(q => q.InvGroupId == 1).StoreQuantity);
            InvStoreQtyAudit audit = Stored<InvStoreQtyAudit>(InvStoreQtyAuditDataRow.ProductIdEntityColumn, 1L).Single();
            Assert.Equal(12m, audit.InitialQty);
            Assert.Equal(3m, audit.QtyChanged);
            // Worked numbers: the store held 12 and 15 were counted, so the change is 15 − 12 = 3
            // and the result is 15.
            Assert.Equal(15m, audit.ResultingQty);
            Assert.Equal("Quantity Adjustment", audit.DocType);
        }

        // Adjust Quantities' Import Counts reads a scanner file of barcodes and counts, chosen in
        // the open-file dialog: the counted products are selected with those counts and stored.
        [Fact]
        public void ImportedCountsAreStored()
        {
            string file = System.IO.Path.GetTempFileName();
            // The scanner file has one "barcode,count" pair per line, comma-separated and ending
            // with a newline.
            System.IO.File.WriteAllText(file, "010000000001,15\n010000000004,3\n");
            POSMain main = LogIn(out Panel dock);
            TestSession.Send(main, POS_ScreenChangeEnums.InventoryManagement);
            List<SelectCartItemViewModel> counted = null;
            TestSession.Answer<QuantityAdjustmentForm>(form =>
            {
                WaitFor(() => !TestSession.Field<BackgroundWorker>(form, "bgwLoadData").IsBusy);
                // This is set before the Import click so that the open-file dialog the click
                // raises returns this file.
                TestSession.AnswerOpenFile(file);
                Click(form, "Import Counts");
                // The selected rows are captured before Next and Finish, so the import's own
                // choice of rows and counts is what gets checked.
                counted = TestSession.Field<List<SelectCartItemViewModel>>(form, "_storeQtys").Where(r => r.Selected).ToList();
                Click(form, "btnNext");
                Click(form, "btnFinish");
                form.Close();
            });
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => e.Result = DialogResult.OK;
            XtraMessageBox.Showing += answer;
            try
            {
                Click(dock.Controls.OfType<InventoryManagementOptions>().Single(), "ADJUST QUANTITIES");
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }

            // Product ids and their imported counts, joined as text and compared in list order.
            Assert.Equal(new[] { "1 15", "4 3" }, counted.Select(r => r.ProductId + " " + r.SelectedQuantity));
            Assert.Equal(3, Stored<InvStoreQty>(InvStoreQtyDataRow.ProductIdEntityColumn, 4L).Single(q => q.InvGroupId == 1).StoreQuantity);
        }

        // The catalog's Print Labels opens the labels of the focused product; its Print prints them
        // through the report printing, so with no printer set up they land as a PDF.
        [Fact]
        public void LabelsPrintedFromTheCatalogLandAsAPdf()
        {
            ViewProductCatalog catalog = OpenCatalog(LogIn(out Panel dock), dock);
            Focus(catalog, 1L);
            // Printing with no printer set up writes its PDFs here, either at the configured
            // folder or under the temp path.
            string folder = ConfigurationManager.AppSettings["PrinterOutputFolder"] ?? Path.Combine(Path.GetTempPath(), "POS25-printer");
            // PDFs already in the folder are noted so that only those from this print are counted.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
            DialogResult printed = DialogResult.None;
            TestSession.Answer<PrintProductLabelsForm>(form =>
            {
                Click(form, "Print");
                printed = form.DialogResult;
            });
            Click(catalog, "btnPrintLabels");

            Assert.Equal(DialogResult.OK, printed);
            // Assert.Single with a predicate requires exactly one new PDF whose name starts with
            // "Product Labels".
            Assert.Single(Directory.GetFiles(folder, "*.pdf").Except(before), f => Path.GetFileName(f).StartsWith("Product Labels"));
        }

        private static POSMain LogIn(out Panel dock)
        {
            // The dock is the panel in which the main form places its screens; tests find the hub
            // and the catalog among its controls.
            return TestSession.OpenMain(out dock);
        }

        // The inventory hub's catalog button, then the wait for the catalog's load.
        private static ViewProductCatalog OpenCatalog(POSMain main, Panel dock)
        {
            TestSession.Send(main, POS_ScreenChangeEnums.InventoryManagement);
            Click(dock.Controls.OfType<InventoryManagementOptions>().Single(), "PRODUCT CATALOG");
            // Single asserts that the click docked exactly one catalog.
            ViewProductCatalog catalog = dock.Controls.OfType<ViewProductCatalog>().Single();
            WaitFor(() => !TestSession.Field<BackgroundWorker>(catalog, "bgwLoadProducts").IsBusy);
            return catalog;
        }

        // Focuses the catalog row of that product, as a click on it does.
        private static void Focus(ViewProductCatalog catalog, long productId)
        {
            ViewProductsCatalogViewModel shown = TestSession.Field<ViewProductsCatalogViewModel>(catalog, "_vm");
            GridView grid = TestSession.Field<GridView>(catalog, "gvPOS_ProductCatalog");
            // IndexOf gives the product's index in the bound list, and GetRowHandle turns it into
            // the grid's handle; Single throws if the product is not listed.
            grid.FocusedRowHandle = grid.GetRowHandle(shown.ProductCatalog.IndexOf(shown.ProductCatalog.Single(p => p.ProductId == productId)));
        }

        private static T[] Stored<T>(EntityColumn column, object value) where T : Entity
        {
            // Builds a query with one equality clause on the given column, for example the
            // product's Sku equal to "9100".
            RdbQuery query = new RdbQuery(typeof(T));
            query.AddClause(column, EntityQueryOp.EQ, value);
            // A fresh manager from Reconnect with DataSourceOnly reads from the database and not
            // from a cache, so only saved rows are found.
            return TestSession.Reconnect().GetEntities<T>(query, QueryStrategy.DataSourceOnly).ToArray();
        }

        /// <summary>
        /// Pumps the message loop so that the worker's completion and timer ticks, which are
        /// delivered on the UI thread, can run; after 30 seconds it returns without throwing,
        /// leaving any failure to the test's later steps.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            // One more pass after the condition holds lets messages already queued, such as a
            // completion handler, run before the test goes on.
            Application.DoEvents();
        }

        // Clicks the button of that name or text, as a click on it does (PerformClick needs a
        // shown window).
        private static void Click(Control parent, string nameOrText)
        {
            SimpleButton button = Find(parent, nameOrText);
            // Invokes the protected Control.OnClick through reflection, which raises Click even
            // though the form is never shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        private static SimpleButton Find(Control parent, string nameOrText)
        {
            // Searches depth first: a direct child button matching by name or text wins, otherwise
            // each child is searched in order; null if nothing matches.
            return parent.Controls.OfType<SimpleButton>().FirstOrDefault(b => b.Name == nameOrText || b.Text == nameOrText)
                ?? parent.Controls.Cast<Control>().Select(c => Find(c, nameOrText)).FirstOrDefault(b => b != null);
        }
    }
}
