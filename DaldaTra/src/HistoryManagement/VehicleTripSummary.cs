/*
 * Holds one vehicle trip's figures as a data contract. The constructor fills every private field,
 * and the serializer moves only the fields marked DataMember. The read-only properties work out
 * running time, mileage and "hh:mm" strings from those fields each time they are read, with
 * nothing cached, so they follow any later setter call.
 */
using System;
using System.Runtime.Serialization;

namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// DataMember sits on the private fields, so DataContractSerializer transfers fields rather
    /// than properties; the computed properties are not serialized and are rebuilt on the receiving
    /// side from the transferred fields.
    /// </summary>
    [DataContract]
    public class VehicleTripSummary
    {
        [DataMember]
        private long vehicleID;
        public long VehicleID
        {
            get
            {
                return vehicleID;
            }
            set
            {
                vehicleID = value;
            }
        }
        [DataMember]
        private string regNo;
        public string RegNo
        {
            get { return regNo; }
            set { regNo = value; }
        }
        [DataMember]
        private string groupID;
        public string GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }
        [DataMember]
        private DateTime startTime;
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        [DataMember]
        private DateTime endTime;
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
        [DataMember]
        private int stayInMinutes;
        public int StayInMinutes
        {
            get { return stayInMinutes; }
            set { stayInMinutes = value; }
        }
        public string FormattedStayInMinutes
        {
            // Turns the stored minute count into a TimeSpan so it shares Format with RunningTime;
            // for example 125 minutes becomes "02:05".
            get { return Format(TimeSpan.FromMinutes(stayInMinutes)); }
        }
        public TimeSpan RunningTime
        {
            // DateTime subtraction ignores Kind, so both times must be in the same zone for a
            // meaningful span; an end before the start gives a negative span.
            get { return endTime - startTime; }
        }
        public string FormattedRunningTime
        {
            get { return Format(RunningTime); }
        }
        [DataMember]
        private long startOdometer;
        public long StartOdometer
        {
            get
            {
                return startOdometer;
            }
            set
            {
                startOdometer = value;
            }
        }
        [DataMember]
        private long endOdometer;
        public long EndOdometer
        {
            get
            {
                return endOdometer;
            }
            set
            {
                endOdometer = value;
            }
        }
        public double TripMileage
        {
            // The long odometer difference is widened to double without scaling, so the result
            // carries whatever unit the readings use; for example 10250 - 10100 gives 150.
            get { return endOdometer - startOdometer; }
        }
        [DataMember]
        private int idle;
        public int Idle
        {
            get { return idle; }
            set { idle = value; }
        }
        [DataMember]
        private int overspeed;
        public int Overspeed
        {
            get { return overspeed; }
            set { overspeed = value; }
        }
        [DataMember]
        private int maxSpeed;
        public int MaxSpeed
        {
            get { return maxSpeed; }
            set { maxSpeed = value; }
        }
        [DataMember]
        private int averageSpeed;
        public int AverageSpeed
        {
            get { return averageSpeed; }
            set { averageSpeed = value; }
        }
        [DataMember]
        private int harshbraking;
        public int Harshbraking
        {
            get { return harshbraking; }
            set { harshbraking = value; }
        }
        [DataMember]
        private string location;
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        /// <summary>
        /// The argument order puts avgspeed before maxspeed, the reverse of the field order, so
        /// callers passing by position must follow this parameter list. DataContractSerializer does
        /// not call this constructor when deserializing, so logic added here will not run for
        /// received objects.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VehicleTripSummary(long vehicleid, string regno, string groupid, DateTime starttime, DateTime endtime, int stayInMinutes, long startodometer, long endodometer, int idle, int overspeed, int avgspeed, int maxspeed, int harshbraking, string location)
        {
            this.vehicleID = vehicleid;
            this.regNo = regno;
            this.groupID = groupid;
            this.startTime = starttime;
            this.endTime = endtime;
            this.stayInMinutes = stayInMinutes;
            this.startOdometer = startodometer;
            this.endOdometer = endodometer;
            this.idle = idle;
            this.overspeed = overspeed;
            this.averageSpeed = avgspeed;
            this.maxSpeed = maxspeed;
            this.harshbraking = harshbraking;
            this.location = location;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string Format(TimeSpan t)
        {
            // Hours come from TotalHours truncated toward zero, so they do not wrap at 24 (1500
            // minutes gives "25:00"). Minutes are made positive so a negative span shows its sign
            // only once: -90 minutes gives "-01:30", while -30 minutes gives "00:30".
            return string.Format("{0:00}:{1:00}", (int)t.TotalHours, Math.Abs(t.Minutes));
        }
    }
}
