/*
 * Holds one vehicle's identifiers, contact details and alert settings in a mutable object that is
 * filled by a single constructor call. Each value sits in a private field behind a get/set
 * property. No validation or serialization attributes apply, so whatever the caller passes or
 * later assigns is stored as is.
 */
namespace DaldaTra.VehiclesManagement.Vehicles
{
    public class VehicleParsingID
    {
        /// <summary>
        /// VehicleID is a long here but a string in VehicleListItem, so moving an ID between the
        /// two needs an explicit conversion.
        /// </summary>
        private long m_VehicleID;
        private string m_AccountID;
        private string m_RegNo;
        private string m_GroupID;
        private string m_SimNo;
        private bool m_AutoSMS;
        private string m_SMSAlerts;
        private long m_MaintenanceThreshold;
        private long m_NextMaintenanceAlert;
        private string m_EmailAddress;
        private string m_EmailAlerts;
        private bool m_AutoEmail;
        private int m_SpeedLimit;

        public long VehicleID { get { return m_VehicleID; } set { m_VehicleID = value; } }

        public string AccountID { get { return m_AccountID; } set { m_AccountID = value; } }

        public string RegNo { get { return m_RegNo; } set { m_RegNo = value; } }

        public string GroupID { get { return m_GroupID; } set { m_GroupID = value; } }

        public string SimNo { get { return m_SimNo; } set { m_SimNo = value; } }

        public bool AutoSMS { get { return m_AutoSMS; } set { m_AutoSMS = value; } }

        public string SMSAlerts { get { return m_SMSAlerts; } set { m_SMSAlerts = value; } }

        public long MaintenanceThreshold { get { return m_MaintenanceThreshold; } set { m_MaintenanceThreshold = value; } }

        public long NextMaintenanceAlert { get { return m_NextMaintenanceAlert; } set { m_NextMaintenanceAlert = value; } }

        public string EmailAddress { get { return m_EmailAddress; } set { m_EmailAddress = value; } }

        public string EmailAlerts { get { return m_EmailAlerts; } set { m_EmailAlerts = value; } }

        public bool AutoEmail { get { return m_AutoEmail; } set { m_AutoEmail = value; } }

        public int SpeedLimit { get { return m_SpeedLimit; } set { m_SpeedLimit = value; } }

        /// <summary>
        /// This is the only constructor, so every instance starts with all thirteen values
        /// supplied. The parameter order differs from the field order: smsalerts comes before
        /// autosms, and the maintenance values come after the email ones.
        /// </summary>
        public VehicleParsingID(long vehicleid, string accountid, string regno, string groupid, string simno, string smsalerts, bool autosms, string emailaddress, string emailalerts, bool autoemail, long maintenancethreshold, long nextmaintenancealert, int speedlimit)
        {
            m_VehicleID = vehicleid;
            m_AccountID = accountid;
            m_RegNo = regno;
            m_GroupID = groupid;
            m_SimNo = simno;
            m_SMSAlerts = smsalerts;
            m_AutoSMS = autosms;
            m_EmailAddress = emailaddress;
            m_EmailAlerts = emailalerts;
            m_AutoEmail = autoemail;
            // maintenancethreshold and nextmaintenancealert are both long, just as emailaddress
            // and emailalerts are both strings. A call that swaps either pair still compiles and
            // stores each value under the other field.
            m_MaintenanceThreshold = maintenancethreshold;
            m_NextMaintenanceAlert = nextmaintenancealert;
            m_SpeedLimit = speedlimit;
        }
    }
}
