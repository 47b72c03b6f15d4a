/*
 * Holds one stored alert row for a vehicle and derives display values from its numeric AlarmType.
 * RunningStatus maps each known code to a lowercase name and falls back to "alert". GetIcon then
 * matches that name, exactly or by prefix, to pick one of a few icon keys. StatusImage picks an
 * image file straight from the code without going through RunningStatus, and FormattedDate joins
 * the two stored times into one label. The derived properties have no setters and keep no state,
 * so every read recomputes them from AlarmType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class Gpsalert
    {
        /// <summary>
        /// [NotMapped] keeps Speed out of the table mapping, so it is neither loaded nor saved with
        /// the row and stays 0 until code assigns it.
        /// </summary>
        [NotMapped]
        public double Speed { get; set; }

        /// <summary>
        /// Every code in the long list, and any code not listed at all, yields alert.png. Only 121
        /// and 131 (running.png), 122 and 132 (off.png) and 133 (idle.png) give another image. For
        /// example, AlarmType 184 returns alert.png at the first test, while 133 falls past it to
        /// idle.png.
        /// </summary>
        public string StatusImage
        {
            get
            {
                if (AlarmType == 181 || AlarmType == 182 || AlarmType == 183 || AlarmType == 184 || AlarmType == 188
                    || AlarmType == 185 || AlarmType == 186 || AlarmType == 141 || AlarmType == 128 || AlarmType == 123
                    || AlarmType == 125 || AlarmType == 124 || AlarmType == 236 || AlarmType == 251 || AlarmType == 135
                    || AlarmType == 252 || AlarmType == 143 || AlarmType == 144 || AlarmType == 145 || AlarmType == 146
                    || AlarmType == 522 || AlarmType == 521)
                {
                    return "alert.png";
                }
                if (AlarmType == 121 || AlarmType == 131) return "running.png";
                if (AlarmType == 122 || AlarmType == 132) return "off.png";
                if (AlarmType == 133) return "idle.png";
                return "alert.png";
            }
        }

        /// <summary>
        /// Tests AlarmType one code per line and returns the name of the first match; any code not
        /// listed, such as 0, returns "alert". Names use underscores (geofence_enter, battery_low),
        /// which GetIcon depends on when it matches by prefix.
        /// </summary>
        public string RunningStatus
        {
            get
            {
                if (AlarmType == 181) return "geofence_enter";
                if (AlarmType == 182) return "geofence_exit";
                if (AlarmType == 183) return "lowspeed";
                if (AlarmType == 184) return "overspeed";
                if (AlarmType == 188) return "harshspeed";
                if (AlarmType == 185) return "rpm_low";
                if (AlarmType == 186) return "rpm_high";
                if (AlarmType == 141) return "sos";
                if (AlarmType == 128) return "battery_powered";
                if (AlarmType == 123) return "battery_low";
                if (AlarmType == 125) return "battery_alert";
                if (AlarmType == 124) return "battery_full";
                if (AlarmType == 236) return "power_saving_on";
                if (AlarmType == 251) return "armed";
                if (AlarmType == 135) return "armed_breach";
                if (AlarmType == 252) return "disarmed";
                if (AlarmType == 143) return "door_open";
                if (AlarmType == 144) return "door_close";
                if (AlarmType == 146) return "bonnet_open";
                if (AlarmType == 145) return "bonnet_closed";
                if (AlarmType == 521) return "route_enter";
                if (AlarmType == 522) return "route_exit";
                if (AlarmType == 121) return "powered";
                if (AlarmType == 122) return "powered_off";
                if (AlarmType == 131) return "ignitioned";
                if (AlarmType == 132) return "ignitioned_off";
                if (AlarmType == 161) return "engine_on";
                if (AlarmType == 162) return "engine_off";
                if (AlarmType == 133) return "idle";
                if (AlarmType == 139) return "trip_start";
                if (AlarmType == 140) return "trip_end";
                if (AlarmType == 235) return "unauthorized";
                if (AlarmType == 134) return "towing";
                if (AlarmType == 234) return "sim_replaced";
                if (AlarmType == 201) return "realtime_on";
                if (AlarmType == 511) return "polyfence_enter";
                if (AlarmType == 512) return "polyfence_exit";
                if (AlarmType == 231) return "gsm_signal";
                if (AlarmType == 232) return "gsm_jammer";
                if (AlarmType == 233) return "gps_jammer";
                if (AlarmType == 101) return "fuel_low";
                if (AlarmType == 102) return "fuel_high";
                if (AlarmType == 501) return "event_enter";
                if (AlarmType == 502) return "event_exit";
                if (AlarmType == 503) return "event_far";
                if (AlarmType == 187) return "harsh_braking";
                if (AlarmType == 189) return "harsh_cornering";
                return "alert";
            }
        }

        /// <summary>
        /// Reads RunningStatus afresh for each comparison, all ignoring case. The prefix tests
        /// catch families: "geofence" covers geofence_enter and geofence_exit, "battery" covers all
        /// four battery names, and "route" covers route_enter and route_exit. The running test is
        /// exact, so AlarmType 131 ("ignitioned") gives running while 132 ("ignitioned_off") falls
        /// through to off. Any other name, such as the "alert" returned for an unlisted code like
        /// 999, ends at "off".
        /// </summary>
        public string GetIcon
        {
            get
            {
                if (RunningStatus.StartsWith("geofence", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("overspeed", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("sos", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.StartsWith("battery", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.StartsWith("route", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("power", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("wiring", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("stolen", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("towing", StringComparison.OrdinalIgnoreCase))
                {
                    return "alert";
                }
                if (RunningStatus.Equals("idle", StringComparison.OrdinalIgnoreCase)) return "idle";
                if (RunningStatus.Equals("running", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("powered", StringComparison.OrdinalIgnoreCase)
                    || RunningStatus.Equals("ignitioned", StringComparison.OrdinalIgnoreCase)) return "running";
                if (RunningStatus.Equals("undershed", StringComparison.OrdinalIgnoreCase)) return "undershed";
                return "off";
            }
        }

        /// <summary>
        /// Converts both times with ToLocalTime, which treats a value whose Kind is Unspecified as
        /// UTC. Each is printed with a 24-hour yyyy-MM-dd HH:mm:ss pattern, GPS time first and
        /// AlarmTime after "REPORT:".
        /// </summary>
        public string FormattedDate => $"GPS: {Gpstime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")}, REPORT: {AlarmTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")}";

        /// <summary>
        /// Guid primary key stored in the UID column.
        /// </summary>
        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        /// <summary>
        /// Both times use the database's datetime column type; Gpstime maps to the GPSTime column.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime AlarmTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime Gpstime { get; set; }
        /// <summary>
        /// Coordinates are nullable, so an alert row can exist without a position.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        /// <summary>
        /// Numeric code read by StatusImage, RunningStatus and GetIcon; a short holds up to 32767,
        /// above the highest code tested here, 522.
        /// </summary>
        public short AlarmType { get; set; }
        /// <summary>
        /// AlarmDetail and RefNmea must be non-null and at most 255 characters each.
        /// </summary>
        [Required]
        [StringLength(255)]
        public string AlarmDetail { get; set; }
        [Required]
        [Column("RefNMEA")]
        [StringLength(255)]
        public string RefNmea { get; set; }
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        /// <summary>
        /// RegNo and GroupId are required strings of at most 20 characters.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string RegNo { get; set; }
        [Required]
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        /// <summary>
        /// PickingTime with PickedBy and ProcessedOn with ProcessedBy are optional pairs; the By
        /// fields allow up to 32 characters.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? PickingTime { get; set; }
        [StringLength(32)]
        public string PickedBy { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime? ProcessedOn { get; set; }
        [StringLength(32)]
        public string ProcessedBy { get; set; }
        [Column("LogUID")]
        public Guid? LogUid { get; set; }
        /// <summary>
        /// Required byte array mapped to the TStamp column.
        /// </summary>
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
    }
}
