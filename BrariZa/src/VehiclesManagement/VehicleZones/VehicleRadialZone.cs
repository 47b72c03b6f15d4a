/*
 * Holds one zone record as a plain mutable object: every field has a matching get/set property
 * that reads or writes it with no checks. The three parameterised constructors each fill a
 * different subset of fields and leave the rest at the defaults declared below. No method here
 * computes anything from the stored values. Breached, the alert flags and the coordinate pairs
 * change only when a caller sets them.
 */
namespace BrariZa.VehiclesManagement.VehicleZones
{
    /// <summary>
    /// There is no Equals or GetHashCode override, so two instances with identical field values
    /// still compare by reference. Keep this in mind before using instances as dictionary keys or
    /// in set lookups.
    /// </summary>
    public class VehicleRadialZone
    {
        /// <summary>
        /// The initialisers repeat the CLR defaults (0, null, false). An instance built by any
        /// constructor that skips a field still holds these values, so callers cannot tell "unset"
        /// from a genuine zero or false.
        /// </summary>
        private double m_X = 0;
        private double m_Y = 0;
        private long m_VehicleID = 0;
        private string m_RegNo = null;
        private string m_GroupID = null;
        private string m_ZoneID = null;
        private string m_ZoneName = null;
        private int m_ZoneNumber = 0;
        private double m_Cx = 0;
        private double m_Cy = 0;
        private double m_Radius = 0;
        /// <summary>
        /// This is only a stored flag. Nothing in this class compares X and Y with Cx, Cy and
        /// Radius to set or clear it.
        /// </summary>
        private bool m_Breached = false;
        private bool m_AutoKill = false;
        private bool m_AutoSMS = false;
        /// <summary>
        /// The string is stored exactly as given, with no splitting, trimming or validation, and it
        /// may be null. The same holds for EmailAlerts and Email.
        /// </summary>
        private string m_SMSAlerts = null;
        private bool m_AutoEmail = false;
        private string m_EmailAlerts = null;
        private string m_Email = null;
        public double X
        {
            get
            {
                return m_X;
            }
            set
            {
                m_X = value;
            }
        }
        public double Y
        {
            get
            {
                return m_Y;
            }
            set
            {
                m_Y = value;
            }
        }
        public long VehicleID
        {
            get
            {
                return m_VehicleID;
            }
            set
            {
                m_VehicleID = value;
            }
        }
        public string RegNo
        {
            get
            {
                return m_RegNo;
            }
            set
            {
                m_RegNo = value;
            }
        }
        public string GroupID
        {
            get
            {
                return m_GroupID;
            }
            set
            {
                m_GroupID = value;
            }
        }
        public string ZoneID
        {
            get
            {
                return m_ZoneID;
            }
            set
            {
                m_ZoneID = value;
            }
        }
        public string ZoneName
        {
            get
            {
                return m_ZoneName;
            }
            set
            {
                m_ZoneName = value;
            }
        }
        public int ZoneNumber
        {
            get
            {
                return m_ZoneNumber;
            }
            set
            {
                m_ZoneNumber = value;
            }
        }
        public double Cx
        {
            get
            {
                return m_Cx;
            }
            set
            {
                m_Cx = value;
            }
        }
        public double Cy
        {
            get
            {
                return m_Cy;
            }
            set
            {
                m_Cy = value;
            }
        }
        public double Radius
        {
            get
            {
                return m_Radius;
            }
            set
            {
                m_Radius = value;
            }
        }
        public bool Breached
        {
            get
            {
                return m_Breached;
            }
            set
            {
                m_Breached = value;
            }
        }
        public bool AutoKill
        {
            get
            {
                return m_AutoKill;
            }
            set
            {
                m_AutoKill = value;
            }
        }
        public bool AutoSMS
        {
            get
            {
                return m_AutoSMS;
            }
            set
            {
                m_AutoSMS = value;
            }
        }
        public string SMSAlerts
        {
            get
            {
                return m_SMSAlerts;
            }
            set
            {
                m_SMSAlerts = value;
            }
        }
        public bool AutoEmail
        {
            get
            {
                return m_AutoEmail;
            }
            set
            {
                m_AutoEmail = value;
            }
        }
        public string EmailAlerts
        {
            get
            {
                return m_EmailAlerts;
            }
            set
            {
                m_EmailAlerts = value;
            }
        }
        public string Email
        {
            get
            {
                return m_Email;
            }
            set
            {
                m_Email = value;
            }
        }

        /// <summary>
        /// Every field keeps its default, so callers are expected to fill the instance through the
        /// property setters afterwards.
        /// </summary>
        public VehicleRadialZone()
        {
        }

        /// <summary>
        /// Sets the zone shape values and the two flags only. VehicleID and ZoneNumber stay 0, X
        /// and Y stay 0, and RegNo, GroupID and all alert strings stay null.
        /// </summary>
        public VehicleRadialZone(string zoneID, string zoneName, double cx, double cy, double radius, bool breached, bool autoKillBreach)
        {
            m_ZoneID = zoneID;
            m_ZoneName = zoneName;
            m_Cx = cx;
            m_Cy = cy;
            m_Radius = radius;
            m_Breached = breached;
            // The parameter autoKillBreach is stored in AutoKill. The same mapping is used in the
            // other two constructors.
            m_AutoKill = autoKillBreach;
        }

        /// <summary>
        /// Sets the vehicle and zone identity but not Cx, Cy or Radius, which stay 0. For example,
        /// new VehicleRadialZone(5, "r", "z", "n", 2, false, true) has Radius 0 until a caller sets
        /// the Radius property.
        /// </summary>
        public VehicleRadialZone(long vid, string regno, string zoneID, string zoneName, int zoneNumber, bool breached, bool autoKillBreach)
        {
            m_VehicleID = vid;
            m_RegNo = regno;
            m_ZoneID = zoneID;
            m_ZoneName = zoneName;
            m_ZoneNumber = zoneNumber;
            m_Breached = breached;
            m_AutoKill = autoKillBreach;
        }

        /// <summary>
        /// This is the widest constructor, yet it still never assigns Cx, Cy or Radius. Those
        /// values remain 0 unless they are set through their properties afterwards. The two long
        /// runs of string and bool parameters can be swapped by mistake without any compile error,
        /// so check argument order at call sites.
        /// </summary>
        public VehicleRadialZone(double x, double y, long vid, string regno, string groupid, string zoneID, string zoneName, int zoneNumber, bool breached, bool autoKillBreach, bool autoSMS, string smsAlerts, bool autoEmail, string emailAlerts, string email)
        {
            m_X = x;
            m_Y = y;
            m_VehicleID = vid;
            m_RegNo = regno;
            m_GroupID = groupid;
            m_ZoneID = zoneID;
            m_ZoneName = zoneName;
            m_ZoneNumber = zoneNumber;
            m_Breached = breached;
            m_AutoKill = autoKillBreach;
            m_AutoSMS = autoSMS;
            m_SMSAlerts = smsAlerts;
            m_AutoEmail = autoEmail;
            m_EmailAlerts = emailAlerts;
            m_Email = email;
        }
    }
}
