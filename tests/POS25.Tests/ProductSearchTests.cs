using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using IdeaBlade.Persistence;
using POS2_5;
using POS2_5.Products;
using POS2_5.Prompts;
using POS2_5.UserControls.Widgets;
using POS2_5.ViewModels;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class ProductSearchTests
    {
        // The sales screen's product search finds a product by its barcode and by words of its
        // description, and nothing for text that matches no product.
        [Fact]
        public void FindsProductsByBarcodeAndByText()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            using (AsyncProductSearch search = new AsyncProductSearch())
            {
                var byBarcode = search.GetDataViaPassthrough("010000000002", global.InvGroupId);
                Assert.Equal(2L, byBarcode.Single().Id);

                var byText = search.GetDataViaPassthrough("Cotton Tee", global.InvGroupId);
                Assert.Contains(byText, p => p.Id == 1L);
                Assert.All(byText, p => Assert.Contains("Cotton Tee", p.Description));

                Assert.Empty(search.GetDataViaPassthrough("no such thing", global.InvGroupId));
            }
        }

        // In the sales product list, Add From Style on a tee row adds the quantity picked of a
        // size the list does not hold (one stocked after the list was loaded) as a row of its own,
        // returned with the selection.
        [Fact]
        public void AddFromStyleAddsASizeTheListLacks()
        {
            TestSession.StartBehindLicence();
            List<SelectCartItemViewModel> picked = PickFromList("Sales", form =>
            {
                TestSession.Field<ProductSelectionViewModel>(form, "_vm").ProductsToSelect.RemoveAll(p => p.ProductId == 3);
                TestSession.Field<BindingSource>(form, "bsProductList").ResetBindings(false);
                Focus(form, 1);
                TestSession.Answer<StyleSelection>(style =>
                {
                    TestSession.Field<List<StyleSelection.StyleItem>>(style, "_items").Single(i => i.ProductId == 3).Qty = 2;
                    TestSession.Click(style, "Add Selected");
                });
                Handler(form, "btnAddFromStyle_Click");
                Handler(form, "btnAddQuantites_Click");
            }, out _);

            SelectCartItemViewModel row = Assert.Single(picked);
            Assert.Equal((3L, 2m), (row.ProductId, row.SelectedQuantity));
        }

        // A double click on a row keeps the rules of the Increment button: a product whose status
        // is not allowed on sales is refused there too and the dialog stays open; a tee double
        // clicked then is returned alone.
        [Fact]
        public void ADoubleClickedRowKeepsTheIncrementButtonsRules()
        {
            TestSession.StartBehindLicence();
            PersistenceManager pm = GlobalPM.Instance.PersistenceManager;
            SalesScreenTests.MakeProductSevenSalesOrdersOnly(pm);

            List<SelectCartItemViewModel> picked = PickFromList("Sales", form =>
            {
                Focus(form, 7);
                Handler(form, "gvProductSelectionList_DoubleClick");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Focus(form, 1);
                Handler(form, "gvProductSelectionList_DoubleClick");
            }, out List<string> shown);

            SelectCartItemViewModel row = Assert.Single(picked);
            Assert.Equal((1L, 1m), (row.ProductId, row.SelectedQuantity));
            Assert.Equal("Product is not allowed on Sales Receipts!", Assert.Single(shown));
        }

        // The product list of that transaction type, opened by the clerk: the steps are taken once
        // it has loaded, and it is closed unless they closed it; returns what it hands back and
        // what it told.
        private static List<SelectCartItemViewModel> PickFromList(string transactionType, Action<SelectProducts> steps, out List<string> shown)
        {
            Assert.True(LoginTests.LogIn(new Login(GlobalPM.Instance.CompanyCode.ToString()), "clerk", "clerk1"));
            List<string> told = shown = new List<string>();
            EventHandler<XtraMessageShowingArgs> answer = (s, e) => { told.Add(e.Text); e.Result = DialogResult.OK; };
            XtraMessageBox.Showing += answer;
            try
            {
                using (SelectProducts form = new SelectProducts(transactionType))
                {
                    TestSession.Answer<SelectProducts>(f =>
                    {
                        DateTime until = DateTime.Now.AddSeconds(30);
                        while (TestSession.Field<BackgroundWorker>(f, "bgwLoadData").IsBusy && DateTime.Now < until)
                        {
                            Application.DoEvents();
                        }
                        steps(f);
                        if (f.DialogResult == DialogResult.None)
                        {
                            f.Close();
                        }
                    });
                    return form.ShowDialog() == DialogResult.OK ? form.ResultingItems : null;
                }
            }
            finally
            {
                XtraMessageBox.Showing -= answer;
            }
        }

        private static void Focus(SelectProducts form, long productId)
        {
            GridView grid = TestSession.Field<GridView>(form, "gvProductSelectionList");
            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => (long)grid.GetRowCellValue(i, "ProductId") == productId);
        }

        private static void Handler(object owner, string name)
        {
            owner.GetType().GetMethod(name, TestSession.Private).Invoke(owner, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
