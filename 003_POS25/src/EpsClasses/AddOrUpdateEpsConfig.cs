/*
 * A dialog for creating or editing one stored payment-settings record and the workstation-level
 * seconds-to-wait setting. The constructor creates or loads the record, wraps it in
 * EpsConfigProperties and hands that wrapper to the property grid. It also subscribes to cell
 * changes so that the visible rows and buttons follow the chosen provider. Grid edits touch only
 * the wrapper until PerformSaveSettings copies them onto the record and commits through the shared
 * GlobalPM persistence manager. The send-params and reset-device buttons save any pending changes
 * before calling DataCapProcessor. The access-token button exchanges an entered token and previews
 * a receipt. Closing discards a record that is still in the Added state.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraVerticalGrid.Events;
using EntityServices.DTO;
using EntityServices.Models;
using EntityServices.Shift4Classes;
using EntityServices.Shift4Classes.Models;
using EntityServices.Services;
using EntityServices.Utilities;
using Newtonsoft.Json;
using POS2_5.EpsClasses.DataCapClasses;
using POS2_5.Properties;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT_CoreUi.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS2_5.EpsClasses
{
    public partial class AddOrUpdateEpsConfig : XtraForm
    {
        /// <summary>
        /// The record being edited; it belongs to GlobalPM's persistence manager, so its changes
        /// are committed by GlobalPM.Instance.SaveChanges and not by this form directly.
        /// </summary>
        private DataCapSettings _dataCapSettings;
        /// <summary>
        /// Set by LoadShift4Settings to the first setting found for the company; it stays null when
        /// none is found, and the access-token button then does nothing.
        /// </summary>
        private Shift4Setting _shift4Setting;
        /// <summary>
        /// Wrapper shown in the grid; every grid edit lands here first and reaches _dataCapSettings
        /// only in PerformSaveSettings or the access-token handler.
        /// </summary>
        private EpsConfigProperties _epsConfigProperties;

        /// <summary>
        /// An id of -1 creates a new record for the current company and workstation; any other id
        /// is looked up through DataCapSettingsService.
        /// </summary>
        public AddOrUpdateEpsConfig(long id)
        {
            InitializeComponent();

            #region Initialize DataCapSettings object
            // The value -1 is the only one that takes the create path; 0 or other negative ids go
            // to the lookup.
            if (id == -1) //add new
            {
                _dataCapSettings = DataCapSettings.Create(GlobalPM.Instance.PersistenceManager,
                                      GlobalPM.Instance.CompanyCode,
                                      GlobalPM.Instance.Workstation.WorkstationId,
                                      LoggingService.Instance,
                                      GlobalPM.Instance.LoggingLevel);
            }
            else //Id is set
            {
                // The service is disposed right after the lookup, but the returned record stays
                // tracked by the shared persistence manager passed into GetById.
                using (var svc = new DataCapSettingsService())
                {
                    _dataCapSettings = svc.GetById(GlobalPM.Instance.PersistenceManager, id, LoggingService.Instance, GlobalPM.Instance.GetQueryStrategy(), GlobalPM.Instance.LoggingLevel);
                }
            }

            // A missing or null-entity record returns here, before the grid, the handler and the
            // Shift4 settings are set up, so the code below runs only with a real record.
            if (_dataCapSettings == null || _dataCapSettings.IsNullEntity)
            {
                this.Close();
                return;
            }
            #endregion

            var SecureDevices = new List<DataCapSecureDeviceId>();
            // The list returned by CreateList replaces the empty list built on the line above.
            SecureDevices = DataCapSecureDevice.CreateList();
            // The secure-device list is registered with SecureDeviceFilterService before the
            // wrapper is created and bound to the grid.
            SecureDeviceFilterService.SetSecureDevices(SecureDevices);

            // The seconds-to-wait value comes from application settings rather than from the
            // record, and it is written back there in PerformSaveSettings.
            _epsConfigProperties = new EpsConfigProperties(_dataCapSettings, Settings.Default.Shift4_SecondsToWaitToRetry);
            pgEpsSettings.SelectedObject = _epsConfigProperties; //Wrapper to control visibility of settings per selected dropdown

            // The handler is attached after SelectedObject is assigned, and no cell change fires
            // for the starting values, so the explicit call below sets the first layout.
            pgEpsSettings.CellValueChanged += PgEpsSettings_CellValueChanged;

            // Runs before the visibility check so that _shift4Setting is already filled when the
            // token button may become visible.
            LoadShift4Settings();

            CheckPropertyFieldsVisible();
        }

        #region Property Grid Event/Methods
        /// <summary>
        /// Any cell edit re-runs the full visibility pass; it is not limited to the provider row,
        /// which is cheap because the pass only toggles flags.
        /// </summary>
        private void PgEpsSettings_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            CheckPropertyFieldsVisible();
        }

        //Show/Hide EPS properties based on selected EPS Provider
        private void CheckPropertyFieldsVisible()
        {
            // A null provider falls back to Core_plus_Gift_Loyalty, so a new record with no
            // provider shows that layout. An id that matches none of the four branches below
            // changes nothing and leaves the rows as the last call set them.
            long current_eps_id = _epsConfigProperties.Provider?.Id ?? (int)DataCapDataFormat.Provider.Core_plus_Gift_Loyalty;

            //Credit/Debit Shift4
            if (current_eps_id.Equals((int)DataCapDataFormat.Provider.Shift4))
            {
                // Every branch sets the same 27 row names plus the three buttons, so switching
                // provider never leaves a row visible from the previous layout. Adding a grid row
                // means adding it to all four branches. GetRowByFieldName is expected to find each
                // name in the wrapper.
                pgEpsSettings.GetRowByFieldName("MerchantId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server1").Visible = true;
                pgEpsSettings.GetRowByFieldName("Server2").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server3").Visible = false;
                pgEpsSettings.GetRowByFieldName("IpPort").Visible = true;
                pgEpsSettings.GetRowByFieldName("SecureDevice").Visible = false;
                pgEpsSettings.GetRowByFieldName("ComPort").Visible = false;
                pgEpsSettings.GetRowByFieldName("TerminalId").Visible = true;
                pgEpsSettings.GetRowByFieldName("HostOrIp").Visible = false;
                pgEpsSettings.GetRowByFieldName("UseLane").Visible = false;
                pgEpsSettings.GetRowByFieldName("LaneId").Visible = false;
                pgEpsSettings.GetRowByFieldName("AllowPartialAuth").Visible = true;
                pgEpsSettings.GetRowByFieldName("PrintItemizedReceipt").Visible = true;
                pgEpsSettings.GetRowByFieldName("BypassApprove").Visible = false;
                pgEpsSettings.GetRowByFieldName("GlobalTimeout").Visible = true;
                pgEpsSettings.GetRowByFieldName("SecondsToWait").Visible = true;
                pgEpsSettings.GetRowByFieldName("Shift4AccessToken").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4AuthPassword").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4AuthUser").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4ClientId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorPassword").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4LocationId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4TerminalId").Visible = false;
                pgEpsSettings.GetRowByFieldName("EnableCredit").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnablePrepaid").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnableLoyalty").Visible = true;
                btnSendParams.Visible = false;
                btnResetDevice.Visible = false;
                btnShift4_GetAccessToken.Visible = true;
            }
            // Credit Only OpenEdge
            else if (current_eps_id.Equals((int)DataCapDataFormat.Provider.Core_Only))
            {
                // The Core_Only layout is the only one that shows the full server, device, lane
                // and merchant rows and enables the send-params and reset-device buttons.
                pgEpsSettings.GetRowByFieldName("MerchantId").Visible = true;
                pgEpsSettings.GetRowByFieldName("Server1").Visible = true;
                pgEpsSettings.GetRowByFieldName("Server2").Visible = true;
                pgEpsSettings.GetRowByFieldName("Server3").Visible = true;
                pgEpsSettings.GetRowByFieldName("IpPort").Visible = true;
                pgEpsSettings.GetRowByFieldName("SecureDevice").Visible = true;
                pgEpsSettings.GetRowByFieldName("ComPort").Visible = true;
                pgEpsSettings.GetRowByFieldName("TerminalId").Visible = true;
                pgEpsSettings.GetRowByFieldName("HostOrIp").Visible = true;
                pgEpsSettings.GetRowByFieldName("UseLane").Visible = true;
                pgEpsSettings.GetRowByFieldName("LaneId").Visible = true;
                pgEpsSettings.GetRowByFieldName("AllowPartialAuth").Visible = true;
                pgEpsSettings.GetRowByFieldName("PrintItemizedReceipt").Visible = true;
                pgEpsSettings.GetRowByFieldName("BypassApprove").Visible = true;
                pgEpsSettings.GetRowByFieldName("GlobalTimeout").Visible = false;
                pgEpsSettings.GetRowByFieldName("SecondsToWait").Visible = false;
                pgEpsSettings.GetRowByFieldName("Shift4AccessToken").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4AuthPassword").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4AuthUser").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4ClientId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorPassword").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4LocationId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4TerminalId").Visible = false;
                pgEpsSettings.GetRowByFieldName("EnableCredit").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnablePrepaid").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnableLoyalty").Visible = true;
                btnSendParams.Visible = true;
                btnResetDevice.Visible = true;
                btnShift4_GetAccessToken.Visible = false;
            }
            //Gift/Loyalty NetSpend
            else if (current_eps_id.Equals((int)DataCapDataFormat.Provider.NetSpend))
            {
                // The NetSpend layout hides everything except the Factor4 credentials and
                // EnablePrepaid, and it shows none of the extra buttons.
                pgEpsSettings.GetRowByFieldName("MerchantId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server1").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server2").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server3").Visible = false;
                pgEpsSettings.GetRowByFieldName("IpPort").Visible = false;
                pgEpsSettings.GetRowByFieldName("SecureDevice").Visible = false;
                pgEpsSettings.GetRowByFieldName("ComPort").Visible = false;
                pgEpsSettings.GetRowByFieldName("TerminalId").Visible = false;
                pgEpsSettings.GetRowByFieldName("HostOrIp").Visible = false;
                pgEpsSettings.GetRowByFieldName("UseLane").Visible = false;
                pgEpsSettings.GetRowByFieldName("LaneId").Visible = false;
                pgEpsSettings.GetRowByFieldName("AllowPartialAuth").Visible = false;
                pgEpsSettings.GetRowByFieldName("PrintItemizedReceipt").Visible = false;
                pgEpsSettings.GetRowByFieldName("BypassApprove").Visible = false;
                pgEpsSettings.GetRowByFieldName("GlobalTimeout").Visible = false;
                pgEpsSettings.GetRowByFieldName("SecondsToWait").Visible = false;
                pgEpsSettings.GetRowByFieldName("Shift4AccessToken").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4AuthPassword").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4AuthUser").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4ClientId").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorId").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorPassword").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4LocationId").Visible = true;
                pgEpsSettings.GetRowByFieldName("Factor4TerminalId").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnableCredit").Visible = false;
                pgEpsSettings.GetRowByFieldName("EnablePrepaid").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnableLoyalty").Visible = false;
                btnSendParams.Visible = false;
                btnResetDevice.Visible = false;
                btnShift4_GetAccessToken.Visible = false;
            }
            //Gift/Loyalty Stored-Value Solutions
            else if (current_eps_id.Equals((int)DataCapDataFormat.Provider.Core_plus_Gift_Loyalty))
            {
                // The Core_plus_Gift_Loyalty layout, also used for a null provider, shows only the
                // three Enable flags.
                pgEpsSettings.GetRowByFieldName("MerchantId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server1").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server2").Visible = false;
                pgEpsSettings.GetRowByFieldName("Server3").Visible = false;
                pgEpsSettings.GetRowByFieldName("IpPort").Visible = false;
                pgEpsSettings.GetRowByFieldName("SecureDevice").Visible = false;
                pgEpsSettings.GetRowByFieldName("ComPort").Visible = false;
                pgEpsSettings.GetRowByFieldName("TerminalId").Visible = false;
                pgEpsSettings.GetRowByFieldName("HostOrIp").Visible = false;
                pgEpsSettings.GetRowByFieldName("UseLane").Visible = false;
                pgEpsSettings.GetRowByFieldName("LaneId").Visible = false;
                pgEpsSettings.GetRowByFieldName("AllowPartialAuth").Visible = false;
                pgEpsSettings.GetRowByFieldName("PrintItemizedReceipt").Visible = false;
                pgEpsSettings.GetRowByFieldName("BypassApprove").Visible = false;
                pgEpsSettings.GetRowByFieldName("GlobalTimeout").Visible = false;
                pgEpsSettings.GetRowByFieldName("SecondsToWait").Visible = false;
                pgEpsSettings.GetRowByFieldName("Shift4AccessToken").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4AuthPassword").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4AuthUser").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4ClientId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4InitiatorPassword").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4LocationId").Visible = false;
                pgEpsSettings.GetRowByFieldName("Factor4TerminalId").Visible = false;
                pgEpsSettings.GetRowByFieldName("EnableCredit").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnablePrepaid").Visible = true;
                pgEpsSettings.GetRowByFieldName("EnableLoyalty").Visible = true;
                btnSendParams.Visible = false;
                btnResetDevice.Visible = false;
                btnShift4_GetAccessToken.Visible = false;
            }
        }
        #endregion Property Grid Event/Methods
        /// <summary>
        /// Copies every wrapper value onto the record, whatever the provider, so hidden rows are
        /// written back with whatever values they hold. It then persists the application setting
        /// and commits the record.
        /// </summary>
        private void PerformSaveSettings()
        {
            try
            {
                // Update _dataCapSettings with the values from _epsConfigProperties
                _dataCapSettings.ProviderEnum = (int)_epsConfigProperties.Provider?.Id;
                _dataCapSettings.MerchantId = _epsConfigProperties.MerchantId;
                _dataCapSettings.Server1 = _epsConfigProperties.Server1;
                _dataCapSettings.Server2 = _epsConfigProperties.Server2;
                _dataCapSettings.Server3 = _epsConfigProperties.Server3;
                _dataCapSettings.IpPort = _epsConfigProperties.IpPort;
                // With no secure device chosen, an empty id is stored.
                _dataCapSettings.SecureDeviceId = _epsConfigProperties.SecureDevice?.DeviceId ?? string.Empty;
                _dataCapSettings.ComPort = _epsConfigProperties.ComPort;
                _dataCapSettings.TerminalId = _epsConfigProperties.TerminalId;
                _dataCapSettings.HostOrIp = _epsConfigProperties.HostOrIp;
                _dataCapSettings.UseLaneId = _epsConfigProperties.UseLane;
                _dataCapSettings.LaneId = _epsConfigProperties.LaneId;
                _dataCapSettings.PartialAuthAllow = _epsConfigProperties.AllowPartialAuth;
                _dataCapSettings.EnableCredit = _epsConfigProperties.EnableCredit;
                _dataCapSettings.EnablePrePaid = _epsConfigProperties.EnablePrepaid;
                _dataCapSettings.EnableLoyalty = _epsConfigProperties.EnableLoyalty;
                _dataCapSettings.PrintItemizedReceipt = _epsConfigProperties.PrintItemizedReceipt;
                _dataCapSettings.BypassPinAmtConfirm = _epsConfigProperties.BypassApprove;
                _dataCapSettings.SuppressMerchantCopy = _epsConfigProperties.SuppressMerchantCopy;
                _dataCapSettings.GlobalTimeoutSeconds = _epsConfigProperties.GlobalTimeout;
                // Update Settings.Default.Shift4_SecondsToWaitToRetry
                Settings.Default.Shift4_SecondsToWaitToRetry = _epsConfigProperties.SecondsToWait;
                _dataCapSettings.AccessToken = _epsConfigProperties.Shift4AccessToken;
                _dataCapSettings.Factor4AuthPassword = _epsConfigProperties.Factor4AuthPassword;
                _dataCapSettings.Factor4AuthUser = _epsConfigProperties.Factor4AuthUser;
                _dataCapSettings.Factor4ClientId = _epsConfigProperties.Factor4ClientId;
                _dataCapSettings.Factor4InitiatorId = _epsConfigProperties.Factor4InitiatorId;
                _dataCapSettings.Factor4InitiatorPassword = _epsConfigProperties.Factor4InitiatorPassword;
                _dataCapSettings.Factor4LocationId = _epsConfigProperties.Factor4LocationId;
                _dataCapSettings.Factor4TerminalId = _epsConfigProperties.Factor4TerminalId;
                // The application settings are saved before the record. If SaveChanges then
                // throws, the new seconds-to-wait value has already been written.
                Settings.Default.Save();

                // Commits all pending changes in the shared persistence manager, which includes
                // this record and anything else it tracks.
                GlobalPM.Instance.SaveChanges();
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so the caller can stop on them.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Callers depend on the rethrow: btnSave_Click keeps the dialog open and the
                // device buttons abort their action.
                throw;
            }
        }

        #region Form Button Events
        /// <summary>
        /// Setting DialogResult on a modal form closes it; unsaved edits to an existing record are
        /// not reverted here, only a new record is removed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // A record still in the Added state was never committed, so it is detached from the
            // manager to keep a later SaveChanges elsewhere from inserting it.
            if (_dataCapSettings?.RowState == DataRowState.Added)
            {
                _dataCapSettings.RemoveFromManager();
            }

            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// DialogResult is set to OK only after the save returns without throwing, so a caller can
        /// treat OK as "committed".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                PerformSaveSettings();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception is logged a second time here, after PerformSaveSettings logged it.
                // DialogResult stays unset, so the form remains open for correction, with no
                // message shown.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        private void btnSendParams_Click(object sender, EventArgs e)
        {
            // A record in the Modified or Added state triggers the prompt, so a new record is
            // stored before the parameter download. Declining the prompt aborts, so the device is
            // never sent settings that differ from what is stored.
            if (_dataCapSettings.RowState == DataRowState.Modified || _dataCapSettings.RowState == DataRowState.Added)
            {
                if (XtraMessageBox.Show("This requires the current settings to be saved. Save and Continue?", "Continue?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        PerformSaveSettings();
                    }
                    catch (Exception)
                    {
                        // The failed save was already logged by PerformSaveSettings; returning
                        // skips the download.
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // Reached only when the record was unchanged or has just been saved.
            DataCapProcessor.Process_EMVParamDownload();
        }

        /// <summary>
        /// Follows the same save-first gate as btnSendParams_Click before resetting the device.
        /// </summary>
        private void btnResetDevice_Click(object sender, EventArgs e)
        {
            if (_dataCapSettings.RowState == DataRowState.Modified || _dataCapSettings.RowState == DataRowState.Added)
            {
                if (XtraMessageBox.Show("This requires the current settings to be saved. Save and Continue?", "Continue?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        PerformSaveSettings();
                    }
                    catch (Exception)
                    {
                        // A failed save aborts the reset; the error is already logged.
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // Reached only with an unchanged or freshly saved record.
            DataCapProcessor.Process_EMVPadReset();
        }

        /// <summary>
        /// Exchanges a token typed by the user for an access token. It stores the access token on
        /// the record and on the wrapper, then previews a receipt of the exchange. Nothing is
        /// committed until the user saves.
        /// </summary>
        private void btnShift4_GetAccessToken_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a Shift4 setting loaded for the company, the click has no visible
                // effect.
                if (_shift4Setting != null &&
                    !_shift4Setting.IsNullEntity)
                {
                    using (var frm = new Shift4AuthTokenPrompt())
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            string authToken = frm.AuthToken;
                            // An empty or whitespace token, or a cancelled prompt, ends the
                            // handler silently.
                            if (!string.IsNullOrWhiteSpace(authToken))
                            {
                                // The call can return a response whose result list is empty
                                // together with an ErrorMessage, which the else branch below
                                // shows.
                                var t = Shift4_Credentials.AccessToken(
                                    authToken,
                                    LoggingService.Instance,
                                    GlobalPM.Instance.ExCoreInfo);

                                // Only the first entry of the result list is used, even when the
                                // response holds several.
                                if (t != null && t.result != null && t.result.Count > 0)
                                {
                                    result _result = t.result.FirstOrDefault();
                                    // An entry with no credential or a blank access token leaves
                                    // the settings untouched and shows nothing.
                                    if (_result.credential != null && !string.IsNullOrWhiteSpace(_result.credential.accessToken))
                                    {
                                        string accessToken = _result.credential.accessToken;

                                        // Both objects are updated because PerformSaveSettings
                                        // copies the wrapper's Shift4AccessToken back over the
                                        // record; updating only the record would be overwritten on
                                        // save.
                                        _dataCapSettings.AccessToken = accessToken;
                                        _epsConfigProperties.Shift4AccessToken = accessToken;

                                        using (var epsReceiptSubrpt = new EpsReceipt40ColSub())
                                        {
                                            CardResponseBase cardResponseBase = new CardResponseBase(GlobalPM.Instance.CompanyInfo, GlobalPM.Instance.InvGroup);
                                            // Fixed status values mark the receipt as an approved
                                            // token exchange rather than a card transaction.
                                            cardResponseBase.Code = "1";
                                            cardResponseBase.ReasonCode = "Access Token Exchange";
                                            cardResponseBase.CmdStatus = "Approved";
                                            cardResponseBase.Date = _result.dateTime;
                                            cardResponseBase.CardHolderName = _result.credential?.accessToken ?? string.Empty;

                                            // The receipt report is bound to a one-item list
                                            // holding this response.
                                            epsReceiptSubrpt.DataSource = new List<CardResponseBase>() { cardResponseBase };

                                            // The preview is shown while the report is still
                                            // inside its using block, so it is disposed after the
                                            // dialog returns.
                                            PrinterTools.ShowPreviewDialog(
                                                epsReceiptSubrpt,
                                                LoggingService.Instance,
                                                GlobalPM.Instance.ExCoreInfo);
                                        }
                                    }
                                }
                                else if (t != null && !string.IsNullOrWhiteSpace(t.ErrorMessage))
                                {
                                    // Shown only when no usable result came back and the response
                                    // carries an error text; a null response shows nothing.
                                    XtraMessageBox.Show(t.ErrorMessage);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the prompt, the exchange or the preview is logged only; the user
                // sees no message from this handler.
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        #endregion Form Button Events

        /// <summary>
        /// Fills _shift4Setting and loads the workstation credit settings; a failure is logged and
        /// the constructor carries on with _shift4Setting left null.
        /// </summary>
        private void LoadShift4Settings()
        {
            try
            {
                using (var s4 = new Shift4SettingService())
                {
                    // The search is filtered by company code only, not by workstation.
                    Shift4SettingSearchDTO s4search = new Shift4SettingSearchDTO(GlobalPM.Instance.CompanyCode);
                    var result = s4.SearchBy(
                        GlobalPM.Instance.PersistenceManager,
                        s4search,
                        LoggingService.Instance,
                        GlobalPM.Instance.GetQueryStrategy(),
                        GlobalPM.Instance.LoggingLevel);

                    // A null or empty result leaves _shift4Setting null. With several matches, the
                    // first one is kept.
                    if (result != null && result.Count > 0)
                    {
                        _shift4Setting = result.FirstOrDefault();
                    }
                }
                // Runs even when no Shift4 setting was found, using the current company and
                // workstation.
                Shift4_Base.LoadWkstSettings_Credit(
                    GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.CompanyCode,
                    GlobalPM.Instance.Workstation.WorkstationId,
                    LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(),
                    GlobalPM.Instance.ExCoreInfo);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }
    }
}
