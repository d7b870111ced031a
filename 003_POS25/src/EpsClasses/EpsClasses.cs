/*
 * Holds payment-terminal settings for display and editing, carries the amount and transaction
 * identifiers for a single card request, and appends journal entries about card transactions to a
 * daily XML file. The settings class is filled once in its constructor and then raises a change
 * notification on every property assignment. The provider and secure device are looked up in lists
 * rather than copied. Every logging helper goes through WriteLogEntry. That method sends the text
 * to the shared logging service, picks the next entry number, builds one entry element and appends
 * it to the day's file.
 */
using EntityServices.Models;
using EntityServices.Services;
using POS2_5.EpsClasses.DataCapClasses;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;

namespace POS2_5.EpsClasses
{
    /// <summary>
    /// Editable view of the stored settings. Each property pairs a private field with a setter that
    /// raises a change notification. The attributes give each property a label, a group and a
    /// position, and the provider and secure device also get a type converter.
    /// </summary>
    public class EpsConfigProperties : BaseFilterProperties
    {
        /// <summary>
        /// Holds an entry from the provider list, not a copy of a setting, so it is null when the
        /// constructor finds no matching Id.
        /// </summary>
        private FilterTypeBase _provider;
        private string _merchantId;
        private string _server1;
        private string _server2;
        private string _server3;
        private long _ipPort;
        private DataCapSecureDeviceId _secureDevice;
        private long _comPort;
        private string _terminalId;
        private string _hostOrIp;
        private bool _useLane;
        private string _laneId;
        private bool _allowPartialAuth;
        private string _factor4ClientId;
        private string _factor4LocationId;
        private string _factor4TerminalId;
        private string _factor4AuthUser;
        private string _factor4AuthPassword;
        private string _factor4InitiatorId;
        private string _factor4InitiatorPassword;
        private bool _enableCredit;
        private bool _enablePrepaid;
        private bool _enableLoyalty;
        private bool _printItemizedReceipt;
        private bool _bypassAppove;
        private bool _suppressMerchantCopy;
        /// <summary>
        /// Both values are seconds: the timeout comes from the settings' seconds field and the
        /// retry wait from the constructor argument.
        /// </summary>
        private int _globalTimeout;
        private int _secondsToWait;
        private string _shift4AccessToken;

        /// <summary>
        /// Assigns every value through its property setter, so each assignment also raises its
        /// change notification. The retry wait is the only value not read from settings; it comes
        /// from the second argument.
        /// </summary>
        public EpsConfigProperties(DataCapSettings settings, int shift4_SecondsToWaitRetry)
        {
            // Both lookup lists are fetched again on every construction. The provider list is
            // matched by Id and the device list by DeviceId.
            var filterService = new EpsProviderFilterService();
            var providerTypes = filterService.GetProviderTypes();
            List<DataCapSecureDeviceId> devices = SecureDeviceFilterService.GetSecureDevices();

            // The enum is cast to long to compare it with Id. FirstOrDefault leaves Provider null
            // when no entry matches and takes the first entry when several do.
            Provider = providerTypes.FirstOrDefault(f => f.Id.Equals((long)settings.ProviderEnum));
            MerchantId = settings.MerchantId;
            Server1 = settings.Server1;
            Server2 = settings.Server2;
            Server3 = settings.Server3;
            IpPort = settings.IpPort;
            // Same rule as the provider: the device stays null when no DeviceId equals the stored
            // id.
            SecureDevice = devices.FirstOrDefault(f => f.DeviceId.Equals(settings.SecureDeviceId));
            ComPort = settings.ComPort;
            TerminalId = settings.TerminalId;
            HostOrIp = settings.HostOrIp;
            UseLane = settings.UseLaneId;
            LaneId = settings.LaneId;
            AllowPartialAuth = settings.PartialAuthAllow;
            EnableCredit = settings.EnableCredit;
            EnablePrepaid = settings.EnablePrePaid;
            EnableLoyalty = settings.EnableLoyalty;
            PrintItemizedReceipt = settings.PrintItemizedReceipt;
            // The settings flag BypassPinAmtConfirm feeds BypassApprove, so searches for one name
            // will not find the other.
            BypassApprove = settings.BypassPinAmtConfirm;
            SuppressMerchantCopy = settings.SuppressMerchantCopy;
            GlobalTimeout = settings.GlobalTimeoutSeconds;
            SecondsToWait = shift4_SecondsToWaitRetry;
            Shift4AccessToken = settings.AccessToken;
            Factor4AuthPassword = settings.Factor4AuthPassword;
            Factor4AuthUser = settings.Factor4AuthUser;
            Factor4ClientId = settings.Factor4ClientId;
            Factor4InitiatorId = settings.Factor4InitiatorId;
            Factor4InitiatorPassword = settings.Factor4InitiatorPassword;
            Factor4LocationId = settings.Factor4LocationId;
            Factor4TerminalId = settings.Factor4TerminalId;
        }

