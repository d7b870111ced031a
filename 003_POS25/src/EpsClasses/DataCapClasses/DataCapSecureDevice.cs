/*
 * Builds the catalogue of secure card devices, finds a device by id, and classifies it as a PIN
 * pad or as EMV. The catalogue is a fixed list of ids and display names, optionally including EMV
 * models. It is extended by the devices that two COM components report at runtime through
 * GetDevicesInfo. FindDevice rebuilds the whole catalogue on each call, so every lookup, including
 * those inside isPinPad and isEMV, creates both COM objects again and parses their XML. No state
 * is kept between calls, and the device ids configured in DataCapParams are the only shared input.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.Runtime.InteropServices;
using EntityServices.Services;

namespace POS2_5.EpsClasses.DataCapClasses
{
    public class DataCapSecureDevice
    {
        /// <summary>
        /// Merges the fixed list with runtime devices. Fixed entries come first in their listed
        /// order, followed by each reported device whose id is not already among them. For example,
        /// the 54 fixed entries plus three reported devices, one of which shares an id with a fixed
        /// entry, give 56 entries. Two reported devices with the same new id are both kept, because
        /// the id check looks only at the fixed list.
        /// </summary>
        public static List<DataCapSecureDeviceId> CreateList()
        {
            List<DataCapSecureDeviceId> available = CreateList(true);

            //Add dynamically
            List<DataCapSecureDeviceId> localDevices = GetDevicesInfo();

            var list = available.Select(s => s.DeviceId).ToList();

            List<DataCapSecureDeviceId> nonAvailable = localDevices.Where(w => !list.Contains(w.DeviceId)).ToList();

            available.AddRange(nonAvailable);

            return available;
        }

        /// <summary>
        /// With includeEmv false this gives the 23 non-EMV entries; with true it adds 31 EMV
        /// entries, for 54 in total. FindDevice matches ids case-sensitively. EMV ids begin with
        /// "EMV_", and isEMV relies on that prefix.
        /// </summary>
        public static List<DataCapSecureDeviceId> CreateList(bool includeEmv)
        {
            List<DataCapSecureDeviceId> publicDataCapSecureDevices = new List<DataCapSecureDeviceId>();

            #region Non EMV

            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTMINIMSRHID", "MagTek Mini MSR HID"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTMMINIMSR", "MagTek Dynamag 1"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTMOTIONHID", "MagTek Dynamag 2"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTSURESWIPEHID", "MagTek SureSwipe MSR HID"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTIPADHID", "MagTek IPAD PIN Pad"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTMINIMSR", "MagTek Mini MSR COM"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTMINIMSRVCOM", "MagTek Mini MSR vCOM"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("MTSURESWIPEVCOM", "MagTek SureSwipe MSR vCOM"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("IDTMSRHID", "IDTech MSR"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("IDTSECUREMAGHID", "IDTech SecureMag MSR"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("PDC", "DataCap PDC w/VFI1000se PIN pad"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("PDC2", "DataCap PDC w/VFI1000se PIN pad (Blowfish Encryption)"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("UIC795", "UIC 795 PIN pad"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("VX805XPI", "Verifone Vx805 CTLS PIN pad running XPI"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("VX805XPI_CTLS", "Verifone Vx805_CTLS PIN pad running XPI"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("VX810XPI", "Verifone Vx810 PIN pad running XPI"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("VERIFONEMX915", "VeriFone MX915 PIN pad"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("VIVO4500M", "ViVoPay 4500m contactless with MSR"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("J2650MSRVCOM", "J2 650 POS Internal MSR"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EQUINOXL5300", "Equinox L5300 PIN pad"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("INGENICOISC250", "Ingenico ISC 250 PIN pad"));
            // Listed with the non-EMV devices, but isEMV reports it as EMV because it names this
            // id explicitly.
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("INGENICOIPP320_MONETARY_ONGUARD", "Ingenico iPP 320 Monetary Onguard"));
            publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("HPRETAILJACKET", "HP Retail Jacket"));
            #endregion

            #region EMV
            if (includeEmv)
            {
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_PAYMENTECH", "Verifone Vx805 for Paymentech EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_MERCURY", "Verifone Vx805 for Mercury EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_VANTIV", "Verifone Vx805 for Vantiv EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_TSYS", "Verifone Vx805 for TSYS EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_RAPIDCONNECT", "Verifone Vx805 for FDMS Rapid Connect EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_HEARTLAND", "Verifone Vx805 for Heartland EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_GLOBAL", "Verifone Vx805 for Global Payments EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_WORLDPAY", "Verifone Vx805 for WorldPay EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_VX805_ELAVON", "Verifone Vx805 for Elavon EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_IPP320_DATACAP_ONGUARD", "Ingenico iPP320 DataCap PIN pad EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_IPP320_MERCURY", "Ingenico iPP320 PIN pad EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_IPP320_MONETARY_ONGUARD", "Ingenico iPP 320 Monetary Onguard EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_ICMP_MERCURY", "Ingenico iCMP for Mercury EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_ISC250_TSYS_VOLT", "Ingenico iSC250 for TSYS EMV"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_DATACAP_ONGUARD", "Ingenico Lane 3000"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_DATACAP_E2E", "Ingenico Lane 3000 (1)"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_MONETARY_E2E", "Ingenico Lane 3000 (2)"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_PAYMENTECH_ONGUARD", "Ingenico Lane 3000 Chase"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_PAYMENTECH", "Ingenico Lane 3000 Chase NonEncrypt"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_RAPIDCONNECT_E2E", "Ingenico Lane 3000 Electronic Payments"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_RAPIDCONNECT", "Ingenico Lane 3000 Electronic Payments NonEncrypt"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_EVO_E2E", "Ingenico Lane 3000 EVO"));
                // This id and the next one already appear above with different names. FindDevice
                // returns the first match, so these later names appear only when the full list is
                // shown.
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_RAPIDCONNECT_E2E", "Ingenico Lane 3000 First Data"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_RAPIDCONNECT", "Ingenico Lane 3000 First Data NonEncrypt"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_GLOBALPAY_VOLT", "Ingenico Lane 3000 Global Payments"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_HEARTLAND", "Ingenico Lane 3000 Heartland"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_TSYS_VOLT", "Ingenico Lane 3000 TSYS"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_TSYS", "Ingenico Lane 3000 TSYS NonEncrypt"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_MERCURY", "Ingenico Lane 3000 MercuryPay"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_LANE3000_VANTIV_E2E", "Ingenico Lane 3000 Worldpay"));
                publicDataCapSecureDevices.Add(new DataCapSecureDeviceId("EMV_P400_MERCURY", "Verifone P400 Worldpay IP MercuryPay"));
            }
            #endregion

            return publicDataCapSecureDevices;
        }

        /// <summary>
        /// Uses the configured regular device id, not the prepaid one.
        /// </summary>
        public static DataCapSecureDeviceId FindDevice()
        {
            return FindDevice(DataCapParams.SecureDeviceId);
        }

        /// <summary>
        /// Rebuilds the catalogue and returns the first entry whose DeviceId equals pDeviceId
        /// exactly (case-sensitive). It returns null when none matches, which includes a null or
        /// empty id, since no kept entry has a blank id.
        /// </summary>
        public static DataCapSecureDeviceId FindDevice(string pDeviceId)
        {
            DataCapSecureDeviceId ret = null;
            var devices = CreateList();
            Predicate<DataCapSecureDeviceId> test = pDevice => pDevice.DeviceId == pDeviceId;
            ret = devices.Find(test);
            return ret;
        }

        /// <summary>
        /// Queries two COM components in turn and collects the devices each one reports. Each query
        /// runs in its own try block, so if one component cannot be created or its XML fails to
        /// parse, the exception is logged and the other is still queried. The method returns
        /// whatever was gathered, which may be an empty list.
        /// </summary>
        public static List<DataCapSecureDeviceId> GetDevicesInfo()
        {
            List<DataCapSecureDeviceId> _DataCapSecureDevices = new List<DataCapSecureDeviceId>();
            string buffer = "Temp SecureDeviceId List";

            try
            {
                //Declare and create an instance of class ObdeRa.
                NorteZo.ObdeRa pDCX = (NorteZo.ObdeRa)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("FE259019-004C-41BE-9697-66BDF3FF27A8")));

                string xmlInfo = pDCX.GetDevicesInfo();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlInfo);

                // The XML is expected to hold a device count under /Devices/NumSecureDevices.
                // Without that node nothing from this source is added, and a non-numeric count
                // makes Int32.Parse throw into the catch.
                XmlNode nodeSecureNum = xmlDoc.SelectSingleNode("/Devices/NumSecureDevices");
                if (nodeSecureNum != null)
                {
                    int completedDevicesXmlNumber = Int32.Parse(nodeSecureNum.InnerText);

                    // Devices are numbered from 1 to the count inclusive, and each child element
                    // name repeats the number. For i = 2 the paths are
                    // /Devices/SecureDevice2/Description2 and
                    // /Devices/SecureDevice2/SecureDeviceID2. A count of 0 adds nothing.
                    for (int i = 1; i < completedDevicesXmlNumber + 1; i++)
                    {
                        //Get Pinpad, make sure exist
                        string pinpadDescription = string.Empty;
                        string pinpadSecureId = string.Empty;
                        string SecureDevice = string.Format("/Devices/SecureDevice{0}", i);
                        XmlNode nodeSecureDevice = xmlDoc.SelectSingleNode(SecureDevice);
                        if (nodeSecureDevice != null)
                        {
                            //Description
                            XmlNode nodePinpadDescription = xmlDoc.SelectSingleNode(String.Format("{0}/Description{1}", SecureDevice, i));
                            if (nodePinpadDescription != null)
                            {
                                pinpadDescription = nodePinpadDescription.InnerText;
                            }

                            //SecureDeviceID
                            XmlNode nodePinpadSecureId = xmlDoc.SelectSingleNode(String.Format("{0}/SecureDeviceID{1}", SecureDevice, i));
                            if (nodePinpadSecureId != null)
                            {
                                pinpadSecureId = nodePinpadSecureId.InnerText;
                                buffer = buffer + Environment.NewLine + pinpadSecureId;
                            }
                        }

                        // A device is kept only when both its description and its id are
                        // non-blank. A missing SecureDevice node leaves both empty, so it is
                        // skipped without stopping the loop.
                        if (!(string.IsNullOrWhiteSpace(pinpadDescription) || string.IsNullOrWhiteSpace(pinpadSecureId)))
                        {
                            _DataCapSecureDevices.Add(new DataCapSecureDeviceId(pinpadSecureId, pinpadDescription));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }

            // add EMV devices too
            try
            {
                // Same parsing as the block above, applied to the second component's XML; its
                // devices are appended after the first component's.
                CynoTo.DsiEMVX emv = (CynoTo.DsiEMVX)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("F17CF553-1802-4450-92E1-469A0544FD63")));
                string xmlInfo = emv.GetDevicesInfo();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlInfo);

                XmlNode nodeSecureNum = xmlDoc.SelectSingleNode("/Devices/NumSecureDevices");
                if (nodeSecureNum != null)
                {
                    int completedDevicesXmlNumber = Int32.Parse(nodeSecureNum.InnerText);

                    for (int i = 1; i < completedDevicesXmlNumber + 1; i++)
                    {
                        //Get Pinpad, make sure exist
                        string pinpadDescription = string.Empty;
                        string pinpadSecureId = string.Empty;
                        string SecureDevice = string.Format("/Devices/SecureDevice{0}", i);
                        XmlNode nodeSecureDevice = xmlDoc.SelectSingleNode(SecureDevice);
                        if (nodeSecureDevice != null)
                        {
                            //Description
                            XmlNode nodePinpadDescription = xmlDoc.SelectSingleNode(String.Format("{0}/Description{1}", SecureDevice, i));
                            if (nodePinpadDescription != null)
                            {
                                pinpadDescription = nodePinpadDescription.InnerText;
                            }

                            //SecureDeviceID
                            XmlNode nodePinpadSecureId = xmlDoc.SelectSingleNode(String.Format("{0}/SecureDeviceID{1}", SecureDevice, i));
                            if (nodePinpadSecureId != null)
                            {
                                pinpadSecureId = nodePinpadSecureId.InnerText;
                                buffer = buffer + Environment.NewLine + pinpadSecureId;
                            }
                        }

                        if (!(string.IsNullOrWhiteSpace(pinpadDescription) || string.IsNullOrWhiteSpace(pinpadSecureId)))
                        {
                            _DataCapSecureDevices.Add(new DataCapSecureDeviceId(pinpadSecureId, pinpadDescription));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, GlobalPM.Instance.ExCoreInfo, false);
            }
            return _DataCapSecureDevices;
        }

        /// <summary>
        /// Uses the configured regular device id.
        /// </summary>
        public static bool isPinPad()
        {
            return isPinPad(DataCapParams.SecureDeviceId);
        }

        /// <summary>
        /// True only when the device is found and its display name contains "PIN pad" with that
        /// exact casing. This is the same test the prompt dialog uses to decide whether to show
        /// Debit.
        /// </summary>
        public static bool isPinPad(string deviceId)
        {
            DataCapSecureDeviceId scd = FindDevice(deviceId);
            if (scd != null && scd.DisplayName.Contains("PIN pad")) return true;

            return false;
        }

        /// <summary>
        /// A null configured id returns false without building the catalogue.
        /// </summary>
        public static bool isEMV()
        {
            if (DataCapParams.SecureDeviceId == null) return false;
            else return isEMV(DataCapParams.SecureDeviceId);
        }

        /// <summary>
        /// Any exception during the lookup is swallowed and yields false, as does an unknown id.
        /// For example, "EMV_LANE3000_TSYS" passes the prefix test and "MTIPADHID" does not.
        /// </summary>
        public static bool isEMV(string deviceId)
        {
            try
            {
                DataCapSecureDeviceId scd = FindDevice(deviceId);
                //These devices are EMV but do not have EMV_ as the prefix
                if (scd?.DeviceId == "INGENICOIPP320_MONETARY_ONGUARD") return true;

                //All EMV devices have and EMV_ prefix, so just test the DeviceId for that 
                if (scd?.DeviceId.StartsWith("EMV_") == true) return true;
            }
            catch
            {};
            return false;
        }

    }
}
