/*
 * Runs a customer-facing display form that mirrors the current sale. The constructor builds a
 * CustomerFacingDisplayViewModel, binds the header and totals labels to its properties, and sets
 * panel visibility from PoleDisplaySettings. Callers push cart items, totals, customer, cashier,
 * transaction number and activities through the public and internal methods, which forward to the
 * view model and then refresh or scroll the list. A background worker loads the company's active
 * inactive-screen image URLs into the view model, and a timer cycles through them. SetSalesScreen
 * stops that timer and SetInactiveScreen restarts it.
 */
using DevExpress.XtraPrinting.Native;
using EntityServices.Services;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Device.Location;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.PoleDisplay
{
    public partial class CustomerFacingDisplay : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds all display state; the label bindings name its properties as strings, so a renamed
        /// view model property is not caught by the compiler.
        /// </summary>
        private CustomerFacingDisplayViewModel _vm;

        /// <summary>
        /// Set to 0 at the start of each SetCustomer call that passes the settings check, and to
        /// the customer's code only when the view model accepts the customer.
        /// </summary>
        private long _customerCode;

        /// <summary>
        /// Position in _vm.InactiveImages of the image now shown. SetInactiveScreen always loads
        /// the first image but does not reset this index, so the next tick continues from wherever
        /// the index was.
        /// </summary>
        private int _imageIndex = 0;

        public CustomerFacingDisplay(PoleDisplaySettings settings)
        {
            InitializeComponent();
           
            _vm = new CustomerFacingDisplayViewModel(GlobalPM.Instance.Workstation.WorkstationName,GlobalPM.Instance.InvGroup.DisplayName, settings);

            //Binding to the Viewmodel
            lblSubtotalBeforTax.DataBindings.Add("Text", _vm, "SubtotalBeforeDiscount");
            lblSubtotal.DataBindings.Add("Text", _vm, "SubTotalPrint");
            lblDiscounts.DataBindings.Add("Text", _vm, "DiscountPrint");
            lblTaxes.DataBindings.Add("Text", _vm, "TaxesPrint");
            lblTotal.DataBindings.Add("Text", _vm, "TotalPrint");

            //Cash Advantage NonCash bindings
            lblTotalLabel.Text = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled ? "Total (Cash):" : "Total:";
            // When PoleDisplaySettings is non-null, the block further down sets these two labels
            // again from GlobalPM.Instance.CashAdvantageEnabled, replacing the CompanyInfo-based
            // values set here.
            lblTotalNonCash.DataBindings.Add("Text", _vm, "TotalNonCashPrint");
            lblTotalNonCash.Visible = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled;
            lblTotalNonCashLabel.Visible = GlobalPM.Instance.CompanyInfo.CashAdvantageEnabled;

            lblTransactionNum.DataBindings.Add("Text", _vm, "TransactionNumber");
            lblStore.DataBindings.Add("Text", _vm, "Store");
            lblTerminal.DataBindings.Add("Text", _vm, "Terminal");
            lblPaidValue.DataBindings.Add("Text", _vm, "TendersPrint");

            // This text shows while the picture has no image, for example before the first URL has
            // loaded or when the company has no active images.
            picInactiveDisplay.Properties.NullText = GlobalPM.Instance.CompanyName;

            // The binding source wraps the view model's own Items collection, which is why later
            // methods change _vm.Items and then only refresh listCartItems.
            bsItems.DataSource = _vm.Items;
            bsActivities.DataSource = _vm.ActivityLog;

            if (_vm.PoleDisplaySettings != null)
            {
                // Becomes true when store, terminal or any cashier info is enabled. Only then are
                // the three header panels adjusted. With all three off, every header panel keeps
                // its designer visibility and lblCashier gets no binding.
                var somethingShown = false;

                if (_vm.PoleDisplaySettings.ShowStoreInfo)
                    somethingShown = true;

                if (_vm.PoleDisplaySettings.ShowTerminalInfo)
                    somethingShown = true;

                if (_vm.PoleDisplaySettings.ShowEmployeeFirstName || _vm.PoleDisplaySettings.ShowEmployeeId)
                    somethingShown = true;

                if(somethingShown)
                {
                    
                    pnlStoreName.Visible = _vm.PoleDisplaySettings.ShowStoreInfo;

                    pnlTerminal.Visible = _vm.PoleDisplaySettings.ShowTerminalInfo;

                    if (_vm.PoleDisplaySettings.ShowEmployeeFirstName || _vm.PoleDisplaySettings.ShowEmployeeId)
                    {
                        pnlCashier.Visible = true;

                        // Binds to Cashier whenever ShowEmployeeFirstName is set, even if
                        // ShowEmployeeId is also set; CashierId is used only when the first-name
                        // flag is off.
                        lblCashier.DataBindings.Add("Text", _vm, _vm.PoleDisplaySettings.ShowEmployeeFirstName ? "Cashier" : "CashierId");
                    }
                    else
                    {
                        pnlCashier.Visible = false;
                    }
                }
                // Applied whether or not any header info was enabled.
                pnlTotals.Visible = _vm.PoleDisplaySettings.ShowTotals;

                //Pole Display Image Interval
                int interval = GlobalPM.Instance.CompanyInfo.PoleDisplayImageInterval;
                // The company setting is in seconds, and zero or a negative value falls back to
                // 30. For example, 15 gives 15000 ms and 0 gives 30000 ms.
                int intervalSeconds = GlobalPM.Instance.CompanyInfo.PoleDisplayImageInterval <= 0 ? 30 : interval;
                changeImageTimer.Interval = intervalSeconds * 1000; // convert to milliseconds

                // Cash Advantage labels Text and Visibility
                if (GlobalPM.Instance.CashAdvantageEnabled)
                {
                    lblTotalLabel.Text = "Total (Cash):";
                    lblTotalNonCashLabel.Text = "Total (Non-Cash):";
                    lblTotalNonCashLabel.Visible = true;
                    lblTotalNonCash.Visible = true;
                }
                else
                {
                    lblTotalLabel.Text = "Total:";
                    lblTotalNonCashLabel.Text = string.Empty;
                    lblTotalNonCashLabel.Visible = false;
                    lblTotalNonCash.Visible = false;
                }
            }
            else
            {
                // With no settings, the cashier id is shown and the panels stay as designed.
                // Methods that read PoleDisplaySettings, such as SetCustomer or AddActivity,
                // do nothing while it is null.
                lblCashier.DataBindings.Add("Text", _vm, "CashierId");
            }
            


            //Get images!!!
            bgwImages.RunWorkerAsync();

        }

        /// <summary>
        /// Rebuilds the items from the cart, then sets TopIndex to the last index to scroll the
        /// newest row into view; with an empty cart the value is -1.
        /// </summary>
        public void RebuildDisplay(List<CartItemViewModel> cartItems)
        {
            _vm.RebuildDisplay(cartItems);
            listCartItems.TopIndex = _vm.Items.Count - 1;
            listCartItems.Refresh();
        }

        public void SetTransactionNumber(string transactionNumber)
        {
            _vm.SetTransactionNumber(transactionNumber);
        }

        /// <summary>
        /// Stopping the timer first keeps a pending tick from loading another image after the
        /// switch. Clearing the items and applying a default PoleDisplayParams blanks the list and
        /// totals for the new sale. The tab switch is skipped once the tab control is disposed.
        /// </summary>
        public void SetSalesScreen()
        {
            changeImageTimer.Stop();

            _vm.Items.Clear();

            _vm.SetTotals(new PoleDisplayParams());

            if (!xtraTabControl1.IsDisposed)
            {
                xtraTabControl1.SelectedTabPage = tabPageSalesDisplay;
            }
        }

        /// <summary>
        /// If bgwImages has not finished yet the list is empty and nothing is started here; its
        /// completion handler then loads the first image and starts the timer.
        /// </summary>
        public void SetInactiveScreen()
        {
            xtraTabControl1.SelectedTabPage = tabPageInactive;

            //need to start the timer after we get the picture
            if (_vm.InactiveImages?.Any() == true)
            {
                picInactiveDisplay.LoadAsync(_vm.InactiveImages?.FirstOrDefault());
                changeImageTimer.Start();
            }
        }

        /// <summary>
        /// Does nothing unless settings exist and at least one customer field is enabled. A null or
        /// IsNullEntity customer, or one that leaves _vm.Customer null after _vm.SetCustomer, hides
        /// the customer panel and all three status labels. Exceptions are logged and not rethrown.
        /// </summary>
        public void SetCustomer(Customer customer)
        {
            if (_vm.PoleDisplaySettings != null && (_vm.PoleDisplaySettings.ShowCustomerName ||
                _vm.PoleDisplaySettings.ShowCustomerSavings ||
                _vm.PoleDisplaySettings.ShowCustomerStatus || _vm.PoleDisplaySettings.ShowCustomerYear))
            {
                try
                {
                    _customerCode = 0;

                    if (customer != null && !customer.IsNullEntity)
                    {
                        _vm.SetCustomer(customer);

                        if (_vm.Customer != null)
                        {
                            _customerCode = customer.CustomerCode;
                            
                            SetCustomerInfoVisibility();

                            // The IsBusy check avoids the InvalidOperationException that
                            // BackgroundWorker throws when RunWorkerAsync is called while a run is
                            // still active.
                            if (!bgwCustomerDiscount.IsBusy)
                            {
                                bgwCustomerDiscount.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            _vm.Customer = null;
                            pnlCustomer.Hide();
                            lblTaxExempt.Visible = false;
                            lblUsesPriceLevel.Visible = false;
                            lblWholesaler.Visible = false;
                        }
                    }
                    else
                    {
                        _vm.Customer = null;
                        pnlCustomer.Hide();
                        lblTaxExempt.Visible = false;
                        lblUsesPriceLevel.Visible = false;
                        lblWholesaler.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                }

            }
        }

        /// <summary>
        /// Reads _vm.PoleDisplaySettings and _vm.Customer without null checks, so it relies on
        /// SetCustomer having checked both. The name and year panels follow their own flags. The
        /// three status labels follow the customer's flags whatever ShowCustomerStatus is.
        /// </summary>
        private void SetCustomerInfoVisibility()
        {
            if (GetShowCustomerInfo())
            {
                pnlCustomer.Show();
                //Pole Display Customer Info
                pnlCustomerName.Visible = _vm.PoleDisplaySettings.ShowCustomerName;
                lblFirstName.Text = _vm.Customer.FirstName;

                // Only the year of CreateDate is shown.
                lblCustomerSince.Text = _vm.Customer.CreateDate.Year.ToString();
                pnlCustomerSince.Visible = _vm.PoleDisplaySettings.ShowCustomerYear;

                lblTaxExempt.Visible = _vm.Customer.IsTaxExempt == true;
                lblUsesPriceLevel.Visible = _vm.Customer.UsePriceLevel;
                lblWholesaler.Visible = _vm.Customer.IsWholesaler;
            }
            else
            {
                pnlCustomer.Hide();
            }

        }

        /// <summary>
        /// Returns true when any one of the four customer flags is set, and false only when all
        /// four are off.
        /// </summary>
        private bool GetShowCustomerInfo()
        {
            bool value = false;

            if (_vm.PoleDisplaySettings.ShowCustomerName)
            {
                value = true;
            }

            if (_vm.PoleDisplaySettings.ShowCustomerSavings)
            {
                value = true;
            }

            if (_vm.PoleDisplaySettings.ShowCustomerStatus)
            {
                value = true;
            }

            if (_vm.PoleDisplaySettings.ShowCustomerYear)
            {
                value = true;
            }

            return value;
        }

        public void SetCashier(Employee employee = null)
        {
            _vm.SetCashier(employee);
        }

        public void AddItem(CartItemViewModel cartItem)
        {


            _vm.AddItem(cartItem);

            listCartItems.Refresh();
            listCartItems.TopIndex = _vm.Items.Count - 1;
        }

        /// <summary>
        /// After clearing, TopIndex is set to -1.
        /// </summary>
        internal void ClearList()
        {
            _vm.Items.Clear();
            listCartItems.TopIndex = _vm.Items.Count - 1;
            listCartItems.Refresh();

        }

        internal void ClearCustomer()
        {
            _vm.ClearCustomer();
            pnlCustomer.Hide();
            lblTaxExempt.Visible = false;
            lblUsesPriceLevel.Visible = false;
            lblWholesaler.Visible = false;
        }

        /// <summary>
        /// The transaction number is applied after _vm.Reset, so the number passed in is the one
        /// left in place.
        /// </summary>
        internal void Reset(string transactionNumber)
        {
            _vm.Reset();
            pnlCustomer.Hide();
            lblTaxExempt.Visible = false;
            lblUsesPriceLevel.Visible = false;
            lblWholesaler.Visible = false;

            _vm.SetTransactionNumber(transactionNumber);
        }

        /// <summary>
        /// A failure in the view model is logged and swallowed, so the caller continues.
        /// </summary>
        internal void SetTotals(PoleDisplayParams input)
        {
            try
            {
                _vm.SetTotals(input);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Activities are dropped when settings are null or ShowActivity is off.
        /// </summary>
        internal void AddActivity(string activity)
        {
            if (_vm.PoleDisplaySettings?.ShowActivity == true)
            {
                _vm.AddActivity(activity);
            }
        }

        private void listBoxControl1_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
        }

        private void bgwCustomerDiscount_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void bgwCustomerDiscount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_vm.PoleDisplaySettings.ShowCustomerSavings)
                {
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// A null list is treated as empty. ToList iterates over a copy, so changes to the caller's
        /// list during the loop do not affect enumeration.
        /// </summary>
        internal void AddActivities(List<string> list)
        {
            foreach (var item in list?.ToList() ?? new List<string>())
            {
                AddActivity(item);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. BackgroundWorker raises RunWorkerCompleted on the context
        /// of the thread that started it, which is the constructor's UI thread, so the picture and
        /// timer are touched there.
        /// </summary>
        private void bgwImages_DoWork(object sender, DoWorkEventArgs e)
        {
            GetImages();
        }

        /// <summary>
        /// Selects PoleDisplayInactiveImage rows for the current company whose Inactive flag is
        /// false. It appends each row's ImageUrl in the order returned and does not clear the list
        /// first.
        /// </summary>
        private void GetImages()
        {
            // pull the active images
            RdbQuery qry = new RdbQuery(typeof(PoleDisplayInactiveImage));
            qry.AddClause(PoleDisplayInactiveImageDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, GlobalPM.Instance.CompanyCode);
            qry.AddClause(PoleDisplayInactiveImageDataRow.InactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, false);

            var entityList = GlobalPM.Instance.PersistenceManager.GetEntities<PoleDisplayInactiveImage>(qry, GlobalPM.Instance.GetQueryStrategy());

            foreach (var image in entityList?.ToList())
            {
                _vm.InactiveImages.Add(image.ImageUrl);
            }
        }

        private void bgwImages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_vm.InactiveImages?.Any() == true)
            {
                picInactiveDisplay.LoadAsync(_vm.InactiveImages?.FirstOrDefault());
                changeImageTimer.Start();
            }
        }

        /// <summary>
        /// The timer is stopped while a tick runs. The index advances and wraps, so with 3 images
        /// it goes 0, 1, 2, 0. With a single image the index goes 0, then 1, wraps back to 0, and
        /// reloads the same picture; the timer is then not restarted, so rotation ends.
        /// </summary>
        private void changeImageTimer_Tick(object sender, EventArgs e)
        {
            changeImageTimer.Stop();
            try
            {
                if (_vm.InactiveImages?.Any() == true)
                {
                    _imageIndex = _imageIndex + 1;
                    if (_imageIndex > _vm.InactiveImages.Count - 1)
                    {
                        _imageIndex = 0;
                    }

                    picInactiveDisplay.LoadAsync(_vm.InactiveImages[_imageIndex]);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
            if (_vm.InactiveImages.Count > 1)
            {
                changeImageTimer.Start();
            }
        }

        private void labelControl42_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler and the one below only write log entries and change no state.
        /// </summary>
        private void CustomerFacingDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            LoggingService.Instance.LogInfo("Pole Display Closing", GlobalPM.Instance.LoggingLevel);
        }

        private void CustomerFacingDisplay_VisibleChanged(object sender, EventArgs e)
        {
            LoggingService.Instance.LogInfo($"Visibility Changed to:{Visible}", GlobalPM.Instance.LoggingLevel);
        }

        private void listCartItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
}
