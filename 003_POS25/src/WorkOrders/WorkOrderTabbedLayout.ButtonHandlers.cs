/*
 * Handles the work-order form's buttons and editors, working on two shared pieces of state: the
 * _workOrder entity and the _vm view model. Deposits, properties, flash items and labor records
 * are added to _vm collections, and totals are recalculated where money changes. Print, tag,
 * complete and tender call SaveWorkOrder with a status, then scan its log for an "EXCEPTION:"
 * marker. Both print paths save first when needed, so the printed number and id are the saved
 * ones. Voiding runs on a background worker: it returns stock, deletes details and labor, and
 * saves in one call, after which the completion handler sets the UI state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using EntityServices.Services;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using POS2_5.Common.Utils;
using POS2_5.FlashItem;
using POS2_5.Prompts;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT_CoreUi.ViewModels;
using WorkOrderProductViewModel = POS2_5.ViewModels.WorkOrderProductViewModel;
using WorkOrderPropertyViewModel = EntityServices.ViewModels.WorkOrderPropertyViewModel;
using WorkOrderTechnicianViewModel = EntityServices.ViewModels.WorkOrderTechnicianViewModel;

namespace POS2_5.WorkOrders
{
	public partial class WorkOrderTabbedLayout : DevExpress.XtraEditors.XtraForm
	{
		#region Private Properties


		#endregion //Private Properties

		#region Public Properties

		public Boolean SendToSales { get; set; }
		/// <summary>
		/// Set by the tender button to whether the work order carries a sales transaction id above
		/// zero, just before the form closes with OK.
		/// </summary>
		public Boolean SendToSO { get; set; }

		#endregion

		#region Events

		private void btnAddDeposit_Click( System.Object sender, System.EventArgs e )
		{
			try
			{
				// A work order that has not yet been stored is saved as OPEN before the deposit
				// prompt is given it.
				if ( _workOrder == null || _workOrder.IsNullEntity )
				{
					var result = this.SaveWorkOrder( "OPEN" );
				}

				using ( var frmTakeDeposit = new Prompts.TakeWorkOrderDeposit( _workOrder ) )
				{
					if ( frmTakeDeposit.ShowDialog() == DialogResult.OK )
					{
						var deposit = frmTakeDeposit.ResultingDeposit;
						this._vm.WorkOrderDeposits.Add( new WorkOrderDepositViewModel( deposit ) );
						// Totals are recalculated before the grid refreshes, so the deposit shows
						// in the figures straight away.
						CalculateTotals();
						this.gvDeposits.RefreshData();
					}
				}
			}
			catch ( System.Exception ex )
			{
				LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo );
				XtraMessageBox.Show( ex.Message );
			}
		}

		private void btnAddProperty_Click( System.Object sender, System.EventArgs e )
		{
			using ( var frmPropPrompt = new WorkOrderPropertyPrompt() )
			{
				// Show the form
				if ( frmPropPrompt.ShowDialog() == DialogResult.OK )
				{
					var name = frmPropPrompt.PropertyName;
					var value = frmPropPrompt.PropertyValue;
					// The property is added only to the view model, tagged with the current
					// company code.
					_vm.WorkOrderProperties.Add( new WorkOrderPropertyViewModel( name, value , GlobalPM.Instance.CompanyCode) );
					this.gvWorkOrderProperties.RefreshData();
				}
			}
		}

		private void btnPrintTag_Click( System.Object sender, System.EventArgs e )
		{
			this.SetProgressPanel( "Building Tag", true );

			// Saves only when the view model is marked unsaved, using the status the form already
			// has.
			if ( _vm.Saved == false )
			{
				var result = this.SaveWorkOrder( _vm.WorkOrderStatus );

				// The log is searched for the marker, and the text from the marker to the end is
				// shown. A marker at the very start of the log shows no message.
				if ( result.Log.Contains( "EXCEPTION:" ) )
				{ //Get the position of the Exception and its error message
					var pos = result.Log.IndexOf( "EXCEPTION:" );
					if ( pos > 0 )
					{
						var msg = result.Log.Substring( pos );
						XtraMessageBox.Show( msg );
					}
				}

				if ( result != null && result.WorkOrder != null && !result.WorkOrder.IsNullEntity )
				{
					// The saved id and number are copied back so the tag's barcode carries the
					// stored work order number.
					_workOrder = result.WorkOrder;
					_vm.Id = _workOrder.Id;
					_vm.WorkOrderNum = _workOrder.WorkOrderNum;
				}
			}

			var viewModel = new WorkOrderPrintableTagViewModel
			{
				CompanyName = GlobalPM.Instance.CompanyInfo.CompanyName,
				CustomerName = _vm.Customer.FullName,
				CustomerCode = _vm.Customer.CustomerCode,
				CustomerPhone = _vm.Customer.Phone,
				StoreName = GlobalPM.Instance.InvGroup.DisplayName,
				Properties = new System.Collections.ObjectModel.ObservableCollection<WorkOrderPropertyViewModel>( _vm.WorkOrderProperties ),
				WorkOrderNum = _vm.WorkOrderNum,
				StartDate = _vm.StartDate.ToString( "G" ),
			};

			ReceiptPrinterTools.PrintWorkOrderTag( new List<WorkOrderPrintableTagViewModel> { viewModel }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo );

			this.SetProgressPanel( string.Empty, false );
		}

		private void btnPrint_Click( System.Object sender, System.EventArgs e )
		{
			this.SetProgressPanel( "Saving Work Order", true );

			// The default result wraps the current entity, so the check after the save block still
			// works when no save is needed.
			var result = new WorkOrderResult( string.Empty, _workOrder );
			// Saves when there is no stored entity, when the form is unsaved, or when there are
			// more product rows than stored details. For example, three products against two
			// details forces a save.
			if ( _workOrder == null || _workOrder.IsNullEntity || _vm.Saved == false || _vm.WorkOrderProducts.Count > _vm.WorkOrderDetails.Count() )
			{
				result = this.SaveWorkOrder( _vm.WorkOrderStatus );
				_workOrder = result.WorkOrder;
				// On a logged exception the progress panel is hidden and printing stops, so a
				// failed save prints nothing.
				if ( result.Log.Contains( "EXCEPTION:" ) )
				{ //Get the position of the Exception and its error message
					var pos = result.Log.IndexOf( "EXCEPTION:" );
					if ( pos > 0 )
					{
						var msg = result.Log.Substring( pos );
						this.SetProgressPanel( string.Empty, false );
						XtraMessageBox.Show( msg );
						return;
					}
				}
			}


			// Reached with no usable work order, which covers both a save that returned none and
			// an entity that was already null.
			if ( result != null && result.WorkOrder != null && !result.WorkOrder.IsNullEntity )
			{
				_workOrder = result.WorkOrder;
				_vm.Id = _workOrder.Id;
				_vm.WorkOrderNum = _workOrder.WorkOrderNum;
			}
			else
			{
				this.SetProgressPanel( string.Empty, false );
				XtraMessageBox.Show( "Issue Saving!" );
				return;
			}

			this.SetProgressPanel( "Building Document", true );

			var wo = result.WorkOrder;
			var woNum = wo.WorkOrderNum;
			var companyName = GlobalPM.Instance.CompanyName;
			var currentLocationName = GlobalPM.Instance.InvGroup.DisplayName;
			var currentLocationPhone = GlobalPM.Instance.InvGroup.Phone;
			var startDate = wo.StartDate;
			var laborProduct = EntityTools.GetLaborProduct( GlobalPM.Instance.PersistenceManager,
			                                                GlobalPM.Instance.CompanyCode,
			                                                GlobalPM.Instance.GetQueryStrategy(),
			                                                LoggingService.Instance,
			                                                GlobalPM.Instance.ExCoreInfo );
			// The intake name printed is that of the employee who created the work order.
			var intake = EntityTools.GetEmployeeById( GlobalPM.Instance.PersistenceManager,
			                                          wo.CreatedBy,
			                                          GlobalPM.Instance.GetQueryStrategy(),
			                                          LoggingService.Instance,
			                                          DebugSettings.Default.LoggingLevel );

			//Build the ViewModel used to format the printed document
			var printvm = new PrintableWorkOrderViewModel
			{
				Id = wo.Id,
				Intake = intake.UserName,
				WorkOrderNumber = woNum,
				WorkOrderStatus = _workOrder.WorkOrderStatus,
				WorkOrderDisclaimer = GlobalPM.Instance.CompanyInfo.WorkOrderDisclaimer,
				CompanyName = companyName,
				InvGroupName = currentLocationName,
				InvGroupAddress = this.GetCurrentInvGroupAddress(),
				StartDate = startDate,
				InvGroupPhone = currentLocationPhone,
				CustomerName = _vm.Customer.FullName,
				CustomerPhone = _vm.Customer.Phone,
				WorkOrderNotes = _vm.Notes ?? string.Empty
			};

			// Product lines are built from the form's products, not from the stored details.
			var woDetails = _vm.WorkOrderProducts?.ToList();

			foreach ( var woProduct in woDetails )
			{
				var detailVm = new PrintableWorkOrderDetailViewModel
				{
					Sku = woProduct.Sku,
					SkuExtended = woProduct.SkuExtended,
					Description = woProduct.Description,
					Technician = woProduct.WorkOrderTech,
					ItemNotes = woProduct.ItemNotes,
					Cost = woProduct.AverageCost,
					Price = woProduct.Price
				};
				var tax = GetTaxRate( woProduct );
				// Tax is the rate from GetTaxRate times the price, rounded to cents. For example,
				// 0.07 x 19.99 = 1.3993 becomes 1.40, giving a total of 21.39.
				detailVm.Tax = Math.Round( tax * woProduct.Price, 2 );
				detailVm.TotalWithTax = detailVm.Price + detailVm.Tax;
				printvm.WoDetails.Add( detailVm );
			}

			var techs = _vm.WorkOrderTechnicians
			               .Where( i => i.IsMarkedForDeletion == false )
			               .ToList();

			var totalHours = _vm.WorkOrderTechnicians.Sum( i => i.TotalHours );

			// Only technicians not marked for deletion are charged, each at the company's default
			// hourly rate. For example, 1.5 hours at 60 gives 90.
			var laborTotal = techs.Sum( i => i.TotalHours * GlobalPM.Instance.CompanyInfo.DefaultHourlyLaborRate );
			// With no charged hours, the labor line is left off the document.
			if ( laborTotal > 0 )
			{
				// The ?? binds after the multiplication, so a missing location tax rate makes the
				// labor tax 0. With a rate of 0.08, a labor total of 90 gives 7.20.
				var laborTax = Math.Round( laborTotal * GlobalPM.Instance.CurrentLocationTaxRate?.EstimatedCombinedRate ?? 0, 2 );

				var detailvm = new PrintableWorkOrderDetailViewModel
				{
					Sku = laborProduct.Sku,
					SkuExtended = laborProduct.SkuExtended,
					Description = laborProduct.Description,
					ItemNotes = $"Labor Hours:{totalHours} @ {GlobalPM.Instance.CompanyInfo.DefaultHourlyLaborRate}/hr",
					Price = laborTotal,
					Tax = laborTax,
				};

				detailvm.TotalWithTax = detailvm.Price + detailvm.Tax;

				printvm.WoDetails.Add( detailvm );
			}

			var props = _vm.WorkOrderProperties?.ToList();

			// Each property prints as its label name and value.
			foreach ( var orderProperty in props )
			{
				var propviewmodel = new PrintableWorkOrderPropertyViewModel( orderProperty.LabelName, orderProperty.LabelValue );
				printvm.Properties.Add( propviewmodel );
			}

			var printVms = new List<PrintableWorkOrderViewModel> { printvm };

			// The print call takes a list, so the single document is wrapped in one.
			ReceiptPrinterTools.PrintWorkOrder( printVms, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo );

			this.SetProgressPanel( string.Empty, false );
		}

		private void btnComplete_Click( System.Object sender, System.EventArgs e )
		{
			// Nothing is saved unless the user answers Yes.
			if ( XtraMessageBox.Show( "Confirm Completing this Work Order. All Work is done and all notes made?", "Confirm", MessageBoxButtons.YesNo ) == DialogResult.Yes )
			{
				this.SetProgressPanel( "Saving Work Order", true );
				var result = this.SaveWorkOrder( "COMPLETE" );
				this.SetProgressPanel( string.Empty, false );
				// The Complete button is swapped for Tender whether or not the save logged an
				// exception.
				this.btnTender.Enabled = true;
				this.btnTender.Visible = true;
				this.btnComplete.Enabled = false;
				this.btnComplete.Visible = false;

				if ( result.Log.Contains( "EXCEPTION:" ) )
				{ //Get the position of the Exception and its error message
					var pos = result.Log.IndexOf( "EXCEPTION:" );
					if ( pos > 0 )
					{
						var msg = result.Log.Substring( pos );
						XtraMessageBox.Show( msg );
					}
				}
				else
				{
					// The message depends on whether this was the first save. IsNew is then
					// cleared so later saves report an update.
					if ( _vm.IsNew )
					{
						XtraMessageBox.Show( "Work Order Created!" );
					}
					else
					{
						XtraMessageBox.Show( "Work Order Updated!" );
					}

					_vm.IsNew = false;
				}

				// The save log is written whether or not it holds an exception.
				LoggingService.Instance.LogInfo( result.Log, DebugSettings.Default.LoggingLevel );
			}
		}

		private void btnTender_Click( System.Object sender, System.EventArgs e )
		{
			this.SetProgressPanel( "Saving Work Order", true );
			var result = this.SaveWorkOrder( "SENT TO SALES" );
			this.SetProgressPanel( string.Empty, false );

			// On a logged exception the form stays open, and SendToSO and DialogResult keep their
			// values.
			if ( result.Log.Contains( "EXCEPTION:" ) )
			{ //Get the position of the Exception and its error message
				var pos = result.Log.IndexOf( "EXCEPTION:" );
				if ( pos > 0 )
				{
					var msg = result.Log.Substring( pos );
					XtraMessageBox.Show( msg );
				}
				return;
			}

			SendToSales = false;
			
			SendToSO = _vm.TransactionId > 0;
			// Setting DialogResult closes the modal form with OK, so the caller can read
			// SendToSales and SendToSO.
			DialogResult = DialogResult.OK;
		}

		private void btnVoid_Click( System.Object sender, System.EventArgs e )
		{
			// Editing is disabled before the confirmation, so nothing can change the work order
			// while the dialog or the background void is running.
			this.btnVoid.Enabled = false;
			this.btnTender.Enabled = false;
			this.btnSaveAndClose.Enabled = false;
			this.btnSave.Enabled = false;
			this.btnPrintTag.Enabled = false;
			this.btnPrint.Enabled = false;
			this.btnAddComment.Enabled = false;
			this.btnAddImage.Enabled = false;
			this.btnAddProperty.Enabled = false;

			this.contextMenuLabor.Enabled = false;
			this.contextMenuProducts.Enabled = false;
			this.contextMenuProperties.Enabled = false;

			//Tell user to confirm they want to void the WO.
			var result = XtraMessageBox.Show( "Are you sure you want to void the work order? This cannot be undone..",
			                                  "Void Work Order?",
			                                  MessageBoxButtons.YesNo,
			                                  MessageBoxIcon.Warning );

			if ( result == DialogResult.Yes )
			{
				progressPanel1.Description = "Voiding Work Order...";
				this.progressPanel1.Show();
				// The void runs on a background worker. Its completion handler hides the panel
				// and, on error, enables the controls again.
				bgwVoidWorkOrder.RunWorkerAsync();
			}
			else
			{
				//Undo disabling all controls so the user can edit.
				this.btnVoid.Enabled = true;
				this.btnTender.Enabled = true;
				this.btnSaveAndClose.Enabled = true;
				this.btnSave.Enabled = true;
				this.btnPrintTag.Enabled = true;
				this.btnPrint.Enabled = true;
				this.btnAddComment.Enabled = true;
				this.btnAddImage.Enabled = true;
				this.btnAddProperty.Enabled = true;
				this.contextMenuLabor.Enabled = true;
				this.contextMenuProducts.Enabled = true;
				this.contextMenuProperties.Enabled = true;
			}
		}

		private void btnAddFlashItem_Click( System.Object sender, System.EventArgs e )
		{
			try
			{
				using ( var frm = new CreateFlashItem() )
				{
					if ( frm.ShowDialog() == DialogResult.OK )
					{
						// The flash item becomes a product row for the form's customer, taxed at
						// the current location's rate.
						_vm.WorkOrderProducts.Add( new WorkOrderProductViewModel( frm.FlashItem, new CustomerViewModel( _vm.Customer ) ) { TaxRate = new TaxRateViewModel( GlobalPM.Instance.CurrentLocationTaxRate ) } );
						this.gvWorkOrderProducts.RefreshData();
					}
				}
			}
			catch ( System.Exception ex )
			{
				LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo );
				XtraMessageBox.Show( ex.Message );
			}
		}

		private void btnStockRequest_Click( System.Object sender, System.EventArgs e )
		{

		}

		/// <summary>
		/// Reloads the work order by id and marks it VOIDED. For each detail of an inventory
		/// product that has a store-quantity row at the current location, it moves the quantity
		/// from the work-order allocation back to store stock and writes two audit records. It then
		/// deletes every detail and technician row and saves everything in one SaveChanges. Any
		/// failure is logged, the pending changes are rejected and the exception is rethrown, so
		/// the completion handler sees it in e.Error.
		/// </summary>
		private void bgwVoidWorkOrder_DoWork( System.Object sender, System.ComponentModel.DoWorkEventArgs e )
		{
			try
			{
				//Call WO
				_workOrder = EntityTools.GetWorkOrderById( GlobalPM.Instance.PersistenceManager,
				                                           GlobalPM.Instance.GetQueryStrategy(),
				                                           _workOrder.Id,
				                                           LoggingService.Instance,
				                                           DebugSettings.Default.LoggingLevel );

				//Set WO Status to VOIDED
				_workOrder.WorkOrderStatus = "VOIDED";


				// The Id of each product row in the view model is used to load the store-quantity
				// rows.
				var productIds = _vm.WorkOrderProducts?.Select( s => s.Id ).ToList();

				EntityList<InvStoreQty> iqList = new EntityList<InvStoreQty>();
				using ( var iqService = new InvStoreQtyService() )
				{
					// Only rows for the current inventory group are loaded, and the match below
					// checks the group again.
					iqList = iqService.GetByProductIdListStore( GlobalPM.Instance.PersistenceManager,
					                                            productIds.ToList(),
					                                            GlobalPM.Instance.InvGroupId,
					                                            LoggingService.Instance,
					                                            GlobalPM.Instance.GetQueryStrategy(),
					                                            DebugSettings.Default.LoggingLevel );
				}


				var woDetails = _workOrder.WorkOrderDetails?.ToList();
				foreach ( var wod in woDetails )
				{
					// Non-inventory products skip the stock movement but their details are still
					// deleted.
					if ( wod.Product.IsNonInventory == false )
					{
						//Find the item in the list of inv store qty rows
						var iq = iqList.Find( x => x.ProductId.Equals( wod.ProductId ) && x.InvGroupId.Equals( GlobalPM.Instance.InvGroupId ) );
						// A detail with no matching quantity row gets no audit and no quantity
						// change.
						if ( iq != null && !iq.IsNullEntity )
						{
							//Add inventory Back to the Store

							//Add Audit Trail
							var audit = EntityTools.CreateQuantityAuditRecord( GlobalPM.Instance.PersistenceManager,
							                                                   GlobalPM.Instance.CompanyCode,
							                                                   GlobalPM.Instance.InvGroupId,
							                                                   iq.Id,
							                                                   iq.ProductId,
							                                                   GlobalPM.Instance.Workstation.WorkstationId,
							                                                   GlobalPM.Instance.Employee.EmployeeId,
							                                                   null,
							                                                   wod.Quantity,
							                                                   iq.StoreQuantity,
							                                                   true,
							                                                   1L,
							                                                   23L,
							                                                   "Work Order",
							                                                   wod.Cost,
							                                                   wod.OrigPrice,
							                                                   LoggingService.Instance,
							                                                   DebugSettings.Default.LoggingLevel );

							// The first audit is recorded against the store quantity before it
							// changes, and is tied to this work order.
							audit.WorkOrderId = _workOrder.Id;
						
							//Release Qty allocated to the workorder
							var audit2 = EntityTools.CreateQuantityAuditRecord( GlobalPM.Instance.PersistenceManager,
							                                                    GlobalPM.Instance.CompanyCode,
							                                                    GlobalPM.Instance.InvGroupId,
							                                                    iq.Id,
							                                                    iq.ProductId,
							                                                    GlobalPM.Instance.Workstation.WorkstationId,
							                                                    GlobalPM.Instance.Employee.EmployeeId,
							                                                    null,
							                                                    wod.Quantity,
							                                                    iq.AllocatedWorkOrderQty,
							                                                    false,
							                                                    10L,
							                                                    23L,
							                                                    "Work Order",
							                                                    wod.Cost,
							                                                    wod.OrigPrice,
							                                                    LoggingService.Instance,
							                                                    DebugSettings.Default.LoggingLevel );

							// The second audit is recorded against the allocated work-order
							// quantity before it changes, and is also tied to the work order.
							audit2.WorkOrderId = _workOrder.Id;
							//Update the inventory quantities
							iq.StoreQuantity += wod.Quantity;
							// For example, a quantity of 2 with a store quantity of 5 and an
							// allocation of 3 leaves 7 in the store and 1 allocated.
							iq.AllocatedWorkOrderQty -= wod.Quantity;
						}
					}
					//Remove the workOrderDetail
					wod.Delete();
				}

				//Remove all Technician Records
				var techRows = _workOrder.WorkOrderTechnicians?.ToList();

				// Labor records are deleted as well, so a voided work order keeps no details and
				// no technicians.
				foreach ( var tech in techRows )
				{
					tech.Delete();
				}

				//Save the Changes
				if ( GlobalPM.Instance.SaveChanges()?.Ok != true )
					throw new System.InvalidOperationException( "The work order could not be voided." );

				//Modify UI
				this._vm.WorkOrderTechnicians.Clear();
				// The view-model lists are cleared only after a successful save, so the grids show
				// empty on completion.
				this._vm.WorkOrderProducts.Clear();
			}
			catch ( System.Exception ex )
			{
				LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo );
				// Rejecting the changes undoes the status change, the quantity edits and the
				// deletions made before the failure.
				GlobalPM.Instance.PersistenceManager.RejectChanges();
				throw;
			}
		}

		private void bgwVoidWorkOrder_RunWorkerCompleted( System.Object sender, RunWorkerCompletedEventArgs e )
		{
			// On error, the panel description is reset to its loading text for the next use, the
			// message is shown and every control disabled by the void button is enabled again.
			if ( e.Error != null )
			{
				this.progressPanel1.Hide();
				this.progressPanel1.Description = "Loading Data...";
				XtraMessageBox.Show( e.Error.Message );
				//Undo disabling all controls so the user can edit.
				this.btnVoid.Enabled = true;
				this.btnTender.Enabled = true;
				this.btnSaveAndClose.Enabled = true;
				this.btnSave.Enabled = true;
				this.btnPrintTag.Enabled = true;
				this.btnPrint.Enabled = true;
				this.btnAddComment.Enabled = true;
				this.btnAddImage.Enabled = true;
				this.btnAddProperty.Enabled = true;
				this.contextMenuLabor.Enabled = true;
				this.contextMenuProducts.Enabled = true;
				this.contextMenuProperties.Enabled = true;
				return;
			}

			// On success, the VOID label shows, the grids are refreshed to show the cleared lists,
			// and SetUIState applies the voided state.
			this.lblVOID.Visible = true;
			this.gvLaborRecords.RefreshData();
			this.gvWorkOrderProducts.RefreshData();
			this.progressPanel1.Hide();
			this.progressPanel1.Description = "Loading Data...";

			SetUIState( "VOIDED" );
		}

		private void dateDueDate_EditValueChanged( System.Object sender, System.EventArgs e )
		{
			// Keeps the view model's due date in step with the editor.
			_vm.DueDate = dateDueDate.DateTime;
		}

		private void searchLookupTechnician_CloseUp( System.Object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e )
		{
			// A closed lookup whose value does not parse as a long adds nothing.
			var found = long.TryParse( e.Value?.ToString(), out var identifier );
			if ( !found )
				return;

			// The employee must be both in the loaded list and found in storage. Otherwise no
			// prompt opens.
			var employee = _vm.Employees.FirstOrDefault( i => i.EmployeeId.Equals( identifier ) );

			if ( employee == null )
				return;

			var emp = EntityTools.GetEmployeeById( GlobalPM.Instance.PersistenceManager,
			                                       identifier,
			                                       GlobalPM.Instance.GetQueryStrategy(),
			                                       LoggingService.Instance,
			                                       DebugSettings.Default.LoggingLevel );
			if ( emp == null || emp.IsNullEntity )
				return;

			using ( var frm = new BuildLaborRecordPrompt( emp ) )
			{
				if ( frm.ShowDialog() == DialogResult.OK )
				{
					var hrs = frm.HoursWorked;
					// The new labor record carries the hours from the prompt. Totals are
					// recalculated before the labor grid refreshes.
					_vm.WorkOrderTechnicians.Add( new WorkOrderTechnicianViewModel( GlobalPM.Instance.CompanyCode, emp, hrs ) );
					this.CalculateTotals();
					this.gvLaborRecords.RefreshData();
				}
			}
		}

		#endregion //Events
	}
}