        /// <summary>
        /// Order fixes this property's position among properties read through DisplayAttribute. The
        /// converter handles how the provider object is turned into and out of its displayed form.
        /// </summary>
        [Display(Order = 1, Name = "Provider")]
        [Description("")]
        [Category("General")]
        [TypeConverter(typeof(EpsProviderConverter))]
        public FilterTypeBase Provider
        {
            get
            {
                return _provider;
            }
            set
            {
                _provider = value;
                // The string must match the property name exactly. If the property is renamed
                // without it, notifications go out under a name that no listener watches for.
                NotifyPropertyChanged("Provider");
            }
        }

        [Display(Order = 2, Name = "Merchant Id")]
        [Description("")]
        [Category("General")]
        public string MerchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value;
                NotifyPropertyChanged("MerchantId");
            }
        }

        [Display(Order = 3, Name = "Server 1")]
        [Description("")]
        [Category("General")]
        public string Server1
        {
            get
            {
                return _server1;
            }
            set
            {
                _server1 = value;
                NotifyPropertyChanged("Server1");
            }
        }

        [Display(Order = 4, Name = "Server 2")]
        [Description("")]
        [Category("General")]
        public string Server2
        {
            get
            {
                return _server2;
            }
            set
            {
                _server2 = value;
                NotifyPropertyChanged("Server2");
            }
        }

        [Display(Order = 5, Name = "Server 3")]
        [Description("")]
        [Category("General")]
        public string Server3
        {
            get
            {
                return _server3;
            }
            set
            {
                _server3 = value;
                NotifyPropertyChanged("Server3");
            }
        }

        [Display(Order = 6, Name = "IP Port")]
        [Description("")]
        [Category("General")]
        public long IpPort
        {
            get
            {
                return _ipPort;
            }
            set
            {
                _ipPort = value;
                NotifyPropertyChanged("IpPort");
            }
        }

        /// <summary>
        /// As with Provider, a converter handles how the device object is turned into and out of
        /// its displayed form.
        /// </summary>
        [Display(Order = 7, Name = "Secure Device")]
        [Description("")]
        [Category("General")]
        [TypeConverter(typeof(SecureDeviceConverter))]
        public DataCapSecureDeviceId SecureDevice
        {
            get
            {
                return _secureDevice;
            }
            set
            {
                _secureDevice = value;
                NotifyPropertyChanged("SecureDevice");
            }
        }

        [Display(Order = 8, Name = "COM Port")]
        [Description("")]
        [Category("General")]
        public long ComPort
        {
            get
            {
                return _comPort;
            }
            set
            {
                _comPort = value;
                NotifyPropertyChanged("ComPort");
            }
        }

        [Display(Order = 8, Name = "Terminal Id")]
        [Description("")]
        [Category("General")]
        public string TerminalId
        {
            get
            {
                return _terminalId;
            }
            set
            {
                _terminalId = value;
                NotifyPropertyChanged("TerminalId");
            }
        }

        [Display(Order = 9, Name = "Host Or IP")]
        [Description("")]
        [Category("General")]
        public string HostOrIp
        {
            get
            {
                return _hostOrIp;
            }
            set
            {
                _hostOrIp = value;
                NotifyPropertyChanged("HostOrIp");
            }
        }

        [Display(Order = 10, Name = "Use Lane")]
        [Description("")]
        [Category("General")]
        public bool UseLane
        {
            get
            {
                return _useLane;
            }
            set
            {
                _useLane = value;
                NotifyPropertyChanged("UseLane");
            }
        }

        [Display(Order = 11, Name = "Lane Id")]
        [Description("")]
        [Category("General")]
        public string LaneId
        {
            get
            {
                return _laneId;
            }
            set
            {
                _laneId = value;
                NotifyPropertyChanged("LaneId");
            }
        }

        [Display(Order = 12, Name = "Allow Partial Auth")]
        [Description("")]
        [Category("General")]
        public bool AllowPartialAuth
        {
            get
            {
                return _allowPartialAuth;
            }
            set
            {
                _allowPartialAuth = value;
                NotifyPropertyChanged("AllowPartialAuth");
            }
        }

        /// <summary>
        /// Orders 30 to 36 group the second set of credentials. Their display names repeat labels
        /// such as Terminal Id, so code should tell properties apart by name, not by label.
        /// </summary>
        [Display(Order = 30, Name = "Client Id")]
        [Description("")]
        [Category("General")]
        public string Factor4ClientId
        {
            get
            {
                return _factor4ClientId;
            }
            set
            {
                _factor4ClientId = value;
                NotifyPropertyChanged("Factor4ClientId");
            }
        }

        [Display(Order = 31, Name = "Location Id")]
        [Description("")]
        [Category("General")]
        public string Factor4LocationId
        {
            get
            {
                return _factor4LocationId;
            }
            set
            {
                _factor4LocationId = value;
                NotifyPropertyChanged("Factor4LocationId");
            }
        }

        [Display(Order = 32, Name = "Terminal Id")]
        [Description("")]
        [Category("General")]
        public string Factor4TerminalId
        {
            get
            {
                return _factor4TerminalId;
            }
            set
            {
                _factor4TerminalId = value;
                NotifyPropertyChanged("Factor4TerminalId");
            }
        }

        [Display(Order = 33, Name = "Authentication User")]
        [Description("")]
        [Category("General")]
        public string Factor4AuthUser
        {
            get
            {
                return _factor4AuthUser;
            }
            set
            {
                _factor4AuthUser = value;
                NotifyPropertyChanged("Factor4AuthUser");
            }
        }

        [Display(Order = 34, Name = "Authentication Password")]
        [Description("")]
        [Category("General")]
        public string Factor4AuthPassword
        {
            get
            {
                return _factor4AuthPassword;
            }
            set
            {
                _factor4AuthPassword = value;
                NotifyPropertyChanged("Factor4AuthPassword");
            }
        }

        [Display(Order = 35, Name = "Initiator Id")]
        [Description("")]
        [Category("General")]
        public string Factor4InitiatorId
        {
            get
            {
                return _factor4InitiatorId;
            }
            set
            {
                _factor4InitiatorId = value;
                NotifyPropertyChanged("Factor4InitiatorId");
            }
        }

        [Display(Order = 36, Name = "Initiator Password")]
        [Description("")]
        [Category("General")]
        public string Factor4InitiatorPassword
        {
            get
            {
                return _factor4InitiatorPassword;
            }
            set
            {
                _factor4InitiatorPassword = value;
                NotifyPropertyChanged("Factor4InitiatorPassword");
            }
        }

        [Display(Order = 80, Name = "Enable Credit")]
        [Description("")]
        [Category("General")]
        public bool EnableCredit
        {
            get
            {
                return _enableCredit;
            }
            set
            {
                _enableCredit = value;
                NotifyPropertyChanged("EnableCredit");
            }
        }

        [Display(Order = 81, Name = "Enable Prepaid")]
        [Description("")]
        [Category("General")]
        public bool EnablePrepaid
        {
            get
            {
                return _enablePrepaid;
            }
            set
            {
                _enablePrepaid = value;
                NotifyPropertyChanged("EnablePrepaid");
            }
        }

        [Display(Order = 82, Name = "Enable Loyalty")]
        [Description("")]
        [Category("General")]
        public bool EnableLoyalty
        {
            get
            {
                return _enableLoyalty;
            }
            set
            {
                _enableLoyalty = value;
                NotifyPropertyChanged("EnableLoyalty");
            }
        }

        [Display(Order = 83, Name = "Print Itemized Receipt")]
        [Description("")]
        [Category("General")]
        public bool PrintItemizedReceipt
        {
            get
            {
                return _printItemizedReceipt;
            }
            set
            {
                _printItemizedReceipt = value;
                NotifyPropertyChanged("PrintItemizedReceipt");
            }
        }

        [Display(Order = 84, Name = "Bypass Customer Amount Approval")]
        [Description("")]
        [Category("General")]
        public bool BypassApprove
        {
            get
            {
                return _bypassAppove;
            }
            set
            {
                _bypassAppove = value;
                NotifyPropertyChanged("BypassApprove");
            }
        }

        [Display(Order = 85, Name = "Suppress Merchant Copy")]
        [Description("")]
        [Category("General")]
        public bool SuppressMerchantCopy
        {
            get
            {
                return _suppressMerchantCopy;
            }
            set
            {
                _suppressMerchantCopy = value;
                NotifyPropertyChanged("SuppressMerchantCopy");
            }
        }

        /// <summary>
        /// Filled from the settings' GlobalTimeoutSeconds, so the value is in seconds.
        /// </summary>
        [Display(Order = 101, Name = "Global Timeout")]
        [Description("")]
        [Category("General")]
        public int GlobalTimeout
        {
            get
            {
                return _globalTimeout;
            }
            set
            {
                _globalTimeout = value;
                NotifyPropertyChanged("GlobalTimeout");
            }
        }

        /// <summary>
        /// The only property whose value does not come from the settings object; the constructor's
        /// second argument fills it.
        /// </summary>
        [Display(Order = 102, Name = "Seconds To Wait For Retry")]
        [Description("")]
        [Category("General")]
        public int SecondsToWait
        {
            get
            {
                return _secondsToWait;
            }
            set
            {
                _secondsToWait = value;
                NotifyPropertyChanged("SecondsToWait");
            }
        }

        [Display(Order = 103, Name = "Access Token")]
        [Description("")]
        [Category("General")]
        public string Shift4AccessToken
        {
            get
            {
                return _shift4AccessToken;
            }
            set
            {
                _shift4AccessToken = value;
                NotifyPropertyChanged("Shift4AccessToken");
            }
        }
    }

    /// <summary>
    /// Carries one request's amount and identifying data. Every member has a default of zero or an
    /// empty string, so an instance made with the parameterless constructor can be used without
    /// further setup.
    /// </summary>
    public class EpsRequestParams
    {
        /// <summary>
        /// Hidden from the debugger so the debugger view lists Amount once instead of showing both
        /// the field and the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _amount = default(decimal);
        public long TransactionId { get; set; } = 0;
        public string TransactionNumber { get; set; } = string.Empty;
        public long CustomerCode { get; set; } = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _taxes = default(decimal);
        /// <summary>
        /// Starts empty; only callers set it, because no constructor fills it.
        /// </summary>
        public string Shift4Token { get; set; } = string.Empty;
        public EpsRequestParams()
        {
        }

        /// <summary>
        /// Leaves the id, number, customer code and taxes at their defaults of zero and empty
        /// string.
        /// </summary>
        public EpsRequestParams(decimal amount)
        {
            Amount = amount;
        }

        /// <summary>
        /// Copies the id, number and taxes from the transaction. A null CustomerCode becomes 0, so
        /// a transaction with no customer gives CustomerCode 0. The amount comes from the argument,
        /// not from the transaction.
        /// </summary>
        public EpsRequestParams(decimal amount, Transaction transaction)
        {
            Amount = amount;
            TransactionId = transaction.Id;
            TransactionNumber = transaction.TransactionNumber;
            CustomerCode = transaction.CustomerCode ?? 0;
            Taxes = transaction.Taxes;
        }

        public decimal Amount
        {
            get => _amount;
            set => _amount = value;
        }

        public decimal Taxes
        {
            get => _taxes;
            set => _taxes = value;
        }
    }

    /// <summary>
    /// Static journal writer. Every public helper prefixes its message and passes it to
    /// WriteLogEntry.
    /// </summary>
    public class EpsLogging
    {
        /// <summary>
        /// Number of the last entry written. It is shared by every caller in the process and reset
        /// by WriteLogEntry when the day's file does not exist yet.
        /// </summary>
        private static long LogId;

        /// <summary>
        /// Builds a new document whose only node is the entry element and returns that element as
        /// indented text.
        /// </summary>
        private static string CreateEpsLoggingXml(string message, long logId)
        {
            string xml = "";
            XmlDocument doc = new XmlDocument();
            XmlElement root = MakeEpsLogging(doc, message, logId);
            doc.AppendChild(root);

            xml = XmlToString(doc);
            return xml;
        }

        /// <summary>
        /// Builds the folder path from the common application data folder, an application folder,
        /// Journals, the year and the month. The month is unpadded, so March gives a folder named
        /// "3". The folder is created if missing so the later append can open a file inside it.
        /// </summary>
        private static string GetJournalFolderPath()
        {
            string appShared = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string appFolder = Path.Combine(appShared, "RealTimePOS");
            string dir = Path.Combine(appFolder, "Journals", DateTime.Today.Year.ToString(), DateTime.Today.Month.ToString());
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Puts the entry number, a timestamp, the current employee's user name and a fixed source
        /// label on one entry element, with the message as its text.
        /// </summary>
        private static XmlElement MakeEpsLogging(XmlDocument doc, string message, long logId)
        {
            XmlElement Entry = doc.CreateElement("entry");
            Entry.Attributes.Append(MakeXmlAttribute(doc, "id", logId.ToString()));
            // The "s" format writes local time as year-month-dayThour:minute:second, which sorts
            // correctly as plain text.
            Entry.Attributes.Append(MakeXmlAttribute(doc, "timestamp", DateTime.Now.ToString("s")));
            Entry.Attributes.Append(MakeXmlAttribute(doc, "username", GlobalPM.Instance.Employee.UserName));
            Entry.Attributes.Append(MakeXmlAttribute(doc, "source", "Eps Logging"));
            // The message is stored as text, so characters such as < and & are escaped on output
            // rather than read as markup.
            Entry.InnerText = message;

            return Entry;
        }

        private static XmlAttribute MakeXmlAttribute(XmlDocument doc, string tagName, string tagVal)
        {
            XmlAttribute att = doc.CreateAttribute(tagName);
            // Strips surrounding whitespace; the null-conditional skips trimming when the value is
            // null.
            att.InnerText = tagVal?.Trim();

            return att;
        }

        /// <summary>
        /// Writes xml followed by a line break to filename. With append true, the text goes after
        /// any existing content, and FileMode.Append creates the file if needed. With append false,
        /// any previous file is removed first.
        /// </summary>
        public static void OutputXmlSlim(string xml, string filename, bool append)
        {
            StreamWriter writer = null;
            FileStream file = null;
            if (append) file = File.Open(filename, FileMode.Append);
            else
            {
                // File.Delete does nothing when the file is absent. Deleting before OpenOrCreate
                // means no bytes from a longer old file remain after the new text.
                File.Delete(filename);
                file = File.Open(filename, FileMode.OpenOrCreate);
            }
            // A StreamWriter built on a stream without an encoding argument writes UTF-8.
            writer = new StreamWriter(file);
            if (append)
            {
            }
            // WriteLine ends the entry with a line break, so the next appended entry starts on its
            // own line. The file becomes a series of top-level entry elements.
            writer.WriteLine(xml);
            writer.Flush();
            file.Flush();
            // Flushing before closing pushes the buffered text to disk. Closing the writer first
            // also closes the file stream it wraps.
            writer.Close();
            file.Close();
            writer.Dispose();
            file.Dispose();
        }

        /// <summary>
        /// Sends the message to the shared logging service first, so it reaches that log even if
        /// the file write below throws. It then appends an XML entry to the day's journal file.
        /// </summary>
        public static void WriteLogEntry(string message)
        {
            LoggingService.Instance.LogInfo(message, GlobalPM.Instance.LoggingLevel);
            string dir = GetJournalFolderPath();
            // The date parts are unpadded, for example year, then "-3-5" for the fifth of March,
            // giving "EpsLog" + year + "-3-5.xml".
            string fileName = "EpsLog" + DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString() + ".xml";
            string fullPath = Path.Combine(dir, fileName);

            // Numbering restarts when the day's file is missing. If LogId is 7 and the file
            // exists, this entry gets 8. On a new day with no file yet, the counter drops to 0 and
            // the first entry gets 1. A failed existence check is treated the same way as a
            // missing file.
            long currentLogId = LogId;
            try
            {
                if (!File.Exists(fullPath)) currentLogId = 0;
            }
            catch
            {
                currentLogId = 0;
            }
            currentLogId++;
            // Stored before the entry is written, so a failed write still uses up that number.
            LogId = currentLogId;

            string xml = CreateEpsLoggingXml(message, currentLogId);

            // Always appends, so earlier entries in the day's file are kept.
            OutputXmlSlim(xml, fullPath, true);
        }

        /// <summary>
        /// A null document number is logged as "0".
        /// </summary>
        public static void WriteStartingTransaction(long? message)
        {
            WriteStartingTransaction((message ?? 0).ToString());
        }


        public static void WriteStartingTransaction(string message)
        {
            WriteLogEntry("Starting EPS Transaction. DocNumber: " + message);
        }

        public static void WriteRawRequest(string message)
        {
            WriteLogEntry("Raw Request: " + message);
        }

        public static void WriteRawResult(string message)
        {
            WriteLogEntry("Raw Result: " + message);
        }

        /// <summary>
        /// Any exception while reading CmdStatus, such as one thrown when aResponse is null, is
        /// caught and logged as fixed text instead of reaching the caller.
        /// </summary>
        public static void WriteResultCmdStatus(EpsCardResponse aResponse)
        {
            try
            {
                WriteResultCmdStatus(aResponse.CmdStatus);
            }
            catch
            {
                WriteResultCmdStatus("CardResponse was null");
            }
        }

        public static void WriteResultCmdStatus(string message)
        {
            WriteLogEntry("Result CmdStatus: " + message);
        }

        public static void WriteCardSaleResult(string message)
        {
            WriteLogEntry("Card Sale Result: " + message);
        }

        /// <summary>
        /// Writes the document through an indenting XmlTextWriter into a StringWriter and returns
        /// the gathered text. Because the document holds only the entry element, the result is just
        /// that element.
        /// </summary>
        private static string XmlToString(XmlDocument xml)
        {
            string foo = "";
            StringWriter sw = new StringWriter();
            XmlTextWriter xtw = new XmlTextWriter(sw);
            xtw.Formatting = Formatting.Indented;
            xml.WriteTo(xtw);
            foo = sw.ToString();

            return foo;
        }
    }
}
