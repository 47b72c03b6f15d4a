/*
 * Maps one route assignment for a vehicle, recording its Breached and AutoKillBreach flags, a
 * comment, and who applied it and when. It links back to Vehicle.VehicleRoutes through VehicleId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IDataAccess
{
    public class VehicleRoute
    {
        /// <summary>
        /// Both VehicleId and RouteId carry [Key], so a row is identified by the pair and one
        /// vehicle may hold several routes.
        /// </summary>
        [Key]
        [Column("VehicleID")]
        public long VehicleId { get; set; }
        [Key]
        [Column("RouteID")]
        [StringLength(50)]
        public string RouteId { get; set; }
        public int? RouteNumber { get; set; }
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

        [ForeignKey("VehicleId")]
        [InverseProperty("VehicleRoutes")]
        public virtual Vehicle Vehicle { get; set; }
    }
}
