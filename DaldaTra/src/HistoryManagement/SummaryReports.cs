/*
 * Defines serializable records that move data between a service and its callers: daily vehicle
 * mileage and alarm summaries, a small mobile summary, timestamped technical graph points, and
 * vehicle maintenance entries. Each type keeps its state in private fields marked [DataMember], so
 * the data contract serializer reads and writes those fields directly. The public properties serve
 * only code that handles the objects in memory. Objects are filled through their constructors,
 * which copy each argument into the matching field without any checks. Most properties can also be
 * changed later through setters, and no type shares any state with another.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DaldaTra.HistoryManagement
{
    /// <summary>
    /// Carries one summary row for a vehicle on a trip date, identified by group, vehicle id and
    /// registration number, with distance, expense and event counts. No Name is given on the
    /// DataMember attributes, so the wire names are the field names including the _field suffix.
    /// Renaming a field therefore breaks existing clients, even if the matching property keeps its
    /// name.
    /// </summary>
    [DataContract]
    public class MileageSummary
    {
        /// <summary>
        /// The data contract serializer does not run the constructor when it reads an object, so
        /// these fields are set straight from the message. A member missing from the message keeps
        /// its default value, for example DateTime.MinValue here or null for the string fields.
        /// </summary>
        [DataMember]
        private DateTime TripDate_field;
        [DataMember]
        private string GroupID_field;
        [DataMember]
        private long VehicleID_field;
        [DataMember]
        private string RegNo_field;
        [DataMember]
        private Nullable<double> Distance_field;
        [DataMember]
        private Nullable<double> Expense_field;
        [DataMember]
        private Int32 AreaAlarms_field;
        [DataMember]
        private Int32 Idle_field;
        [DataMember]
        private Int32 Overspeed_field;
        [DataMember]
        private Int32 MaxSpeed_field;
        [DataMember]
        private Int32 PowerRemoved_field;
        public DateTime TripDate 
        {
            get
            {
                return this.TripDate_field;
            }
            set
            {
                this.TripDate_field	= value;
            }
        }

        /// <summary>
        /// Returns the stored TripDate value unchanged, with no time zone conversion done here. The
        /// property has no [DataMember], so it is neither sent nor received.
        /// </summary>
        public DateTime TripDateLocal
        {
            get
            {
                return this.TripDate_field;
            }
        }
        public string GroupID 
        {
            get
            {
                return this.GroupID_field;
            }
            set
            {
                this.GroupID_field	= value;
            }
        }

        public long VehicleID 
        {
            get
            {
                return this.VehicleID_field;
            }
            set
            {
                this.VehicleID_field	= value;
            }
        }
        
        /// <summary>
        /// Uses long.ToString(), so a vehicle id of 1234 gives "1234" with no grouping separators.
        /// It has no setter and, lacking [DataMember], is not part of the contract.
        /// </summary>
        public string VehicleIDAsText
        {
            get
            {
                return this.VehicleID_field.ToString();
            }
        }

        public string RegNo 
        {
            get
            {
                return this.RegNo_field;
            }
            set
            {
                this.RegNo_field	= value;
            }
        }

        public Nullable<double> Distance 
        {
            get
            {
                return this.Distance_field;
            }
            set
            {
                this.Distance_field	= value;
            }
        }

        public Nullable<double> Expense 
        {
            get
            {
                return this.Expense_field;
            }
            set
            {
                this.Expense_field	= value;
            }
        }
        
        public Int32 AreaAlarms 
        {
            get
            {
                return this.AreaAlarms_field;
            }
            set
            {
                this.AreaAlarms_field	= value;
            }
        }
        
        public Int32 Idle 
        {
            get
            {
                return this.Idle_field;
            }
            set
            {
                this.Idle_field	= value;
            }
        }

        public Int32 Overspeed 
        {
            get
            {
                return this.Overspeed_field;
            }
            set
            {
                this.Overspeed_field	= value;
            }
        }

        public Int32 MaxSpeed 
        {
            get
            {
                return this.MaxSpeed_field;
            }
            set
            {
                this.MaxSpeed_field	= value;
            }
        }

        public Int32 PowerRemoved 
        {
            get
            {
                return this.PowerRemoved_field;
            }
            set
            {
                this.PowerRemoved_field	= value;
            }
        }

        /// <summary>
        /// The arguments map one to one onto the fields in the order written. Nothing is validated,
        /// so a null groupid or regno and negative counts are stored exactly as passed.
        /// </summary>
        public MileageSummary(DateTime tripdate, string groupid, long vehicleid, string regno, Nullable<double> distance, Nullable<double> expense, int areaalarm, int idle, int overspeed, int maxspeed, int powerremoved)
        {
            TripDate_field = tripdate;
            GroupID_field = groupid;
            VehicleID_field = vehicleid;
            RegNo_field = regno;
            Distance_field = distance;
            Expense_field = expense;
            AreaAlarms_field = areaalarm;
            Idle_field = idle;
            Overspeed_field = overspeed;
            MaxSpeed_field = maxspeed;
            PowerRemoved_field = powerremoved;
        }
    }
    /// <summary>
    /// Holds three totals: distance, top speed and trip count. All three are nullable, so each can
    /// be left empty on its own, for example a distance with no trip count.
    /// </summary>
    [DataContract]
    public class MobileSummary
    {
        [DataMember]
        private Nullable<double> Distance_field;
        [DataMember]
        private Nullable<int> MaxSpeed_field;
        [DataMember]
        private Nullable<int> Trips_field;
        public Nullable<double> Distance 
        {
            get
            {
                return this.Distance_field;
            }
            set
            {
                this.Distance_field	= value;
            }
        }

        public Nullable<int> MaxSpeed 
        {
            get
            {
                return this.MaxSpeed_field;
            }
            set
            {
                this.MaxSpeed_field	= value;
            }
        }

        public Nullable<int> Trips 
        {
            get
            {
                return this.Trips_field;
            }
            set
            {
                this.Trips_field	= value;
            }
        }
        /// <summary>
        /// Copies the three values as given. Passing null for any of them leaves that member null
        /// in the serialized message rather than turning it into zero.
        /// </summary>
        public MobileSummary(Nullable<double> distance, Nullable<int> maxspeed, Nullable<int> trips)
        {
            Distance_field = distance;
            MaxSpeed_field = maxspeed;
            Trips_field = trips;
        }
        
    }
    /// <summary>
    /// One point of a time series, made of a GPS timestamp and a long value. Only the two private
    /// fields cross the wire.
    /// </summary>
    [DataContract]
    public class TechGraphReport
    {
        [DataMember]
        private DateTime GpsTime_field;
        [DataMember]
        private long ReportValue_field;
        public DateTime GpsTime 
        {
            get
            {
                return this.GpsTime_field;
            }
            set
            {
                this.GpsTime_field	= value;
            }
        }

        /// <summary>
        /// Returns the same stored GpsTime value with no conversion. It is read-only and not
        /// serialized.
        /// </summary>
        public DateTime LocalTime
        {
            get
            {
                return this.GpsTime_field;
            }
        }

        /// <summary>
        /// There is no setter, so after construction the value can only be set by the constructor
        /// or by the serializer, which writes the field directly.
        /// </summary>
        public long ReportValue 
        {
            get
            {
                return this.ReportValue_field;
            }
        }
        public TechGraphReport(DateTime gpstime, long rptvalue)
        {
            GpsTime_field = gpstime;
            ReportValue_field = rptvalue;
        }
    }
    /// <summary>
    /// Records one maintenance visit for a vehicle. It holds when and where the visit took place,
    /// the SIM numbers before and after, who did and who coordinated the work, the odometer
    /// reading, the work done and its cost, plus UID and TStamp strings stored as given.
    /// </summary>
    [DataContract]
    public class MaintenanceHistory
    {
        [DataMember]
        private DateTime MaintenanceTime_field;
        [DataMember]
        private string BranchID_field;
        [DataMember]
        private long VehicleID_field;
        [DataMember]
        private string RegNo_field;
        [DataMember]
        private string OldSimNo_field;
        [DataMember]
        private string NewSimNo_field;
        [DataMember]
        private string Mechanic_field;
        [DataMember]
        private string CoordinatedBy_field;
        [DataMember]
        private Boolean Indoor_field;
        [DataMember]
        private string Note_field;
        [DataMember]
        private string Location_field;
        [DataMember]
        private long Odometer_field;
        [DataMember]
        private string WorkPerformed_field;
        /// <summary>
        /// decimal keeps the cost exact in base ten, so 0.1 plus 0.2 stays 0.3, unlike the double
        /// used for Expense in the mileage types.
        /// </summary>
        [DataMember]
        private decimal WorkCost_field;
        /// <summary>
        /// UID and TStamp are plain strings; this class does not parse or check their format.
        /// </summary>
        [DataMember]
        private string UID_field;
        [DataMember]
        private string TStamp_field;
        public DateTime MaintenanceTime 
        {
            get
            {
                return this.MaintenanceTime_field;
            }
            set
            {
                this.MaintenanceTime_field	= value;
            }
        }

        /// <summary>
        /// Returns the same value as MaintenanceTime with no conversion. It is read-only and
        /// outside the contract.
        /// </summary>
        public DateTime MaintenanceTimeLocal
        {
            get
            {
                return this.MaintenanceTime_field;
            }
        }

        public string BranchID 
        {
            get
            {
                return this.BranchID_field;
            }
            set
            {
                this.BranchID_field	= value;
            }
        }

        public long VehicleID 
        {
            get
            {
                return this.VehicleID_field;
            }
            set
            {
                this.VehicleID_field	= value;
            }
        }

        public string RegNo 
        {
            get
            {
                return this.RegNo_field;
            }
            set
            {
                this.RegNo_field	= value;
            }
        }
        
        public string OldSimNo 
        {
            get
            {
                return this.OldSimNo_field;
            }
            set
            {
                this.OldSimNo_field	= value;
            }
        }

        public string NewSimNo 
        {
            get
            {
                return this.NewSimNo_field;
            }
            set
            {
                this.NewSimNo_field	= value;
            }
        }

        public string Mechanic 
        {
            get
            {
                return this.Mechanic_field;
            }
            set
            {
                this.Mechanic_field	= value;
            }
        }

        public string CoordinatedBy 
        {
            get
            {
                return this.CoordinatedBy_field;
            }
            set
            {
                this.CoordinatedBy_field	= value;
            }
        }

        public Boolean Indoor 
        {
            get
            {
                return this.Indoor_field;
            }
            set
            {
                this.Indoor_field	= value;
            }
        }

        public string Note 
        {
            get
            {
                return this.Note_field;
            }
            set
            {
                this.Note_field	= value;
            }
        }

        public string Location 
        {
            get
            {
                return this.Location_field;
            }
            set
            {
                this.Location_field	= value;
            }
        }

        /// <summary>
        /// The odometer is a whole number in a long, so any fractional reading must be rounded or
        /// truncated before it reaches the constructor.
        /// </summary>
        public long Odometer 
        {
            get
            {
                return this.Odometer_field;
            }
            set
            {
                this.Odometer_field	= value;
            }
        }

        public string WorkPerformed 
        {
            get
            {
                return this.WorkPerformed_field;
            }
            set
            {
                this.WorkPerformed_field	= value;
            }
        }

        public decimal WorkCost 
        {
            get
            {
                return this.WorkCost_field;
            }
            set
            {
                this.WorkCost_field	= value;
            }
        }

        public string UID 
        {
            get
            {
                return this.UID_field;
            }
            set
            {
                this.UID_field	= value;
            }
        }

        public string TStamp 
        {
            get
            {
                return this.TStamp_field;
            }
            set
            {
                this.TStamp_field	= value;
            }
        }
        /// <summary>
        /// The parameter order differs from the field order. Location and odometer come before
        /// workperformed and workcost, and note is the fourteenth argument, after workcost.
        /// Positional callers must follow this order, because swapping two string arguments such as
        /// note and location still compiles and silently stores them in the wrong fields.
        /// </summary>
        public MaintenanceHistory(DateTime maintenanceTime, string branchID, long vehicleID, string regno, string oldSimNo, string newSimNo, string mechanic, string coordinatedBy, Boolean indoor, string location, long odometer, string workperformed, decimal workcost, string note, string uID, string tStamp)
        {
            MaintenanceTime_field = maintenanceTime;
            BranchID_field = branchID;
            VehicleID_field = vehicleID;
            RegNo_field = regno;
            OldSimNo_field = oldSimNo;
            NewSimNo_field = newSimNo;
            Mechanic_field = mechanic;
            CoordinatedBy_field = coordinatedBy;
            Indoor_field = indoor;
            Note_field = note;
            Location_field = location;
            Odometer_field = odometer;
            WorkPerformed_field = workperformed;
            WorkCost_field = workcost;
            UID_field = uID;
            TStamp_field = tStamp;
        }
    }
    /// <summary>
    /// A per-day summary for a single vehicle. Compared with MileageSummary it drops the group,
    /// vehicle id and registration and adds an average speed. With no Order set on the members, the
    /// serializer writes them alphabetically rather than in declaration order, so moving fields
    /// around does not change the message but renaming them does.
    /// </summary>
    [DataContract]
    public class VehicleMileageSummary
    {
        [DataMember]
        private DateTime TripDate_field;
        [DataMember]
        private Nullable<double> Distance_field;
        [DataMember]
        private Nullable<double> Expense_field;
        [DataMember]
        private Int32 AreaAlarms_field;
        [DataMember]
        private Int32 Idle_field;
        [DataMember]
        private Int32 Overspeed_field;
        /// <summary>
        /// AverageSpeed is an Int32, so whatever computes it must round or truncate before calling
        /// the constructor; an average of 47.6 cannot be kept as is.
        /// </summary>
        [DataMember]
        private Int32 AverageSpeed_field;
        [DataMember]
        private Int32 MaxSpeed_field;
        [DataMember]
        private Int32 PowerRemoved_field;
        public DateTime TripDate 
        {
            get
            {
                return this.TripDate_field;
            }
            set
            {
                this.TripDate_field	= value;
            }
        }

        /// <summary>
        /// Returns the stored TripDate value unchanged, with no conversion. It is not a data
        /// member.
        /// </summary>
        public DateTime TripDateLocal
        {
            get
            {
                return this.TripDate_field;
            }
        }
        public Nullable<double> Distance 
        {
            get
            {
                return this.Distance_field;
            }
            set
            {
                this.Distance_field	= value;
            }
        }

        public Nullable<double> Expense 
        {
            get
            {
                return this.Expense_field;
            }
            set
            {
                this.Expense_field	= value;
            }
        }

        public Int32 AreaAlarms 
        {
            get
            {
                return this.AreaAlarms_field;
            }
            set
            {
                this.AreaAlarms_field	= value;
            }
        }

        public Int32 Idle 
        {
            get
            {
                return this.Idle_field;
            }
            set
            {
                this.Idle_field	= value;
            }
        }

        public Int32 Overspeed 
        {
            get
            {
                return this.Overspeed_field;
            }
            set
            {
                this.Overspeed_field	= value;
            }
        }

        public Int32 MaxSpeed 
        {
            get
            {
                return this.MaxSpeed_field;
            }
            set
            {
                this.MaxSpeed_field	= value;
            }
        }

        public Int32 AverageSpeed 
        {
            get
            {
                return this.AverageSpeed_field;
            }
            set
            {
                this.AverageSpeed_field	= value;
            }
        }

        public Int32 PowerRemoved 
        {
            get
            {
                return this.PowerRemoved_field;
            }
            set
            {
                this.PowerRemoved_field	= value;
            }
        }

        /// <summary>
        /// avgspeed comes before maxspeed here. Both are int, so passing them the wrong way round
        /// compiles and is not caught at run time; a call with 40 then 90 stores AverageSpeed 40
        /// and MaxSpeed 90.
        /// </summary>
        public VehicleMileageSummary(DateTime tripdate, Nullable<double> distance, Nullable<double> expense, int areaalarm, int idle, int overspeed, int avgspeed, int maxspeed, int powerreomved)
        {
            TripDate_field = tripdate;
            Distance_field = distance;
            Expense_field = expense;
            AreaAlarms_field = areaalarm;
            Idle_field = idle;
            Overspeed_field = overspeed;
            AverageSpeed_field = avgspeed;
            MaxSpeed_field = maxspeed;
            PowerRemoved_field = powerreomved;
        }
    }
}
