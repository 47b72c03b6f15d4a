/*
 * Holds one vehicle's link to a route as a mutable record: identifiers, name, number and path of
 * the route, a breached flag, and the settings for automatic kill, SMS and email alerts. No logic
 * runs here; each property reads and writes its backing field directly. Three constructors fill
 * different subsets of fields, and any field a constructor skips keeps its default of 0, null or
 * false until a setter assigns it.
 */
namespace BrariZa.VehiclesManagement.VehicleRoutes
{
    public class VehicleLineRoute
    {
        /// <summary>
        /// X and Y are set only by the widest constructor or through their setters; the other
        /// constructors leave both at 0.
        /// </summary>
        private double m_X = 0;
        public double X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        private double m_Y = 0;
        public double Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        private long m_VehicleID = 0;
        public long VehicleID
        {
            get { return m_VehicleID; }
            set { m_VehicleID = value; }
        }

        private string m_RegNo = null;
        public string RegNo
        {
            get { return m_RegNo; }
            set { m_RegNo = value; }
        }

        private string m_GroupID = null;
        public string GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        private string m_RouteID = null;
        public string RouteID
        {
            get { return m_RouteID; }
            set { m_RouteID = value; }
        }

        private string m_RouteName = null;
        public string RouteName
        {
            get { return m_RouteName; }
            set { m_RouteName = value; }
        }

        private int m_RouteNumber = 0;
        public int RouteNumber
        {
            get { return m_RouteNumber; }
            set { m_RouteNumber = value; }
        }

        private string m_RoutePath = null;
        public string RoutePath
        {
            get { return m_RoutePath; }
            set { m_RoutePath = value; }
        }

        /// <summary>
        /// Breached is stored exactly as passed in; nothing in this class computes or updates it.
        /// </summary>
        private bool m_Breached = false;
        public bool Breached
        {
            get { return m_Breached; }
            set { m_Breached = value; }
        }

        /// <summary>
        /// Every constructor fills this from its autoKillBreach argument.
        /// </summary>
        private bool m_AutoKill = false;
        public bool AutoKill
        {
            get { return m_AutoKill; }
            set { m_AutoKill = value; }
        }

        private bool m_AutoSMS = false;

        public bool AutoSMS
        {
            get { return m_AutoSMS; }
            set { m_AutoSMS = value; }
        }

        /// <summary>
        /// SMSAlerts, EmailAlerts and Email are plain strings with no format checked here, and they
        /// stay null unless the widest constructor or a setter supplies them.
        /// </summary>
        private string m_SMSAlerts = null;

        public string SMSAlerts
        {
            get { return m_SMSAlerts; }
            set { m_SMSAlerts = value; }
        }

        private bool m_AutoEmail = false;

        public bool AutoEmail
        {
            get { return m_AutoEmail; }
            set { m_AutoEmail = value; }
        }

        private string m_EmailAlerts = null;

        public string EmailAlerts
        {
            get { return m_EmailAlerts; }
            set { m_EmailAlerts = value; }
        }

        private string m_Email = null;

        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }

        /// <summary>
        /// Leaves every field at its default, so callers populate the object through the property
        /// setters.
        /// </summary>
        public VehicleLineRoute() { }

        /// <summary>
        /// Sets only the route fields, the breached flag and AutoKill; the vehicle ID,
        /// registration, RouteNumber, position and alert settings keep their defaults.
        /// </summary>
        public VehicleLineRoute(string routeID, string routeName, string routePath, bool breached, bool autoKillBreach)
        {
            m_RouteID = routeID;
            m_RouteName = routeName;
            m_RoutePath = routePath;
            m_Breached = breached;
            m_AutoKill = autoKillBreach;
        }

        /// <summary>
        /// Sets the vehicle and route fields, but RoutePath stays null and the position and alert
        /// settings stay at their defaults.
        /// </summary>
        public VehicleLineRoute(long vid, string regno, string routeID, string routeName, int routeNumber, bool breached, bool autoKillBreach)
        {
            m_VehicleID = vid;
            m_RegNo = regno;
            m_RouteID = routeID;
            m_RouteName = routeName;
            m_RouteNumber = routeNumber;
            m_Breached = breached;
            m_AutoKill = autoKillBreach;
        }

        /// <summary>
        /// Fills every field except RoutePath, which stays null. groupid comes before routeID in
        /// the parameter list, and both are strings, so passing them in swapped order still
        /// compiles.
        /// </summary>
        public VehicleLineRoute(double x, double y, long vid, string regno, string groupid, string routeID, string routeName, int routeNumber, bool breached, bool autoKillBreach, bool autoSMS, string smsAlerts, bool autoEmail, string emailAlerts, string email)
        {
            m_X = x;
            m_Y = y;
            m_VehicleID = vid;
            m_RegNo = regno;
            m_RouteID = routeID;
            m_GroupID = groupid;
            m_RouteName = routeName;
            m_RouteNumber = routeNumber;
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
