/*
 * Maps a settings row of connection values, credential strings, feature switches and receipt
 * options, and supplies a factory that starts one for a company and workstation. The abstract base
 * declares one static EntityColumn per stored column. It exposes each column through a getter and
 * setter that call GetColumnValue and SetColumnValue, with no instance fields of its own. Create
 * asks the PersistenceManager for a new entity, writes CompanyCode and WorkstationId, adds the
 * entity to pm and only then logs its creation through ModelLog. Every other column keeps whatever
 * value the new entity starts with until a caller sets it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract class DataCapSettingsDataRow : Entity
    {
        /// <summary>
        /// As in the other entities, only Id carries the trailing true argument. After Id and
        /// CompanyCode, the descriptors run in alphabetical order, and the properties below repeat
        /// that order.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DataCapSettings), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(DataCapSettings), "CompanyCode", typeof(long));
        /// <summary>
        /// AccessToken and the Factor4 user, password and initiator values are ordinary string
        /// columns. They are read and written exactly like any other column, with no extra handling
        /// in this class.
        /// </summary>
        public static readonly EntityColumn AccessTokenEntityColumn = new EntityColumn(typeof(DataCapSettings), "AccessToken", typeof(string));
        public static readonly EntityColumn BypassPinAmtConfirmEntityColumn = new EntityColumn(typeof(DataCapSettings), "BypassPinAmtConfirm", typeof(bool));
        /// <summary>
        /// ComPort is typed long, as is IpPort further down, while GlobalTimeoutSeconds and
        /// ProviderEnum are int. Each property's generic argument must repeat its descriptor's
        /// type.
        /// </summary>
        public static readonly EntityColumn ComPortEntityColumn = new EntityColumn(typeof(DataCapSettings), "ComPort", typeof(long));
        public static readonly EntityColumn EnableCreditEntityColumn = new EntityColumn(typeof(DataCapSettings), "EnableCredit", typeof(bool));
        public static readonly EntityColumn EnableLoyaltyEntityColumn = new EntityColumn(typeof(DataCapSettings), "EnableLoyalty", typeof(bool));
        public static readonly EntityColumn EnablePrePaidEntityColumn = new EntityColumn(typeof(DataCapSettings), "EnablePrePaid", typeof(bool));
        /// <summary>
        /// Seven string columns share the Factor4 prefix and sit together because of the
        /// alphabetical order. Create sets none of them.
        /// </summary>
        public static readonly EntityColumn Factor4AuthPasswordEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4AuthPassword", typeof(string));
        public static readonly EntityColumn Factor4AuthUserEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4AuthUser", typeof(string));
        public static readonly EntityColumn Factor4ClientIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4ClientId", typeof(string));
        public static readonly EntityColumn Factor4InitiatorIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4InitiatorId", typeof(string));
        public static readonly EntityColumn Factor4InitiatorPasswordEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4InitiatorPassword", typeof(string));
        public static readonly EntityColumn Factor4LocationIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4LocationId", typeof(string));
        public static readonly EntityColumn Factor4TerminalIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "Factor4TerminalId", typeof(string));
        public static readonly EntityColumn GlobalTimeoutSecondsEntityColumn = new EntityColumn(typeof(DataCapSettings), "GlobalTimeoutSeconds", typeof(int));
        public static readonly EntityColumn HostOrIpEntityColumn = new EntityColumn(typeof(DataCapSettings), "HostOrIp", typeof(string));
        public static readonly EntityColumn IpPortEntityColumn = new EntityColumn(typeof(DataCapSettings), "IpPort", typeof(long));
        public static readonly EntityColumn IsOfflineCreditEntityColumn = new EntityColumn(typeof(DataCapSettings), "IsOfflineCredit", typeof(bool));
        /// <summary>
        /// LaneId is a string and UseLaneId is a separate bool. They are independent columns, and
        /// nothing here makes one depend on the other.
        /// </summary>
        public static readonly EntityColumn LaneIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "LaneId", typeof(string));
        public static readonly EntityColumn MerchantIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "MerchantId", typeof(string));
        public static readonly EntityColumn PartialAuthAllowEntityColumn = new EntityColumn(typeof(DataCapSettings), "PartialAuthAllow", typeof(bool));
        public static readonly EntityColumn PrintItemizedReceiptEntityColumn = new EntityColumn(typeof(DataCapSettings), "PrintItemizedReceipt", typeof(bool));
        /// <summary>
        /// ProviderEnum is stored and exposed as a plain int. No enum type is applied here, so the
        /// setter accepts any int value.
        /// </summary>
        public static readonly EntityColumn ProviderEnumEntityColumn = new EntityColumn(typeof(DataCapSettings), "ProviderEnum", typeof(int));
        public static readonly EntityColumn SecureDeviceIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "SecureDeviceId", typeof(string));
        /// <summary>
        /// Server1 to Server3 are three separate string columns. This class gives them no order or
        /// fallback meaning.
        /// </summary>
        public static readonly EntityColumn Server1EntityColumn = new EntityColumn(typeof(DataCapSettings), "Server1", typeof(string));
        public static readonly EntityColumn Server2EntityColumn = new EntityColumn(typeof(DataCapSettings), "Server2", typeof(string));
        public static readonly EntityColumn Server3EntityColumn = new EntityColumn(typeof(DataCapSettings), "Server3", typeof(string));
        public static readonly EntityColumn SuppressMerchantCopyEntityColumn = new EntityColumn(typeof(DataCapSettings), "SuppressMerchantCopy", typeof(bool));
        public static readonly EntityColumn TerminalIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "TerminalId", typeof(string));
        public static readonly EntityColumn UseLaneIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "UseLaneId", typeof(bool));
        /// <summary>
        /// WorkstationId and CompanyCode are the only columns Create fills, so they are the only
        /// values a freshly created row is sure to have set.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "WorkstationId", typeof(long));

        protected DataCapSettingsDataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string AccessToken { get { return GetColumnValue<string>(AccessTokenEntityColumn); } set { SetColumnValue(AccessTokenEntityColumn, value); } }
        public bool BypassPinAmtConfirm { get { return GetColumnValue<bool>(BypassPinAmtConfirmEntityColumn); } set { SetColumnValue(BypassPinAmtConfirmEntityColumn, value); } }
        public long ComPort { get { return GetColumnValue<long>(ComPortEntityColumn); } set { SetColumnValue(ComPortEntityColumn, value); } }
        public bool EnableCredit { get { return GetColumnValue<bool>(EnableCreditEntityColumn); } set { SetColumnValue(EnableCreditEntityColumn, value); } }
        public bool EnableLoyalty { get { return GetColumnValue<bool>(EnableLoyaltyEntityColumn); } set { SetColumnValue(EnableLoyaltyEntityColumn, value); } }
        public bool EnablePrePaid { get { return GetColumnValue<bool>(EnablePrePaidEntityColumn); } set { SetColumnValue(EnablePrePaidEntityColumn, value); } }
        public string Factor4AuthPassword { get { return GetColumnValue<string>(Factor4AuthPasswordEntityColumn); } set { SetColumnValue(Factor4AuthPasswordEntityColumn, value); } }
        public string Factor4AuthUser { get { return GetColumnValue<string>(Factor4AuthUserEntityColumn); } set { SetColumnValue(Factor4AuthUserEntityColumn, value); } }
        public string Factor4ClientId { get { return GetColumnValue<string>(Factor4ClientIdEntityColumn); } set { SetColumnValue(Factor4ClientIdEntityColumn, value); } }
        public string Factor4InitiatorId { get { return GetColumnValue<string>(Factor4InitiatorIdEntityColumn); } set { SetColumnValue(Factor4InitiatorIdEntityColumn, value); } }
        public string Factor4InitiatorPassword { get { return GetColumnValue<string>(Factor4InitiatorPasswordEntityColumn); } set { SetColumnValue(Factor4InitiatorPasswordEntityColumn, value); } }
        public string Factor4LocationId { get { return GetColumnValue<string>(Factor4LocationIdEntityColumn); } set { SetColumnValue(Factor4LocationIdEntityColumn, value); } }
        public string Factor4TerminalId { get { return GetColumnValue<string>(Factor4TerminalIdEntityColumn); } set { SetColumnValue(Factor4TerminalIdEntityColumn, value); } }
        /// <summary>
        /// Like every property here, the getter returns whatever the row currently holds. Create
        /// does not set this column, so it reads as the starting value until it is written.
        /// </summary>
        public int GlobalTimeoutSeconds { get { return GetColumnValue<int>(GlobalTimeoutSecondsEntityColumn); } set { SetColumnValue(GlobalTimeoutSecondsEntityColumn, value); } }
        public string HostOrIp { get { return GetColumnValue<string>(HostOrIpEntityColumn); } set { SetColumnValue(HostOrIpEntityColumn, value); } }
        public long IpPort { get { return GetColumnValue<long>(IpPortEntityColumn); } set { SetColumnValue(IpPortEntityColumn, value); } }
        public bool IsOfflineCredit { get { return GetColumnValue<bool>(IsOfflineCreditEntityColumn); } set { SetColumnValue(IsOfflineCreditEntityColumn, value); } }
        public string LaneId { get { return GetColumnValue<string>(LaneIdEntityColumn); } set { SetColumnValue(LaneIdEntityColumn, value); } }
        public string MerchantId { get { return GetColumnValue<string>(MerchantIdEntityColumn); } set { SetColumnValue(MerchantIdEntityColumn, value); } }
        public bool PartialAuthAllow { get { return GetColumnValue<bool>(PartialAuthAllowEntityColumn); } set { SetColumnValue(PartialAuthAllowEntityColumn, value); } }
        public bool PrintItemizedReceipt { get { return GetColumnValue<bool>(PrintItemizedReceiptEntityColumn); } set { SetColumnValue(PrintItemizedReceiptEntityColumn, value); } }
        public int ProviderEnum { get { return GetColumnValue<int>(ProviderEnumEntityColumn); } set { SetColumnValue(ProviderEnumEntityColumn, value); } }
        public string SecureDeviceId { get { return GetColumnValue<string>(SecureDeviceIdEntityColumn); } set { SetColumnValue(SecureDeviceIdEntityColumn, value); } }
        public string Server1 { get { return GetColumnValue<string>(Server1EntityColumn); } set { SetColumnValue(Server1EntityColumn, value); } }
        public string Server2 { get { return GetColumnValue<string>(Server2EntityColumn); } set { SetColumnValue(Server2EntityColumn, value); } }
        public string Server3 { get { return GetColumnValue<string>(Server3EntityColumn); } set { SetColumnValue(Server3EntityColumn, value); } }
        public bool SuppressMerchantCopy { get { return GetColumnValue<bool>(SuppressMerchantCopyEntityColumn); } set { SetColumnValue(SuppressMerchantCopyEntityColumn, value); } }
        public string TerminalId { get { return GetColumnValue<string>(TerminalIdEntityColumn); } set { SetColumnValue(TerminalIdEntityColumn, value); } }
        public bool UseLaneId { get { return GetColumnValue<bool>(UseLaneIdEntityColumn); } set { SetColumnValue(UseLaneIdEntityColumn, value); } }
        public long WorkstationId { get { return GetColumnValue<long>(WorkstationIdEntityColumn); } set { SetColumnValue(WorkstationIdEntityColumn, value); } }
    }

    public class DataCapSettings : DataCapSettingsDataRow
    {
        protected DataCapSettings(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// The order matters for the log. The entity is created, given CompanyCode and
        /// WorkstationId, added to pm, and only then passed to ModelLog.Created with the caller's
        /// loggingLevel, so the logged entity has already been added. Both ids are long, so
        /// swapping companyCode and workstationId compiles. Create(pm, 3, 12, logger, level)
        /// returns an entity with CompanyCode 3 and WorkstationId 12, with every flag, string and
        /// port at its starting value.
        /// </summary>
        public static DataCapSettings Create(PersistenceManager pm, long companyCode, long workstationId, ILoggingService logger, string loggingLevel)
        {
            DataCapSettings entity = pm.CreateEntity<DataCapSettings>();
            entity.CompanyCode = companyCode;
            entity.WorkstationId = workstationId;
            pm.AddEntity(entity);
            ModelLog.Created(logger, entity, loggingLevel);
            return entity;
        }
    }
}
