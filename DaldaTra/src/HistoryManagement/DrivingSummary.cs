/*
 * Holds one vehicle's aggregated driving figures as a data contract: distance, top speed, counts
 * above three speed thresholds, and counts of several alarm kinds. The constructor fills every
 * field in a single call. The wrapping properties then read or overwrite the fields one at a time.
 */
using DaldaTra.LogsManagement;
using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// The contract is built from the private fields, not the properties, so each serialized name
    /// defaults to the field name (harshBraking, not Harshbraking), and renaming a field changes
    /// the data other parties see.
    /// </summary>
    [DataContract]
    public class DrivingSummary
    {
        [DataMember]
        private long vehicleID;

        [DataMember]
        private string regNo;

        [DataMember]
        private long distance;

        [DataMember]
        private int maxSpeed;

        [DataMember]
        private int speedOver120;

        [DataMember]
        private int speedOver100;

        [DataMember]
        private int speedOver80;
        
        [DataMember]
        private int areaAlarms;

        [DataMember]
        private int towing;

        [DataMember]
        private int overspeed;

        [DataMember]
        private int idle;

        [DataMember]
        private int harshBraking;

        [DataMember]
        private int sos;

        [DataMember]
        private int lowBattery;

        [DataMember]
        private int powerRemoved;

        public long VehicleID
        {
            get { return vehicleID; }
            set { vehicleID = value; }
        }

        /// <summary>
        /// Derived on each read and not a data member, so it is never serialized; with the default
        /// format a VehicleID of 1234 yields "1234".
        /// </summary>
        public string VehicleIDAsText => vehicleID.ToString();

        public string RegNo
        {
            get { return regNo; }
            set { regNo = value; }
        }

        public long Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public int MaxSpeed
        {
            get { return maxSpeed; }
            set { maxSpeed = value; }
        }

        public int SpeedOver120
        {
            get { return speedOver120; }
            set { speedOver120 = value; }
        }

        public int SpeedOver100
        {
            get { return speedOver100; }
            set { speedOver100 = value; }
        }

        public int SpeedOver80
        {
            get { return speedOver80; }
            set { speedOver80 = value; }
        }
            
        public int AreaAlarms
        {
            get { return areaAlarms; }
            set { areaAlarms = value; }
        }

        public int Towing
        {
            get { return towing; }
            set { towing = value; }
        }
            
        public int Overspeed
        {
            get { return overspeed; }
            set { overspeed = value; }
        }

        public int Idle
        {
            get { return idle; }
            set { idle = value; }
        }

        public int Harshbraking
        {
            get { return harshBraking; }
            set { harshBraking = value; }
        }

        public int SOS
        {
            get { return sos; }
            set { sos = value; }
        }

        public int LowBattery
        {
            get { return lowBattery; }
            set { lowBattery = value; }
        }

        public int PowerRemoved
        {
            get { return powerRemoved; }
            set { powerRemoved = value; }
        }

        /// <summary>
        /// Arguments are assigned strictly by position across fourteen numeric parameters, so two
        /// counts passed in swapped order still compile and land in the wrong fields. No argument
        /// is checked, so a null regno or a negative count is kept as given.
        /// </summary>
        public DrivingSummary(long vehicleid, string regno, long distance, int maxspeed, int speedover120, 
            int speedover100, int speedover80, int areaalarm, int towing,
            int overspeed, int idle, int harshbraking, int sos, int lowbattery, int powerremoved)
        {
            this.vehicleID = vehicleid;
            this.regNo = regno;
            // The this. prefix is required here and below wherever a parameter such as distance,
            // towing or idle shares its field's name; without it the parameter would be assigned
            // to itself and the field would keep its default.
            this.distance = distance;
            this.maxSpeed = maxspeed;
            this.speedOver120 = speedover120;
            this.speedOver100 = speedover100;
            this.speedOver80 = speedover80;
            // The singular parameter areaalarm feeds the plural field areaAlarms.
            this.areaAlarms = areaalarm;
            this.towing = towing;
            this.overspeed = overspeed;
            this.idle = idle;
            this.harshBraking = harshbraking;
            this.sos = sos;
            this.lowBattery = lowbattery;
            this.powerRemoved = powerremoved;
        }
    }
}
