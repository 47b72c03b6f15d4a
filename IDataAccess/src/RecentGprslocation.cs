/*
 * Holds one position row per vehicle in table RecentGPRSLocation. VehicleId is both the key and
 * the foreign key to Vehicle, so a vehicle has at most one such row, reached through
 * Vehicle.RecentGprslocation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    [Table("RecentGPRSLocation")]
    public class RecentGprslocation
    {
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime ServerTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime Gpstime { get; set; }
        /// <summary>
        /// X and Y are nullable, so a row can exist without coordinates.
        /// </summary>
        public double? X { get; set; }
        public double? Y { get; set; }
        [StringLength(255)]
        public string Location { get; set; }
        [Required]
        [StringLength(10)]
        public string Status { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        [ForeignKey("VehicleId")]
        [InverseProperty("RecentGprslocation")]
        public virtual Vehicle Vehicle { get; set; }
    }
}
