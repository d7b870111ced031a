/*
 * Shows a work order's deposits in a grid and lets the user take a new deposit or refund an
 * existing one. The constructor starts a background load while every button is disabled, and the
 * completion handler binds the view model's list to the grid and turns the buttons back on. A
 * refund reads the focused row and routes by tender type to a cash refund or a card refund, and
 * the card path then picks a handler by the configured credit processor. When a handler reports
 * success, the matching deposit entity on the work order is marked voided and saved if found, and
 * the row is removed from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using POS2_5.ViewModels;
using RT2_5.Models;
using EntityServices.Enums;
using EntityServices.Services;
using EntityServices.Utilities;
using POS2_5.EpsClasses;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Prompts;

namespace POS2_5.WorkOrders
{
	public class ManageDeposits : XtraForm
	{
		private WorkOrder _workOrder;
		/// <summary>
		/// Its WorkOrderDeposits list is the grid's data source, so refunds index into it by data
		/// source row.
		/// </summary>
		private ManageDepositsViewModel _vm;
		private DevExpress.Utils.Layout.StackPanel stackPanel1;
		private DevExpress.XtraEditors.SimpleButton btnAddDeposit;
		private DevExpress.XtraEditors.SimpleButton btnRefundDeposit;
		private DevExpress.XtraEditors.SimpleButton btnExit;
		private DevExpress.XtraGrid.Views.Grid.GridView gvDeposits;
		private DevExpress.XtraGrid.GridControl gcDeposits;
		private System.Windows.Forms.BindingSource bsWorkOrderDeposits;
		private DevExpress.XtraGrid.Columns.GridColumn colTenderType;
		private DevExpress.XtraGrid.Columns.GridColumn colTenderAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colCreatedDate;
		private DevExpress.XtraGrid.Columns.GridColumn colCheckNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colNotes;
		private DevExpress.XtraGrid.Columns.GridColumn colVoided;
		private DevExpress.XtraGrid.Columns.GridColumn colVoidedBy;
		private DevExpress.XtraGrid.Columns.GridColumn colVoidedOn;
		private System.ComponentModel.BackgroundWorker bgwLoadDeposits;
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The buttons stay off until the load completes. If the load fails, only Exit is turned
		/// back on.
		/// </summary>
		public ManageDeposits(WorkOrder workOrder)
		{
			InitializeComponent();
			_workOrder = workOrder;
			_vm = new ManageDepositsViewModel(workOrder);
			progressPanel1.Show();
			bgwLoadDeposits.RunWorkerAsync();
			btnAddDeposit.Enabled = false;
			btnExit.Enabled = false;
			btnRefundDeposit.Enabled = false;
		}

		/// <summary>
		/// Runs on the worker thread and touches only the view model, never the controls.
		/// </summary>
		private void bgwLoadDeposits_DoWork(object sender, DoWorkEventArgs e)
		{
			_vm.GetDeposits();
		}

		/// <summary>
		/// Runs on the UI thread. On error it logs the error and shows a message, and Add and
		/// Refund stay disabled.
		/// </summary>
		private void bgwLoadDeposits_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				LoggingService.Instance.LogException(e.Error, GlobalPM.Instance.ExCoreInfo);
				XtraMessageBox.Show(e.Error.Message);
				btnExit.Enabled = true;
				progressPanel1.Hide();
				return;
			}
			bsWorkOrderDeposits.DataSource = _vm.WorkOrderDeposits;
			gvDeposits.RefreshData();
			// A work order with status "VOIDED" can be viewed but gets no new deposits or refunds.
			btnAddDeposit.Enabled = (_workOrder.WorkOrderStatus != "VOIDED");
			btnExit.Enabled = true;
			btnRefundDeposit.Enabled = (_workOrder.WorkOrderStatus != "VOIDED");
			progressPanel1.Hide();
		}

		/// <summary>
		/// On OK the returned deposit is wrapped and appended to the in-memory list, and the grid
		/// refreshes to show it. Failures are logged and shown instead of being thrown.
		/// </summary>
		private void btnAddDeposit_Click(object sender, EventArgs e)
		{
			try
			{
				using (var deposit = new TakeWorkOrderDeposit(_workOrder))
				{
					if (deposit.ShowDialog() == DialogResult.OK)
					{
						var resultingDeposit = deposit.ResultingDeposit;
						_vm.WorkOrderDeposits.Add(new WorkOrderDepositViewModel(resultingDeposit));
						gvDeposits.RefreshData();
					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
				XtraMessageBox.Show(ex.Message);
			}
		}

		private void btnRefundDeposit_Click(object sender, EventArgs e)
		{
			try
			{
				// This is the index in the data source, not the visible row, so it matches
				// _vm.WorkOrderDeposits even when the grid is sorted. A value of -1, meaning no
				// focused row, exits here.
				int focusedRowIndex = gvDeposits.GetFocusedDataSourceRowIndex();

				if (focusedRowIndex < 0) return;

				var selected = _vm.WorkOrderDeposits[focusedRowIndex];

				if (selected != null && !selected.Voided)
				{
					bool success = false;
					// A card deposit is saved as "CREDIT/DEBIT", or as "CREDIT CARD" when eConduit
					// took it. Any other tender type leaves success false, and nothing is changed.
					switch (selected.TenderType)
					{
						// ProcessCashRefund records the refund with a CASH tender type for both
						// cash and check deposits.
						case "CASH":
							success = ProcessCashRefund(selected);
							OpenCashDrawer();
							XtraMessageBox.Show(string.Format("Change Due:{0:C}", selected.TenderAmount));
							break;
						case "CHECK":
							success = ProcessCashRefund(selected);
							OpenCashDrawer();
							XtraMessageBox.Show(string.Format("Change Due:{0:C}", selected.TenderAmount));
							break;
						case "CREDIT/DEBIT":
						case "CREDIT CARD":
							success = ProcessCreditCard(selected);
							// The drawer opens for card refunds only when the inventory group's
							// OpenDrawerForCredit setting is on.
							if (GlobalPM.Instance.InvGroup.OpenDrawerForCredit)
							{
								OpenCashDrawer();
							}
							break;
					}

					if (success)
					{
						// Only the entity in the work order's own deposit collection with the same
						// Id is voided. If none is found, the row is still removed from the list.
						var workOrderDeposit = _workOrder.WorkOrderDeposits?.FirstOrDefault(i => i.Id.Equals(selected.Id));
						if (workOrderDeposit != null && !workOrderDeposit.IsNullEntity)
						{
							workOrderDeposit.Voided = true;
							workOrderDeposit.VoidedBy = GlobalPM.Instance.Employee.EmployeeId;
							workOrderDeposit.VoidedOn = DateTime.Now;
							GlobalPM.Instance.SaveEntitesSafely(new IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity> { workOrderDeposit }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
						}
						// The refunded row leaves the grid instead of staying visible as voided.
						_vm.WorkOrderDeposits.Remove(selected);
						gvDeposits.RefreshData();
					}
				}
				else if (selected != null && selected.Voided)
				{
					// Voided rows get only this message, and nothing is processed.
					XtraMessageBox.Show("This deposit has already been refunded.");
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
				XtraMessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Drawer failures are logged and shown but not rethrown, so they never abort the refund
		/// that called this.
		/// </summary>
		private void OpenCashDrawer()
		{
			try
			{
				string cashDrawerCode = GlobalPM.Instance.Workstation.CashDrawerCode;
				CashDrawerUtilities.OpenCashDrawer(GlobalPM.Instance.PersistenceManager, cashDrawerCode, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.ExCoreInfo);
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
				XtraMessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens the drawer, shows the amount, and records the refund through the view model as a
		/// new CASH deposit for the selected amount. It returns true whenever a deposit object
		/// comes back, and the save result is only logged.
		/// </summary>
		private bool ProcessCashRefund(WorkOrderDepositViewModel selected)
		{
			try
			{
				OpenCashDrawer();
				XtraMessageBox.Show(string.Format("Refund ${0}", selected.TenderAmount));

				TenderType tenderType = EntityTools.GetTenderType(GlobalPM.Instance.PersistenceManager, GlobalPM.Instance.GetQueryStrategy(), "CASH");

				var depositResult = _vm.CreateWorkOrderDeposit(tenderType, selected.TenderAmount, selected.CustomerCode, LoggingService.Instance, DebugSettings.Default.LoggingLevel);
				if (depositResult != null)
				{
					var saveResult = GlobalPM.Instance.SaveEntitesSafely(new IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity> { depositResult }, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
					LoggingService.Instance.LogInfo(string.Format("WorkOrderDeposit.Id :{0} SaveOperation:{1}", depositResult.Id, saveResult?.SaveResult?.SaveOperation), DebugSettings.Default.LoggingLevel);
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, true);
				XtraMessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// DataCap and ELavon share the EpsTransaction path. Petty_Cash and any other processor
		/// return false, so nothing is voided.
		/// </summary>
		private bool ProcessCreditCard(WorkOrderDepositViewModel workOrderDepositViewModel)
		{
			EpsProviderEnum processor = EpsSettings.GetProcessor_Credit();
			switch (processor)
			{
				case EpsProviderEnum.DataCap:
				case EpsProviderEnum.ELavon:
					return HandleEpsRefund(workOrderDepositViewModel);
				case EpsProviderEnum.EConduit:
					return HandleEConduitRefund(workOrderDepositViewModel);
				case EpsProviderEnum.OfflineCredit:
					return HandleOfflineCreditRefund(workOrderDepositViewModel);
				case EpsProviderEnum.Petty_Cash:
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// Runs only when the deposit has at least one charge, and no processor is contacted. It
		/// saves a CREDIT/DEBIT deposit for the negated amount, so 40.00 becomes -40.00. It returns
		/// true once a charge exists and no exception occurs.
		/// </summary>
		private bool HandleOfflineCreditRefund(WorkOrderDepositViewModel vm)
		{
			try
			{
				var workOrderDepositCharge = vm.WorkOrderDepositCharges?.FirstOrDefault();
				if (workOrderDepositCharge != null)
				{
					XtraMessageBox.Show("***OFFLINE CREDIT PROCESS***");
					EntityList<Entity> entitiesToSave = new EntityList<Entity>();
					var workOrderDeposit = WorkOrderDeposit.Create(GlobalPM.Instance.PersistenceManager, _workOrder.CustomerCode, GlobalPM.Instance.Workstation.WorkstationId, _workOrder.Id, "CREDIT/DEBIT", 0 - vm.TenderAmount, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo);
					if (workOrderDeposit != null && !workOrderDeposit.IsNullEntity)
					{
						entitiesToSave.Add(workOrderDeposit);
					}

					GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
					return true;
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
				XtraMessageBox.Show(ex.Message);
			}

			return false;
		}

		/// <summary>
		/// Needs both the stored deposit and its first charge. Otherwise it returns false without
		/// showing a prompt.
		/// </summary>
		private bool HandleEConduitRefund(WorkOrderDepositViewModel vm)
		{
			var transType = string.Empty;
			var workOrderDepositCharge = vm.WorkOrderDepositCharges?.FirstOrDefault();
			var workOrderDeposit = EntityTools.GetWorkOrderDeposit(GlobalPM.Instance.PersistenceManager, vm.Id, strategy: GlobalPM.Instance.GetQueryStrategy(), loggingService: LoggingService.Instance, coreInfo: GlobalPM.Instance.ExCoreInfo);
			if (workOrderDeposit != null && workOrderDepositCharge != null)
			{
				// The charge is reloaded so that its CreateDate and RefId are read from storage.
				var workOrderCharge = EntityTools.GetWorkOrderDepositCharge(GlobalPM.Instance.PersistenceManager, workOrderDepositCharge.Id, strategy: GlobalPM.Instance.GetQueryStrategy(), loggingService: LoggingService.Instance, coreInfo: GlobalPM.Instance.ExCoreInfo);

				if (workOrderCharge == null) return false;

				// A charge created today, for example at 09:00 and so at or after midnight, is
				// voided. One from yesterday or earlier is refunded.
				if (workOrderCharge.CreateDate >= DateTime.Today)
				{
					transType = "Void";
				}
				else
				{
					transType = "Refund";
				}

				// The amount is passed as stored, unsigned, and the original charge is matched by
				// RefId, with an empty RefId when none exists.
				using (var form = new EConduitRunTransactionPrompt(
					eConduitSettings: GlobalPM.Instance.PersistenceManager.GetEntities<EConduitSettings>(new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(EConduitSettings)), GlobalPM.Instance.GetQueryStrategy()).FirstOrDefault(),
					transactionId: 0L,
					transactionType: transType,
					amount: vm.TenderAmount,
					isWorkOrderDeposit: true,
					workOrderId: null,
					customerCode: null,
					refId: workOrderCharge?.RefId ?? string.Empty))
				{
					// Any result other than OK returns false. Exceptions are not caught here and
					// reach the refund button's handler.
					if (form.ShowDialog() == DialogResult.OK)
					{
						var entitesToSave = new EntityList<Entity>();
						var resultingWorkOrderDeposit = form.WorkOrderDeposit;
						var resultingWorkOrderCharge = form.WorkOrderDepositCharge;
						var epstransaction = form.EpsCardResponse;

						if (resultingWorkOrderDeposit != null && !resultingWorkOrderDeposit.IsNullEntity)
						{
							entitesToSave.Add(resultingWorkOrderDeposit);
						}
						if (resultingWorkOrderCharge != null && !resultingWorkOrderCharge.IsNullEntity)
						{
							entitesToSave.Add(resultingWorkOrderCharge);
						}

						GlobalPM.Instance.SaveEntitesSafely(entitesToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Card refund through the EpsTransaction path. The return is run for the negated deposit
		/// amount, so a 25.00 deposit goes out as -25.00. Only a response code of "1" counts as
		/// success, and saves the refund as a CREDIT/DEBIT deposit with its card charge; a null
		/// response reports no answer from the processor and returns false.
		/// </summary>
		private bool HandleEpsRefund(WorkOrderDepositViewModel vm)
		{
			EpsTransaction trans = new EpsTransaction();
			var response = trans.RunReturn(0 - vm.TenderAmount, string.Empty, null, _workOrder.CustomerCode ?? 0);

			if (response == null)
			{
				XtraMessageBox.Show("No Response From Processor");
				return false;
			}
			else if (response.Code == "1")
			{
				decimal amt;
				// A failed parse leaves amt at 0. A positive response such as "25.00" is flipped
				// to -25 and written back, so the saved card deposit is never positive.
				decimal.TryParse(response.Amount, out amt);
				if (amt > 0)
				{
					amt = 0 - amt;
					response.Amount = amt.ToString();
				}

				var entitiesToSave = new EntityList<Entity>();
				TakeWorkOrderDeposit.CreateCardDeposit(_workOrder, amt, response, entitiesToSave);
				GlobalPM.Instance.SaveEntitesSafely(entitiesToSave, LoggingService.Instance, GlobalPM.Instance.ExCoreInfo.LoggingLevel);

				return true;
			}
			else
			{
				return false;
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			this.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid columns bind by FieldName to WorkOrderDepositViewModel properties. CheckNumber
		/// has no visible index, so it starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDeposits));
			this.stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
			this.btnAddDeposit = new DevExpress.XtraEditors.SimpleButton();
			this.btnRefundDeposit = new DevExpress.XtraEditors.SimpleButton();
			this.btnExit = new DevExpress.XtraEditors.SimpleButton();
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.gvDeposits = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colTenderType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTenderAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCreatedDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCheckNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colVoided = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colVoidedBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colVoidedOn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDeposits = new DevExpress.XtraGrid.GridControl();
			this.bsWorkOrderDeposits = new System.Windows.Forms.BindingSource(this.components);
			this.bgwLoadDeposits = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).BeginInit();
			this.stackPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvDeposits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcDeposits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsWorkOrderDeposits)).BeginInit();
			this.SuspendLayout();
			// 
			// stackPanel1
			// 
			this.stackPanel1.AutoSize = true;
			this.stackPanel1.Controls.Add(this.btnAddDeposit);
			this.stackPanel1.Controls.Add(this.btnRefundDeposit);
			this.stackPanel1.Controls.Add(this.btnExit);
			this.stackPanel1.Controls.Add(this.progressPanel1);
			this.stackPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
			this.stackPanel1.Location = new System.Drawing.Point(1141, 0);
			this.stackPanel1.Name = "stackPanel1";
			this.stackPanel1.Size = new System.Drawing.Size(155, 571);
			this.stackPanel1.TabIndex = 0;
			// 
			// btnAddDeposit
			// 
			this.btnAddDeposit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
			this.btnAddDeposit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddDeposit.Appearance.Options.UseBackColor = true;
			this.btnAddDeposit.Appearance.Options.UseFont = true;
			this.btnAddDeposit.Location = new System.Drawing.Point(6, 3);
			this.btnAddDeposit.Name = "btnAddDeposit";
			this.btnAddDeposit.Size = new System.Drawing.Size(143, 35);
			this.btnAddDeposit.TabIndex = 0;
			this.btnAddDeposit.Text = "Take Deposit";
			this.btnAddDeposit.Click += new System.EventHandler(this.btnAddDeposit_Click);
			// 
			// btnRefundDeposit
			// 
			this.btnRefundDeposit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			this.btnRefundDeposit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefundDeposit.Appearance.Options.UseBackColor = true;
			this.btnRefundDeposit.Appearance.Options.UseFont = true;
			this.btnRefundDeposit.Location = new System.Drawing.Point(6, 44);
			this.btnRefundDeposit.Name = "btnRefundDeposit";
			this.btnRefundDeposit.Size = new System.Drawing.Size(143, 35);
			this.btnRefundDeposit.TabIndex = 1;
			this.btnRefundDeposit.Text = "Refund Deposit";
			this.btnRefundDeposit.Click += new System.EventHandler(this.btnRefundDeposit_Click);
			// 
			// btnExit
			// 
			this.btnExit.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
			this.btnExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExit.Appearance.Options.UseBackColor = true;
			this.btnExit.Appearance.Options.UseFont = true;
			this.btnExit.Location = new System.Drawing.Point(6, 85);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(143, 35);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "Exit Deposits";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// progressPanel1
			// 
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Location = new System.Drawing.Point(3, 126);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(149, 51);
			this.progressPanel1.TabIndex = 3;
			this.progressPanel1.Text = "progressPanel1";
			this.progressPanel1.Visible = false;
			// 
			// gvDeposits
			// 
			this.gvDeposits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colTenderType,
			this.colTenderAmount,
			this.colCreatedDate,
			this.colCheckNumber,
			this.colNotes,
			this.colVoided,
			this.colVoidedBy,
			this.colVoidedOn});
			this.gvDeposits.GridControl = this.gcDeposits;
			this.gvDeposits.Name = "gvDeposits";
			// 
			// colTenderType
			// 
			this.colTenderType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colTenderType.AppearanceCell.Options.UseFont = true;
			this.colTenderType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colTenderType.AppearanceHeader.Options.UseFont = true;
			this.colTenderType.FieldName = "TenderType";
			this.colTenderType.Name = "colTenderType";
			this.colTenderType.OptionsColumn.AllowEdit = false;
			this.colTenderType.Visible = true;
			this.colTenderType.VisibleIndex = 1;
			this.colTenderType.Width = 160;
			// 
			// colTenderAmount
			// 
			this.colTenderAmount.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colTenderAmount.AppearanceCell.Options.UseFont = true;
			this.colTenderAmount.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colTenderAmount.AppearanceHeader.Options.UseFont = true;
			this.colTenderAmount.DisplayFormat.FormatString = "C";
			this.colTenderAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colTenderAmount.FieldName = "TenderAmount";
			this.colTenderAmount.Name = "colTenderAmount";
			this.colTenderAmount.OptionsColumn.AllowEdit = false;
			this.colTenderAmount.Visible = true;
			this.colTenderAmount.VisibleIndex = 2;
			this.colTenderAmount.Width = 331;
			// 
			// colCreatedDate
			// 
			this.colCreatedDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colCreatedDate.AppearanceCell.Options.UseFont = true;
			this.colCreatedDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colCreatedDate.AppearanceHeader.Options.UseFont = true;
			this.colCreatedDate.Caption = "Deposit Date and Time";
			this.colCreatedDate.DisplayFormat.FormatString = "G";
			this.colCreatedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCreatedDate.FieldName = "CreatedDate";
			this.colCreatedDate.Name = "colCreatedDate";
			this.colCreatedDate.OptionsColumn.AllowEdit = false;
			this.colCreatedDate.Visible = true;
			this.colCreatedDate.VisibleIndex = 0;
			this.colCreatedDate.Width = 246;
			// 
			// colCheckNumber
			// 
			this.colCheckNumber.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colCheckNumber.AppearanceCell.Options.UseFont = true;
			this.colCheckNumber.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colCheckNumber.AppearanceHeader.Options.UseFont = true;
			this.colCheckNumber.FieldName = "CheckNumber";
			this.colCheckNumber.Name = "colCheckNumber";
			this.colCheckNumber.OptionsColumn.AllowEdit = false;
			this.colCheckNumber.Width = 91;
			// 
			// colNotes
			// 
			this.colNotes.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colNotes.AppearanceCell.Options.UseFont = true;
			this.colNotes.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colNotes.AppearanceHeader.Options.UseFont = true;
			this.colNotes.FieldName = "Notes";
			this.colNotes.Name = "colNotes";
			this.colNotes.OptionsColumn.AllowEdit = false;
			this.colNotes.Visible = true;
			this.colNotes.VisibleIndex = 3;
			this.colNotes.Width = 434;
			// 
			// colVoided
			// 
			this.colVoided.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colVoided.AppearanceCell.Options.UseFont = true;
			this.colVoided.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colVoided.AppearanceHeader.Options.UseFont = true;
			this.colVoided.FieldName = "Voided";
			this.colVoided.Name = "colVoided";
			this.colVoided.OptionsColumn.AllowEdit = false;
			this.colVoided.Visible = true;
			this.colVoided.VisibleIndex = 4;
			this.colVoided.Width = 106;
			// 
			// colVoidedBy
			// 
			this.colVoidedBy.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colVoidedBy.AppearanceCell.Options.UseFont = true;
			this.colVoidedBy.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colVoidedBy.AppearanceHeader.Options.UseFont = true;
			this.colVoidedBy.FieldName = "VoidedBy";
			this.colVoidedBy.Name = "colVoidedBy";
			this.colVoidedBy.OptionsColumn.AllowEdit = false;
			this.colVoidedBy.Visible = true;
			this.colVoidedBy.VisibleIndex = 5;
			this.colVoidedBy.Width = 122;
			// 
			// colVoidedOn
			// 
			this.colVoidedOn.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colVoidedOn.AppearanceCell.Options.UseFont = true;
			this.colVoidedOn.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.colVoidedOn.AppearanceHeader.Options.UseFont = true;
			this.colVoidedOn.DisplayFormat.FormatString = "G";
			this.colVoidedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colVoidedOn.FieldName = "VoidedOn";
			this.colVoidedOn.Name = "colVoidedOn";
			this.colVoidedOn.OptionsColumn.AllowEdit = false;
			this.colVoidedOn.Visible = true;
			this.colVoidedOn.VisibleIndex = 6;
			this.colVoidedOn.Width = 208;
			// 
			// gcDeposits
			// 
			this.gcDeposits.DataSource = this.bsWorkOrderDeposits;
			this.gcDeposits.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcDeposits.Location = new System.Drawing.Point(0, 0);
			this.gcDeposits.MainView = this.gvDeposits;
			this.gcDeposits.Name = "gcDeposits";
			this.gcDeposits.Size = new System.Drawing.Size(1141, 571);
			this.gcDeposits.TabIndex = 1;
			this.gcDeposits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvDeposits});
			// 
			// bsWorkOrderDeposits
			// 
			this.bsWorkOrderDeposits.DataSource = typeof(POS2_5.ViewModels.WorkOrderDepositViewModel);
			// 
			// bgwLoadDeposits
			// 
			this.bgwLoadDeposits.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadDeposits_DoWork);
			this.bgwLoadDeposits.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadDeposits_RunWorkerCompleted);
			// 
			// ManageDeposits
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1296, 571);
			this.Controls.Add(this.gcDeposits);
			this.Controls.Add(this.stackPanel1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ManageDeposits.IconOptions.Icon")));
			this.Name = "ManageDeposits";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Deposits";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.stackPanel1)).EndInit();
			this.stackPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gvDeposits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcDeposits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsWorkOrderDeposits)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
