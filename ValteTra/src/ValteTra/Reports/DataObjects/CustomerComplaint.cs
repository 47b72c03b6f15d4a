/*
 * Holds one customer complaint for reporting as a standalone data contract. Each complaint field
 * is marked DataMember and exposed through a read-only getter. Two getters derive values: a text
 * form of the vehicle ID and a local-time view of the complaint time. Like the other report
 * objects, both constructors finish by reading three optional logo PNGs from the working directory
 * into byte arrays. Those arrays are not DataMembers, so they are not serialized.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace ValteTra.Reports.DataObjects
{
    [DataContract]
    public class CustomerComplaint
    {
        /// <summary>
        /// These logo buffers have no DataMember attribute, so they are never part of the
        /// serialized complaint. They are null until LoadImages reads the matching file.
        /// </summary>
        private byte[] m_ReportHeaderLogo;
        private byte[] m_PageHeaderLogo;
        private byte[] m_PageFooterLogo;
        /// <summary>
        /// DataContractSerializer includes private fields marked DataMember, so these travel with
        /// the object even though no setter exists.
        /// </summary>
        [DataMember] private long m_TicketNo;
        [DataMember] private long m_CustomerID;
        [DataMember] private long m_VehicleID;
        [DataMember] private string m_CustomerName;
        [DataMember] private string m_Subject;
        [DataMember] private string m_Detail;
        [DataMember] private string m_ContactNo;
        [DataMember] private string m_Email;
        [DataMember] private string m_ComplaintTypeID;
        [DataMember] private string m_ComplaintTypeTitle;
        [DataMember] private DateTime m_ComplaintTime;
        [DataMember] private string m_WebID;
        [DataMember] private string m_FleetAccountID;
        [DataMember] private string m_MemberID;
        [DataMember] private string m_Status;
        [DataMember] private string m_StatusTitle;
        [DataMember] private bool m_Emailed;
        [DataMember] private string m_UID;
        [DataMember] private string m_TStamp;

        public byte[] ReportHeaderLogo { get { return m_ReportHeaderLogo; } }
        public byte[] PageHeaderLogo { get { return m_PageHeaderLogo; } }
        public byte[] PageFooterLogo { get { return m_PageFooterLogo; } }

        /// <summary>
        /// Reads the report header, page header and page footer PNGs in turn. Each has its own try
        /// block, so a missing or unreadable file leaves only its own array null. All exceptions
        /// are swallowed.
        /// </summary>
        private void LoadImages()
        {
            try
            {
                // The relative path depends on the process's current directory at construction
                // time.
                if (File.Exists("rpt_header.png"))
                {
                    FileStream fs = new FileStream("rpt_header.png", FileMode.Open, FileAccess.Read);
                    // The array length equals the file length, for example 5120 bytes gives
                    // byte[5120]. If the file is larger than Int32.MaxValue bytes, the exception
                    // is caught and the logo is skipped.
                    m_ReportHeaderLogo = new byte[fs.Length];
                    fs.Read(m_ReportHeaderLogo, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                }
            }
            catch
            {
            }

            // This block is independent of the first one, so a failed report header does not block
            // this logo.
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

            // This block is independent of the two above, so the footer still loads if either
            // header fails.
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
        
        public long TicketNo { get { return m_TicketNo; } }
        public long CustomerID { get { return m_CustomerID; } }
        public long VehicleID { get { return m_VehicleID; } }
        /// <summary>
        /// Gives report text fields a string form of the numeric ID, for example 1024 becomes
        /// "1024".
        /// </summary>
        public string VehicleIDAsText { get { return m_VehicleID.ToString(); } }
        public string CustomerName { get { return m_CustomerName; } }
        public string Subject { get { return m_Subject; } }
        public string Detail { get { return m_Detail; } }
        public string ContactNo { get { return m_ContactNo; } }
        public string Email { get { return m_Email; } }
        public string ComplaintTypeID { get { return m_ComplaintTypeID; } }
        public string ComplaintTypeTitle { get { return m_ComplaintTypeTitle; } }
        public DateTime ComplaintTime { get { return m_ComplaintTime; } }
        /// <summary>
        /// The result depends on the stored DateTime's Kind. Utc and Unspecified values are shifted
        /// to the machine's time zone, and a Local value is returned unchanged.
        /// </summary>
        public DateTime ComplaintLocalTime { get { return m_ComplaintTime.ToLocalTime(); } }
        public string WebID { get { return m_WebID; } }
        public string FleetAccountID { get { return m_FleetAccountID; } }
        public string MemberID { get { return m_MemberID; } }
        public string Status { get { return m_Status; } }
        public string StatusTitle { get { return m_StatusTitle; } }
        public bool Emailed { get { return m_Emailed; } }
        public string UID { get { return m_UID; } }
        public string TStamp { get { return m_TStamp; } }

        /// <summary>
        /// Complaint fields keep their type defaults: 0 for IDs, null for strings,
        /// DateTime.MinValue for the time, and false for Emailed.
        /// </summary>
        public CustomerComplaint() { LoadImages(); }
        /// <summary>
        /// The arguments complaintTypeName and statusName go into the fields read by
        /// ComplaintTypeTitle and StatusTitle. The parameters are positional and many of them are
        /// adjacent strings, so a swapped argument still compiles.
        /// </summary>
        public CustomerComplaint(
            long ticketNo,
            long customerID,
            long vehicleID,
            string customerName,
            string subject,
            string detail,
            string contactNo,
            string email,
            string complaintTypeID,
            string complaintTypeName,
            DateTime complaintTime,
            string webID,
            string fleetAccountID,
            string memberID,
            string status,
            string statusName,
            bool emailed,
            string uid,
            string tstamp)
            : base()
        {
            // The values are stored as given. No argument is checked for null or range.
            m_TicketNo = ticketNo;
            m_CustomerID = customerID;
            m_VehicleID = vehicleID;
            m_CustomerName = customerName;
            m_Subject = subject;
            m_Detail = detail;
            m_ContactNo = contactNo;
            m_Email = email;
            m_ComplaintTypeID = complaintTypeID;
            m_ComplaintTypeTitle = complaintTypeName;
            m_ComplaintTime = complaintTime;
            m_WebID = webID;
            m_FleetAccountID = fleetAccountID;
            m_MemberID = memberID;
            m_Status = status;
            m_StatusTitle = statusName;
            m_Emailed = emailed;
            m_UID = uid;
            m_TStamp = tstamp;

            // LoadImages writes only the logo fields, so running it after the assignments has no
            // effect on them.
            LoadImages();
        }
    }
}
