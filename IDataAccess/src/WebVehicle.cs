/*
 * Maps a row pairing a web account with a vehicle; WebId and VehicleId together form the key, and
 * each side has a navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class WebVehicle
    {
        [Key]
        [Column("WebID")]
        [StringLength(16)]
        public string WebId { get; set; }
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        /// <summary>
        /// Unlike in WebGroup, CreatedOn and CreatedBy are required here.
        /// </summary>
        [Column(TypeName = "datetime")]
        public DateTime CreatedOn { get; set; }
        [Required]
        [StringLength(32)]
        public string CreatedBy { get; set; }
        [Column("UID")]
        public Guid Uid { get; set; }
        [Required]
        [Column("TStamp")]
        public byte[] Tstamp { get; set; }

        /// <summary>
        /// VehicleId resolves to Vehicle and places this row in its WebVehicles collection; WebId
        /// links to WebAccount.WebVehicles in the same way.
        /// </summary>
        [ForeignKey("VehicleId")]
        [InverseProperty("WebVehicles")]
        public virtual Vehicle Vehicle { get; set; }
        [ForeignKey("WebId")]
        [InverseProperty("WebVehicles")]
        public virtual WebAccount Web { get; set; }
    }
}
