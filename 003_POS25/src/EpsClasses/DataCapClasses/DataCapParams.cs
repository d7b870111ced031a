/*
 * Holds the payment-terminal settings for the current workstation in static state, split into
 * three categories: credit, prepaid and loyalty. Each Load method fetches its category's
 * DataCapSettings entity through DataCapSettingsService and stores it in a private field. If the
 * entity's provider number is DATACAP, the method also calls DataCapProcessor.Initialize. The
 * read-only properties then expose fields of those stored entities, turning a missing entity into
 * 0, an empty string or false. Callers should run the matching Load method before reading a
 * category's properties, because until then they see only those defaults.
 */
using System;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using POS2_5.Common;
using RT2_5.Models;

namespace POS2_5.EpsClasses.DataCapClasses
{
    public static class DataCapParams
    {
        #region Credit Settings Stuff
        /// <summary>
        ///     This is the where the data defocation occurs and the projected values are loaded to this static class
        /// </summary>
        public static void LoadCreditSettings()
        {
            // This report may be called in both the POS and Bao application. 
            // we only want to load the data one time.
            if (!_creditSettingsLoaded)
            {
                // The flag is set before the query runs. Every later call therefore returns at
                // once, whatever this query finds, including no settings at all.
                _creditSettingsLoaded = true;
                DataCapSettings creditSettings;
                using (DataCapSettingsService service = new())
                {
                    // Fetches the settings entity for this workstation's id.
                    // GlobalPM.Instance.Workstation must already be set, because its WorkstationId
                    // is read here. The service is disposed as soon as the entity comes back.
                    creditSettings = service.GetByWorkstationEnableCredit(
                    GlobalPM.Instance.PersistenceManager,
                    GlobalPM.Instance.Workstation.WorkstationId,
                    LoggingService.Instance,
                    GlobalPM.Instance.GetQueryStrategy(),
                    GlobalPM.Instance.LoggingLevel
                );
                }
                // A null reference and an entity flagged IsNullEntity both count as no settings.
                // In either case the field ends up null, so every credit property below falls back
                // to its default of 0, empty string or false.
                if (creditSettings != null && !creditSettings.IsNullEntity)
                {
                    _creditSettings = creditSettings;
                    // ProviderEnum is stored as an int, so it is compared with the enum cast to
                    // int. Settings with any other provider are still kept but skip processor
                    // initialization.
                    if (creditSettings.ProviderEnum.Equals((int)EpsProviderEnum.DATACAP))
                    {
                        DataCapProcessor.Initialize();
                    }
                }
                else
                {
                    _creditSettings = null;
                }
            }
        }

        /// <summary>
        ///     This is the where the data defocation occurs and the projected values are loaded to this static class
        /// </summary>
        public static void LoadPrepaidSettings()
        {
            // This report may be called in both the POS and Bao application. 
            // we only want to load the data one time.
            if (!_prepaidSettingsLoaded)
            {
                // This is the same one-time pattern as LoadCreditSettings, with its own flag and
                // field, so loading credit settings never loads prepaid ones and the reverse.
                _prepaidSettingsLoaded = true;
                DataCapSettings prepaidSettings;
                using (DataCapSettingsService service = new())
                {
                    prepaidSettings = service.GetByWorkstationEnablePrePaid(
                     GlobalPM.Instance.PersistenceManager,
                     GlobalPM.Instance.Workstation.WorkstationId,
                     LoggingService.Instance,
                     GlobalPM.Instance.GetQueryStrategy(),
                     GlobalPM.Instance.LoggingLevel
                 );
                }
                if (prepaidSettings != null && !prepaidSettings.IsNullEntity)
                {
                    _prepaidSettings = prepaidSettings;
                    // Each of the three loaders calls DataCapProcessor.Initialize when its own
                    // provider is DATACAP. If more than one category uses that provider,
                    // Initialize runs once per such category.
                    if (prepaidSettings.ProviderEnum.Equals((int)EpsProviderEnum.DATACAP))
                    {
                        DataCapProcessor.Initialize();
                    }
                }
                else
                {
                    _prepaidSettings = null;
                }
            }
        }

        /// <summary>
        ///     This is the where the data defocation occurs and the projected values are loaded to this static class
        /// </summary>
        public static void LoadLoyaltySettings()
        {
            // This report may be called in both the POS and Bao application. 
            // we only want to load the data one time.
            if (!_loyaltySettingsLoaded)
            {
                // This is the same one-time pattern again for loyalty settings, tracked by their
                // own flag.
                _loyaltySettingsLoaded = true;
                DataCapSettings loyaltySettings;
                using (DataCapSettingsService service = new())
                {
                    loyaltySettings = service.GetByWorkstationEnableLoyalty(
                   GlobalPM.Instance.PersistenceManager,
                   GlobalPM.Instance.Workstation.WorkstationId,
                   LoggingService.Instance,
                   GlobalPM.Instance.GetQueryStrategy(),
                   GlobalPM.Instance.LoggingLevel
               );
                }
                if (loyaltySettings != null && !loyaltySettings.IsNullEntity)
                {
                    _loyaltySettings = loyaltySettings;
                    if (loyaltySettings.ProviderEnum.Equals((int)EpsProviderEnum.DATACAP))
                    {
                        DataCapProcessor.Initialize();
                    }
                }
                else
                {
                    _loyaltySettings = null;
                }
            }
        }
        #endregion

