/*
 * Holds one group's mileage and event totals as a serializable data contract, with distance and
 * expense as nullable doubles and the event counts and speeds as ints. The [DataMember] marks sit
 * on the private fields, so the serializer reads and writes those fields directly, and the public
 * properties simply store and return values with no checks. The only constructor fills every field
 * at once.
 */
using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    [DataContract]
    public class FleetMileageSummary
    {
        [DataMember]
        private string m_GroupID;

        /// <summary>
        /// Nullable so that a missing distance stays null instead of reading as 0; nothing in this
        /// class converts it or supplies a default.
        /// </summary>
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
        /// Arguments are positional, and avgspeed comes before maxspeed, unlike the field order, so
        /// a caller that swaps them stores each speed in the other's slot without any error. No
        /// value is checked or clamped, so negative counts or a null groupid are stored as given.
        /// </summary>
        public FleetMileageSummary(string groupid, double? distance, double? expense, int areaalarm, int idle, int overspeed, int avgspeed,
            int maxspeed, int powerreomved, int trips, int harshbraking)
        {
            GroupID = groupid;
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
