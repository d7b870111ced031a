/*
 * Shows the current sale on a customer-facing form: a one-column card grid of cart items bound to
 * an observable collection, a header of store, terminal, cashier and receipt number, an optional
 * customer block with status flags, and a column of totals. The constructor decides once which
 * header rows and total rows appear, using the settings object and the shared GlobalPM
 * cash-advantage flag. After that the owner pushes state in through AddOrUpdateItems or Rebuild,
 * SetTotals, SetCustomer, SetCashier and SetTransactionNumber, and calls ResetPoleDisplay between
 * sales. Items are matched by Identifier, so pushing an item again updates the existing row
 * instead of adding a duplicate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using EntityServices.Services;
using EntityServices.ViewModels;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;


namespace POS2_5.Sales
{
    public partial class Modern_PoleDisplay : XtraForm
    {
        /// <summary>
        /// The constructor reads this with null-conditional checks, so a null settings object there
        /// leaves every header row hidden, as the designer set them.
        /// </summary>
        private PoleDisplaySettings _poleDisplaySettings;
        /// <summary>
        /// This is the live list behind bsItems; adding to it or clearing it changes what the card
        /// view shows.
        /// </summary>
        private ObservableCollection<PoleDisplayItemViewModel> _cartItems;
        public ObservableCollection<PromotionViewModel> _promotions;

        public Modern_PoleDisplay(PoleDisplaySettings poleDisplaySettings)
        {
            InitializeComponent();
            // The status flags stay hidden until SetCustomer shows them for a real customer.
            stackStatuses.Visible = false;
            _poleDisplaySettings = poleDisplaySettings;
            _cartItems = new ObservableCollection<PoleDisplayItemViewModel>();
            _promotions = new ObservableCollection<PromotionViewModel>();

            // Replaces the designer's type-only data source with the live collection, so changes
            // to _cartItems reach the grid.
            bsItems.DataSource = _cartItems;

            // Set up totals row visibility and text
            if (GlobalPM.Instance.CashAdvantageEnabled)
            {
                // With cash advantage on, two total rows appear, one for cash and one for
                // non-cash; ResetPoleDisplay applies the same visibility again for each new sale.
                lblTotalLabel.Text = "Total (Cash):";
                lblTotalNonCashLabel.Text = "Total (Non-Cash)";
                lblTotalNonCashLabel.Visible = true;
                lblTotalNonCashVal.Visible = true;
            }
            else
            {
                lblTotalLabel.Text = "Total:";
                lblTotalNonCashLabel.Text = string.Empty;
                lblTotalNonCashLabel.Visible = false;
                lblTotalNonCashVal.Visible = false;
            }

            // If no header setting is on, this stays false and the store, terminal and cashier
            // rows keep their hidden designer state.
            var showPanel = false;
            if (_poleDisplaySettings?.ShowStoreInfo == true)
            {
                showPanel = true;
                lblStore.Text = GlobalPM.Instance.InvGroupName;
            }

            if (_poleDisplaySettings?.ShowTerminalInfo == true)
            {
                showPanel = true;
                lblTerminal.Text = GlobalPM.Instance.WorkstationName;
            }

            if (_poleDisplaySettings?.ShowEmployeeFirstName == true || _poleDisplaySettings?.ShowEmployeeId == true)
            {
                showPanel = true;
            }

            if (showPanel)
            {
                pnlStoreName.Visible = _poleDisplaySettings?.ShowStoreInfo == true;
                pnlTerminal.Visible = _poleDisplaySettings?.ShowTerminalInfo == true;
                if (_poleDisplaySettings?.ShowEmployeeFirstName == true || _poleDisplaySettings?.ShowEmployeeId == true)
                {
                    pnlCashier.Visible = true;
                    // Only a fixed word goes here; SetCashier later replaces it with the real
                    // value.
                    lblCashier.Text = _poleDisplaySettings?.ShowEmployeeFirstName == true ? "Cashier" : "CashierId";
                }
                else
                {
                    pnlCashier.Visible = false;
                }
            }
        }

        /// <summary>
        /// For each incoming item, the cart is searched by Identifier. A new item is appended, and
        /// a known one has its quantity, price, discount and tax copied onto the existing object,
        /// so its position is kept. Cart items missing from the list are not removed. Example: a
        /// cart holding {A qty 1} and an input of [A qty 3, B qty 1] leaves A at 3 with B appended.
        /// Exceptions are logged and swallowed, so an earlier part of the list can stay applied.
        /// </summary>
        public void AddOrUpdateItems(List<PoleDisplayItemViewModel> items)
        {
            try
            {
                var newItems = new List<PoleDisplayItemViewModel>();
                for (var i = 0; i < items.Count(); i++)
                {
                    var model = items[i];
                    var existingItem = _cartItems.FirstOrDefault(o => o.Identifier.Equals(model.Identifier));
                    if (existingItem == null)
                    {
                        _cartItems.Add(model);
                    }
                    else
                    {
                        existingItem.Quantity = model.Quantity;
                        existingItem.Price = model.Price;
                        existingItem.Discount = model.Discount;
                        existingItem.Tax = model.Tax;
                    }
                }
                // Needed so the grid repaints property changes made to existing objects, which the
                // collection itself does not report.
                cardView1.RefreshData();
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Clears first, so the cart ends up matching newItems. Repeated identifiers collapse: [A
        /// qty 1, A qty 2] adds A once, and the second entry then sets its quantity to 2.
        /// </summary>
        public void Rebuild(List<PoleDisplayItemViewModel> newItems)
        {
            _cartItems.Clear();
            AddOrUpdateItems(newItems);
        }

        public void SetTransactionNumber(string transactionNumber)
        {
            lblTransactionNum.Text = transactionNumber;
        }

        /// <summary>
        /// Starts a new sale. It empties the cart and blanks every total (to empty text, not 0.00),
        /// sets the non-cash row visibility again, shows the receipt number or nothing when it is
        /// null, and hides the customer block.
        /// </summary>
        public void ResetPoleDisplay(PoleDisplayParams poleDisplayParams)
        {
            _cartItems.Clear();
            lblPaidValue.Text = string.Empty;
            lblTaxesVal.Text = string.Empty;
            lblDiscountsVal.Text = string.Empty;
            lblTotalVal.Text = string.Empty;
            lblSubtotalVal.Text = string.Empty;
            lblSubtotalBeforeDisc.Text = string.Empty;

            if (GlobalPM.Instance.CashAdvantageEnabled)
            {
                lblTotalNonCashLabel.Visible = true;
                lblTotalNonCashVal.Visible = true;
                lblTotalNonCashVal.Text = string.Empty;
            }
            else
            {
                lblTotalNonCashLabel.Visible = false;
                lblTotalNonCashVal.Visible = false;
            }

            lblTransactionNum.Text = poleDisplayParams.TransactionNumber ?? string.Empty;

            // Reset Customer Info
            SetCustomer(null);

            cardView1.RefreshData();
        }

        public void SetTotals(PoleDisplayParams poleDisplayParams)
        {
            // Only this value is rounded before formatting. Math.Round uses banker's rounding by
            // default, so 10.125 becomes 10.12. All values use the current culture's currency
            // format.
            lblSubtotalBeforeDisc.Text = string.Format("{0:C}", Math.Round(poleDisplayParams.SubtotalBeforeDiscounts, 2));
            lblDiscountsVal.Text = string.Format("{0:C}", poleDisplayParams.Discounts);
            lblSubtotalVal.Text = string.Format("{0:C}", poleDisplayParams.Subtotal);
            lblTaxesVal.Text = string.Format("{0:C}", poleDisplayParams.Taxes);
            lblTotalVal.Text = string.Format("{0:C}", poleDisplayParams.Total);
            lblPaidValue.Text = string.Format("{0:C}", poleDisplayParams.Paid);
            // This is written even when the non-cash row is hidden.
            lblTotalNonCashVal.Text = string.Format("{0:C}", poleDisplayParams.NonCashTotal);
        }

        private void gcItems_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike SetCustomer(null), this also blanks the name and savings text and hides each
        /// status flag.
        /// </summary>
        public void ClearCustomer()
        {
            lblFirstName.Text = string.Empty;
            lblSavedThisYear.Text = string.Empty;
            lblSaved.Text = string.Empty;
            pnlCustomer.Hide();

            this.stackStatuses.Visible = false;
            lblTaxExempt.Visible = false;
            lblUsesPriceLevel.Visible = false;
            lblWholesaler.Visible = false;
        }

        /// <summary>
        /// A null customer or a null-entity customer hides the customer block and the flags.
        /// Otherwise something happens only if at least one of the four customer settings is on;
        /// when all are off, whatever an earlier customer left on screen stays. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        public void SetCustomer(Customer customer)
        {
            if (customer == null || customer.IsNullEntity)
            {
                pnlCustomer.Hide();
                this.stackStatuses.Visible = false;
                return;
            }

            if (_poleDisplaySettings.ShowCustomerName || _poleDisplaySettings.ShowCustomerSavings ||
                _poleDisplaySettings.ShowCustomerStatus || _poleDisplaySettings.ShowCustomerYear)
            {
                try
                {
                    if (customer != null && !customer.IsNullEntity)
                    {
                        SetCustomerInfoVisibility(customer);
                    }
                    else
                    {
                        pnlCustomer.Hide();
                        this.stackStatuses.Visible = false;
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
        /// The name and year rows follow their own settings. The three status flags follow the
        /// customer's properties whatever ShowCustomerStatus says.
        /// </summary>
        private void SetCustomerInfoVisibility(Customer customer)
        {
            if (GetShowCustomerInfo())
            {
                pnlCustomer.Show();
                this.stackStatuses.Visible = true;

                pnlCustomerName.Visible = _poleDisplaySettings.ShowCustomerName;
                lblFirstName.Text = customer.FirstName;

                lblCustomerSince.Text = customer.CreateDate.Year.ToString();
                pnlCustomerSince.Visible = _poleDisplaySettings.ShowCustomerYear;

                // Comparing with true means anything but true, including null on a nullable flag,
                // keeps the label hidden.
                lblTaxExempt.Visible = customer.IsTaxExempt == true;
                lblUsesPriceLevel.Visible = customer.UsePriceLevel;
                lblWholesaler.Visible = customer.IsWholesaler;
            }
            else
            {
                pnlCustomer.Hide();
                this.stackStatuses.Visible = false;
            }
        }

        /// <summary>
        /// Returns true when any of the four customer settings is on. It is reached only through
        /// SetCustomer after that same check has passed, so on that path it returns true.
        /// </summary>
        private bool GetShowCustomerInfo()
        {
            var show = false;
            if (_poleDisplaySettings.ShowCustomerName)
            {
                show = true;
            }
            if (_poleDisplaySettings.ShowCustomerSavings)
            {
                show = true;
            }
            if (_poleDisplaySettings.ShowCustomerStatus)
            {
                show = true;
            }
            if (_poleDisplaySettings.ShowCustomerYear)
            {
                show = true;
            }
            return show;
        }

        /// <summary>
        /// Keeps each card 20 px narrower than the grid: a grid 539 wide gives cards 519 wide. This
        /// runs only when the row count changes, not when the grid is resized. The width is written
        /// only when it differs, which avoids an extra relayout.
        /// </summary>
        private void cardView1_RowCountChanged(object sender, EventArgs e)
        {
            if (cardView1.CardWidth != gcItems.Width - 20)
            {
                cardView1.CardWidth = gcItems.Width - 20;
            }
        }

        /// <summary>
        /// Overwrites the placeholder word the constructor put in lblCashier; internal, so only
        /// callers in this assembly can use it.
        /// </summary>
        internal void SetCashier(string currentCashier)
        {
            lblCashier.Text = currentCashier;
        }
    }
}