        #region Credit Properties
        /// <summary>
        ///     Returns the account number from the control
        /// </summary>
        public static string AcctNo { get; internal set; }

        /// <summary>
        /// Properties built on _creditSettings never return null. With no credit settings loaded, a
        /// number reads as 0, a string as empty and a flag as false.
        /// </summary>
        public static long ComPort
        {
            get { return _creditSettings?.ComPort ?? 0; }
        }

        /// <summary>
        /// Like AcctNo and InvoiceNo, this value does not come from the loaded settings. It holds
        /// whatever code in this assembly last assigned.
        /// </summary>
        public static bool EmvEnabled { get; internal set; }

        public static string HostOrIP
        {
            get { return _creditSettings?.HostOrIp ?? ""; }
        }

        /// <summary>
        /// Prepaid values come from _prepaidSettings and stay at their defaults until
        /// LoadPrepaidSettings finds an entity.
        /// </summary>
        public static string HostOrIP_PrePaid => _prepaidSettings?.HostOrIp ?? string.Empty;

        /// <summary>
        ///     Returns the invoice number from the control
        /// </summary>
        public static long InvoiceNo { get; internal set; }

        public static long IpPort
        {
            get { return _creditSettings?.IpPort ?? 0; }
        }

        public static string LaneId
        {
            get { return _creditSettings?.LaneId ?? ""; }
        }

        /// <summary>
        /// Loyalty values come from _loyaltySettings and stay at their defaults until
        /// LoadLoyaltySettings finds an entity.
        /// </summary>
        public static long Loyalty_ComPort => _loyaltySettings?.ComPort ?? 0;

        public static long Loyalty_IpPort => _loyaltySettings?.IpPort ?? 0;

        public static string Loyalty_LaneId => _loyaltySettings?.LaneId ?? string.Empty;

        public static string Loyalty_MerchantId => _loyaltySettings?.MerchantId ?? string.Empty;

        public static string Loyalty_SecureDeviceId => _loyaltySettings?.SecureDeviceId ?? string.Empty;

        public static string Loyalty_Server1 => _loyaltySettings?.Server1 ?? string.Empty;

        public static string Loyalty_TermId => _loyaltySettings?.TerminalId ?? string.Empty;

        public static bool Loyalty_UseLaneId => _loyaltySettings?.UseLaneId ?? false;

        public static string MerchantId
        {
            get { return _creditSettings?.MerchantId ?? ""; }
        }

        public static bool PartialAuthAllow
        {
            get { return _creditSettings?.PartialAuthAllow ?? false; }
        }

        public static long PrePaid_ComPort => _prepaidSettings?.ComPort ?? 0;

        public static long PrePaid_IpPort => _prepaidSettings?.IpPort ?? 0;

        public static string PrePaid_MerchantId => _prepaidSettings?.MerchantId ?? "";

        public static string PrePaid_SecureDeviceId => _prepaidSettings?.SecureDeviceId ?? "";

        public static string PrePaid_Server1 => _prepaidSettings?.Server1 ?? "";

        public static string PrePaid_TermId => _prepaidSettings?.TerminalId ?? "";

        public static string SecureDeviceId
        {
            get { return _creditSettings?.SecureDeviceId ?? ""; }
        }


        public static string Server1
        {
            get { return _creditSettings?.Server1 ?? ""; }
        }

        public static string Server2
        {
            get { return _creditSettings?.Server2 ?? ""; }
        }

        public static string Server3
        {
            get { return _creditSettings?.Server3 ?? ""; }
        }

        public static string TerminalId
        {
            get { return _creditSettings?.TerminalId ?? ""; }
        }

        public static bool useLaneId
        {
            get { return _creditSettings?.UseLaneId ?? false; }
        }
        #endregion

        #region Currently Unsupported Properties
        /// <summary>
        /// The credit and prepaid versions read the stored settings. Loyalty_PrintItemizedReceipt
        /// below is a plain settable property that no loader touches.
        /// </summary>
        public static bool Credit_PrintItemizedReceipt => _creditSettings?.PrintItemizedReceipt ?? false;

        public static bool PrePaid_PrintItemizedReceipt => _prepaidSettings?.PrintItemizedReceipt ?? false;

        public static bool Loyalty_PrintItemizedReceipt { get; set; }
        #endregion

        #region Unified Properties

        /// <summary>
        /// Combined property that returns true if either credit or prepaid printing is enabled
        /// </summary>
        public static bool PrintItemizedReceipt 
        => Credit_PrintItemizedReceipt || PrePaid_PrintItemizedReceipt;

        public static bool Credit_IsOfflineCredit => _creditSettings?.IsOfflineCredit ?? false;

