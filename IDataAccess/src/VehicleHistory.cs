/*
 * Maps the VehicleHistory table to an entity holding a vehicle's position, speed, alarm flags and
 * DINP, DOUT and AINP channel columns, and derives display state from them. RunningStatus picks
 * one status word by a fixed priority of checks, and GetIcon collapses that word into five icon
 * classes. StatusImage chooses an image file by its own shorter rule set over the same columns.
 * FormattedDate and FormattedDateGPS render the stored times in local time. Every status getter
 * calls Equals on Status, so each one throws if Status is null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    /// <summary>
    /// مدل داده‌ای کلاس تاریخچه خودروها
    /// </summary>
    [Table("VehicleHistory")]
    public class VehicleHistory
    {
        /// <summary>
        /// Checks run in order and the first match wins. A Status of "invalid" or "v" in any case
        /// gives undershed.png. Any true alarm flag gives alert.png. Dinp1 true with Speed above 0
        /// gives running.png, and any other positive speed gives alert.png. Idle true, or Dinp1
        /// true at Speed 0, gives idle.png. Anything else gives off.png.
        /// </summary>
        public string StatusImage
        {
            get
            {
                if (Status.Equals("invalid", StringComparison.OrdinalIgnoreCase) ||
                    Status.Equals("v", StringComparison.OrdinalIgnoreCase))
                    return "undershed.png";

                if ((Geofence.HasValue && Geofence.Value) ||
                    (OverSpeed.HasValue && OverSpeed.Value) ||
                    (Sos.HasValue && Sos.Value) ||
                    (LowBattery.HasValue && LowBattery.Value) ||
                    (PowerRemoved.HasValue && PowerRemoved.Value) ||
                    (ArmIgnitioned.HasValue && ArmIgnitioned.Value) ||
                    (ArmDoorOpened.HasValue && ArmDoorOpened.Value))
                    return "alert.png";

                // Running is tested before idle here, so a record with Idle true, Dinp1 true and
                // Speed 30 shows running.png, while RunningStatus returns "idle" for the same
                // record.
                if (Dinp1.HasValue && Dinp1.Value && Speed > 0)
                    return "running.png";

                // This is reached only when Dinp1 is not true, so movement with Dinp1 false or
                // null is shown as an alert.
                if (Speed > 0)
                    return "alert.png";

                if ((Idle.HasValue && Idle.Value) ||
                    (Dinp1.HasValue && Dinp1.Value && Speed == 0))
                    return "idle.png";

                return "off.png";
            }
        }

        /// <summary>
        /// Returns one lowercase word by priority. First comes undershed, then the alarms in the
        /// order geofence, overspeed, sos, battery, power, wiring, stolen, so OverSpeed and Sos
        /// both true gives "overspeed". After those come idle, running and towing, and last off.
        /// </summary>
        public string RunningStatus
        {
            get
            {
                if (Status.Equals("invalid", StringComparison.OrdinalIgnoreCase) ||
                    Status.Equals("v", StringComparison.OrdinalIgnoreCase))
                    return "undershed";

                if (Geofence.HasValue && Geofence.Value)
                    return "geofence";

                if (OverSpeed.HasValue && OverSpeed.Value)
                    return "overspeed";

                if (Sos.HasValue && Sos.Value)
                    return "sos";

                if (LowBattery.HasValue && LowBattery.Value)
                    return "battery";

                if (PowerRemoved.HasValue && PowerRemoved.Value)
                    return "power";

                if (ArmIgnitioned.HasValue && ArmIgnitioned.Value)
                    return "wiring";

                if (ArmDoorOpened.HasValue && ArmDoorOpened.Value)
                    return "stolen";

                // Speed exactly 0 with Dinp1 true counts as idle even when Idle is false or null.
                if ((Idle.HasValue && Idle.Value) ||
                    (Dinp1.HasValue && Dinp1.Value && Speed == 0))
                    return "idle";

                if (Dinp1.HasValue && Dinp1.Value && Speed > 0)
                    return "running";

                // This is reached only when no alarm is set and Dinp1 is not true, so any positive
                // speed here is reported as "towing".
                if (Speed > 0)
                    return "towing";

                return "off";
            }
        }

        /// <summary>
        /// Recomputes RunningStatus for each comparison and maps its words onto five classes. Every
        /// alarm word and "towing" become "alert", while idle, running and undershed pass through.
        /// Any other word becomes "off", so Sos true gives "sos" and then "alert". A new word added
        /// to RunningStatus but not listed here falls through to "off".
        /// </summary>
        public string GetIcon
        {
            get
            {
                if (RunningStatus.Equals("geofence", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("overspeed", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("sos", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("battery", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("power", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("wiring", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("stolen", StringComparison.OrdinalIgnoreCase) ||
                    RunningStatus.Equals("towing", StringComparison.OrdinalIgnoreCase))
                    return "alert";

                if (RunningStatus.Equals("idle", StringComparison.OrdinalIgnoreCase))
                    return "idle";

                if (RunningStatus.Equals("running", StringComparison.OrdinalIgnoreCase))
                    return "running";

                if (RunningStatus.Equals("undershed", StringComparison.OrdinalIgnoreCase))
                    return "undershed";

                return "off";
            }
        }

        public string FormattedSpeed
        {
            // Interpolates Speed using the current culture's number format, so 45.5 gives "45.5
            // kmh".
            get => $"{Speed} kmh";
        }

        public string FormattedDate
        {
            get
            {
                // ToLocalTime treats a value whose Kind is Unspecified as UTC and converts it to
                // the server's time zone. Both stamps get second precision and are joined into one
                // "GPS: …, REPORT: …" string.
                var gpsTime = this.Gpstime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                var reportDate = this.HistoryTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");

                var res = $"GPS: {gpsTime}, REPORT: {reportDate}";
                return res;
            }
        }

        public string FormattedDateGPS
        {
            get
            {
                // Uses the same conversion and format as the GPS half of FormattedDate, without
                // the report time.
                var gpsTime = this.Gpstime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");

                var res = $"{gpsTime}";
                return res;
            }
        }

        /// <summary>
        /// VehicleId alone is the entity key; HistoryTime and Gpstime are ordinary columns.
        /// </summary>
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime HistoryTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime Gpstime { get; set; }
        [Required]
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        [Required]
        [StringLength(20)]
        public string RegNo { get; set; }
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
        /// Required; the status getters compare it case-insensitively with "invalid" and "v" to
        /// detect the undershed state.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable, so the speed tests in the status getters need no HasValue guard. Exactly 0
        /// is the value the idle checks look for.
        /// </summary>
        public float Speed { get; set; }
        public float? Direction { get; set; }
        public float? Odometer { get; set; }
        public float? Height { get; set; }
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
        /// Dinp1 is the only channel the status getters read; together with Speed it separates
        /// running, idle and towing.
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
        [Required]
        [Column("SRC")]
        [StringLength(5)]
        public string Src { get; set; }
    }
}
