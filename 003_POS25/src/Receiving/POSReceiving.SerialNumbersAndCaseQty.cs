/*
 * Handles the receiving screen's grid edits and invoice buttons. Quantity edits on the
 * items-to-receive grid are checked, rounded up to whole pallets for pallet-only lines, capped at
 * the open order amount, and then passed to CalculateDiscountAndFreight and Recalculate. Case
 * quantities are capped while typing and, for pallet-only lines, turned back into units once the
 * edit is committed. ProcessSerialNumbers turns the scanned list in _snTempList into serial number
 * entities plus audit records and saves them together inside a persistence checkpoint. The invoice
 * buttons open modal dialogs over _poInvoiceViewModel, which the update dialog replaces on OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using POS2_5.Common;
using POS2_5.Utilities;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.Forms;

namespace POS2_5.Receiving
{
    public partial class POSReceiving : DevExpress.XtraEditors.XtraForm
    {
		/// <summary>
		/// Opens the invoice dialog on the current invoice entity. Only an OK result replaces
		/// _poInvoiceViewModel and refreshes the invoice number, the received-on text in the
		/// general "G" date-time format, and whether the notes button shows. Errors are logged but
		/// not shown.
		/// </summary>
		private void btnUpdatePOInvoice_Click(object sender, EventArgs e)
		{
			ExCoreInfo exCoreInfo = GlobalPM.Instance.ExCoreInfo;
			try
			{
				using (AddOrUpdatePOInvoicePOS addOrUpdatePOInvoicePOS = new AddOrUpdatePOInvoicePOS(_poInvoiceViewModel.GetEntity(), string.Empty))
				{
					if (addOrUpdatePOInvoicePOS.ShowDialog() == DialogResult.OK)
					{
						POInvoice resultingPOInvoice = addOrUpdatePOInvoicePOS.ResultingPOInvoice;
						_poInvoiceViewModel = new POInvoiceViewModel(resultingPOInvoice);
						txtInvoiceNumber.EditValue = _poInvoiceViewModel?.InvoiceNumber ?? string.Empty;
						TextEdit textEdit = txtReceivedOn;
						POInvoiceViewModel poInvoiceViewModel = _poInvoiceViewModel;
						textEdit.Text = ((poInvoiceViewModel != null) ? poInvoiceViewModel.InvoiceReceivedOn.ToString("G") : null);
						btnViewNotes.Visible = !string.IsNullOrWhiteSpace(_poInvoiceViewModel.Notes);
					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, exCoreInfo);
			}
		}

		private void btnViewNotes_Click(object sender, EventArgs e)
		{
			// With no invoice loaded there are no notes to show, so the click does nothing.
			if (_poInvoiceViewModel == null)
			{
				return;
			}
			try
			{
				using (ViewOnlyNotes viewOnlyNotes = new ViewOnlyNotes(_poInvoiceViewModel?.Notes ?? string.Empty))
				{
					viewOnlyNotes.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
			}
		}

		private void barcodeQtyScan1_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Collects every entity to save in one list so that a single SaveEntitesSafely call writes
		/// them together. Any exception is logged and the persistence state is rolled back to the
		/// checkpoint begun here.
		/// </summary>
		private void ProcessSerialNumbers()
		{
			GlobalPM.Instance.PersistenceManager.BeginCheckpoint();
			try
			{
				// A null or empty scan list returns with nothing saved.
				if (!(_snTempList?.Count > 0))
				{
					return;
				}
				EntityList<Entity> entityList = new EntityList<Entity>();
				GlobalPM instance = GlobalPM.Instance;
				foreach (SerialNumberReceiveViewModel snTemp in _snTempList)
				{
					if (string.IsNullOrWhiteSpace(snTemp.SerialNumber))
					{
						continue;
					}
					SerialNumber serialNumber = snTemp.SerialNumberEntity;
					// A scan with no existing serial entity gets a new one plus a "Link
					// SerialNumber to Product" audit. An existing entity is added only once, so
					// the same serial scanned twice is not listed twice.
					if (serialNumber == null || serialNumber.IsNullEntity)
					{
						serialNumber = SerialNumber.Create(instance.PersistenceManager, instance.CompanyCode, snTemp.ProductId, _receiving.InvGroupId, snTemp.SerialNumber, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
						entityList.Add(serialNumber);
						SerialNumberAudit serialNumberAudit = SerialNumberUtility.BuildSerialNumberAudit(instance.PersistenceManager, instance.CompanyCode, _receiving.EmployeeId, _receiving.InvGroupId, "Link SerialNumber to Product", string.Empty, serialNumber, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
						serialNumberAudit.ReceivingDetailId = snTemp.ReceivingDetailId;
						entityList.Add(serialNumberAudit);
					}
					else if (!entityList.Contains(serialNumber))
					{
						entityList.Add(serialNumber);
					}
					// Links the serial to the first receiving detail for the same product and
					// records a "Received" audit. With no matching detail, the serial is saved
					// unlinked and without that audit.
					ReceivingDetail receivingDetail = _receiving.ReceivingDetails.FirstOrDefault((ReceivingDetail f) => f.ProductVendor.ProductId.Equals(snTemp.ProductId));
					if (receivingDetail != null && !receivingDetail.IsNullEntity)
					{
						serialNumber.ReceivingDetailId = receivingDetail.Id;
						SerialNumberAudit serialNumberAudit2 = POS2_5.Utilities.SerialNumberUtility.BuildSerialNumberAudit(instance.PersistenceManager, instance.CompanyCode, _receiving.EmployeeId, _receiving.InvGroupId, "Received", string.Empty, serialNumber, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
						serialNumberAudit2.ReceivingDetailId = snTemp.ReceivingDetailId;
						entityList.Add(serialNumberAudit2);
					}
				}
				if (entityList.Count > 0)
				{
					SaveResultWrapper saveResultWrapper = instance.SaveEntitesSafely(entityList, LoggingService.Instance, GlobalPM.Instance.LoggingLevel);
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
				GlobalPM.Instance.RollbackCheckpoint();
			}
		}

		/// <summary>
		/// Checks a received-quantity edit on the focused row, then reprices and refreshes the
		/// grid.
		/// </summary>
		private void repoRecQty_EditValueChanged(object sender, EventArgs e)
		{
			int focusedRowHandle = gvItemsToReceive.FocusedRowHandle;
			if (focusedRowHandle < 0)
			{
				return;
			}

            // GetDataSourceRowIndex maps the grid row handle to the list index, so a sorted or
            // filtered grid still selects the right detail.
            _selectedReceivingDetail = _vm.ReceivingDetails[gvItemsToReceive.GetDataSourceRowIndex(focusedRowHandle)];
			if (_selectedReceivingDetail == null)
			{
				return;
			}
			// Commits the editor value into the row before QuantityReceived is read below;
			// otherwise the checks would see the previous value.
			gvItemsToReceive.PostEditor();
			gvItemsToReceive.CloseEditor();
			gvItemsToReceive.UpdateCurrentRow();
			if (_selectedReceivingDetail.QuantityReceived < 0m)
			{
				XtraMessageBox.Show("Cannot receive a negative value!");
				_selectedReceivingDetail.QuantityReceived = 0m;
			}
			// Pallet-only lines round up to whole pallets. With 40 per pallet, 90 units gives
			// 2.25, the ceiling is 3 pallets, and the quantity becomes 120 units.
			if (_selectedReceivingDetail.ByPalletOnly && _selectedReceivingDetail.QtyOnPallet > 0)
			{
				decimal quantityReceived = _selectedReceivingDetail.QuantityReceived / (decimal)_selectedReceivingDetail.QtyOnPallet;
				quantityReceived = Math.Ceiling(quantityReceived);
				_selectedReceivingDetail.QuantityReceived_Pallet = quantityReceived;
				_selectedReceivingDetail.QuantityReceived = (int)Math.Truncate(quantityReceived * (decimal)_selectedReceivingDetail.QtyOnPallet);
			}
			// The open amount is OrderQuantity minus PreviousReceived. With 100 ordered and none
			// received, the 120 above exceeds it and is clamped to 100, which sets the pallet
			// count to 2.5 with no rounding.
			if (_selectedReceivingDetail.QuantityReceived <= _selectedReceivingDetail.OrderQuantity - _selectedReceivingDetail.PreviousReceived)
			{
				CalculateDiscountAndFreight();
			}
			else
			{
				XtraMessageBox.Show("Cannot receive more than ordered!");
				// When clamped to the open amount, the pallet count, discount and freight are
				// recalculated for the clamped quantity.
				_selectedReceivingDetail.QuantityReceived = _selectedReceivingDetail.OrderQuantity - _selectedReceivingDetail.PreviousReceived;
				if (_selectedReceivingDetail.ByPalletOnly && _selectedReceivingDetail.QtyOnPallet > 0)
				{
					_selectedReceivingDetail.QuantityReceived_Pallet = _selectedReceivingDetail.QuantityReceived / (decimal)_selectedReceivingDetail.QtyOnPallet;
				}
				CalculateDiscountAndFreight();
			}
			Recalculate();
			gvItemsToReceive.RefreshData();
		}

		/// <summary>
		/// Runs before the edit is accepted. A numeric case quantity above OrderCaseQty is replaced
		/// by OrderCaseQty, while input that does not parse as an integer passes through unchanged.
		/// </summary>
		private void repositoryItemCaseQty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			int focusedRowHandle = gvItemsToReceive.FocusedRowHandle;
			if (focusedRowHandle < 0)
			{
				return;
			}
			ReceivingDetailViewModel receivingDetailViewModel = gvItemsToReceive.GetRow(focusedRowHandle) as ReceivingDetailViewModel;
			if (receivingDetailViewModel == null)
			{
				return;
			}
			
			if (int.TryParse(e.NewValue?.ToString(), out int result) &&
			    result > receivingDetailViewModel.OrderCaseQty)
			{
				e.NewValue = receivingDetailViewModel.OrderCaseQty;
			}
		}

		private void repositoryItemCaseQty_EditValueChanged(object sender, EventArgs e)
		{
			int focusedRowHandle = gvItemsToReceive.FocusedRowHandle;
			if (focusedRowHandle < 0)
			{
				return;
			}
            gvItemsToReceive.PostEditor();
			gvItemsToReceive.CloseEditor();
			gvItemsToReceive.UpdateCurrentRow();

			ReceivingDetailViewModel receivingDetailViewModel = _vm.ReceivingDetails[gvItemsToReceive.GetDataSourceRowIndex(focusedRowHandle)];
			// For pallet-only rows, units are rebuilt as pallets times QtyOnPallet, both read from
			// _selectedReceivingDetail, which repoRecQty_EditValueChanged sets. A QtyOnPallet of
			// zero or less yields zero units.
			if (receivingDetailViewModel.ByPalletOnly)
			{
				receivingDetailViewModel.QuantityReceived = _selectedReceivingDetail.QuantityReceived_Pallet * (decimal)((_selectedReceivingDetail.QtyOnPallet > 0) ? _selectedReceivingDetail.QtyOnPallet : 0);
				Recalculate();
			}
			gvItemsToReceive.RefreshData();
		}

		private void ReviewProductsForCaseRequirments()
		{
			try
			{
				// The pallet column shows only when at least one detail is pallet-only; a null
				// detail list compares as false and hides it. When shown, the column is placed
				// just before colPrintLebelx.
				bool flag = (colQuantityReceived_Pallet.Visible = _vm.ReceivingDetails?.Count((ReceivingDetailViewModel o) => o.ByPalletOnly) > 0);
				colQuantityReceived_Pallet.VisibleIndex = ((!flag) ? 
				    (-1) : 
				    (colPrintLebelx.VisibleIndex - 1));
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
			}
		}

        /// <summary>
        /// When the received-quantity editor opens on a pallet-only row, the spin buttons step by
        /// QtyOnPallet, so each click adds or removes one pallet. Errors are logged and their
        /// message is shown.
        /// </summary>
        private void gvItemsToReceive_ShownEditor(object sender, EventArgs e)
        {
            try
            {
                ReceivingDetailViewModel rdvm = (ReceivingDetailViewModel)gvItemsToReceive.GetFocusedRow();
                var spinEdit = gvItemsToReceive.ActiveEditor as DevExpress.XtraEditors.SpinEdit;

                if (gvItemsToReceive.FocusedColumn == colQuantityReceived)
                {
                    if (rdvm.ByPalletOnly)
                    {
                        if (spinEdit != null)
                        {
                            spinEdit.Properties.Increment = rdvm.QtyOnPallet;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void gvItemsToReceive_ShowCustomizationForm(object sender, EventArgs e)
        {
            rtGroupClosable1.ShowCustomizationForm(gvItemsToReceive);
        }

        /// <summary>
        /// Disposes the designer components container before the base form's own cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
