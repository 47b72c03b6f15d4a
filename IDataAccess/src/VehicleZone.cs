/*
 * Maps a row linking one vehicle to one zone, with breach flags, a comment, and who applied the
 * link and when.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class VehicleZone
    {
        /// <summary>
        /// VehicleId and ZoneId both carry [Key], forming a two-part key, so a given vehicle and
        /// zone pair appears only once.
        /// </summary>
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Key]
        [Column("ZoneID")]
        [StringLength(20)]
        public string ZoneId { get; set; }
        public int? ZoneNumber { get; set; }
        public bool Breached { get; set; }
        public bool AutoKillBreach { get; set; }
        [StringLength(255)]
        public string Comments { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime AppliedOn { get; set; }
        [Required]
        [StringLength(32)]
        public string AppliedBy { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        /// <summary>
        /// Navigation to the Vehicle named by VehicleId, paired with that vehicle's VehicleZones
        /// collection.
        /// </summary>
        [ForeignKey("VehicleId")]
        [InverseProperty("VehicleZones")]
        public virtual Vehicle Vehicle { get; set; }
    }
}
