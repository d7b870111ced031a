using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using POS2_5.ZalvatiaClasses.DataCapClasses;

namespace POS2_5.EpsClasses.DataCapClasses
{
    /// <summary>
    /// Static helper that owns the one local listener process for the whole application and posts
    /// card XML to it over HTTP on the port of the DataCapListenerPort setting.
    /// </summary>
    public class DataCap_64Bit
    {
        /// <summary>
        /// Shared by every static method here. It stays null until Initialize starts or attaches to
        /// a listener, and CloseListener kills the process it holds.
        /// </summary>
        private static Process dataCapListener;
        public static void Initialize()
        {
            // Set before each stage, so the outer catch can report the last stage that was
            // reached.
            var checkpoint = "start initialization";
            try
            {
                DataCapParams.LoadCreditSettings();
                DataCapParams.LoadPrepaidSettings();
                // With neither a credit nor a prepaid merchant id, Initialize returns before doing
                // anything else and leaves dataCapListener as it was.
                if (string.IsNullOrWhiteSpace(DataCapParams.MerchantId) && string.IsNullOrWhiteSpace(DataCapParams.PrePaid_MerchantId))
                {
                    return;
                }

                checkpoint = "loaded eps settings";

                var listenerName = "OBDERA_Listener";
                // The name is matched without the extension. When a listener is found it is reused
                // as it is, and this path sends no SecureDeviceInit requests.
                var isListenerRunning = Process.GetProcessesByName(listenerName).FirstOrDefault() != null;
                if (isListenerRunning)
                {
                    checkpoint = "listener is already running, attaching to running process";
                    dataCapListener =  Process.GetProcessesByName(listenerName).FirstOrDefault();
                }
                else
                {
                    checkpoint = "listener is not running, attempting to start";
                    var logMessage = "Checking OBDERA_Listener.exe";
                    var executableName = listenerName + ".exe";
                    // The listener runs from a subfolder of the machine-wide application data
                    // folder. The copy next to the application is only the source for that copy.
                    var programDataRtFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    programDataRtFolder = Path.Combine(programDataRtFolder, "DaldaRix");
                    var sourcePath = Path.Combine(Application.StartupPath, executableName);
                    logMessage += Environment.NewLine + "Source Path: " + sourcePath;
                    var destPath = Path.Combine(programDataRtFolder, executableName);
                    logMessage += Environment.NewLine + "Destination Path: " + destPath;

                    checkpoint = "checking for updated listener";
                    // The first run copies the executable. After that, the source overwrites the
                    // copy when any one of the four product version parts, checked from major to
                    // private, is larger in the source.
                    if (!File.Exists(destPath))
                    {
                        File.Copy(sourcePath, destPath);
                        logMessage += Environment.NewLine + "Listener does not exist in Destination. Copying to Destination Path";
                    }
                    else
                    {
                        var sourceVersion = FileVersionInfo.GetVersionInfo(sourcePath);
                        var destVersion = FileVersionInfo.GetVersionInfo(destPath);
                        var doCopy = false;
                        if (sourceVersion.ProductMajorPart > destVersion.ProductMajorPart) doCopy = true;
                        else if (sourceVersion.ProductMinorPart > destVersion.ProductMinorPart) doCopy = true;
                        else if (sourceVersion.ProductBuildPart > destVersion.ProductBuildPart) doCopy = true;
                        else if (sourceVersion.ProductPrivatePart > destVersion.ProductPrivatePart) doCopy = true;
                        if (doCopy)
                        {
                            File.Copy(sourcePath, destPath, true);
                            logMessage += Environment.NewLine + "Listener needs to be updated. Copying to Destination Path";
                        }
                        else
                        {
                            logMessage += Environment.NewLine + "Listener does not need to be updated.";
                        }
                    }
                    EntityServices.Services.LoggingService.Instance.LogTrace("DataCap_64Bit", logMessage, GlobalPM.Instance.LoggingLevel);

                    checkpoint = "attempting to start listener";
                    dataCapListener = new Process();
                    dataCapListener.StartInfo.FileName = destPath;

                    var arg_min = "-min";
                    var arg_srvlist = "";

                    // The servers are joined with ';' in a fixed order: credit 1, 2, 3, then
                    // prepaid 1. For example, Server1 "a", Server2 "", Server3 "c" and no prepaid
                    // server give "-min -srvlist:a;c -port:P". When every server is empty the
                    // arguments are just "-min -port:P".
                    if (!string.IsNullOrWhiteSpace(DataCapParams.Server1)) arg_srvlist += DataCapParams.Server1;
                    if (DataCapParams.Server2 != "")
                    {
                        if (arg_srvlist != "") arg_srvlist += ";";
                        arg_srvlist += DataCapParams.Server2;
                    }

                    if (DataCapParams.Server3 != "")
                    {
                        if (arg_srvlist != "") arg_srvlist += ";";
                        arg_srvlist += DataCapParams.Server3;
                    }

                    if (!string.IsNullOrWhiteSpace(DataCapParams.PrePaid_Server1))
                    {
                        if (arg_srvlist != "") arg_srvlist += ";";
                        arg_srvlist += DataCapParams.PrePaid_Server1;
                    }

                    if (arg_srvlist != "") arg_srvlist = "-srvlist:" + arg_srvlist;

                    if (arg_srvlist != "") arg_min = arg_min + " " + arg_srvlist;
                    // SendInitXml and CreatePost_M1_O2 post to the same port setting.
                    arg_min = arg_min + " -port:" + Properties.Settings.Default.DataCapListenerPort;
                    dataCapListener.StartInfo.Arguments = arg_min;
                    dataCapListener.StartInfo.UseShellExecute = false;
                    // A start failure, such as a missing file, skips the device inits and goes to
                    // the outer catch.
                    dataCapListener.Start();

                    checkpoint = "building SecureDeviceInit xml string";
                    // The {0} placeholder is filled with one device id for each request through
                    // string.Format. The ComPort value is fixed at 0.
                    var xml_init = "";
                    xml_init = xml_init + "<TStream>" + Environment.NewLine;
                    xml_init = xml_init + "   <Admin>" + Environment.NewLine;
                    xml_init = xml_init + "       <TranType>Setup</TranType>" + Environment.NewLine;
                    xml_init = xml_init + "       <TranCode>SecureDeviceInit</TranCode>" + Environment.NewLine;
                    xml_init = xml_init + "       <SecureDevice>{0}</SecureDevice>" + Environment.NewLine;
                    xml_init = xml_init + "       <ComPort>0</ComPort>" + Environment.NewLine;
                    xml_init = xml_init + "   </Admin>" + Environment.NewLine;
                    xml_init = xml_init + "</TStream>";

                    // The credit and prepaid inits each have their own try block. A failed credit
                    // init is logged, and the prepaid init is still attempted.
                    try
                    {
                        // The init is posted only when the id is non-empty.
                        if (DataCapParams.SecureDeviceId != null & DataCapParams.SecureDeviceId != "")
                        {
                            var xml = string.Format(xml_init, DataCapParams.SecureDeviceId);
                            EpsLogging.WriteRawRequest(xml);
                            // Passing 0, a null password and a fixed trace value sends no
                            // Netepay-Password header. This call goes through the overload that
                            // uses the credit SecureDeviceId to pick the Invoke-Control header.
                            var result_init = CreatePost_M1_O2(xml, 0, null, "123456");
                            EpsLogging.WriteRawResult(result_init);
                        }
                    }
                    catch (Exception ex)
                    {
                        EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    }

                    try
                    {
                        if (DataCapParams.PrePaid_SecureDeviceId != null & DataCapParams.PrePaid_SecureDeviceId != "")
                        {
                            var xml = string.Format(xml_init, DataCapParams.PrePaid_SecureDeviceId);
                            EpsLogging.WriteRawRequest(xml);
                            // The prepaid id is passed explicitly, so the EMVX or PDCX header is
                            // chosen from the prepaid device.
                            var result_init = CreatePost_M1_O2(xml, 0, null, "123456", DataCapParams.PrePaid_SecureDeviceId);
                            EpsLogging.WriteRawResult(result_init);
                        }
                    }
                    catch (Exception ex)
                    {
                        EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures end here as a message box naming the checkpoint, plus a log entry, so
                // Initialize does not throw to its callers.
                var msg = "";
                msg = msg + "Exception: " + ex.Message + Environment.NewLine;
                msg = msg + "Checkpoint: " + checkpoint + Environment.NewLine;
                msg = msg + "StackTrace: " + ex.StackTrace;
                XtraMessageBox.Show(msg);
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
            }
        }

        /// <summary>
        /// Kills the held process, whether this code started it or attached to it. Any exception
        /// from Kill, such as one for a process that has already exited, is ignored. The field
        /// keeps the old object, so the next post sees HasExited and reruns Initialize.
        /// </summary>
        public static void CloseListener()
        {
            try
            {
                if (dataCapListener != null)
                {
                    dataCapListener.Kill();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Posts to the loopback listener without any extra headers and with the default timeouts,
        /// showing the processing prompt while it waits. Any failure shows a message box listing
        /// the whole inner exception chain and returns the fixed error string.
        /// </summary>
        public static string SendInitXml(string XMLCommand)
        {
            var result = "";
            //report ex out from the internals
            var debugMessage = "";
            var frm = new DataCapProcessingPrompt();
            try
            {
                // Restarts or reattaches before posting when no listener is held or it has exited.
                // The second check reads the field after the first check may have set it.
                if (dataCapListener == null) Initialize();
                if (dataCapListener.HasExited) Initialize();

                // Removes a utf-16 XML declaration and the xsd/xsi namespace attributes where
                // present, so the body sent as utf-8 text does not declare utf-16.
                XMLCommand = XMLCommand.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                XMLCommand = XMLCommand.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");

                // Everything before the first "<TStream" is dropped. If the tag is missing,
                // IndexOf returns -1 and Substring throws, which goes to the outer catch.
                var postData = XMLCommand.Substring(XMLCommand.IndexOf("<TStream"));

                StreamWriter writer = null;

                var objRequest = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Properties.Settings.Default.DataCapListenerPort + "/method1");
                objRequest.Method = "POST";
                objRequest.ContentLength = postData.Length;
                objRequest.ContentType = "text/xml; charset=utf-8";

                //using toString here to silence a warning in the next try catch statement
                var foo = objRequest.ToString();
                try
                {
                    var formData = Encoding.UTF8.GetBytes(postData);
                    // The length is replaced with the UTF-8 byte count. A body containing one "é"
                    // counts that character as 1 in postData.Length but takes 2 bytes, so the
                    // earlier value would be one short. A StreamWriter on a stream writes UTF-8,
                    // which matches this count.
                    objRequest.ContentLength = formData.Length;
                    writer = new StreamWriter(objRequest.GetRequestStream());
                    writer.Write(postData);
                }
                catch (Exception ex)
                {
                    // A write failure is only recorded here. GetResponse then fails, and this text
                    // is placed at the top of the error message.
                    debugMessage = ex.Message;
                }
                finally
                {
                    if (writer != null) writer.Close();
                }
                // The prompt is shown after the body is written. Refresh paints it at once,
                // because GetResponse blocks this thread until the listener answers.
                frm.Show();
                frm.Refresh();
                var response = (HttpWebResponse)objRequest.GetResponse();
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    result = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                var msg = "";
                if (debugMessage != "")
                {
                    msg = msg + debugMessage + Environment.NewLine;
                }
                msg = msg + "Exception: " + ex.Message + Environment.NewLine;
                msg = msg + "StackTrace: " + ex.StackTrace;
                Exception current = ex;
                // Walks down to the innermost exception, adding each message and stack trace in
                // turn.
                while (current.InnerException != null)
                {
                    current = current.InnerException;
                    msg = msg + Environment.NewLine + Environment.NewLine;
                    msg = msg + "Inner Exception: " + current.Message + Environment.NewLine;
                    msg = msg + "StackTrace: " + current.StackTrace;
                }
                XtraMessageBox.Show(msg);
                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                result = "Error Occured During Transaction";
            }

            try
            {
                // Closing happens in its own try block, so a failure while closing cannot replace
                // the result that was already set.
                frm.Close();
            }
            catch { }
            return result;
        }

        public static string CreatePost_M1_O2(string XMLCommand, short ProcessControl, string ClientServerPassword, string UserTraceData)
        {
            return CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData, DataCapParams.SecureDeviceId);
        }

        /// <summary>
        /// Main post path. It sets long timeouts and the optional password and trace headers, picks
        /// the Invoke-Control header from secureDeviceId, and can target another host through
        /// ipAddress while still using the configured port. Only the logs record failures, except
        /// that a timeout on a manual-entry request also shows a warning box.
        /// </summary>
        public static string CreatePost_M1_O2(string XMLCommand, short ProcessControl, string ClientServerPassword, string UserTraceData, string secureDeviceId, Boolean isTransaction = true, string ipAddress = "127.0.0.1")
        {
            var rString = "";
            //report ex out from the internals
            String debugMessage = "";

            // Transactions show the swipe prompt. Other requests, such as a device init, show the
            // processing prompt.
            XtraForm frm = new DataCapSwipePrompt();

            //Logic to return the correct payment prompt depending on if we are sending a transaction or not
            if (!isTransaction)
            {
                frm = new DataCapProcessingPrompt();
            }

            var checkpoint = "start";
            try
            {
                if (dataCapListener == null) Initialize();
                if (dataCapListener.HasExited) Initialize();
                checkpoint = "checked initialize listener";

                XMLCommand = XMLCommand.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                XMLCommand = XMLCommand.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");

                var postData = XMLCommand.Substring(XMLCommand.IndexOf("<TStream"));

                StreamWriter writer = null;

                var objRequest = (HttpWebRequest)WebRequest.Create("http://" + ipAddress + ":" + Properties.Settings.Default.DataCapListenerPort + "/method1");
                checkpoint = "created objRequest";
                objRequest.Method = "POST";
                objRequest.ContentLength = postData.Length;
                objRequest.ContentType = "text/xml; charset=utf-8";

                // 600 * 1000 ms is 10 minutes, applied both to waiting for the response and to
                // each stream read or write.
                objRequest.Timeout = 600 * 1000;
                objRequest.ReadWriteTimeout = 600 * 1000;
                objRequest.KeepAlive = true;

                // A header is added only for a non-null, non-empty value. WebHeaderCollection.Add
                // splits the "Name:value" string at the colon.
                if (ClientServerPassword != null & ClientServerPassword != "") objRequest.Headers.Add("Netepay-Password:" + ClientServerPassword);
                if (UserTraceData != null & UserTraceData != "") objRequest.Headers.Add("User-Trace:" + UserTraceData);

                // An EMV device gets EMVX. Any other device, including one with a null id, gets
                // PDCX.
                if (DataCapSecureDevice.isEMV(secureDeviceId)) objRequest.Headers.Add("Invoke-Control: EMVX");
                else objRequest.Headers.Add("Invoke-Control: PDCX");

                checkpoint = "initalized objRequest";

                //using toString here to silence a warning in the next try catch statement
                var foo = objRequest.ToString();
                try
                {
                    var formData = Encoding.UTF8.GetBytes(postData);
                    objRequest.ContentLength = formData.Length;
                    writer = new StreamWriter(objRequest.GetRequestStream());
                    writer.Write(postData);
                }
                catch (Exception ex)
                {
                    debugMessage = ex.Message;
                }
                finally
                {
                    if (writer != null) writer.Close();
                }
                checkpoint = "objRequest tostring";

                frm.Show();
                frm.Refresh();

                // The elapsed time of the blocking call is logged next to the configured timeout.
                var startTime = DateTime.Now;
                var response = (HttpWebResponse)objRequest.GetResponse();
                var totalTime = "Timeout: " + objRequest.Timeout.ToString() + ". Total Time: " + DateTime.Now.Subtract(startTime).TotalMilliseconds.ToString();
                EpsLogging.WriteLogEntry(totalTime);
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    rString = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                var msg = "";
                if (debugMessage != "")
                {
                    msg = msg + debugMessage + Environment.NewLine;
                }
                msg = msg + "Exception: " + ex.Message + Environment.NewLine;
                msg = msg + "Checkpoint: " + checkpoint + Environment.NewLine;
                msg = msg + "StackTrace: " + ex.StackTrace;
                var current = ex;
                while (current.InnerException != null)
                {
                    current = current.InnerException;
                    msg = msg + Environment.NewLine + Environment.NewLine;
                    msg = msg + "Inner Exception: " + current.Message + Environment.NewLine;
                    msg = msg + "StackTrace: " + current.StackTrace;
                }

                // The full message is always logged. Unlike SendInitXml, a message box is shown
                // only for the case below.
                EpsLogging.WriteLogEntry(msg);
                var popUpMsg = msg;

                // Only a timeout on a request whose account number is "Prompt" raises the warning
                // to cancel the manual entry window.
                if (ex.Message.Contains("The operation has timed out") && XMLCommand.Contains("<AcctNo>Prompt</AcctNo>"))
                {
                    popUpMsg = "The transaction attempt has timed out.";
                    popUpMsg = popUpMsg + Environment.NewLine + "DaldaRix is no longer listening for a response";
                    popUpMsg = popUpMsg + Environment.NewLine + "from the processor. Please cancel out of the Manual";
                    popUpMsg = popUpMsg + Environment.NewLine + "Entry window and try again. Failing to do so will";
                    popUpMsg = popUpMsg + Environment.NewLine + "likely result in double charging the customer.";
                    XtraMessageBox.Show(popUpMsg);
                }

                EntityServices.Services.LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo);
                // Every failure returns the same string, so callers cannot tell one cause from
                // another.
                rString = "Error Occured During Transaction";
            }

            try
            {
                frm.Close();
            }
            catch { }
            return rString;
        }

        /// <summary>
        /// Writes s as UTF-8 into a memory stream, flushes it, and rewinds to position 0 so the
        /// caller reads from the start. The writer is not disposed, because disposing it would also
        /// close the returned stream.
        /// </summary>
        public static System.IO.Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static void GetDevicesInfo()
        {
        }
    }

    /// <summary>
    /// Gives a property editor a drop-down of the shared device list. Because the values are
    /// exclusive, only listed devices can be chosen, and typed text is converted back to a device
    /// by its display name.
    /// </summary>
    public class SecureDeviceConverter : TypeConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(SecureDeviceFilterService.GetSecureDevices().ToList());
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// A string is matched against DisplayName, and the first device that matches is returned.
        /// When nothing matches the result is null rather than an exception. Other value types go
        /// to the base converter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value != null && value.GetType() == typeof(string))
            {
                var displayValue = string.Format("{0}", value);
                return SecureDeviceFilterService.GetSecureDevices().Where(x => x.DisplayName == value.ToString()).FirstOrDefault();
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Holds the device list that the converter reads, shared across the whole application.
    /// </summary>
    public static class SecureDeviceFilterService
    {
        private static List<DataCapSecureDeviceId> _secureDevices = null;
        /// <summary>
        /// Stores the list that is passed in, not a copy, so later changes the caller makes to it
        /// are visible here. Passing null resets the list to empty on the next read.
        /// </summary>
        public static void SetSecureDevices(List<DataCapSecureDeviceId> secureDevices)
        {
            _secureDevices = secureDevices;
        }

        /// <summary>
        /// Creates an empty list on first use when none has been set, so the result is never null.
        /// </summary>
        public static List<DataCapSecureDeviceId> GetSecureDevices()
        {
            if (_secureDevices == null)
            {
                _secureDevices = new List<DataCapSecureDeviceId>();
            }
            return _secureDevices;
        }

    }
}
