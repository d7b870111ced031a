/*
 * Wraps a DevExpress lookup editor so that typing runs a product search in the background and
 * choosing a row reports that product's id. The constructor builds the designer controls, hooks
 * the CloseUp and AutoSuggest handlers, then applies company label settings to the popup columns.
 * Each keystroke goes through the AutoSuggest handler, a 400 ms cancellable delay, QueryAsync and
 * GetDataAsync to GetDataViaPassthrough, which runs a stored procedure and maps each result row to
 * a ProductSearchResultsViewModel. When a row is chosen, CloseUp raises ProductSelected with the
 * Id and starts a one-shot timer that empties the editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EntityServices;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT_CoreUi.Utilities;

namespace POS2_5.UserControls.Widgets
{
    public class AsyncProductSearch : XtraUserControl
    {
        #region MyRegion

        /// <summary>
        /// Starts with an empty handler, so raising it never fails even when no subscriber is
        /// attached; the argument is the Id value of the chosen lookup row.
        /// </summary>
        internal event ProductSelected ProductSelected = productId => { };

        /// <summary>
        /// Also starts with an empty handler, so raising it never needs a null check.
        /// </summary>
        internal event ClearBarcodeEvent ClearBarcode = () => { };


        #endregion

        #region Fields

        /// <summary>
        /// The editor the user types into; its ValueMember is Id and its DisplayMember is
        /// Description.
        /// </summary>
        private LookUpEdit lookupProducts;
        /// <summary>
        /// Started after a selection and stopped by its own Tick, so it clears the editor exactly
        /// once; no Interval is set, so the WinForms default of 100 ms applies.
        /// </summary>
        private System.Windows.Forms.Timer clearLookup;
        /// <summary>
        /// Typed to ProductSearchResultsViewModel, so the lookup knows the column schema before any
        /// results arrive.
        /// </summary>
        private System.Windows.Forms.BindingSource bsResults;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because SetUpLookup reads the column collection it
        /// creates.
        /// </summary>
        public AsyncProductSearch()
        {
            InitializeComponent();

            lookupProducts.CloseUp += lookupProduct_CloseUp;
            lookupProducts.AutoSuggest += lookupProducts_AutoSuggest;
            SetUpLookup();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The Size is applied to the popup's form size, not to the editor box.
        /// </summary>
        public void SetWidth(Size width)
        {
            lookupProducts.Properties.PopupFormSize = width;
        }

        /// <summary>
        /// The timing line is logged even when setting the font throws, because the catch only logs
        /// and lets execution continue.
        /// </summary>
        public void SetFontFamily(string fontFamily)
        {
            var timer = Stopwatch.StartNew();

            try
            {
                FontUtility.SetDefaultFont(lookupProducts, fontFamily);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo,false);
            }
            
            LoggingService.Instance.LogInfo(LogLineUtil.Timing("SetFontFamily Called on CustomerInfo", timer.Elapsed), GlobalPM.Instance.LoggingLevel);
        }

   

        /// <summary>
        /// Runs once from the constructor. A null CompanyLabel or a blank label falls back to the
        /// built-in caption, and every optional column is then hidden because the show flags
        /// default to false.
        /// </summary>
        private void SetUpLookup()
        {
            var cols = lookupProducts.Properties.Columns;

            var cl = GlobalPM.Instance.CompanyLabel;
            for (var c = 0; c < cols.Count; c++)
            {
                var col = cols[c];

                switch (col.FieldName)
                {
                    // Description keeps its designer visibility; only its caption follows the
                    // company label.
                    case nameof(ProductSearchResultsViewModel.Description):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.Description1Label)
                                        ? cl.Description1Label
                                        : "Description";
                        break;

                    case nameof(ProductSearchResultsViewModel.Description2):

                        col.Visible = cl?.ProdSearchShowDesc2 ?? false;
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.Description2Label)
                                        ? cl.Description2Label
                                        : "Description2";
                        break;
                    case nameof(ProductSearchResultsViewModel.Description3):

                        col.Visible = cl?.ProdSearchShowDesc3 ?? false;
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.Description3Label)
                                        ? cl.Description3Label
                                        : "Description3";
                        break;
                    case nameof(ProductSearchResultsViewModel.Description4):

                        col.Visible = cl?.ProdSearchShowDesc4 ?? false;
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.Description4Label)
                                        ? cl.Description4Label
                                        : "Description4";
                        break;

                    // UDF columns are widened from the designer's 45 to 80 when configured here.
                    case nameof(ProductSearchResultsViewModel.UDF1):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF1Label)
                                        ? cl.UDF1Label
                                        : "UDF1";

                        col.Visible = cl?.ProdSearchShowUDF1 ?? false;


                        col.Width = 80;
                        break;

                    case nameof(ProductSearchResultsViewModel.UDF2):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF2Label)
                                        ? cl.UDF2Label
                                        : "UDF2";
                        col.Visible = cl?.ProdSearchShowUDF2 ?? false;
                        col.Width = 80;

                        break;

                    case nameof(ProductSearchResultsViewModel.UDF3):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF3Label)
                                        ? cl.UDF3Label
                                        : "UDF3";
                        col.Visible = cl?.ProdSearchShowUDF3 ?? false;
                        col.Width = 80;

                        break;

                    case nameof(ProductSearchResultsViewModel.UDF4):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF4Label) ? cl.UDF4Label : "UDF4";
                        col.Visible = cl?.ProdSearchShowUDF4 ?? false;
                        col.Width = 80;

                        break;

                    case nameof(ProductSearchResultsViewModel.UDF5):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF5Label) ? cl.UDF5Label : "UDF5";
                        col.Visible = cl?.ProdSearchShowUDF5 ?? false;
                        col.Width = 80;

                        break;

                    case nameof(ProductSearchResultsViewModel.UDF6):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF6Label) ? cl.UDF6Label : "UDF6";
                        col.Visible = cl?.ProdSearchShowUDF6 ?? false;
                        col.Width = 80;

                        break;

                    // The field is named Udf7 rather than UDF7, and the case must match the
                    // designer column's FieldName exactly or the column is never configured.
                    case nameof(ProductSearchResultsViewModel.Udf7):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF7Label) ? cl.UDF7Label : "UDF7";
                        col.Visible = cl?.ProdSearchShowUDF7 ?? false;
                        col.Width = 80;

                        break;

                    case nameof(ProductSearchResultsViewModel.UDF8):
                        col.Caption = !string.IsNullOrWhiteSpace(cl?.UDF8Label) ? cl.UDF8Label : "UDF8";
                        col.Visible = cl?.ProdSearchShowUDF8 ?? false;
                        col.Width = 80;

                        break;
                }
            }
        }

        #region QUERY region

        /// <summary>
        /// Returns the list typed as ICollection, the type AutoSuggest expects for
        /// QuerySuggestions.
        /// </summary>
        public async Task<ICollection> QueryAsync(string searchText, long invGroupId)
        {
            return await GetDataAsync(searchText, invGroupId);
        }

        private void lookupProducts_AutoSuggest(object sender, LookUpEditAutoSuggestEventArgs e)
        {
            try
            {
                // A null Text becomes an empty string so the blank check below covers it.
                var filter = e.Text?.ToString() ?? string.Empty;

                if (string.IsNullOrWhiteSpace(filter))
                {
                    // Cancelling a blank filter means no query is sent while the box is empty.
                    e.Cancel = true;
                    return;
                }

                // The 400 ms delay shares the event's cancellation token, so typing another key
                // cancels the pending delay and only the last pause reaches the database.
                var delay = Task.Delay(400, e.CancellationToken);

                // The continuation uses the same token, so a cancelled delay also cancels the
                // query; Unwrap flattens the Task of Task into the single task the editor awaits.
                e.QuerySuggestions = delay.ContinueWith(async _ => await QueryAsync(filter, GlobalPM.Instance.InvGroupId), e.CancellationToken).Unwrap();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo,false);
            }
        }

        #endregion

        #endregion

        #region UI Methods

        internal void SetNullEditText(string value)
        {
            // A blank or null value restores the default prompt "Product Search" for both the
            // prompt and the null text.
            lookupProducts.Properties.NullValuePrompt = string.IsNullOrWhiteSpace(value) ? "Product Search" : value;
            lookupProducts.Properties.NullText = string.IsNullOrWhiteSpace(value) ? "Product Search" : value;
        }


        /// <summary>
        /// Runs synchronously and blocks on the database; the UI path reaches it only through
        /// GetDataAsync on a thread-pool thread.
        /// </summary>
        public List<ProductSearchResultsViewModel> GetDataViaPassthrough(string filter, long invGroupId)
        {
            // The filter is placed inside the N'...' literal of the SQL text, so single quotes are
            // removed first; for example O'Neil is searched as ONeil.
            filter = filter.Replace("'", "");
            var srvm = new List<ProductSearchResultsViewModel>();
            var passthruSql =
                "DECLARE	@return_value int " +

                "EXEC	@return_value = [dbo].[procSearchProducts] " +

                $"@pSearchValue = N'{filter}', " +
                $"@pInvGroupId = {invGroupId}, " +
                "@pOffsetRows = 0, @pFetchRows = 50 ";

            //return entity
            var dataType = EntityTools.CreateType(typeof(int), "ProductSearchResultsPassThru", LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
            // The query returns dynamic rows whose ItemArray is read by position below.
            IEntityQuery query = new PassthruRdbQuery(dataType, passthruSql);
            var productResults = GlobalPM.Instance.PersistenceManager.GetEntities<DynamicEntity>(query);

            // A null or empty result yields an empty list, never null.
            if (productResults != null)
            {
                if (productResults.Count > 0)
                {
                    foreach (var p in productResults)
                    {
                        // Rows whose first item is null are skipped, so every returned model has
                        // an Id.
                        var firstOrDefault = p.ItemArray?.Any() == true ? p.ItemArray.FirstOrDefault() : null;

                        if (firstOrDefault != null)
                        {
                            // Indices 0 to 20 must match the procedure's column order; for example
                            // index 10 is read as the decimal Price and index 20 as StoreQty.
                            var itemResults = new ItemArrayUtilities(p.ItemArray);
                            var id = itemResults.GetLong(0);
                            var sku = itemResults.GetString(1);
                            var skuExtended = itemResults.GetString(2);
                            var description = itemResults.GetString(3);
                            var description2 = itemResults.GetString(4);
                            var description3 = itemResults.GetString(5);
                            var description4 = itemResults.GetString(6);
                            var size1 = itemResults.GetString(7);
                            var size2 = itemResults.GetString(8);
                            var color = itemResults.GetString(9);
                            var price = itemResults.GetDecimal(10);
                            var primaryVendor = itemResults.GetString(11);
                            var uDF1 = itemResults.GetString(12);
                            var uDF2 = itemResults.GetString(13);
                            var uDF3 = itemResults.GetString(14);
                            var uDF4 = itemResults.GetString(15);
                            var uDF5 = itemResults.GetString(16);
                            var uDF6 = itemResults.GetString(17);
                            var uDF7 = itemResults.GetString(18);
                            var uDF8 = itemResults.GetString(19);
                            var storeQty = itemResults.GetDecimal(20);

                            var psr = new ProductSearchResultsViewModel
                            {
                                Id = id,
                                Color = color,
                                Description = description,
                                Description2 = description2,
                                Description3 = description3,
                                Description4 = description4,
                                Price = price,
                                PrimaryVendor = primaryVendor,
                                Size1 = size1,
                                Size2 = size2,
                                Sku = sku,
                                SkuExtended = skuExtended,
                                UDF1 = uDF1,
                                UDF2 = uDF2,
                                UDF3 = uDF3,
                                UDF4 = uDF4,
                                UDF5 = uDF5,
                                UDF6 = uDF6,
                                Udf7 = uDF7,
                                UDF8 = uDF8,
                                StoreQty = storeQty
                            };

                            srvm.Add(psr);
                        }
                    }
                }
            }

            return srvm;
        }

        #endregion

        #region Events

        /// <summary>
        /// e.Value holds the row's Id because ValueMember is Id; if it is missing or not a number,
        /// nothing is raised and the editor closes normally.
        /// </summary>
        private void lookupProduct_CloseUp(object sender, CloseUpEventArgs e)
        {
            var timer = new Stopwatch();
            timer.Start();
            try
            {
                if (long.TryParse(e.Value?.ToString() ?? "", out var id))
                {
                    //now we have id we can add it.
                    ProductSelected?.Invoke(id);
                    // The editor is cleared later by the timer tick rather than here, so the
                    // close-up finishes before the text is reset.
                    clearLookup.Start();
                    // Rejecting the value keeps the chosen product out of the editor, leaving it
                    // ready for the next search.
                    e.AcceptValue = false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo,false);
                // Any exception thrown by a ProductSelected subscriber is logged and also shown to
                // the user.
                XtraMessageBox.Show(ex.Message);
            }

            timer.Stop();
            LoggingService.Instance.LogInfo("SalesScreen", nameof(lookupProduct_CloseUp), timer.ElapsedMilliseconds, GlobalPM.Instance.LoggingLevel);

        }

        /// <summary>
        /// Task.Run moves the blocking passthrough query off the UI thread so the editor stays
        /// responsive while the suggestion task runs.
        /// </summary>
        private Task<List<ProductSearchResultsViewModel>> GetDataAsync(string filter, long invGroupId)
        {
            return Task.Run(
                delegate
                {
                    return GetDataViaPassthrough(filter, invGroupId);
                });
        }

        /// <summary>
        /// Stopping first makes the timer one-shot; clearing both EditValue and Text empties the
        /// value and the typed search string.
        /// </summary>
        private void clearLookup_Tick(object sender, EventArgs e)
        {
            clearLookup.Stop();
            lookupProducts.EditValue = null;
            lookupProducts.Text = string.Empty;
        }

        private void lookupProducts_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {

        }

        #endregion

        #region Designer code

        /// <summary>
        /// components owns bsResults and clearLookup, so disposing it releases the timer and
        /// binding source; the editor is disposed by the base through Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SearchMode AutoSuggest is what makes the editor raise the AutoSuggest event handled
        /// above, and the column FieldNames here are the names SetUpLookup matches on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.lookupProducts = new DevExpress.XtraEditors.LookUpEdit();
            this.bsResults = new System.Windows.Forms.BindingSource(this.components);
            this.clearLookup = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lookupProducts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsResults)).BeginInit();
            this.SuspendLayout();
            // 
            // lookupProducts
            // 
            this.lookupProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lookupProducts.Location = new System.Drawing.Point(0, 0);
            this.lookupProducts.Name = "lookupProducts";
            this.lookupProducts.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupProducts.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lookupProducts.Properties.Appearance.Options.UseFont = true;
            this.lookupProducts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupProducts.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StoreQty", "Store Qty", 70, DevExpress.Utils.FormatType.Numeric, "0.##", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sku", "Sku", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SkuExtended", "Sku Extended", 110, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 200, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description2", "Description2", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Color", "Color", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size1", "Size1", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size2", "Size2", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Price", "Price", 80, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrimaryVendor", "Primary Vendor", 106, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF1", "UDF1", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF2", "UDF2", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF3", "UDF3", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF4", "UDF4", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF5", "UDF5", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF6", "UDF6", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Udf7", "Udf7", 43, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UDF8", "UDF8", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookupProducts.Properties.DataSource = this.bsResults;
            this.lookupProducts.Properties.DisplayMember = "Description";
            this.lookupProducts.Properties.NullText = "";
            this.lookupProducts.Properties.NullValuePrompt = "Product Search";
            this.lookupProducts.Properties.PopupWidth = 600;
            this.lookupProducts.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.lookupProducts.Properties.ValueMember = "Id";
            this.lookupProducts.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupProducts_Properties_ButtonClick);
            this.lookupProducts.Size = new System.Drawing.Size(187, 36);
            this.lookupProducts.TabIndex = 15;
            this.lookupProducts.ToolTip = "Start typing to search for results.\r\nSearch By:\r\nSku, SkuExtended,Description, " +
    "UDF(1-8), or Vendor";
            // 
            // bsResults
            // 
            this.bsResults.DataSource = typeof(EntityServices.ViewModels.ProductSearchResultsViewModel);
            // 
            // clearLookup
            // 
            this.clearLookup.Tick += new System.EventHandler(this.clearLookup_Tick);
            // 
            // AsyncProductSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.lookupProducts);
            this.Name = "AsyncProductSearch";
            this.Size = new System.Drawing.Size(187, 37);
            ((System.ComponentModel.ISupportInitialize)(this.lookupProducts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsResults)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion
    }
}
