/*
 * Shows the current workstation's DataCap settings in a read-only grid and lets an employee with
 * the ADD_EDIT_EPS_CONFIG permission add, edit or delete them. Editing and adding happen in an
 * AddOrUpdateEpsConfig dialog. LoadData rebuilds the view-model list from the service each time,
 * and every change path calls it afterwards so the grid matches what is stored. Provider names
 * come from the provider list fetched once in the constructor. Closing the form reloads the credit
 * and prepaid settings held by DataCapParams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Models;
using EntityServices.Services;
using IdeaBlade.Persistence;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.ViewModels;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace POS2_5.EpsClasses
{
	public partial class EpsConfigForm : XtraForm
	{
		/// <summary>
		/// Filled once at construction; LoadData matches each row's ProviderEnum against these Ids
		/// to get a display name.
		/// </summary>
		private List<FilterTypeBase> _providers;

		public EpsConfigForm()
		{
			InitializeComponent();

			var filter = new EpsProviderFilterService();
			_providers = filter.GetProviderTypes().ToList();
		}

		private void EpsConfigForm_Load( object sender, EventArgs e )
		{
			LoadData();
		}

		private void LoadData()
		{
			// The same list stays bound to the grid, so it is cleared before refilling; otherwise
			// each reload would duplicate every row.
			_settingsViewModels.Clear();

			using (var service = new DataCapSettingsService())
			{
				_dataCapSettings = service
					.GetByWorkstationId( GlobalPM.Instance.PersistenceManager
						, ( (WorkstationDataRow)GlobalPM.Instance.Workstation ).WorkstationId
						, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel );

				foreach (var item in _dataCapSettings)
				{
					// A row whose ProviderEnum matches no provider gets an empty Provider name
					// rather than null.
					var filter = _providers.FirstOrDefault( f => f.Id.Equals( (long)( (DataCapSettingsDataRow)item ).ProviderEnum ) );

					_settingsViewModels.Add( new DataCapSettingsViewModel( item )
					{
						Provider = filter?.Name ?? string.Empty
					} );
				}
			}

			// Rebinding points the binding source at the refreshed list before the view redraws.
			bsDataCapSettings.DataSource = _settingsViewModels;
			gvEpsConfig.RefreshData();
		}

		private void btnClose_Click( object sender, EventArgs e )
		{
			Close();
		}

		private void btnEdit_Click( object sender, EventArgs e )
		{
			try
			{
				bool PermitSet = GlobalPM.Instance.EmployeeHasPermission( "ADD_EDIT_EPS_CONFIG" );
				if (!PermitSet)
				{
					return;
				}

				// The focused handle is a view position, which can differ from the list index
				// after sorting, so it is mapped through GetDataSourceRowIndex; negative handles
				// mean no ordinary row is focused and nothing happens.
				var index = gvEpsConfig.FocusedRowHandle;
				if (index > -1)
				{
					var source = gvEpsConfig.GetDataSourceRowIndex( index );
					if (source > -1 && source < _settingsViewModels.Count)
					{
						var viewModel = _settingsViewModels[source];

						// The grid is reloaded whatever the dialog returns.
						using (var form = new AddOrUpdateEpsConfig( viewModel?.Id ?? 0 ))
						{
							form.ShowDialog();
						}

						LoadData();
					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo
					, true, nameof( btnEdit_Click ), "C:\\RT2_5 Dev\\RT2_5-BETA\\POS2_5\\EpsClasses\\EpsConfigForm.cs", 88 );
			}
		}

		private void btnAdd_Click( object sender, EventArgs e )
		{
			try
			{
				bool PermitSet = GlobalPM.Instance.EmployeeHasPermission( "ADD_EDIT_EPS_CONFIG" );
				if (!PermitSet)
				{
					return;
				}

				// Adding is allowed unless the credit, prepaid and loyalty lookups each return a
				// real entity. For example, if a credit row exists but the prepaid lookup gives a
				// null entity, enable stays true. A null result counts as not found, because the
				// null-conditional gives null and the ?? turns it into false.
				var enable = true;

				using (var service = new DataCapSettingsService())
				{
					var settings = service
						.GetByWorkstationEnableCredit( GlobalPM.Instance.PersistenceManager
							, ( (WorkstationDataRow)GlobalPM.Instance.Workstation ).WorkstationId
							, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel );

					if (!settings?.IsNullEntity ?? false)
					{
						settings = service
							.GetByWorkstationEnablePrePaid( GlobalPM.Instance.PersistenceManager
								, ( (WorkstationDataRow)GlobalPM.Instance.Workstation ).WorkstationId
								, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel );

						if (!settings?.IsNullEntity ?? false)
						{
							settings = service
								.GetByWorkstationEnableLoyalty( GlobalPM.Instance.PersistenceManager
									, ( (WorkstationDataRow)GlobalPM.Instance.Workstation ).WorkstationId
									, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel );

							if (!settings?.IsNullEntity ?? false)
							{
								enable = false;
							}
						}
					}
				}

				if (enable)
				{
					// An id of -1 opens the dialog for a new record, and the grid reloads only
					// when the dialog returns OK.
					using (var form = new AddOrUpdateEpsConfig( -1 ))
					{
						if (form.ShowDialog() == DialogResult.OK)
						{
							LoadData();
						}

					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo
					, true, nameof( btnAdd_Click ), "C:\\RT2_5 Dev\\RT2_5-BETA\\POS2_5\\EpsClasses\\EpsConfigForm.cs", 131 );
			}
		}

		private void btnDelete_Click( object sender, EventArgs e )
		{
			try
			{
				bool PermitSet = GlobalPM.Instance.EmployeeHasPermission( "ADD_EDIT_EPS_CONFIG" );
				if (!PermitSet)
				{
					return;
				}

				var index = gvEpsConfig.FocusedRowHandle;
				if (index > -1)
				{
					var source = gvEpsConfig.GetDataSourceRowIndex( index );
					if (source > -1 && source < _settingsViewModels.Count)
					{
						var viewModel = _settingsViewModels[source];

						using (var service = new DataCapSettingsService())
						{
							var item = service
								.GetById( GlobalPM.Instance.PersistenceManager, viewModel.Id
									, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel );

							// The record is re-read by Id and deleted only if it still exists as a
							// real entity; the grid reloads either way.
							if (item != null && !item.IsNullEntity)
							{
								item.Delete();
								GlobalPM.Instance.SaveChanges( 3 );
							}
						}

						LoadData();
					}
				}
			}
			catch (Exception ex)
			{
				LoggingService.Instance.LogException( ex, GlobalPM.Instance.ExCoreInfo
					, true, nameof( btnDelete_Click ), "C:\\RT2_5 Dev\\RT2_5-BETA\\POS2_5\\EpsClasses\\EpsConfigForm.cs", 162 );
			}
		}

		private void EpsConfigForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Reloading here makes DataCapParams reflect any changes made while the form was open.
			DataCapParams.LoadCreditSettings();
			DataCapParams.LoadPrepaidSettings();
		}
	}
}
