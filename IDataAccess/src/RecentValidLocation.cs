/*
 * Maps table RecentValidLocation, which holds at most one row per vehicle because VehicleId is
 * both the key and the foreign key to Vehicle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    [Table("RecentValidLocation")]
    public class RecentValidLocation
    {
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        /// <summary>
        /// Unlike the other Recent tables, both times are nullable here, so a row may lack
        /// ServerTime or Gpstime.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime? ServerTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime? Gpstime { get; set; }
        public double? X { get; set; }
        public double? Y { get; set; }
        [StringLength(512)]
        public string Location { get; set; }
        /// <summary>
        /// Vodo is an optional 64-bit number. Src is required and holds up to five characters.
        /// </summary>
        public long? Vodo { get; set; }
        [Required]
        [Column("SRC")]
        [StringLength(5)]
        public string Src { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }

        [ForeignKey("VehicleId")]
        [InverseProperty("RecentValidLocation")]
        public virtual Vehicle Vehicle { get; set; }
    }
}
