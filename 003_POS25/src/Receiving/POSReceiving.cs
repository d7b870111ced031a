/*
 * Form for receiving goods against a purchase order, optionally tied to a supplier invoice whose
 * number, received date and notes fill the header. The constructor stores the order id, hides cost
 * data from employees without the cost permission, sets up the quantity editors and starts a
 * background load. Edits and cost changes go through the shared _vm.ReceivingDetails list, indexed
 * by the grid's focused data source row. A barcode scan finds a line through
 * AddProductByProductIdAndQty, and F12 changes a line's cost through ChangeCostOfSelected and
 * UpdateCost. Both paths end in Recalculate and a grid refresh.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT_CoreUi.Forms.Orders;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using RT_CoreUi.Forms;
using RT_CoreUi.Forms.ProductForms;
using System.Collections.Generic;
using Keys = System.Windows.Forms.Keys;

namespace POS2_5.Receiving
{
    public partial class POSReceiving : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds ReceivingDetails, the rows shown in the grid; the handlers below index this list
        /// with the grid's focused data source row index, so the list and the grid's data source
        /// must stay in the same order.
        /// </summary>
        POSReceivePOViewModel _vm;
        PurchaseOrder _purchaseOrder;
        long _po_id;

        /// <summary>
        /// May be null; it decides whether the update or the create invoice button is shown.
        /// </summary>
        POInvoiceViewModel _poInvoiceViewModel;

        EntityList<Entity> _eList;

        public RT2_5.Models.Receiving ReceivingDoc { get; private set; }

        RT2_5.Models.Receiving _receiving;
        bool _errorDurringCreation;
        ReceivingDetailViewModel _selectedReceivingDetail;

        bool _resetTimer;
        bool _bypassPrompt;

        List<SerialNumberReceiveViewModel> _snTempList;
        List<SerialNumber> _snItems;

        public POSReceiving(long po_id, POInvoiceViewModel poInvoice = null)
        {
            InitializeComponent();
            _po_id = po_id;
            _poInvoiceViewModel = poInvoice;
            // With no invoice the number is blank and, through the null-conditional chain, the
            // received-on text is null; otherwise the date uses the general "G" date and time
            // format.
            txtInvoiceNumber.EditValue = _poInvoiceViewModel?.InvoiceNumber ?? string.Empty;
            txtReceivedOn.Text = _poInvoiceViewModel?.InvoiceReceivedOn.ToString("G");
            // The notes button appears only when the invoice has notes that are not blank.
            btnViewNotes.Visible = !string.IsNullOrWhiteSpace(_poInvoiceViewModel?.Notes);

            scanTextEdit1.ScanCompleted += ScanTextEdit1_ScanCompleted;

            progressPanelPODetails.Show();

            // The action buttons start disabled; nothing in this constructor enables them.
            btnReceivingRemaining.Enabled = false;
            btnSave.Enabled = false;
            btnRemoveRemainingFromPO.Enabled = false;
            btnAbort.Enabled = false;


            // The total starts as zero in the current culture's currency format.
            lblCalculatedTotal.Text = decimal.Zero.ToString("C");


            var hasCostPermission = GlobalPM.Instance.EmployeeHasPermission("CAN_SEE_PRODUCT_COST");
            lblReceivingCost.Visible = hasCostPermission;
            labelReceivingCost.Visible = hasCostPermission;

            // Without CAN_SEE_PRODUCT_COST, every column whose field name contains "Cost" (a
            // case-sensitive match), plus the two spread print columns, is hidden and removed from
            // the customization form, the expression editor and the show/hide menu, so the user
            // cannot bring it back.
            if (!hasCostPermission)
            {
                foreach (GridColumn column in gvItemsToReceive.Columns)
                {
                    if (column.FieldName.Contains("Cost") || column == colDiscountSpreadPrint || column == colFreightSpreadPrint)
                    {
                        column.Visible = false;
                        column.OptionsColumn.ShowInCustomizationForm = false;
                        column.OptionsColumn.ShowInExpressionEditor = false;
                        column.OptionsColumn.AllowShowHide = false;
                    }
                }
            }

            LoadEmployeeLayout();

            btnUpdatePOInvoice.Visible = _poInvoiceViewModel != null;
            btnCreatePOInvoice.Visible = _poInvoiceViewModel == null;
            // The load runs asynchronously, so the constructor continues while it is still in
            // progress.
            bgwLoadReceiving.RunWorkerAsync();

            // The idle timer starts only when the company does not ignore inactivity.
            if(!GlobalPM.Instance.CompanyInfo.IgnoreInactivity)
            {
                ReceivingIdleTimer.Start();
            }


            SetUpReceivingQtyGridRepositories();

        }

        private void ScanTextEdit1_ScanCompleted(object sender, RT_CoreUi.Events.ScanCompletedEventArgs e)
        {
            // With more than one matching product the user picks one, and cancelling the picker
            // ends the scan. With exactly one match its key is used. A found result with no keys
            // leaves productId at 0, which AddProductByProductIdAndQty ignores, yet the
            // recalculation below still runs.
            if (e.Found)
            {
                long productId = 0;
                if (e.Results.Keys.Count() > 1)
                {
                    using (var selectProductForm = new SelectProductFromListForm(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetRtCoreFormParams(), e.Results.Keys.ToList()))
                    {
                        if (selectProductForm.ShowDialog() == DialogResult.OK)
                        {
                            productId = selectProductForm.ResultingProductId;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else if (e.Results.Count == 1)
                {
                    productId = e.Results.FirstOrDefault().Key;
                }

                AddProductByProductIdAndQty(productId);

                // AddProductByProductIdAndQty already recalculates, but discount and freight are
                // spread again here so the changed quantities are reflected in each line's share.
                CalculateDiscountAndFreight();
                Recalculate();
                gvItemsToReceive.RefreshData();
            }
            else
            {
                XtraMessageBox.Show("No Results Found", "Not Found", MessageBoxButtons.OK);
            }
        }

        void SetUpReceivingQtyGridRepositories()
        {
            // Whole-number editor with a range of 0 to 1,000,000, shown with the N0 mask.
            var spinInt = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit
            {
                Name = "spinInt",
                AutoHeight = false,
                IsFloatValue = false,
                MinValue = decimal.Zero,
                MaxValue = 1000000,
                DisplayFormat =
                {
                    FormatType = DevExpress.Utils.FormatType.Numeric
                },
                Mask =
                {
                    EditMask = "N0",
                    UseMaskAsDisplayFormat = true
                }
            };
            // The changing handler can veto a value before it is committed. The changed event is
            // buffered for 500 ms, so repoRecQty_EditValueChanged fires once after typing pauses
            // rather than on every keystroke.
            spinInt.EditValueChanging += SpinInt_EditValueChanging;
            spinInt.EditValueChangedDelay = 500;
            spinInt.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            spinInt.EditValueChanged += repoRecQty_EditValueChanged;
            // Decimal twin of spinInt with an N2 mask, used for rows sold by unit of measure.
            var spinDec = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit
            {
                Name = "spinDec",
                AutoHeight = false,
                IsFloatValue = true,
                MinValue = decimal.Zero,
                MaxValue = 1000000,
                DisplayFormat =
                {
                    FormatType = DevExpress.Utils.FormatType.Numeric
                },
                Mask =
                {
                    EditMask = "N2",
                    UseMaskAsDisplayFormat = true
                }
            };
            spinDec.EditValueChanging += SpinDec_EditValueChanging;
            spinDec.EditValueChangedDelay = 500;
            spinDec.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            spinDec.EditValueChanged += repoRecQty_EditValueChanged;
            // Used for serial-enforced rows so their quantity cannot be typed in the grid.
            var readOnlyText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit
            {
                ReadOnly = true,
                AllowFocused = false,
            };

            gcItemsToReceive.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { spinInt, spinDec, readOnlyText });

            // Picks the editor per row: EnforceSN gives the read-only box, IsUOM true gives
            // spinDec, and anything else gives spinInt. A row that is not a
            // ReceivingDetailViewModel also gets spinInt, because both flags then fall back to not
            // set.
            gvItemsToReceive.CustomRowCellEdit += (s, e) =>
            {
                if (e.Column.FieldName == colQuantityReceived.FieldName)
                {
                    var row = gvItemsToReceive.GetRow(e.RowHandle) as ReceivingDetailViewModel;
                    var serialized = row?.EnforceSN ?? false;
                    if (serialized)
                    {
                        e.RepositoryItem = readOnlyText;
                    }
                    else
                    {
                        e.RepositoryItem = row?.IsUOM == true ? spinDec : spinInt;
                    }
                }
            };

            // spinInt is the column's default editor; CustomRowCellEdit overrides it row by row.
            var qtyRecCol = gvItemsToReceive.Columns[colQuantityReceived.FieldName];
            qtyRecCol.ColumnEdit = spinInt;
            qtyRecCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            qtyRecCol.DisplayFormat.FormatString = "N";
        }

        /// <summary>
        /// Cancels any value that would push the total received past the order. For example, with
        /// 10 ordered and 6 received before, entering 5 gives 11 &gt; 10 and is cancelled, while 4
        /// is accepted. Any exception, such as no focused row giving index -1, also cancels the
        /// edit.
        /// </summary>
        void SpinInt_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                var idx = gvItemsToReceive.GetFocusedDataSourceRowIndex();
                var orderItem = _vm.ReceivingDetails[idx];
                if (orderItem != null)
                {
                    // A value that does not parse as an integer, such as "3.5", throws here and so
                    // cancels the edit.
                    var newQty = int.Parse(e.NewValue.ToString());

                    e.Cancel = orderItem.OrderQuantity_Int < newQty + orderItem.PreviousReceived_Int;

                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rule as SpinInt_EditValueChanging but on the decimal quantities, so 2.5 ordered
        /// with 1.0 received before accepts at most 1.5.
        /// </summary>
        void SpinDec_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                var idx = gvItemsToReceive.GetFocusedDataSourceRowIndex();
                var orderItem = _vm.ReceivingDetails[idx];
                if (orderItem != null)
                {
                    var newQty = decimal.Parse(e.NewValue.ToString());

                    e.Cancel = orderItem.OrderQuantity < newQty + orderItem.PreviousReceived;
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
            }
        }



        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F12 opens the cost change, and the key is still passed to the base class afterwards.
            if (keyData == (Keys.F12))
            {
                ChangeCostOfSelected();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void ChangeCostOfSelected()
        {
            try
            {

                var canChangeCost = false;
                var idx = gvItemsToReceive.GetFocusedDataSourceRowIndex();

                // -1 means no row is focused, so nothing happens.
                if (idx > -1)
                {
                    ReceivingDetailViewModel selected = _vm.ReceivingDetails[idx];
                    if (selected != null)
                    {
                        // Without the permission, a supervisor override is needed. It counts only
                        // when the dialog returns OK and an approver id greater than zero comes
                        // back.
                        if (!GlobalPM.Instance.EmployeeHasPermission("CAN_CHANGE_COST_ON_RECEIVING"))
                        {
                            using (var form = new SecurityOverridePrompt(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.CompanyCode,
                                       GlobalPM.Instance.InvGroupId, "CAN_CHANGE_COST_ON_RECEIVING", false, LoggingService.Instance,
                                       GlobalPM.Instance.ExCoreInfo.LoggingLevel))
                            {
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    canChangeCost = form.ApprovedById > 0;
                                }
                                else
                                {
                                    canChangeCost = false;
                                }
                            }
                        }
                        else
                        {

                            canChangeCost = true;

                        }

                        if (canChangeCost)
                        {
                            // The prompt opens with the line's current cost. On OK, the
                            // order-level freight and discount are spread onto the line before
                            // totals are recalculated.
                            using (var form = new EditCostPrompt(selected.Cost))
                            {
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    UpdateCost(selected, form.CostOutput, _vm.FreightCost, _vm.DiscountAmount);

                                    Recalculate();
                                    gvItemsToReceive.RefreshData();
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
            }

        }

        /// <summary>
        /// Sets the unit cost and then works out the line's share from its unit cost over the
        /// extended cost of all lines, the new cost included. Dividing the helper's result by 100
        /// turns it into a fraction. If the helper returns 5 for cost 5 of total 100, the fraction
        /// is 0.05, so a discount of 20 gives 1.00 and freight of 40 gives 2.00.
        /// </summary>
        void UpdateCost(ReceivingDetailViewModel selected, decimal cost, decimal freight, decimal discount)
        {
            try
            {
                selected.Cost = cost;

                var totalCost = _vm.ReceivingDetails?.Sum(i => i.QuantityReceived * i.Cost) ?? decimal.Zero;
                var lineItemPercentage = MathFunctions.AIsWhatPercentOfB(cost, totalCost, 10) / 100;

                var discountPerUnit = discount * lineItemPercentage;
                var freightPerUnit = freight * lineItemPercentage;

                var newCost = cost - discountPerUnit + freightPerUnit;

                // Both shares are rounded to 10 decimal places before they are stored.
                var discReduction = Math.Round(discountPerUnit, 10);
                var discountSpreadAmount_ = Math.Round(freightPerUnit, 10);
                var newCost_ = Math.Round(newCost, 10);

                // Spread values are written only when the company includes freight or discount in
                // cost. Otherwise the line keeps its previous spread values.
                if (GlobalPM.Instance.CompanyInfo.IncludeFreightInCost)
                {
                    selected.FreightSpreadAmount = discountSpreadAmount_;
                }

                if (GlobalPM.Instance.CompanyInfo.IncludeDiscountInCost)
                {
                    selected.DiscountSpreadAmount = discReduction;
                }
            }
            catch (Exception exception)
            {
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, false);
            }
        }

        /// <summary>
        /// Applies a scan to the matching order line. A product id of zero or less, or one not on
        /// the order, is ignored without a message.
        /// </summary>
        void AddProductByProductIdAndQty(long productId)
        {
            try
            {
                if (productId > 0 && _vm.ReceivingDetails != null)
                {
                    var selected = _vm.ReceivingDetails.FirstOrDefault(i => i.ProductId.Equals(productId));
                    if (selected == null)
                    {
                        return;
                    }

                    // A line that is already fully received is refused with a message.
                    if (selected.QuantityReceived + selected.PreviousReceived >= selected.OrderQuantity)
                    {
                        XtraMessageBox.Show("Cannot Receive More than was ordered!", "Already Received Max", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Normal mode replaces the quantity and cost with what the prompt returns
                    // instead of adding to them. A by-pallet line takes pallets and converts them:
                    // 2 pallets of 48 give 96 units, and a case cost of 96 gives a unit cost of 2.
                    // Cancelling the prompt leaves the line unchanged.
                    if (!chkQuickScan.Checked) // normal 
                    {
                        using (var form = new AddProductVendorItemPrompt(selected))
                        {
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                if (selected.ByPalletOnly) // by pallet only
                                {
                                    selected.QuantityReceived_Pallet = (int)form.Quantity;
                                    selected.QuantityReceived = selected.QuantityReceived_Pallet * selected.QtyOnPallet;
                                    selected.CaseCost = form.CaseCost;
                                    selected.Cost = form.CaseCost / selected.QtyOnPallet;
                                }
                                else
                                {
                                    selected.QuantityReceived = form.Quantity;
                                    selected.Cost = form.UnitCost;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else // quick scan
                    {
                        // Quick scan adds one pallet's worth of units, or a single unit, per scan
                        // with no prompt.
                        if (selected.ByPalletOnly) // by pallet only
                        {
                            selected.QuantityReceived_Pallet += 1;
                            selected.QuantityReceived += selected.QtyOnPallet;
                        }
                        else
                        {
                            selected.QuantityReceived += 1;
                        }
                    }

                    // Caps the line at what is still open. For example, with 100 ordered, 60
                    // received before and a pallet of 48 scanned onto 0, the total of 108 is cut
                    // back to 40 received, and the pallet count is set to OrderCaseQty.
                    if (selected.QuantityReceived + selected.PreviousReceived > selected.OrderQuantity)
                    {
                        selected.QuantityReceived = selected.OrderQuantity - selected.PreviousReceived;
                        if (selected.ByPalletOnly)
                        {
                            selected.QuantityReceived_Pallet = selected.OrderCaseQty;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and its message is shown to the user.
                LoggingService.Instance.LogException(exception, GlobalPM.Instance.ExCoreInfo, true);
                XtraMessageBox.Show(exception.Message);
            }
            finally
            {
                // Also runs on each early return, so the grid refresh and Recalculate happen even
                // when no line changed.
                gvItemsToReceive.RefreshData();
                Recalculate();
            }
        }
    }
}
