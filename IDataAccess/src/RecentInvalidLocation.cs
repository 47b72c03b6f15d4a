/*
 * Maps table RecentInvalidLocation, with one row per vehicle. VehicleId serves as both the key and
 * the foreign key to Vehicle, and pairs with Vehicle.RecentInvalidLocation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    [Table("RecentInvalidLocation")]
    public class RecentInvalidLocation
    {
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime ServerTime { get; set; }
        [Column("GPSTime", TypeName = "datetime")]
        public DateTime Gpstime { get; set; }
        /// <summary>
        /// Unlike the GPRS, SMS and valid tables, X and Y here are non-nullable and Location is
        /// required. Each row must therefore carry both coordinates and text.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        [Required]
        [StringLength(512)]
        public string Location { get; set; }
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
        [InverseProperty("RecentInvalidLocation")]
        public virtual Vehicle Vehicle { get; set; }
    }
}
