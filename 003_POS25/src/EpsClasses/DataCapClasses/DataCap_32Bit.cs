/*
 * Keeps one shared NorteZo.ObdeRa instance and wraps three calls on it. Initialize creates the
 * instance, passes it a semicolon-separated list of the non-empty credit servers from
 * DataCapParams, and pings that stored list. Any exception is shown to the user and written to the
 * trace rather than thrown. ProcessTransaction and GetIPAddressFromHostName use the shared
 * instance, so Initialize must run first, after DataCapParams.LoadCreditSettings has filled the
 * server values.
 */
using DevExpress.XtraEditors;
using System;

namespace POS2_5.EpsClasses.DataCapClasses
{
    /// <summary>
    /// Wrapper over the 32-bit OBDERA control, holding one shared instance in mProcessor.
    /// </summary>
    public class DataCap_32Bit
    {
        private static NorteZo.ObdeRa mProcessor;

        public static void Initialize()
        {
            try
            {
                // initialize the DataCap object references
                mProcessor = new NorteZo.ObdeRa();

                // Example: Server1 "a", Server2 empty and Server3 "c" build "a;c". A separator is
                // added only when text is already present, so the list never starts with or
                // doubles a semicolon.
                string serverContents = "";
                if (DataCapParams.Server1 != "")
                    serverContents = serverContents + DataCapParams.Server1;
                if (DataCapParams.Server2 != "")
                {
                    if (serverContents != "")
                        serverContents = serverContents + ";";
                    serverContents = serverContents + DataCapParams.Server2;
                }
                if (DataCapParams.Server3 != "")
                {
                    if (serverContents != "")
                        serverContents = serverContents + ";";
                    serverContents = serverContents + DataCapParams.Server3;
                }

                string retVal = mProcessor.ServerIPConfig(serverContents, 1);

                string retVal2 = mProcessor.PingStoredServerList(null, 1);
            }
            catch (Exception ex)
            {
                string message = "Error initializing DataCap Controls. ";
                message = message + Environment.NewLine + "DataCap Controls may not be installed.";
                message = message + Environment.NewLine +
                          "DataCap Controls may be downloaded at http://www.datacapepay.com/obdera.htm.";
                XtraMessageBox.Show(message);

                // The exception text is appended only after the message box closes. The user sees
                // the general notice, while the trace line also carries the exception message.
                message = message + Environment.NewLine + "Exception message: " + ex.Message;
                IdeaBlade.Util.TraceFns.WriteLineIf(true, message);
            }
        }

        public static string ProcessTransaction(string XMLCommand, short ProcessControl, string ClientServerPassword,
            string UserTraceData)
        {
            // Processing flags
            //    0) Process as a Request Only
            //    1) Process as a Transaction Only
            //    2) Process as a Request and a Transaction

            return mProcessor.ProcessTransaction(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData);
        }

        public static string GetIPAddressFromHostName(string HostName, short ProcessControl)
        {
            return mProcessor.GetIPAddressFromHostName(HostName, ProcessControl);
        }
    }

 }
