/*
 * Gives instance methods that forward terminal calls to the static DataCap_64Bit and DataCap_32Bit
 * helpers. Initialize closes the 64-bit listener and then initializes it. Each ProcessTransaction
 * variant forwards to DataCap_64Bit.CreatePost_M1_O2, and the variants differ only in the secure
 * device id, transaction flag and address they pass. The loyalty and prepaid variants read their
 * device id from DataCapParams, so the matching Load method there should have run first.
 */
using POS2_5.Common;
using System.Device.Location;

namespace POS2_5.EpsClasses.DataCapClasses
{
    public class DataCapSwitch
    {
        public void Initialize()
        {
            DataCap_64Bit.CloseListener();
            DataCap_64Bit.Initialize();
        }

        public string ProcessTransaction(string XMLCommand, short ProcessControl, string ClientServerPassword,
            string UserTraceData)
        {
            return DataCap_64Bit.CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData);
        }

        public string ProcessTransaction(string XMLCommand, short ProcessControl, string ClientServerPassword,
            string UserTraceData, string secureDeviceId, bool isTransaction = false)
        {
            return DataCap_64Bit.CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData,
                secureDeviceId, isTransaction, "127.0.0.1");
        }

        public string ProcessTransaction_Loyalty(string XMLCommand, short ProcessControl, string ClientServerPassword,
            string UserTraceData)
        {
            return DataCap_64Bit.CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData,
                DataCapParams.Loyalty_SecureDeviceId, true, "127.0.0.1");
        }

        /// <summary>
        /// Unlike the other overloads, the prepaid path lets the caller replace the loopback
        /// address with another one.
        /// </summary>
        public string ProcessTransaction_PrePaid(string XMLCommand, short ProcessControl, string ClientServerPassword,
            string UserTraceData, string ipAddress = "127.0.0.1")
        {
            return DataCap_64Bit.CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData,
                DataCapParams.PrePaid_SecureDeviceId, true, ipAddress);
        }

        public string GetIPAddressFromHostName(string HostName, short ProcessControl)
        {
            // When Wow.Is64BitOperatingSystem is true, no lookup happens and an empty string comes
            // back, so callers must treat an empty result as no address.
            if (Wow.Is64BitOperatingSystem)
                return "";

            return DataCap_32Bit.GetIPAddressFromHostName(HostName, ProcessControl);
        }
    }
}
