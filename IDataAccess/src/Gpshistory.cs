/*
 * Describes one stored position record whose data annotation attributes map properties to table
 * columns, cap string lengths and mark required fields. Each row carries record and fix
 * timestamps, vehicle identity, coordinates, address parts, movement values and status flags. It
 * also holds two tagged digital inputs and two analog inputs with their units.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class Gpshistory
    {
        /// <summary>
        /// Uid is the primary key, and the Column attribute binds it to a column named UID. The
        /// same attribute renames later properties whose column name casing differs from the
        /// property name.
        /// </summary>
        [Key]
        [Column("UID")]
        public Guid Uid { get; set; }
        /// <summary>
        /// Both timestamps pin the column type to datetime instead of leaving it to the default
        /// mapping.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime HistoryTime { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime GpsTime { get; set; }
        [Column("GroupID")]
        [StringLength(20)]
        public string GroupId { get; set; }
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        /// <summary>
        /// Required rejects null values during validation, and by default empty or whitespace
        /// strings too, on top of the 20-character limit.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string RegNo { get; set; }
        public float Latitude { get; set; }
        public float Longitude { get; set; }
        [StringLength(150)]
        public string Location { get; set; }
        [StringLength(50)]
        public string City { get; set; }
        [StringLength(50)]
        public string District { get; set; }
        [StringLength(50)]
        public string State { get; set; }
        [StringLength(20)]
        public string ZipCode { get; set; }
        [StringLength(50)]
        public string Country { get; set; }
        /// <summary>
        /// Status must be present and holds at most a single character.
        /// </summary>
        [Required]
        [StringLength(1)]
        public string Status { get; set; }
        /// <summary>
        /// Nullable numeric and flag columns let a missing reading stay null rather than being
        /// stored as zero or false.
        /// </summary>
        public float? Speed { get; set; }
        public float? Direction { get; set; }
        public float? Odometer { get; set; }
        public float? Height { get; set; }
        public bool? Geofence { get; set; }
        public bool? Idle { get; set; }
        public bool? Overspeed { get; set; }
        [Column("DINP1Tag")]
        [StringLength(20)]
        public string Dinp1tag { get; set; }
        [Column("DINP1")]
        public bool? Dinp1 { get; set; }
        [Column("DINP2Tag")]
        [StringLength(20)]
        public string Dinp2tag { get; set; }
        [Column("DINP2")]
        public bool? Dinp2 { get; set; }
        [Column("SOS")]
        public bool? Sos { get; set; }
        public bool? Engine { get; set; }
        public bool? Siren { get; set; }
        public bool? LowBattery { get; set; }
        public bool? PowerRemoved { get; set; }
        [Column("AIN1")]
        public float? Ain1 { get; set; }
        [Column("AIN1Unit")]
        [StringLength(10)]
        public string Ain1unit { get; set; }
        [Column("AIN2")]
        public float? Ain2 { get; set; }
        [Column("AIN2Unit")]
        [StringLength(10)]
        public string Ain2unit { get; set; }
        [StringLength(30)]
        public string SettingsTag { get; set; }
        [Column("SRC")]
        [StringLength(5)]
        public string Src { get; set; }
    }
}
