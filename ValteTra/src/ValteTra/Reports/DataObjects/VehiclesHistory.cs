/*
 * Extends the DaldaTra History record for reports. It adds three optional logo images read from
 * PNG files, a string form of the vehicle ID, and a LocationStatus alias for the inherited status.
 * The full constructor copies every argument into an inherited field and then loads the logos. The
 * parameterless constructor loads only the logos. The logo arrays carry no DataMember attribute,
 * so serialization leaves them out.
 */
using System;
using System.Runtime.Serialization;
using DaldaTra.HistoryManagement;
using System.IO;

namespace ValteTra.Reports.DataObjects
{
    [DataContract]
    public class VehiclesHistory : History
    {
        /// <summary>
        /// Holds the bytes of rpt_header.png, or null when LoadImages could not find or read it.
        /// </summary>
        private byte[] m_ReportHeaderLogo;
        private byte[] m_PageHeaderLogo;
        private byte[] m_PageFooterLogo;
        public byte[] ReportHeaderLogo { get { return m_ReportHeaderLogo; } }
        public byte[] PageHeaderLogo { get { return m_PageHeaderLogo; } }
        public byte[] PageFooterLogo { get { return m_PageFooterLogo; } }
        /// <summary>
        /// Overrides the inherited member and formats the vehicle ID in decimal, so 42 becomes
        /// "42".
        /// </summary>
        public override string VehicleIDAsText { get { return m_VehicleID.ToString(); } }
        /// <summary>
        /// Returns the same inherited status field that the constructor fills from its status
        /// argument, under a report-facing name.
        /// </summary>
        public string LocationStatus { get { return m_Status; } }

