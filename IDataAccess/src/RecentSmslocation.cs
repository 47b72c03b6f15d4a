/*
 * Maps table RecentSMSLocation with the same shape as RecentGprslocation. VehicleId is both key
 * and foreign key, so each vehicle has at most one row, reached from Vehicle.RecentSmslocation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    [Table("RecentSMSLocation")]
    public class RecentSmslocation
    {
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime ServerTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime Gpstime { get; set; }
        /// <summary>
        /// Coordinates may be null, but Status is required and capped at 10 characters.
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
        [InverseProperty("RecentSmslocation")]
        public virtual Vehicle Vehicle { get; set; }
    }
}
