/*
 * Holds one vehicle's identity and alert settings (registration, group, e-mail address and alerts,
 * auto-email flag and speed limit) as read-write properties with no validation.
 */
namespace ValteTra.Forms.Vehicles
{
    public class VehicleParsingID
    {
        /// <summary>
        /// These defaults of -1, empty strings and false are always overwritten, because the only
        /// constructor assigns all seven fields.
        /// </summary>
        private long m_VehicleID = -1;
        private string m_RegNo = string.Empty;
        private string m_GroupID = string.Empty;
        private string m_EmailAddress = string.Empty;
        private string m_EmailAlerts = string.Empty;
        private bool m_AutoEmail = false;
        private int m_SpeedLimit = -1;

        #region public properties

        public long VehicleID
        {
            get { return m_VehicleID; }
            set { m_VehicleID = value; }
        }
        
        public string RegNo
        {
            get { return m_RegNo; }
            set { m_RegNo = value; }
        }

        public string GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        public string EmailAddress
        {
            get { return m_EmailAddress; }
            set { m_EmailAddress = value; }
        }

        public string EmailAlerts
        {
            get { return m_EmailAlerts; }
            set { m_EmailAlerts = value; }
        }

        public bool AutoEmail
        {
            get { return m_AutoEmail; }
            set { m_AutoEmail = value; }
        }

        public int SpeedLimit
        {
            get { return m_SpeedLimit; }
            set { m_SpeedLimit = value; }
        }

        #endregion

        /// <summary>
        /// Stores the arguments as given: null strings stay null, and no range is checked on
        /// vehicleid or speedlimit.
        /// </summary>
        public VehicleParsingID(long vehicleid, string regno, string groupid, string emailaddress, string emailalerts, bool autoemail, int speedlimit)
        {
            m_VehicleID = vehicleid;
            m_RegNo = regno;
            m_GroupID = groupid;
            m_EmailAddress = emailaddress;
            m_EmailAlerts = emailalerts;
            m_AutoEmail = autoemail;
            m_SpeedLimit = speedlimit;
        }
    }
}