        /// <summary>
        /// Loads three logos from the current working directory, each in its own try block. A
        /// missing, locked or oversized file leaves that one array null without affecting the
        /// others, and every exception is swallowed.
        /// </summary>
        private void LoadImages()
        {
            try
            {
                // The relative path is resolved against the process's current directory at the
                // time of construction.
                if (File.Exists("rpt_header.png"))
                {
                    FileStream fs = new FileStream("rpt_header.png", FileMode.Open, FileAccess.Read);
                    // The buffer matches the file length, for example 4096 bytes gives byte[4096].
                    // A length that Convert.ToInt32 cannot hold throws and is caught below.
                    m_ReportHeaderLogo = new byte[fs.Length];
                    fs.Read(m_ReportHeaderLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }

            // Kept separate so that the report header's outcome does not affect this logo.
            try
            {
                if (File.Exists("rpt_pg_header.png"))
                {
                    FileStream fs = new FileStream("rpt_pg_header.png", FileMode.Open, FileAccess.Read);
                    m_PageHeaderLogo = new byte[fs.Length];
                    fs.Read(m_PageHeaderLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }

            // Kept separate so that the footer loads even if either header failed.
            try
            {
                if (File.Exists("rpt_pg_footer.png"))
                {
                    FileStream fs = new FileStream("rpt_pg_footer.png", FileMode.Open, FileAccess.Read);
                    m_PageFooterLogo = new byte[fs.Length];
                    fs.Read(m_PageFooterLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inherited fields take whatever the base constructor sets. Only the logos are filled
        /// here.
        /// </summary>
        public VehiclesHistory()
            : base() { LoadImages(); }
        /// <summary>
        /// The arguments are positional, with long runs of same-typed bool, string and float
        /// parameters, so a swapped pair still compiles. Note that src comes before refNMEA, and
        /// each analog input takes its tag, value and unit in that order.
        /// </summary>
        public VehiclesHistory(
            Guid uid,
            DateTime historyTimeInUTC,
            DateTime gpsTimeInUTC,
            string groupID,
            long vehicleID,
            string regNo,
            float latitude,
            string ns,
            float longitude,
            string ew,
            string location,
            string status,
            float speed,
            float direction,
            float odometer,
            float height,
            bool geofence,
            bool armDoorOpened,
            bool armIgnitioned,
            bool towing,
            bool lowBattery,
            bool powerRemoved,
            bool overSpeed,
            bool simChanged,
            bool unauthorizedSMS,
            bool dinp1,
            string dinp1Tag,
            bool dinp2,
            string dinp2Tag,
            bool dinp3,
            string dinp3Tag,
            bool dinp4,
            string dinp4Tag,
            bool dout1,
            string dout1Tag,
            bool dout2,
            string dout2Tag,
            bool dout3,
            string dout3Tag,
            bool dout4,
            string dout4Tag,
            string ainp1Tag,
            float ainp1VAL,
            string ainp1Unit,
            string ainp2Tag,
            float ainp2VAL,
            string ainp2Unit,
            string ainp3Tag,
            float ainp3VAL,
            string ainp3Unit,
            string ainp4Tag,
            float ainp4VAL,
            string ainp4Unit,
            string settingsTag,
            string src,
            string refNMEA)
        {
            m_UID = uid;
            // Both times are stored without conversion and keep whatever Kind the caller gave
            // them, even though the parameter names say UTC.
            m_HistoryTime = historyTimeInUTC;
            m_GPSTime = gpsTimeInUTC;
            m_GroupID = groupID;
            m_VehicleID = vehicleID;
            m_RegNo = regNo;
            // The coordinate and its hemisphere letter are stored separately. No sign is applied
            // from ns or ew here.
            m_Latitude = latitude;
            m_NS = ns;
            m_Longitude = longitude;
            m_EW = ew;
            m_Location = location;
            m_Status = status;
            m_Speed = speed;
            m_Direction = direction;
            m_Odometer = odometer;
            m_Height = height;
            // The alarm flags are copied as given. No flag is derived from speed or from any other
            // field.
            m_Geofence = geofence;
            m_ArmDoorOpened = armDoorOpened;
            m_ArmIgnitioned = armIgnitioned;
            m_Towing = towing;
            m_LowBattery = lowBattery;
            m_PowerRemoved = powerRemoved;
            m_OverSpeed = overSpeed;
            m_SimChanged = simChanged;
            m_UnauthorizedSMS = unauthorizedSMS;
            // Each digital input or output flag is stored next to its own tag string.
            m_DINP1 = dinp1;
            m_DINP1Tag = dinp1Tag;
            m_DINP2 = dinp2;
            m_DINP2Tag = dinp2Tag;
            m_DINP3 = dinp3;
            m_DINP3Tag = dinp3Tag;
            m_DINP4 = dinp4;
            m_DINP4Tag = dinp4Tag;
            m_DOUT1 = dout1;
            m_DOUT1Tag = dout1Tag;
            m_DOUT2 = dout2;
            m_DOUT2Tag = dout2Tag;
            m_DOUT3 = dout3;
            m_DOUT3Tag = dout3Tag;
            m_DOUT4 = dout4;
            m_DOUT4Tag = dout4Tag;
            // Each analog input keeps its tag, unit and value together, in slots 1 to 4.
            m_AINP1Tag = ainp1Tag;
            m_AINP1Unit = ainp1Unit;
            m_AINP1VAL = ainp1VAL;
            m_AINP2Tag = ainp2Tag;
            m_AINP2Unit = ainp2Unit;
            m_AINP2VAL = ainp2VAL;
            m_AINP3Tag = ainp3Tag;
            m_AINP3Unit = ainp3Unit;
            m_AINP3VAL = ainp3VAL;
            m_AINP4Tag = ainp4Tag;
            m_AINP4Unit = ainp4Unit;
            m_AINP4VAL = ainp4VAL;
            m_SettingsTag = settingsTag;
            m_RefNMEA = refNMEA;
            m_SRC = src;

            // Runs after the field assignments, which it does not read, so only the logo fields
            // change.
            LoadImages();
        }
    }
}
