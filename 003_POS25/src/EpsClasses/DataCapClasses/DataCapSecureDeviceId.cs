/*
 * Holds one secure device's id and display name, used as an entry in the device catalogue.
 */
namespace POS2_5.EpsClasses.DataCapClasses
{
    public class DataCapSecureDeviceId
    {
        #region Instance Properties and Methods
        private string displayname;
        private string deviceid;
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }

        public string DeviceId
        {
            get { return deviceid; }
            set { deviceid = value; }
        }

        /// <summary>
        /// Returns the display name, so anything that formats these objects with ToString shows the
        /// name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Starts both properties as empty strings rather than null, so string methods can be
        /// called on either one.
        /// </summary>
        public DataCapSecureDeviceId()
        {
            displayname = "";
            deviceid = "";
        }

        public DataCapSecureDeviceId(string pDeviceId, string pDisplayName)
        {
            displayname = pDisplayName;
            deviceid = pDeviceId;
        }
        #endregion
    }
}