        public static bool Credit_Enabled => _creditSettings?.EnableCredit ?? false;

        public static bool PrePaid_Enabled => _prepaidSettings?.EnablePrePaid ?? false;

        /// <summary>
        /// Unlike Credit_IsOfflineCredit, this is not a stored flag. It is true only when the
        /// prepaid provider number equals this particular EpsProviderEnum member. With no prepaid
        /// settings the lifted comparison of null against an int is false.
        /// </summary>
        public static bool PrePaid_IsOfflineCredit => _prepaidSettings?.ProviderEnum == (int)EpsProviderEnum.JPMORGAN;

        /// <summary>
        /// No loader sets this flag; it keeps whatever value was last assigned to it.
        /// </summary>
        public static bool Loyalty_IsOfflineCredit { get; set; }

        /// <summary>
        /// All four checks must pass. For example, a merchant id, Server1 and SecureDeviceId with
        /// IpPort 0 gives false. With no credit settings every part is at its default, so the
        /// result is false.
        /// </summary>
        public static bool Credit_IsConfigured
            => !string.IsNullOrWhiteSpace(MerchantId)
               && !string.IsNullOrWhiteSpace(Server1)
               && IpPort > 0
               && !string.IsNullOrWhiteSpace(SecureDeviceId);

        /// <summary>
        /// Either identifier is enough. A blank merchant id with a non-blank
        /// PrePaid_Factor4ClientId still counts as configured. Values made only of whitespace count
        /// as blank.
        /// </summary>
        public static bool PrePaid_IsConfigured
            => !string.IsNullOrWhiteSpace(PrePaid_MerchantId) ||
               !string.IsNullOrWhiteSpace(PrePaid_Factor4ClientId);

        /// <summary>
        /// With no credit settings this is the enum value 0, whichever member, if any, has that
        /// number.
        /// </summary>
        public static EpsProviderEnum Credit_Provider => (EpsProviderEnum)Credit_ProviderInt;

        public static int Credit_ProviderInt => _creditSettings?.ProviderEnum ?? 0;

        public static int Prepaid_ProviderInt => _prepaidSettings?.ProviderEnum ?? 0;

        public static int Loyalty_ProviderInt => _loyaltySettings?.ProviderEnum ?? 0;

        /// <summary>
        /// A missing settings entity makes the lifted comparison false, and so does a stored 0 or a
        /// negative value; either way 120 is returned. A stored 45 returns 45.
        /// </summary>
        public static int Credit_TimeoutSeconds =>
            _creditSettings?.GlobalTimeoutSeconds > 0 ? _creditSettings.GlobalTimeoutSeconds : 120;

        public static bool Credit_SuppressMerchantCopy => _creditSettings?.SuppressMerchantCopy ?? false;

        public static bool Prepaid_SuppressMerchantCopy => _prepaidSettings?.SuppressMerchantCopy ?? false;

        public static bool Loyalty_SuppressMerchantCopy => _loyaltySettings?.SuppressMerchantCopy ?? false;

        public static bool Credit_BypassPinAmtConfirm => _creditSettings?.BypassPinAmtConfirm ?? false;

        public static bool Prepaid_BypassPinAmtConfirm => _prepaidSettings?.BypassPinAmtConfirm ?? false;

        public static bool Loyalty_BypassPinAmtConfirm => _loyaltySettings?.BypassPinAmtConfirm ?? false;


        /// <summary>
        /// The Factor4 values come only from prepaid settings and read as empty strings when none
        /// are loaded.
        /// </summary>
        public static string PrePaid_Factor4AuthPassword => _prepaidSettings?.Factor4AuthPassword ?? string.Empty;
        public static string PrePaid_Factor4AuthUser => _prepaidSettings?.Factor4AuthUser ?? string.Empty;
        public static string PrePaid_Factor4ClientId => _prepaidSettings?.Factor4ClientId ?? string.Empty;
        public static string PrePaid_Factor4InitiatorId => _prepaidSettings?.Factor4InitiatorId ?? string.Empty;
        public static string PrePaid_Factor4InitiatorPassword => _prepaidSettings?.Factor4InitiatorPassword ?? string.Empty;
        public static string PrePaid_Factor4LocationId => _prepaidSettings?.Factor4LocationId ?? string.Empty;
        public static string PrePaid_Factor4TerminalId => _prepaidSettings?.Factor4TerminalId ?? string.Empty;

        #endregion

        #region Variables used for data defocation

        /// <summary>
        /// Each category pairs a settings field with a loaded flag. The field stays null when
        /// nothing was found, and the flag only ever changes from false to true, so each category
        /// is fetched at most once while this class stays loaded.
        /// </summary>
        private static DataCapSettings _creditSettings;
        private static bool _creditSettingsLoaded = false;

        private static DataCapSettings _prepaidSettings;
        private static bool _prepaidSettingsLoaded = false;

        private static DataCapSettings _loyaltySettings;
        private static bool _loyaltySettingsLoaded = false;
        #endregion
    }
}
