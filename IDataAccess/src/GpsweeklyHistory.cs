/*
 * Maps one row of the GPSWeeklyHistory table, holding position, speed, nullable flag columns and
 * four numbered sets of input and output columns, and derives display values from it.
 * RunningStatus and StatusImage walk the same flags in a fixed priority and treat a null flag as
 * false. The order is an "invalid" Status first, then the alarm flags, then the idle, running or
 * moving states. GetIcon groups RunningStatus names into a few icon keys, and FormattedSpeed and
 * FormattedDate turn stored values into labels. None of the derived properties store anything;
 * each read recomputes from the current field values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    /// <summary>
    /// Maps the class to the GPSWeeklyHistory table instead of a name taken from the class.
    /// </summary>
    [Table("GPSWeeklyHistory")]
    public class GpsweeklyHistory
    {
        /// <summary>
        /// Status must be non-null here, as its [Required] attribute declares. The checks run in
        /// order: an "invalid" Status, then any true alarm flag, then Dinp1 true with Speed above 0
        /// (running.png), then any other positive Speed (alert.png), then Idle, or Dinp1 with Speed
        /// exactly 0 (idle.png), and otherwise off.png.
        /// </summary>
        public string StatusImage
        {
            get
            {
                if (Status.Equals("invalid", StringComparison.OrdinalIgnoreCase)) return "undershed.png";
                // Each flag is bool?, so null counts the same as false, and any one true flag
                // among these seven is enough.
                if ((Geofence != null && Geofence.Value)
                    || (OverSpeed != null && OverSpeed.Value)
                    || (Sos != null && Sos.Value)
                    || (LowBattery != null && LowBattery.Value)
                    || (PowerRemoved != null && PowerRemoved.Value)
                    || (ArmIgnitioned != null && ArmIgnitioned.Value)
                    || (ArmDoorOpened != null && ArmDoorOpened.Value))
                {
                    return "alert.png";
                }
                // Because this check comes before the Idle test, a row with Idle and Dinp1 both
                // true and Speed 5 gets running.png here, while RunningStatus returns idle.
                if (Dinp1 != null && Dinp1.Value && Speed > 0)
                {
                    return "running.png";
                }
                // Movement with Dinp1 false or null shows the alert image, matching the towing
                // name RunningStatus gives the same row.
                if (Speed > 0) return "alert.png";
                // A negative Speed passes neither this test nor the positive ones, so such a row
                // ends at off.png unless Idle is true.
                if ((Idle != null && Idle.Value)
                    || (Dinp1 != null && Dinp1.Value && Speed == 0))
                {
                    return "idle.png";
                }
                return "off.png";
            }
        }

        /// <summary>
        /// Gives each alarm flag its own name: Geofence gives geofence, LowBattery gives battery,
        /// PowerRemoved gives power, ArmIgnitioned gives wiring and ArmDoorOpened gives stolen. The
        /// first true flag wins, so a row with both OverSpeed and Sos set reports overspeed.
        /// </summary>
        public string RunningStatus
        {
            get
            {
                if (Status.Equals("invalid", StringComparison.OrdinalIgnoreCase)) return "undershed";
                if (Geofence != null && Geofence.Value) return "geofence";
                if (OverSpeed != null && OverSpeed.Value) return "overspeed";
                if (Sos != null && Sos.Value) return "sos";
                if (LowBattery != null && LowBattery.Value) return "battery";
                if (PowerRemoved != null && PowerRemoved.Value) return "power";
                if (ArmIgnitioned != null && ArmIgnitioned.Value) return "wiring";
                if (ArmDoorOpened != null && ArmDoorOpened.Value) return "stolen";
                // Idle is tested before running here, the reverse of the order in StatusImage.
                if ((Idle != null && Idle.Value)
                    || (Dinp1 != null && Dinp1.Value && Speed == 0))
                {
                    return "idle";
                }
                if (Dinp1 != null && Dinp1.Value && Speed > 0) return "running";
                // Speed above 0 with Dinp1 false or null reports towing.
                if (Speed > 0) return "towing";
                return "off";
            }
        }

        /// <summary>
        /// Covers every name RunningStatus can return. The seven alarm names and towing give alert;
        /// idle, running and undershed map to themselves; off and anything else give off.
        /// RunningStatus is recomputed for each comparison.
        /// </summary>
        public string GetIcon
        {
            get
            {
                if (RunningStatus.Equals("geofence", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("overspeed", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("sos", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("battery", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("power", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("wiring", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("stolen", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("towing", StringComparison.OrdinalIgnoreCase))
                {
                    return "alert";
                }
                if (RunningStatus.Equals("idle", StringComparison.OrdinalIgnoreCase)) return "idle";
                if (RunningStatus.Equals("running", StringComparison.OrdinalIgnoreCase)) return "running";
                if (RunningStatus.Equals("undershed", StringComparison.OrdinalIgnoreCase)) return "undershed";
                return "off";
            }
        }

        /// <summary>
        /// Formats the float with the current culture, so Speed 42.5 prints as "42.5 kmh" or "42,5
        /// kmh" depending on the decimal separator.
        /// </summary>
        public string FormattedSpeed => $"{Speed} kmh";

        /// <summary>
        /// Both values go through ToLocalTime, which assumes UTC when Kind is Unspecified, and are
        /// printed as yyyy-MM-dd HH:mm:ss, with HistoryTime after "REPORT:".
        /// </summary>
        public string FormattedDate => $"GPS: {Gpstime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")}, REPORT: {HistoryTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")}";

        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime HistoryTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime Gpstime { get; set; }
        [Required]
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Required]
        [StringLength(20)]
        public string RegNo { get; set; }
        /// <summary>
        /// Latitude and Longitude are non-null floats, each with a required one-character column
        /// beside it (Ns, Ew).
        /// </summary>
        public float Latitude { get; set; }
        [Required]
        [Column("NS")]
        [StringLength(1)]
        public string Ns { get; set; }
        public float Longitude { get; set; }
        [Required]
        [Column("EW")]
        [StringLength(1)]
        public string Ew { get; set; }
        [StringLength(255)]
        public string Location { get; set; }
        /// <summary>
        /// Required one-character Status, which the derived properties compare ignoring case.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string Status { get; set; }
        /// <summary>
        /// The derived properties use only whether Speed is above, equal to or below zero.
        /// </summary>
        public float Speed { get; set; }
        public float? Direction { get; set; }
        public float? Odometer { get; set; }
        public float? Height { get; set; }
        /// <summary>
        /// The derived properties read Geofence, OverSpeed, Sos, LowBattery, PowerRemoved,
        /// ArmIgnitioned, ArmDoorOpened and Idle from these nullable flags, treating null as false.
        /// </summary>
        public bool? Geofence { get; set; }
        public bool? ArmDoorOpened { get; set; }
        public bool? ArmIgnitioned { get; set; }
        public bool? Towing { get; set; }
        public bool? OverSpeed { get; set; }
        public bool? Idle { get; set; }
        [Column("SOS")]
        public bool? Sos { get; set; }
        public bool? Jammer { get; set; }
        public bool? LowBattery { get; set; }
        public bool? PowerRemoved { get; set; }
        public bool? SimChanged { get; set; }
        [Column("UnauthorizedSMS")]
        public bool? UnauthorizedSms { get; set; }
        /// <summary>
        /// Dinp1 takes part in the running and idle decisions; each numbered DINP and DOUT column
        /// has a matching Tag column of up to 20 characters.
        /// </summary>
        [Column("DINP1")]
        public bool? Dinp1 { get; set; }
        [Column("DINP1Tag")]
        [StringLength(20)]
        public string Dinp1tag { get; set; }
        [Column("DINP2")]
        public bool? Dinp2 { get; set; }
        [Column("DINP2Tag")]
        [StringLength(20)]
        public string Dinp2tag { get; set; }
        [Column("DINP3")]
        public bool? Dinp3 { get; set; }
        [Column("DINP3Tag")]
        [StringLength(20)]
        public string Dinp3tag { get; set; }
        [Column("DINP4")]
        public bool? Dinp4 { get; set; }
        [Column("DINP4Tag")]
        [StringLength(20)]
        public string Dinp4tag { get; set; }
        [Column("DOUT1")]
        public bool? Dout1 { get; set; }
        [Column("DOUT1Tag")]
        [StringLength(20)]
        public string Dout1tag { get; set; }
        [Column("DOUT2")]
        public bool? Dout2 { get; set; }
        [Column("DOUT2Tag")]
        [StringLength(20)]
        public string Dout2tag { get; set; }
        [Column("DOUT3")]
        public bool? Dout3 { get; set; }
        [Column("DOUT3Tag")]
        [StringLength(20)]
        public string Dout3tag { get; set; }
        [Column("DOUT4")]
        public bool? Dout4 { get; set; }
        [Column("DOUT4Tag")]
        [StringLength(20)]
        public string Dout4tag { get; set; }
        /// <summary>
        /// Each of the four AINP sets has a tag, an optional float value and a unit of up to 10
        /// characters.
        /// </summary>
        [Column("AINP1Tag")]
        [StringLength(20)]
        public string Ainp1tag { get; set; }
        [Column("AINP1VAL")]
        public float? Ainp1val { get; set; }
        [Column("AINP1Unit")]
        [StringLength(10)]
        public string Ainp1unit { get; set; }
        [Column("AINP2Tag")]
        [StringLength(20)]
        public string Ainp2tag { get; set; }
        [Column("AINP2VAL")]
        public float? Ainp2val { get; set; }
        [Column("AINP2Unit")]
        [StringLength(10)]
        public string Ainp2unit { get; set; }
        [Column("AINP3Tag")]
        [StringLength(20)]
        public string Ainp3tag { get; set; }
        [Column("AINP3VAL")]
        public float? Ainp3val { get; set; }
        [Column("AINP3Unit")]
        [StringLength(10)]
        public string Ainp3unit { get; set; }
        [Column("AINP4Tag")]
        [StringLength(20)]
        public string Ainp4tag { get; set; }
        [Column("AINP4VAL")]
        public float? Ainp4val { get; set; }
        [Column("AINP4Unit")]
        [StringLength(10)]
        public string Ainp4unit { get; set; }
        [StringLength(30)]
        public string SettingsTag { get; set; }
        /// <summary>
        /// Src is required and holds at most 5 characters.
        /// </summary>
        [Required]
        [Column("SRC")]
        [StringLength(5)]
        public string Src { get; set; }
        /// <summary>
        /// Unlike the alert row, RefNmea here is optional and allows 1024 characters.
        /// </summary>
        [Column("RefNMEA")]
        [StringLength(1024)]
        public string RefNmea { get; set; }
    }
}
