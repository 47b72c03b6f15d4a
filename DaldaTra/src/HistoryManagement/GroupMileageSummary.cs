/*
 * Holds one vehicle's mileage and event totals within a group as a serializable data contract,
 * keyed by VehicleID together with its registration number. As in the fleet-level summary,
 * [DataMember] sits on the private fields, so serialization bypasses the properties, which store
 * and return values unchanged. The constructor sets everything except GroupID, so a caller must
 * assign GroupID afterwards or it stays null.
 */
using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    [DataContract]
    public class GroupMileageSummary
    {
        [DataMember]
        private string m_GroupID;

        [DataMember]
        private long m_VehicleID;

        [DataMember]
        private string m_RegNo;

        [DataMember]
        private double? m_Distance;

        [DataMember]
        private double? m_Expense;

        [DataMember]
        private int m_AreaAlarms;

        [DataMember]
        private int m_Idle;

        [DataMember]
        private int m_Overspeed;

        [DataMember]
        private int m_MaxSpeed;

        [DataMember]
        private int m_AverageSpeed;

        [DataMember]
        private int m_PowerRemoved;

        [DataMember]
        private int m_Trips;

        [DataMember]
        private int m_Harshbraking;

        public string GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        public long VehicleID
        {
            get { return m_VehicleID; }
            set { m_VehicleID = value; }
        }

        /// <summary>
        /// The custom format pads the number to at least twelve digits with leading zeros and
        /// copies the colon literally before the last six digits. For example, 42 gives
        /// "000000:000042" and 123456789012 gives "123456:789012", while a thirteen-digit value
        /// keeps its extra digit on the left, as in "1234567:890123". The text is computed on each
        /// get.
        /// </summary>
        public string VehicleIDAsText
        {
            get { return VehicleID.ToString("000000:000000"); }
        }

        public string RegNo
        {
            get { return m_RegNo; }
            set { m_RegNo = value; }
        }

        public double? Distance
        {
            get { return m_Distance; }
            set { m_Distance = value; }
        }

        public double? Expense
        {
            get { return m_Expense; }
            set { m_Expense = value; }
        }

        public int AreaAlarms
        {
            get { return m_AreaAlarms; }
            set { m_AreaAlarms = value; }
        }

        public int Idle
        {
            get { return m_Idle; }
            set { m_Idle = value; }
        }

        public int Overspeed
        {
            get { return m_Overspeed; }
            set { m_Overspeed = value; }
        }

        public int MaxSpeed
        {
            get { return m_MaxSpeed; }
            set { m_MaxSpeed = value; }
        }

        public int AverageSpeed
        {
            get { return m_AverageSpeed; }
            set { m_AverageSpeed = value; }
        }

        public int PowerRemoved
        {
            get { return m_PowerRemoved; }
            set { m_PowerRemoved = value; }
        }

        public int Trips
        {
            get { return m_Trips; }
            set { m_Trips = value; }
        }

        public int Harshbraking
        {
            get { return m_Harshbraking; }
            set { m_Harshbraking = value; }
        }

        /// <summary>
        /// Distance and expense may be passed as null and stay null. avgspeed precedes maxspeed in
        /// the argument list, so positional callers must keep that order.
        /// </summary>
        public GroupMileageSummary(long vehicleid, string regno, double? distance, double? expense, int areaalarm, int idle, int overspeed, int avgspeed,
            int maxspeed, int powerreomved, int trips, int harshbraking)
        {
            VehicleID = vehicleid;
            RegNo = regno;
            Distance = distance;
            Expense = expense;
            AreaAlarms = areaalarm;
            Idle = idle;
            Overspeed = overspeed;
            AverageSpeed = avgspeed;
            MaxSpeed = maxspeed;
            PowerRemoved = powerreomved;
            Trips = trips;
            Harshbraking = harshbraking;
        }
    }
}
