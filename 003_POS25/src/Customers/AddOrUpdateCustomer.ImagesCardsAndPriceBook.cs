/*
 * Handles the customer form's extra features: uploading a customer picture to S3, storing or
 * clearing a saved card token, loading the history grids on background workers, and editing the
 * customer's price-book entries. Choosing a tab starts that tab's load, either by clicking its
 * filter button or by starting the price-book worker. Each worker's completion handler then binds
 * its results on the UI thread and hides the progress panel. The price-book handlers all read and
 * write _vm.PriceBookEntries, which backs gvPriceBook, while card and image changes go onto
 * _customer and _vm.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.InformationForms;
using POS2_5.Prompts;
using POS2_5.Utilities;
using RT2_5.Models;
using RT_CoreUi.AWS;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace POS2_5.Customers
{
    public partial class AddOrUpdateCustomer : DevExpress.XtraEditors.XtraForm
    {
        #region Image Button Methods

        /// <summary>
        /// Saves an unsaved customer, lets the user pick an image and writes it as a PNG under the
        /// common application data folder. When S3 settings exist it uploads the file, deletes the
        /// local copy and shows the returned URL in pictureBox1. The outer catch logs all failures,
        /// because an async void handler has no caller that could receive an exception.
        /// </summary>
        private async void btnAddImage_Click(object sender, EventArgs e)
        {
            try
            {
                // image cannot be saved to new users
                if (_customer.CustomerCode < 0)
                {
                    // A negative CustomerCode marks a customer that has never been stored, so it
                    // is saved first; the file key below is built from the stored code.
                    ResultingCustomer = Save();

                    if (ResultingCustomer != null && !ResultingCustomer.IsNullEntity)
                    {
                        // From here on, the key and later edits use the saved entity instead of
                        // the unsaved one.
                        _customer = ResultingCustomer; // overwrite
                    }
                    else
                    {
                        // If the save gave null or a null entity, the handler stops before the
                        // file dialog opens.
                        _ = XtraMessageBox.Show("Issue adding image, if this is a new customer try saving the customer and then leave and come back into details.");
                        return;
                    }
                }
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.bmp, *.gif) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.bmp; *.gif";
                    dialog.Title = "Please select an image file to upload.";
                    dialog.InitialDirectory = "C:\\";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Get the selected image file path
                        string imagePath = dialog.FileName;

                        // Load the image from the file path into the bitmap
                        _customerImage = new Bitmap(imagePath);

                        // The string.Join below puts an underscore before ".png", so customer 42
                        // gives a key shaped like "42_yyyyMMddHHmmss_.png". The timestamp keeps
                        // repeat uploads for one customer apart, down to the second.
                        if (_customerImage != null)
                        {
                            string key = string.Join("_", _customer.CustomerCode, DateTime.Now.ToString(@"yyyyMMddHHmmss"), ".png");

                            // The folder is under the machine-wide common application data path
                            // and is created when missing, because Image.Save fails if the target
                            // folder does not exist.
                            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                                 "DaldaRix", "POS2_5", "Customers");
                            if (!Directory.Exists(dir))
                            {
                                _ = Directory.CreateDirectory(dir);
                            }

                            string wholePath = Path.Combine(dir, key);
                            // A failed save is logged but not rethrown; File.Exists below then
                            // skips the upload, while SaveChanges still runs.
                            try
                            {
                                _customerImage.Save(wholePath, ImageFormat.Png);
                                // Disposing releases the bitmap, which otherwise keeps a hold on
                                // the file the user selected.
                                _customerImage.Dispose();
                            }
                            catch (Exception ex)
                            {
                                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                            }

                            // The upload runs only when the PNG was written and AWS settings were
                            // loaded; otherwise _vm.ImageUrl keeps its earlier value.
                            if (File.Exists(wholePath) && _awsSettings != null && !_awsSettings.IsNullEntity)
                            {
                                // The S3 object key is the local key prefixed with the company
                                // code and an underscore, so separate companies sharing a bucket
                                // get different keys.
                                string s3Key = string.Join("_", GlobalPM.Instance.CompanyCode, key);
                                try
                                {
                                    // The client is built from the stored access key and secret,
                                    // with the service URL and path-style flag taken from
                                    // application settings. The URL that UploadImageOnly returns
                                    // becomes the customer's image URL.
                                    _vm.ImageUrl = await AWSImageTools.UploadImageOnly(wholePath, s3Key, new Amazon.S3.AmazonS3Client(_awsSettings.AccessKey,
                                                                                _awsSettings.SecretAccessKey, new Amazon.S3.AmazonS3Config { ServiceURL = POS2_5.Properties.Settings.Default.S3ServiceUrl, ForcePathStyle = POS2_5.Properties.Settings.Default.S3ForcePathStyle }),
                                                                                _awsSettings.S3BucketName, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
                                }
                                catch (Exception ex)
                                {
                                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
                                }
                                finally
                                {
                                    // The local PNG is deleted whether the upload succeeded or
                                    // threw, and any error from the deletion is swallowed.
                                    try
                                    {
                                        File.Delete(wholePath);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                if (_customerImage != null)
                                {
                                    // The picture box loads from the URL just returned, not from
                                    // the local file, which has already been deleted.
                                    pictureBox1.ImageLocation = _vm.ImageUrl;
                                }
                            }

                            // Commits the pending entity changes through the shared persistence
                            // manager; the returned result is discarded.
                            _ = GlobalPM.Instance.SaveChanges(); // save entity choices
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// The larger view opens only when an image URL is set, so clicking an empty picture box
        /// does nothing.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_vm.ImageUrl))
            {
                using (ViewLargerImage vi = new ViewLargerImage(_vm.ImageUrl))
                {
                    _ = vi.ShowDialog();
                }
            }
        }

        #endregion Image Button Methods

        #region Eps Button Methods

        /// <summary>
        /// A provider value of 1 allows saving as soon as credit and token requests are enabled,
        /// with no employee permission check. For any other provider the employee also needs the
        /// save-card permission.
        /// </summary>
        private bool AllowSaveNewCreditCard
        {
            get
            {
                bool hasPermission = false;

                // The checks run in order and stop at the first decision, so credit and token
                // requests must both be on before the provider or the permission is looked at.
                if (!GlobalPM.Instance.InvGroup.AllowCredit)
                {
                    return false;
                }
                if (!GlobalPM.Instance.CompanyInfo.EPSRequestToken)
                {
                    return false;
                }
                if (DataCapParams.Credit_ProviderInt.Equals(1))
                {
                    return true;
                }
                if (!GlobalPM.Instance.EmployeeHasPermission("CAN_SAVE_CARD_TO_CUSTOMER"))
                {
                    return false;
                }
                hasPermission = true;

                return hasPermission;
            }
        }

        private void CheckHasSavedCard()
        {
            // Shows the last four characters of the token. Math.Max keeps the Substring start at
            // zero, so a two-character token such as "AB" is shown whole instead of throwing.
            lblShift4HasSavedCard.Text = !string.IsNullOrWhiteSpace(_customer.Shift4CardToken)
                ? "Has Saved Card. Last 4: " + _customer.Shift4CardToken.Substring(Math.Max(0, _customer.Shift4CardToken.Length - 4))
                : "No Card Saved";

            // The clear button follows the same whitespace test as the label, so it is disabled
            // whenever no token is stored.
            btnShift4ClearCard.Enabled = !string.IsNullOrWhiteSpace(_customer.Shift4CardToken);
        }

        /// <summary>
        /// After a yes/no confirmation this asks EpsTransaction for a card token and stores it on
        /// _customer in memory only, so the customer must still be saved. An empty or whitespace
        /// token leaves any existing token untouched and shows no message.
        /// </summary>
        private void btnShift4SaveNewCard_Click(object sender, EventArgs e)
        {
            try
            {
                string wait = "This will save a credit card for this customer. It will overwrite any existing saved card. Do you want to continue?";
                DialogResult dResult = XtraMessageBox.Show(wait,
                                                            "Confirm",
                                                            MessageBoxButtons.YesNo);

                if (dResult == DialogResult.Yes)
                {
                    EpsTransaction eps = new EpsTransaction();

                    string token = eps.GetShift4Token();

                    if (!string.IsNullOrWhiteSpace(token))
                    {
                        _customer.Shift4CardToken = token;
                        CheckHasSavedCard();

                        string winMessage = "Card recorded to Customer. Please make sure to save the Customer.";
                        XtraMessageBox.Show(winMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// An empty token counts as no card in CheckHasSavedCard. Like saving a card, this only
        /// changes the in-memory customer.
        /// </summary>
        private void btnShift4ClearCard_Click(object sender, EventArgs e)
        {
            _customer.Shift4CardToken = string.Empty;
            CheckHasSavedCard();
        }

        #endregion Eps Button Methods

        #region Background Workers

        /// <summary>
        /// Runs off the UI thread with the date range stored in fields. The matching
        /// RunWorkerCompleted handler binds _productSales to its grid afterwards.
        /// </summary>
        private void bgwLoadCustomerTransactions_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            LoadCustomerReceipts(_customerTransactionsStart, _customerTransactionsEnd);
        }

        private void bgwPurchasedProducts_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            LoadCustomerProducts(_purchaseProductsStartDate, _purchaseProductsEndDate);
        }

        private void bgwLoadTransactionDetails_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The layout may come back null when none is found, and it is passed on as it is.
            PrinterLayout layout = WorkstationPrinterLayoutUtility.GetLayout(1L)?.PrinterLayout;
            LoadTransactionHistory(_includeVoid, _transactionHistoryStart, _transactionHistoryEnd, layout);
        }

        /// <summary>
        /// The completion handlers run on the UI thread. Each one hides the shared progressPanel2,
        /// re-enables its filter button and rebinds its grid to the field its worker filled.
        /// </summary>
        private void bgwLoadTransactionDetails_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanel2.Hide();
            btnApplyTransactionHistoryFilter.Enabled = true;
            bsTransactionHistory.DataSource = _transactionHistory;
            gvTransactionHistory.RefreshData();
        }

        private void bgwPurchasedProducts_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanel2.Hide();
            btnAplyFilters.Enabled = true;
            bsPurchasedProducts.DataSource = _purchasedProducts;
            gvProducts.RefreshData();
        }

        private void bgwLoadCustomerTransactions_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanel2.Hide(); // stop spinning
            btnApplyFiltersTransactions.Enabled = true;
            bsProductSales.DataSource = _productSales;
            gvProductSales.RefreshData();
        }

        #endregion Background Workers

        #region Tab Page Methods

        /// <summary>
        /// Selecting a tab reloads it: PerformClick runs that tab's filter handler. The price-book
        /// worker starts only when idle, because RunWorkerAsync throws InvalidOperationException
        /// while the worker is busy.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tabPageCustomerTransactions)
            {
                btnApplyFiltersTransactions?.PerformClick();
            }
            if (e.Page == tabPageTransactionHistory)
            {
                btnApplyTransactionHistoryFilter?.PerformClick();
            }
            if (e.Page == tabPagePurchasedProducts)
            {
                btnAplyFilters?.PerformClick();
            }
            if (e.Page == tabCustomerPriceBooks)
            {
                if (!bgwPriceBook.IsBusy)
                {
                    progressPanel3.Show();
                    bgwPriceBook.RunWorkerAsync();
                }
            }
        }

        #endregion Tab Page Methods

        #region Sms Audit

        private void btnSmsHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // The audit report is limited to this customer's code before it is shown as a
                // modal dialog.
                using (SmsAuditReportForm sms = new SmsAuditReportForm())
                {
                    sms.SetCustomerCode(_customer.CustomerCode);
                    _ = sms.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion Sms Audit

        #region Customer Price Books

        /// <summary>
        /// Gathers this customer's price-book rows, then loads catalog prices for their products in
        /// pages of 5000. A row whose product is not found gets a catalog price of 0.
        /// </summary>
        private void bgwPriceBook_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<PriceBookEntryViewModel> entries = new List<PriceBookEntryViewModel>();
            // The result is set to an empty list before the query runs, so an exception caught
            // below still hands RunWorkerCompleted an empty list.
            e.Result = entries;
            try
            {
                // The entries are gathered here on the worker thread and copied into the bound
                // collection in RunWorkerCompleted, where the grid is refreshed.

                RdbQuery priceBookQuery = new RdbQuery(typeof(viewCustomerPriceBook));
                priceBookQuery.AddClause(viewCustomerPriceBookDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, _customer.CustomerCode);
                EntityList<viewCustomerPriceBook> priceBook = GlobalPM.Instance.GetEntities<viewCustomerPriceBook>(priceBookQuery);

                var priceBookQuery2 = new RdbQuery(typeof(viewProductListLite));
                // An In clause over every price-book product id fetches all the needed products at
                // once, instead of one query per row.
                priceBookQuery2.AddClause(viewProductListLiteDataRow.IdEntityColumn, EntityQueryOp.In, priceBook.Select(i => i.ProductId).ToList());

                var products = EntityTools.GetViewProductListLitePaged(GlobalPM.Instance.PersistenceManager, priceBookQuery2, GlobalPM.Instance.GetQueryStrategy(), 5000,
                                                                       LoggingService.Instance, GlobalPM.Instance.LoggingLevel);

                foreach (var item in priceBook?.ToList() ?? new List<viewCustomerPriceBook>())
                {
                    var product = products.FirstOrDefault(p => p.Id.Equals(item.ProductId));
                    entries.Add(new PriceBookEntryViewModel(item, product?.CatalogPrice ?? 0));
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwPriceBook_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Entries are replaced only on success. Because DoWork catches its own exceptions, a
            // failed load usually arrives as an empty list, which clears the grid. The grid
            // refresh and the hiding of the progress panel run in every case.
            if (e.Error == null && e.Result is List<PriceBookEntryViewModel> entries)
            {
                _vm.PriceBookEntries.Clear();
                foreach (PriceBookEntryViewModel entry in entries)
                {
                    _vm.PriceBookEntries.Add(entry);
                }
            }
            gvPriceBook.RefreshData();
            progressPanel3.Hide();
        }

        /// <summary>
        /// Loads price-book data for the chosen product ids and adds one entry per product that is
        /// not already in the list. Each duplicate shows its own message box and is skipped.
        /// </summary>
        private void AddProductsByIds(List<long> productIds)
        {
            try
            {
                Stopwatch watch = Stopwatch.StartNew();
                EntityList<viewProductPriceBook> products = new EntityList<viewProductPriceBook>();
                using (var vpService = new viewProductPriceBookService())
                {
                    products = vpService.GetByIdList(GlobalPM.Instance.PersistenceManager, productIds.ToList(), LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
                }

                // Logs how long the lookup took, as a trace entry at the configured logging level.
                LoggingService.Instance.LogTrace(LogLineUtil.Timing("AddOrUpdateCustoemr EntityTools.GetViewProductsByIds", watch.Elapsed), GlobalPM.Instance.LoggingLevel);
                foreach (var item in products.ToList() ?? new List<viewProductPriceBook>())
                {
                    PriceBookEntryViewModel vm = _vm.PriceBookEntries.FirstOrDefault(i => i.ProductId == item.Id);
                    if (vm != null)
                    {
                        _ = XtraMessageBox.Show("Price Book Entry Already Exists");
                    }
                    else
                    {
                        _vm.PriceBookEntries.Add(new PriceBookEntryViewModel(item, _customer.CustomerCode));
                    }

                    // The grid is refreshed and DoEvents is pumped after each product, so rows
                    // appear one by one while the loop runs. Other UI events can also fire in the
                    // middle of the loop.
                    gvPriceBook.RefreshData();
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnSearchProducts_Click(object sender, EventArgs e)
        {
            try
            {
                // The search form is centred and sized to 80% of the screen in both directions.
                // The ids of the products chosen there are passed to AddProductsByIds.
                using (var search = new POS2_5.Products.SearchProductsPagedForm())
                {
                    search.StartPosition = FormStartPosition.CenterScreen;
                    search.Size = RT_CoreUi.Utilities.PopupFormUtilities.GetPopupFormScreenSize(0.8M, 0.8M);

                    if (search.ShowDialog() == DialogResult.OK)
                    {
                        var selectedProducts = search.SelectedProducts;
                        var selectedProductIds = selectedProducts?.Select(s => s.ProductId).ToList();
                        AddProductsByIds(selectedProductIds);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void chkPriceBook_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox only shows or hides the price-book tab; the entries themselves are left
            // unchanged.
            tabCustomerPriceBooks.PageVisible = chkPriceBook.Checked;
        }

        /// <summary>
        /// Recalculates the price while a percent-off cell is being edited. The focused data-source
        /// index is used directly as an index into _vm.PriceBookEntries.
        /// </summary>
        private void repositoryItemPercentOff_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // Get the index of the row being edited
                int rowIndex = gvPriceBook.GetFocusedDataSourceRowIndex();
                if (rowIndex < 0)
                {
                    return;
                }
                // Get the current row's priceType value
                var currentRow = _vm.PriceBookEntries[rowIndex];
                // Rows priced by a fixed amount reject percent edits outright.
                if (!currentRow.UsePercentCalc) // if a by cost entry do not allow this value
                {
                    e.Cancel = true;
                    return;
                }
                // Check if the entered value is a valid decimal
                if (decimal.TryParse(e.NewValue?.ToString(), out decimal newPercentage))
                {
                    // Values above 1 are read as whole percentages and values up to 1 as
                    // fractions. For example, 15 and 0.15 both become 0.15, so a catalog price of
                    // 20.00 gives a customer price of 17.00.
                    if (newPercentage > 1)
                    {
                        newPercentage = newPercentage / 100;
                    }
                    // Calculate the new customer price
                    currentRow.CalculatedPrice = currentRow.CatalogPrice - (currentRow.CatalogPrice * newPercentage);
                    // Customer price, calculated price and percent all change together. A value
                    // that does not parse leaves the row's prices unchanged and does not cancel
                    // the edit.
                    currentRow.CustomerPrice = currentRow.CalculatedPrice;
                    currentRow.PercentOffCatalog = newPercentage;
                }
                gvPriceBook.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void repositoryItemPercentOff_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
        }

        private void repositoryItemPercentOff_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// Together with MouseMove and MouseUp, this lets the user select a range of rows by
        /// dragging. Pressing on a row cell starts the drag and selects that row.
        /// </summary>
        private void gvPriceBook_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gvPriceBook.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.InRowCell)
            {
                _isDragging = true; // Initialize dragging when the mouse is pressed on a cell in a row
                gvPriceBook.SelectRow(hitInfo.RowHandle); // Select the row under the cursor
            }
        }

        private void gvPriceBook_MouseMove(object sender, MouseEventArgs e)
        {
            // Rows are added to the selection only while the left button stays down after a press
            // that started on a cell.
            if (e.Button == MouseButtons.Left && _isDragging)
            {
                GridHitInfo hitInfo = gvPriceBook.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo.InRowCell)
                {
                    gvPriceBook.SelectRow(hitInfo.RowHandle); // Continue selecting rows as the user drags
                }
            }
        }

        private void gvPriceBook_MouseUp(object sender, MouseEventArgs e)
        {
            _isDragging = false; // Stop dragging when the mouse is released
        }

        /// <summary>
        /// Applies a single prompt value to every selected row. With "$" the value becomes the
        /// calculated price as it is. Otherwise the value is a fraction off the catalog price: a
        /// catalog price of 50 with 0.2 gives 40, and the row switches to percent pricing.
        /// </summary>
        private void setAllToFirstInSelectedListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int[] selectedRows = gvPriceBook.GetSelectedRows();
                if (selectedRows.Count() > 0)
                {
                    using (RT_CoreUi.Forms.PriceOrPercentPrompt purge = new RT_CoreUi.Forms.PriceOrPercentPrompt())
                    {
                        if (purge.ShowDialog() == DialogResult.OK)
                        {
                            // Loop through each selected row
                            foreach (int rowHandle in selectedRows)
                            {
                                if (rowHandle >= 0) // Ensuring that this is not a group row
                                {
                                    var row = gvPriceBook.GetRow(rowHandle);
                                    // Check if the row is of the expected type and cast it
                                    if (row is PriceBookEntryViewModel entry)
                                    {
                                        if (purge.ReturnOperator == "$")
                                        {
                                            // The fixed-amount branch sets only CalculatedPrice;
                                            // UsePercentCalc and PercentOffCatalog keep their
                                            // previous values.
                                            entry.CalculatedPrice = purge.ReturnValue;
                                        }
                                        else
                                        {
                                            entry.CalculatedPrice = entry.CatalogPrice - (entry.CatalogPrice * purge.ReturnValue);
                                            entry.UsePercentCalc = true;
                                            entry.PercentOffCatalog = purge.ReturnValue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            finally
            { gvPriceBook.RefreshData(); }
        }

        #endregion Customer Price Books
    }
}
